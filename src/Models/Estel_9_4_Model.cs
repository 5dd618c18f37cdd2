/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, raises it to 0.1667
 * and turns that into L, rounded to one decimal; a is one line of that L and b is split at L = 46.
 * GetDeltaColor lowers only b by 12. GetProcent's exponent 5.9988 is the reciprocal of 0.1667, so
 * the two must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_9_4_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12;
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (169.3124 / (L + 41.5879))^5.9988, undoing the doubling in GetColor. L
        /// at or below -41.5879 gives infinity or NaN.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -41.5878684947539;
            dblColor -= A;
            double A_1 = 169.312430100762;
            dblColor = A_1 / dblColor;
            dblPower = 5.99880023995201;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0.5 gives base 1 and L = 169.31 - 41.59 = 127.72, rounded to 127.7, so
            // a = -41.5 and b = -14.7 from the upper line.
            dblPower = Math.Pow( (dblProcent * 2), 0.1667 );
            double A_1 = 169.312430100762;
            dblColor = A_1 / dblPower;
            double A = 41.5878684947539;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -0.787878787878788 * dblColor + 59.0909090909091;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            // Both b lines give 31.0 at L = 46, so the split has no jump; L of exactly 46 takes
            // the else line.
            if ( dblColor > 46 ) {
                dblCIE_bb = -0.558823529411765 * dblColor + 56.7058823529412;
            } else {
                dblCIE_bb = 0.444444444444444 * dblColor + 10.5555555555556;
            }
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
