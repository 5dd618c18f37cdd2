/*
 * Maps an amount to an L, a, b triple and back. GetColor raises the amount itself, not doubled, to
 * 0.303 and turns that into L, rounded to one decimal; a and b are piecewise lines of that L,
 * split at 50. GetDeltaColor lowers only b by 12. GetProcent inverts L with 3.3003, the reciprocal
 * of 0.303, and, as GetColor does not double, it does not halve.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_77_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// L = 59.8 gives (56.35 / 56.3208)^3.3003 = 1.0017, returned as 1.0; L below 3.4792 gives
        /// NaN because the exponent is fractional.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = 3.47915614342986;
            dblColor -= A;
            double A_1 = 56.3499875216382;
            dblColor = A_1 / dblColor;
            dblPower = 3.3003300330033003;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            dblPower = Math.Pow( dblProcent, 0.303 );
            double A_1 = 56.3499875216382;
            dblColor = A_1 / dblPower;
            double A = -3.47915614342986;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // An amount of 1 gives L = 59.8, taking the upper lines: a = 4.3, b = 10.2. Amounts
            // above about 1.88 bring L to 50 or below and use the else lines.
            if ( dblColor > 50 ) {
                dblCIE_aa = -0.211764705882353 * dblColor + 16.9411764705882;
            } else {
                dblCIE_aa = -0.05 * dblColor + 9.5;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            if ( dblColor > 50 ) {
                dblCIE_bb = 0.0882352941176471 * dblColor + 4.94117647058823;
            } else {
                dblCIE_bb = -0.4375 * dblColor + 29.125;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
