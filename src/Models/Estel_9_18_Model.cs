/*
 * Maps an amount to an L, a, b triple and back. GetColor raises the amount to 0.05 and turns that
 * into L, rounded to one decimal; a and b are single straight lines of that rounded L.
 * GetDeltaColor lowers only b by 12, and GetProcent inverts L with exponent 20, the reciprocal of
 * 0.05, so the two exponents must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_9_18_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12;
        } //------------------------------------- 

        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -244.416405886687;
            dblColor -= A;
            double A_1 = 353.158486251098;
            dblColor = A_1 / dblColor;
            dblPower = 20;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 1 gives base 1 and L = 353.16 - 244.42 = 108.74, rounded to 108.7, so a
            // = -2.6 and b = 21.3; GetDeltaColor reports b = 9.3. An amount of 0 makes L infinite.
            dblPower = Math.Pow( (dblProcent * 1), 0.05 );
            double A_1 = 353.158486251098;
            dblColor = A_1 / dblPower;
            double A = 244.416405886687;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -0.0735294117647059 * dblColor + 5.38235294117647;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = 0.323529411764706 * dblColor - 13.8823529411765; // основной
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
