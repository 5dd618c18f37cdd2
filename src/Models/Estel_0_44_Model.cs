/*
 * Maps an amount to an L, a, b triple and back. GetColor doubles the amount, takes its 0.01 power
 * and turns it into L by dividing 3173.01 by it and subtracting 3009.5, then rounds L to one
 * decimal; a and b are single straight lines of that L. GetDeltaColor lowers only b by 12, and
 * GetProcent inverts L with the reciprocal exponent 100.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Estel_0_44_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Returns half of (3173.01 / (L + 3009.5))^100, undoing the doubling in GetColor. A small
        /// change in L moves the result a lot.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -3009.5;
            dblColor -= A;
            double A_1 = 3173.01;
            dblColor = A_1 / dblColor;
            dblPower = 100;
            dblColor = Math.Pow( dblColor, dblPower );
            dblColor /= 2;

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        /// <summary>
        /// An amount of 0.5 makes the base 1, so L = 163.51, rounded to 163.5, a = -57.1 and b =
        /// -39.1; GetDeltaColor then reports b = -51.1.
        /// </summary>
        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0 sends L to infinity; a negative amount gives NaN in every output.
            dblPower = Math.Pow( (dblProcent * 2), 0.01 );
            double A_1 = 3173.01;
            dblColor = A_1 / dblPower;
            double A = 3009.5;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = -0.645161 * dblColor + 48.3871;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -0.576923 * dblColor + 55.26923;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
