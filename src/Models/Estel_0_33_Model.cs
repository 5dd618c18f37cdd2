/*
 * Maps an amount to an L, a, b triple and back. GetColor takes the amount's 0.125 power, divides
 * it into 82.3 and adds 4.53 to get L, rounded to one decimal; a and b are single straight lines
 * of that L. GetDeltaColor lowers only b by 12, and GetProcent undoes the L curve with the
 * reciprocal exponent 8, with no doubling on either side.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_33_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = 4.53051072748052;
            dblColor -= A;
            double A_1 = 82.3000616319802;
            // L equal to 4.5305 makes this a division by zero, so the result is infinite.
            dblColor = A_1 / dblColor;
            dblPower = 8;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 1 gives L = 82.30 + 4.53 = 86.83, rounded to 86.8, so a = -9.0 and b =
            // -2.2; GetProcent(86.8) returns 1.0.
            dblPower = Math.Pow( (dblProcent * 1), 0.125 );
            double A_1 = 82.3000616319802;
            dblColor = A_1 / dblPower;
            double A = 4.53051072748052;
            dblColor += A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -1.32 * dblColor + 105.6;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -1.8 * dblColor + 154;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
