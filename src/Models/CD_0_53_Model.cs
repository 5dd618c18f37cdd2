/*
 * Converts an amount to an L, a, b triple and back. GetColor takes L from a power curve of the
 * amount, rounds it to one decimal, and derives a and b as straight lines of that rounded L;
 * GetDeltaColor wraps it and lowers b by 12; GetProcent inverts only the L curve, with exponent 50
 * as the reciprocal of GetColor's 0.02, so the two exponents must change together.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class CD_0_53_Model {
        public static void GetDeltaColor( double dblProcent, 
            out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b ) {

            double CIE_L = 0, CIE_a = 0, CIE_b = 0;

            GetColor( dblProcent, out CIE_L, out CIE_a, out CIE_b );

            dbl_d_CIE_L = CIE_L;
            dbl_d_CIE_a = CIE_a;
            dbl_d_CIE_b = CIE_b - 12; // У этой смеси нет синего оттенка
        } //------------------------------------- 

        /// <summary>
        /// Round trip: L = 79.3 gives (150.5576 / 150.5269)^50 = 1.0102, returned as 1.01, because
        /// GetColor already rounded L to one decimal.
        /// </summary>
        public static double GetProcent( double dblCIE_L ) {

            double dblColor = 0, dblPower = 0;

            dblColor = dblCIE_L;
            double A = -71.2269030500004;
            dblColor -= A;
            double A_1 = 150.557558318286;
            dblColor = A_1 / dblColor;
            dblPower = 50;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 


        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 0 makes this 0 and L infinite; a negative amount yields NaN in every
            // output.
            dblPower = Math.Pow( (dblProcent * 1), 0.02 );
            double A_1 = 150.557558318286;
            dblColor = A_1 / dblPower;
            double A = 71.2269030500004;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            // An amount of 1 gives L = 79.3, which takes the else line: a = -8.0, b = 30.5. Both
            // lines give -8.0 at L = 79.3, so a has no jump there.
            if ( dblColor > 79.3 ) {
                dblCIE_aa = 1.62162162162162 * dblColor - 136.594594594594;
            } else {
                dblCIE_aa = -0.88495575221239 * dblColor + 62.1769911504425;
            }
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb = -4.46666666666667 * dblColor + 384.733333333333;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
