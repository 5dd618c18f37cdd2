/*
 * Models one paint with a power-law curve. GetColor maps a percentage to lightness and derives the
 * other two coordinates linearly from it, GetProcent inverts the lightness curve, and
 * GetDeltaColor reuses GetColor with the third coordinate lowered by 10.
 */
using System;

namespace calcsofhairdresser.Models
{
    public static class Tefia_10_3_Model
    {
        public static void GetDeltaColor(double dblProcent, out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b)
        {
            double dblCIE_L = 0;
            double dblCIE_a = 0;
            double dblCIE_b = 0;
            GetColor(dblProcent, out dblCIE_L, out dblCIE_a, out dblCIE_b);
            dbl_d_CIE_L = dblCIE_L;
            dbl_d_CIE_a = dblCIE_a;
            dbl_d_CIE_b = dblCIE_b - 10;
        }

        public static double GetProcent(double dblCIE_L)
        {
            double dblProcent = 0;
            double dblTemp = 0;

            dblTemp = dblCIE_L;
            // L must exceed 59.142. At exactly that value the division gives infinity, and below
            // it the base is negative, so Math.Pow returns NaN.
            dblTemp = dblTemp - 59.142102105175700;
            dblTemp = 357.717791690576 / dblTemp;
            // This is about 1/1.23457, so it undoes the exponent in GetColor: an L of 80 gives
            // close to 10 percent.
            const double gamma = 0.809998623002341;
            dblTemp = Math.Pow(dblTemp, gamma);
            dblProcent = dblTemp;
            dblProcent = Math.Round(dblProcent, 2);
            return dblProcent;
        }

        public static void GetColor(double dblProcent, out double dblCIE_L, out double dblCIE_a, out double dblCIE_b)
        {
            double dblCIE_L1 = 0;
            double dblCIE_a1 = 0;
            double dblCIE_b1 = 0;
            double dblTemp = 0;

            // Example: 10 percent gives 10^1.23457 ≈ 17.16, then 357.72 / 17.16 + 59.14 ≈ 80.0, so
            // a = 0.0 and b = 10.0. Zero percent divides by zero and gives an infinite L.
            dblTemp = Math.Pow(1.00000000000000 * dblProcent, 1.23457);
            dblTemp = 357.717791690576 / dblTemp + 59.1421021051757;
            dblTemp = Math.Round(dblTemp, 1);
            dblCIE_L1 = dblTemp;

            double koeff_group_1_2_3_4 = -0.333333333333333;
            dblTemp = koeff_group_1_2_3_4 * dblCIE_L1 + 26.666666666666700;
            dblTemp = Math.Round(dblTemp, 1);
            dblCIE_a1 = dblTemp;

            double koeff_group_1_2_3_4_5_6_7 = -0.666666666666667;
            dblTemp = koeff_group_1_2_3_4_5_6_7 * dblCIE_L1 + 63.333333333333300;
            dblTemp = Math.Round(dblTemp, 1);
            dblCIE_b1 = dblTemp;

            dblCIE_L = dblCIE_L1;
            dblCIE_a = dblCIE_a1;
            dblCIE_b = dblCIE_b1;
        }

    }
}
