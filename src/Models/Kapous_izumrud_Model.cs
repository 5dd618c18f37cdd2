/*
 * Maps an amount to an L, a, b triple and back. GetColor raises the undoubled amount to 1.1111,
 * divides that into 121.82 and adds 29.99 to get L, rounded to one decimal; a and b are single
 * lines of that L. GetDeltaColor lowers only b by 12, and GetProcent inverts L with 0.9, the
 * reciprocal exponent.
 */
using System;

namespace calcsofhairdresser.Models {
    public static class Kapous_izumrud_Model {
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
            double A = 29.98897;
            dblColor -= A;
            double A_1 = 121.81959;
            dblColor = A_1 / dblColor;
            // The exponent is fractional, so L below 29.989 gives NaN and L equal to it gives
            // infinity.
            dblPower = 0.900009000090001;
            dblColor = Math.Pow( dblColor, dblPower );

            return Math.Round( dblColor, 2 );
        } //------------------------------------- 

        public static void GetColor( double dblProcent, 
            out double dblCIE_L, out double dblCIE_a, out double dblCIE_b ) {

            double dblColor = 0, dblPower = 0;

            // An amount of 1 gives L = 121.82 + 29.99 = 151.81, rounded to 151.8, so a = 37.2 and
            // b = 23.9.
            dblPower = Math.Pow( (dblProcent * 1), 1.1111 );
            double A_1 = 121.81959;
            dblColor = A_1 / dblPower;
            double A = -29.98897;
            dblColor -= A;
            dblColor = Math.Round( dblColor, 1 ); // dblCIE_L;

            double dblCIE_aa = 0;
            dblCIE_aa = 0.48415 * dblColor - 36.31124;
            dblCIE_aa = Math.Round( dblCIE_aa, 1 ); // dblCIE_a

            double dblCIE_bb = 0;
            dblCIE_bb =  0.155556 * dblColor + 0.33333 ;
            dblCIE_bb = Math.Round( dblCIE_bb, 1 ); // dblCIE_b

            dblCIE_L = dblColor;
            dblCIE_a = dblCIE_aa;
            dblCIE_b = dblCIE_bb;
        } //------------------------------------- 
    }
}
