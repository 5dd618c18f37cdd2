/*
 * Maps an amount to an L, a, b triple and back. GetColor raises the amount to 0.04 and turns that
 * into L, rounded to one decimal; a is split at L = 43 and b is one line of the rounded L.
 * GetDeltaColor lowers only b by 10, and GetProcent inverts the L curve with 25, the reciprocal of
 * 0.04.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_8_5_Model {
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
            double A = -173.8366466696;
            dblColor -= A;
            double A_1 = 236.025443488641;
            dblColor = A_1 / dblColor;
            dblPower = 25;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 1 gives base 1 and L = 236.03 - 173.84 = 62.19, rounded to 62.2, so a =
            // 18.4 and b = 14.4; GetProcent(62.2) returns 1.0.
            dblPower = Math.Pow( (dblProcent * 1), 0.04 );
            double A_1 = 236.025443488641;
            dblColor = A_1 / dblPower;
            double A = 173.8366466696;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // Both a lines give 46.0 at L = 43, so the split has no jump.
            if ( dblColor > 43 ) {
                dblCIE_aa = -1.4375 * dblColor + 107.8125;
            } else {
                dblCIE_aa = 0.333333333333333 * dblColor + 31.6666666666667; // основной
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -0.340425531914894 * dblColor + 35.531914893617; // основной
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
