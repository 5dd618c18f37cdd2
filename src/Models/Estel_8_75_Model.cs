/*
 * Maps an amount to an L, a, b triple and back. GetColor raises the amount to 0.04 and turns that
 * into L, rounded to one decimal; a is one line of that L and b is split at L = 60. GetDeltaColor
 * lowers only b by 10, and GetProcent inverts L with exponent 25, the reciprocal of 0.04.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_8_75_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 10;
        } //------------------------------------- 

        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -258.838564697144;
            dblColor -= A;
            double A_1 = 343.611423847316;
            dblColor = A_1 / dblColor;
            dblPower = 25;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 1 gives base 1 and L = 343.61 - 258.84 = 84.77, rounded to 84.8, so a =
            // -3.2 and b = 0.3 * 84.8 - 11 = 14.4.
            dblPower = Math.Pow( (dblProcent * 1), 0.04 );
            double A_1 = 343.611423847316;
            dblColor = A_1 / dblPower;
            double A = 258.838564697144;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -0.325 * dblColor + 24.375;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            // Both b lines give 7.0 at L = 60, so the split has no jump.
            if ( dblColor > 60) {
                dblCIE_bb = 0.3 * dblColor - 11; // основной
            } else {
                dblCIE_bb = -0.2 * dblColor + 19;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
