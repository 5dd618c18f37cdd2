/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, raises it to 0.625
 * and turns that into L, rounded to one decimal; a and b are piecewise lines of that L, both split
 * at 40. GetDeltaColor lowers only b by 12. GetProcent inverts L with 1.6, the reciprocal of
 * 0.625, so the two exponents must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Londa_0_28_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (73.9752 / (L - 13.5845))^1.6, undoing the doubling in GetColor. L at or
        /// below 13.5845 gives infinity or NaN.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = 13.58451;
            dblColor -= A;
            double A_1 = 73.97519;
            dblColor = A_1 / dblColor;
            dblPower = 1.6;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0.5 gives base 1 and L = 73.98 + 13.58 = 87.56, rounded to 87.6, so a =
            // 6.5 and b = 0.6 * 87.6 - 33 = 19.6; GetDeltaColor reports b = 7.6.
            dblPower = Math.Pow( (dblProcent * 2), 0.625 );
            double A_1 = 73.97519;
            dblColor = A_1 / dblPower;
            double A = -13.58451;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // At L = 40 the a lines meet near -18.0 and the b lines at -9.0, so the split barely
            // moves either value.
            if ( dblColor > 40 ) {
                dblCIE_aa = 0.51429 * dblColor - 38.57143;
            } else {
                dblCIE_aa = -0.75 * dblColor + 12;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            if ( dblColor > 40 ) {
                dblCIE_bb = 0.6 * dblColor - 33;
            } else {
                dblCIE_bb = -0.2 * dblColor - 1;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
