/*
 * Models one paint. GetColor maps a percentage to lightness through an eighth-root curve, derives
 * a from L with a two-piece linear rule and b with a single line, and GetProcent inverts the
 * lightness curve exactly up to rounding. GetDeltaColor is GetColor with b lowered by 12.
 */
using System;

namespace calcsofhairdresser.Models
{
    public static class Tefia_7_8_Model
    {
        public static void GetDeltaColor(double dblProcent, out double dbl_d_CIE_L, out double dbl_d_CIE_a, out double dbl_d_CIE_b)
        {
            double dblCIE_L = 0;
            double dblCIE_a = 0;
            double dblCIE_b = 0;
            GetColor(dblProcent, out dblCIE_L, out dblCIE_a, out dblCIE_b);
            dbl_d_CIE_L = dblCIE_L;
            dbl_d_CIE_a = dblCIE_a;
            dbl_d_CIE_b = dblCIE_b - 12;
        }

        public static double GetProcent(double dblCIE_L)
        {
            double dblProcent = 0;
            double dblTemp = 0;

            dblTemp = dblCIE_L;
            dblTemp = dblTemp + 59.788741977832700;
            dblTemp = 138.264103541727 / dblTemp;
            // 8 is the reciprocal of the 0.125 root in GetColor, so this undoes it: an L of 78.5
            // gives 1.00.
            const double gamma = 8;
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

            // Example: 1 percent gives 138.264 − 59.789 ≈ 78.5 after rounding, so b = 0.0545 ×
            // 78.5 + 7.636 ≈ 11.9 and the delta b is about −0.1. Higher percentages give a lower
            // L.
            dblTemp = Math.Pow(1.00000000000000 * dblProcent, 0.12500000000000);
            dblTemp = 138.264103541727 / dblTemp - 59.7887419778327;
            dblTemp = Math.Round(dblTemp, 1);
            dblCIE_L1 = dblTemp;
            // The two lines meet at L = 50, where both give a = 5.0, so moving from one to the
            // other causes no jump; exactly 50 takes the else branch.
            if (dblCIE_L1 > 50)
            {
                double koeff_group_1_2_3_4 = -0.166666666666667;
                dblTemp = koeff_group_1_2_3_4 * dblCIE_L1 + 13.333333333333300;
                dblTemp = Math.Round(dblTemp, 1);

                dblCIE_a1 = dblTemp;
            }
            else
            {
                double koeff_group_5_6_7 = -0.0869565217391304;
                dblTemp = koeff_group_5_6_7 * dblCIE_L1 + 9.34782608695652;
                dblTemp = Math.Round(dblTemp, 1);

                dblCIE_a1 = dblTemp;
            }

            double koeff_group_1_2_3_4_5_6_7 = 0.054545454545454500;
            dblTemp = koeff_group_1_2_3_4_5_6_7 * dblCIE_L1 + 7.636363636363640;
            dblTemp = Math.Round(dblTemp, 1);
            dblCIE_b1 = dblTemp;

            dblCIE_L = dblCIE_L1;
            dblCIE_a = dblCIE_a1;
            dblCIE_b = dblCIE_b1;
        }

    }
}
