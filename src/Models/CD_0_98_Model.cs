/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, takes its 0.1 power
 * and turns that into L, rounded to one decimal; a and b are then piecewise straight lines of the
 * rounded L, split at 30. GetDeltaColor passes L and a through and lowers b by 12, and GetProcent
 * inverts the L curve only, with exponent 10 as the reciprocal of 0.1.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class CD_0_98_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (225.23663 / (L + 131.80267))^10, rounded to 2 places, undoing the
        /// doubling in GetColor, so L = 93.4 gives about 0.5. L at or below -131.80267 gives
        /// infinity or NaN.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -131.80267;
            dblColor -= A;
            double A_1 = 225.23663;
            dblColor = A_1 / dblColor;
            dblPower = 10;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        /// <summary>
        /// An amount of 0.5 makes the power base 1, so L = 225.23663 - 131.80267 = 93.43, rounded
        /// to 93.4, giving a = -11.6 and b = 16.7. L stays above 30 for amounts below about 13.7.
        /// </summary>
        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            dblPower = Math.Pow( (dblProcent * 2), 0.1 );
            double A_1 = 225.23663;
            dblColor = A_1 / dblPower;
            double A = 131.80267;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // The two a lines nearly meet at L = 30, with a about 28.3 on either side, so the
            // split shifts a by less than 0.1.
            if ( dblColor > 30 ) {
                dblCIE_aa = -0.62973 * dblColor + 47.22973;
            } else {
                dblCIE_aa = 0.81111 * dblColor + 3.96667;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            // Likewise b is about 0.4 on either side of L = 30.
            if ( dblColor > 30 ) {
                dblCIE_bb = 0.257143 * dblColor - 7.28571;
            } else {
                dblCIE_bb = -0.288889 * dblColor + 9.06667;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
