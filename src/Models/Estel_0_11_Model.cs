/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, raises it to 0.0303
 * and turns that into L, rounded to one decimal; a is split at L = 55 and b is one straight line
 * of the rounded L. GetDeltaColor lowers only b by 12. GetProcent's exponent 33.0033 is the
 * reciprocal of 0.0303, so the two must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_11_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (449.20825 / (L + 390.2159))^33.0033, undoing the doubling in GetColor.
        /// L at or below -390.2159 gives infinity or NaN.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -390.2159;
            dblColor -= A;
            double A_1 = 449.20825;
            dblColor = A_1 / dblColor;
            dblPower = 33.003300330033;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        /// <summary>
        /// An amount of 0.5 gives base 1 and L = 449.20825 - 390.2159 = 58.99, rounded to 59.0,
        /// then a = 0.2 * 59 - 15 = -3.2 and b = 2.2. Fed back, 59.0 yields 0.49972, returned as
        /// 0.5.
        /// </summary>
        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            dblPower = Math.Pow( (dblProcent * 2), 0.0303 );
            double A_1 = 449.20825;
            dblColor = A_1 / dblPower;
            double A = 390.2159;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // Both a lines give -4.0 at L = 55, so the split has no jump.
            if ( dblColor > 55 ) {
                dblCIE_aa = 0.2 * dblColor - 15;
            } else {
                dblCIE_aa = -0.1 * dblColor + 1.5;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = 0.609756 * dblColor - 33.73171;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
