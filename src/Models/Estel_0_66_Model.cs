/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, raises it to 0.5556
 * and turns that into L, rounded to one decimal; a and b are piecewise lines of that L, split at
 * 32. GetDeltaColor lowers only b by 12. GetProcent raises to 1.8, the reciprocal of 0.5556, so
 * the pair must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_66_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (128.401 / (L - 10.7584))^1.8, undoing the doubling in GetColor. A is
        /// positive here but negative in GetColor, so both mean L = 128.401 / base + 10.7584.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = 10.7583761557816;
            dblColor -= A;
            double A_1 = 128.401009457042;
            dblColor = A_1 / dblColor;
            dblPower = 1.7999999999999985;
            // The exponent is not a whole number, so L below 10.7584 gives a negative base and
            // Math.Pow returns NaN.
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0.5 gives base 1 and L = 128.40 + 10.76 = 139.16, rounded to 139.2, so
            // a = -28.9 and b = 35.3.
            dblPower = Math.Pow( (dblProcent * 2), 0.555555555555556 );
            double A_1 = 128.401009457042;
            dblColor = A_1 / dblPower;
            double A = -10.7583761557816;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // L drops to 32 or below only for amounts of about 12.7 and more; L of exactly 32
            // takes the else lines.
            if ( dblColor > 32 ) {
                dblCIE_aa = -0.450704 * dblColor + 33.80282;
            } else {
                dblCIE_aa = 0.701613 * dblColor - 2.57097;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            if ( dblColor > 32 ) {
                dblCIE_bb = 0.362676 * dblColor - 15.2007;
            } else {
                dblCIE_bb = -0.067753 * dblColor - 1.55914;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
