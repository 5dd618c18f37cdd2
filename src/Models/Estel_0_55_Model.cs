/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, raises it to 0.1754
 * and turns that into L, rounded to one decimal, from which a and b follow as single straight
 * lines. GetDeltaColor lowers only b by 12. GetProcent uses 5.701254, the reciprocal of 0.1754, so
 * the two exponents must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_55_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (85.1925 / (L + 8.9091))^5.7013, undoing the doubling in GetColor. L at
        /// or below -8.9091 gives infinity or NaN.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -8.9091;
            dblColor -= A;
            double A_1 = 85.1925;
            dblColor = A_1 / dblColor;
            dblPower = 5.701254275940707;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        /// <summary>
        /// An amount of 0.5 gives base 1 and L = 85.1925 - 8.9091 = 76.28, rounded to 76.3, so a =
        /// -1.5 and b = 11.6; GetDeltaColor reports b = -0.4. a and b use the rounded L, not the
        /// raw one.
        /// </summary>
        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0 makes L infinite; negative amounts give NaN.
            dblPower = Math.Pow( (dblProcent * 2), 0.1754 );
            double A_1 = 85.1925;
            dblColor = A_1 / dblPower;
            double A = 8.9091;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -1.1429 * dblColor + 85.7143;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -0.304233 * dblColor + 34.8175;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
