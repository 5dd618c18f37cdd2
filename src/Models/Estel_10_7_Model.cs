/*
 * Maps an amount to an L, a, b triple and back. Here L falls faster with the amount because the
 * exponent 1.36986 is above one; L is rounded to one decimal, and a and b are single lines of it.
 * GetDeltaColor lowers b by 10 rather than 12. GetProcent inverts L with 0.73, the reciprocal
 * exponent, and there is no doubling on either side.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_10_7_Model {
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
            // L equal to 54.145 gives infinity, and L below it gives NaN, since the exponent is
            // fractional.
            double A = 54.1450464690919;
            dblColor -= A;
            double A_1 = 606.673764136387;
            dblColor = A_1 / dblColor;
            dblPower = 0.7300016060035331;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 10 gives 10^1.36986 = 23.43 and L = 25.89 + 54.15 = 80.0, then a = 0.0
            // and b = 10.0, so GetDeltaColor's b is 0.0; GetProcent(80.0) returns 10.01.
            dblPower = Math.Pow( (dblProcent * 1), 1.36986 );
            double A_1 = 606.673764136387;
            dblColor = A_1 / dblPower;
            double A = 54.1450464690919;
            dblColor += A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -0.208333333333333 * dblColor + 16.6666666666667;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -0.0833333333333333 * dblColor + 16.6666666666667;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
