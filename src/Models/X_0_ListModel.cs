/*
 * Lists the ten n/0 shades by level and estimates, for a given lightness, the percentage of one of
 * them. GetProcentById picks a per-level constant, offset and exponent, computes (k / (L +
 * offset))^exponent, halves it and rounds it to one decimal. Ids outside 1 to 10 give 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace calcsofhairdresser.Models
{
    public static class X_0_ListModel
    {

        /// <summary>
        /// Returns a new list on each call. Ids 1 to 10 match the case labels in GetProcentById and
        /// the names 1/0 to 10/0.
        /// </summary>
        public static List<X_0_Model> X_0_ModelList()
        {
            return new List<X_0_Model>()
            {
                new X_0_Model {
                    Id = 1, PaintName = "1/0"
                },
                new X_0_Model {
                    Id = 2, PaintName = "2/0"
                },
                new X_0_Model {
                    Id = 3, PaintName = "3/0"
                },
                new X_0_Model {
                    Id = 4, PaintName = "4/0"
                },
                new X_0_Model {
                    Id = 5, PaintName = "5/0"
                },
                new X_0_Model {
                    Id = 6, PaintName = "6/0"
                },
                new X_0_Model {
                    Id = 7, PaintName = "7/0"
                },
                new X_0_Model {
                    Id = 8, PaintName = "8/0"
                },
                new X_0_Model {
                    Id = 9, PaintName = "9/0"
                },
                new X_0_Model {
                    Id = 10, PaintName = "10/0"
                }
            };
        }

        public static List<string> PaintNameList()
        {
            return X_0_ModelList().Select(item => item.PaintName).ToList();
        }

        /// <summary>
        /// The result comes back only through dblProcent. The variable dblCIE_a1 holds the
        /// intermediate percentage, not a colour coordinate.
        /// </summary>
        public static void GetProcentById(int iKrasId, double dblCIE_L, out double dblProcent)
        {
            dblProcent = 0;
            double dblCIE_L1 = 0;
            double dblCIE_a1 = 0;

            dblCIE_L1 = dblCIE_L;
            switch (iKrasId)
            {
                // Levels 1 to 3 add their offset, while levels 4 to 10 subtract it. For Ids 4 to
                // 10, an L equal to the offset divides by zero and gives infinity. Below the
                // offset the base is negative, which Math.Pow turns into NaN, except for Id 4,
                // whose exponent 2 squares away the sign.
                case 1:
                    dblCIE_a1 = 138.281837 / (dblCIE_L1 + 94.2068);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 10);
                    break;
                case 2:
                    dblCIE_a1 = 73.19327 / (dblCIE_L1 + 23.79126);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 4.3);
                    break;
                case 3:
                    dblCIE_a1 = 56.54774 / (dblCIE_L1 + 1.61159);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 2.7);
                    break;
                case 4:
                    dblCIE_a1 = 50.56005 / (dblCIE_L1 - 10.00442);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 2);
                    break;
                case 5:
                    dblCIE_a1 = 47.85751 / (dblCIE_L1 - 18.74249);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 1.54);
                    break;
                case 6:
                    dblCIE_a1 = 53.09341 / (dblCIE_L1 - 25.00886);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 1.4);
                    break;
                case 7:
                    dblCIE_a1 = 55.47026 / (dblCIE_L1 - 28.1659);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 1.6);
                    break;
                case 8:
                    dblCIE_a1 = 65.69517 / (dblCIE_L1 - 18.27148);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 2.9);
                    break;
                case 9:
                    dblCIE_a1 = 78.67436 / (dblCIE_L1 - 4.26362);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 5.1);
                    break;
                case 10:
                    dblCIE_a1 = 86.14416 / (dblCIE_L1 - 7.16915);
                    dblCIE_a1 = Math.Pow(dblCIE_a1, 5.1);
                    break;
                // An unknown Id leaves the intermediate value at zero, so the halving and rounding
                // below still yield 0.
                default:
                    dblProcent = 0;
                    break;
            }
            // The halving applies to every level. Example: Id 4 at L = 35.3 gives 50.56 / 25.296 ≈
            // 1.9988, which squared is ≈ 3.995, halved is ≈ 1.998 and rounds to 2.0.
            dblCIE_a1 = dblCIE_a1 * 0.5;
            dblCIE_a1 = Math.Round(dblCIE_a1, 1);
            dblProcent = dblCIE_a1;
        }

    }
}
