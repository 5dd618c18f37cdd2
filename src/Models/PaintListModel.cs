/*
 * Holds the catalogue of selectable paints and routes each paint Id to that paint's own model
 * class for colour and percentage calculations. PaintModelList builds the entries, PaintNameList
 * projects their names in the same order for display, and the three ById methods switch on the Id
 * to call GetColor, GetProcent or GetDeltaColor on the class matched in the case. The Id values in
 * the list and the case labels in the three switches are the only link between an entry and its
 * formulas. Adding a paint therefore means adding an entry here and a case in all three switches.
 * Ids with no case, including the blank entry's 0, produce zero results.
 */
using System.Collections.Generic;
using System.Linq;

namespace calcsofhairdresser.Models
{
    /// <summary>
    /// Stateless static class: every call rebuilds the list or recomputes from constants, so there
    /// is nothing to initialise or share between callers.
    /// </summary>
    public static class PaintListModel
    {

        /// <summary>
        /// Returns a new list on every call, so callers may sort or edit it without affecting later
        /// calls. The entries are in display order, not Id order: Id 140 sits between 70 and 80.
        /// </summary>
        public static List<PaintModel> PaintModelList()
        {
            // Each entry carries percentage limits, KoeffA, LightMaxSaturation and Dostup. None of
            // these fields is read by the methods in this file; they only travel with the entries.
            return new List<PaintModel>()
            {
                new PaintModel {
                    // Blank first entry with Id 0 and a single-space name, giving the list an
                    // empty-looking first choice. Id 0 has no case in the switches below, so
                    // selecting it yields zero colour and a zero percentage.
                    Id = 0, PaintName = " ",
                    MinPercent = 0.00, MaxPercent = 0.00,
                    KoeffA = 0.0, LightMaxSaturation = 0.0,  Dostup = 0
                },

                new PaintModel {
                    Id = 10, PaintName = "0/11 Синий",
                    MinPercent = 0.20, MaxPercent = 15.00,
                    KoeffA = 0.594, LightMaxSaturation = 55, Dostup = 1
                },
                new PaintModel {
                    Id = 30, PaintName = "0/33 Золото Estel",
                    MinPercent = 2.50, MaxPercent = 50.00,
                    KoeffA = 1.65, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 40, PaintName = "0/44 Медь",
                    MinPercent = 5.00, MaxPercent = 50.00,
                    KoeffA = 0.483, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 50, PaintName = "0/55 Красный",
                    MinPercent = 0.8, MaxPercent = 50.00,
                    KoeffA = 1.509, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 60, PaintName = "0/66 Фиолетовый",
                    MinPercent = 1.50, MaxPercent = 50.00,
                    KoeffA = 0.400, LightMaxSaturation = 32, Dostup = 1
                },
                new PaintModel {
                    Id = 70, PaintName = "0/77 Коричневый",
                    MinPercent = 0.50, MaxPercent = 50.00,
                    KoeffA = 0.000, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 140, PaintName = "0/53 Лимон Constant Delight",
                    MinPercent = 0.30, MaxPercent = 50.00,
                    KoeffA = 0.000, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 80, PaintName = "0/98 Розовый Constant Delight",
                    MinPercent = 1.5, MaxPercent = 20.00,
                    KoeffA = 0.0, LightMaxSaturation = 30, Dostup = 1
                },
                new PaintModel {
                    Id = 90, PaintName = "0/28 Londa",
                    MinPercent = 0.8, MaxPercent = 7.00,
                    KoeffA = 0.0, LightMaxSaturation = 40, Dostup = 1
                },
                new PaintModel {
                    Id = 100, PaintName = "Изумруд Kapous",
                    MinPercent = 2.50, MaxPercent = 15.00,
                    KoeffA = 0.0, LightMaxSaturation = 0, Dostup = 1
                },
                new PaintModel {
                    Id = 110, PaintName = "9/4 Оранжевый",
                    MinPercent = 5.00, MaxPercent = 50.00,
                    KoeffA = 0.0, LightMaxSaturation = 46, Dostup = 3
                },
                new PaintModel {
                    Id = 120, PaintName = "7/8 Коричневый Tefia",
                    MinPercent = 1.4, MaxPercent = 50.00,
                    KoeffA = 0.0, LightMaxSaturation = 50, Dostup = 3
                },
                new PaintModel {
                    Id = 130, PaintName = "9/18 Перламутровый блондин Estel",
                    MinPercent = 6.00, MaxPercent = 50.00,
                    KoeffA = 0.00, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 150, PaintName = "10/7 Коричневый блондин Estel",
                    MinPercent = 10.00, MaxPercent = 50.00,
                    KoeffA = 0.00, LightMaxSaturation = 57, Dostup = 3
                },
                new PaintModel {
                    Id = 160, PaintName = "10/3 Золотистый блондин Tefia",
                    MinPercent = 10.00, MaxPercent = 50.00,
                    KoeffA = 0.00, LightMaxSaturation = 62, Dostup = 3
                },
                new PaintModel {
                    Id = 170, PaintName = "8/75 Коричнево-красный",
                    MinPercent = 3.00, MaxPercent = 50.00,
                    KoeffA = 0.00, LightMaxSaturation = 0, Dostup = 3
                },
                new PaintModel {
                    Id = 180, PaintName = "8/5 Красный",
                    MinPercent = 0.3, MaxPercent = 50.00,
                    KoeffA = 1.509, LightMaxSaturation = 43, Dostup = 3
                }

            };
        }

        /// <summary>
        /// Produces the display strings for a paint picker, with the blank entry's single-space
        /// name as the first item.
        /// </summary>
        public static List<string> PaintNameList()
        {
            // Names keep the order of PaintModelList, so a position here maps to the entry at the
            // same position, not to an Id: position 7 is Id 140 and position 8 is Id 80.
            return PaintModelList().Select(item => item.PaintName).ToList();
        }

        /// <summary>
        /// Maps a paint Id and a percentage to three colour coordinates by delegating to the
        /// GetColor of the class matched in the switch.
        /// </summary>
        public static void GetColorById(int iKrasId, double dblProcent, out double dblCIE_L, out double dblCIE_a, out double dblCIE_b)
        {
            // Locals start at zero, so an Id without a case leaves all three outputs at zero after
            // the copy at the end.
            double dblCIE_L1 = 0;
            double dblCIE_a1 = 0;
            double dblCIE_b1 = 0;

            // Each case label must equal an Id in PaintModelList; an entry whose Id is missing
            // here gets zero colour without any error.
            switch (iKrasId)
            {
                case 10:
                    Estel_0_11_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 30:
                    Estel_0_33_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 40:
                    Estel_0_44_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 50:
                    Estel_0_55_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 60:
                    Estel_0_66_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 70:
                    Estel_0_77_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 80:
                    CD_0_98_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 90:
                    Londa_0_28_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 100:
                    Kapous_izumrud_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 110:
                    Estel_9_4_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 120:
                    Tefia_7_8_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 130:
                    Estel_9_18_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 140:
                    CD_0_53_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 150:
                    Estel_10_7_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 160:
                    Tefia_10_3_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 170:
                    Estel_8_75_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 180:
                    Estel_8_5_Model.GetColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                default:
                    dblCIE_L = 0;
                    dblCIE_a = 0;
                    dblCIE_b = 0;
                    break;
            }
            // Every path ends here: the locals, filled by the delegate or still zero, become the
            // outputs.
            dblCIE_L = dblCIE_L1;
            dblCIE_a = dblCIE_a1;
            dblCIE_b = dblCIE_b1;
        }

        /// <summary>
        /// Works in the inverse direction: given a lightness value, it asks the matched paint's
        /// GetProcent for the percentage that produces it. For Id 160 an L of 80 returns close to
        /// 10, the percentage at which that paint's GetColor gives 80.0.
        /// </summary>
        public static double GetPercentById(int iKrasId, double dblCIE_L)
        {
            // Starting at zero keeps the return value defined for Ids with no case.
            double dblProcent = 0;

            // Case labels match GetColorById, so the same Id reaches the same paint's forward and
            // inverse formulas. For Id 120 the inverse is exact up to rounding, because its
            // exponent 8 undoes the forward exponent 0.125.
            switch (iKrasId)
            {
                case 10:
                    dblProcent = Estel_0_11_Model.GetProcent(dblCIE_L);
                    break;
                case 30:
                    dblProcent = Estel_0_33_Model.GetProcent(dblCIE_L);
                    break;
                case 40:
                    dblProcent = Estel_0_44_Model.GetProcent(dblCIE_L);
                    break;
                case 50:
                    dblProcent = Estel_0_55_Model.GetProcent(dblCIE_L);
                    break;
                case 60:
                    dblProcent = Estel_0_66_Model.GetProcent(dblCIE_L);
                    break;
                case 70:
                    dblProcent = Estel_0_77_Model.GetProcent(dblCIE_L);
                    break;
                case 80:
                    dblProcent = CD_0_98_Model.GetProcent(dblCIE_L);
                    break;
                case 90:
                    dblProcent = Londa_0_28_Model.GetProcent(dblCIE_L);
                    break;
                case 100:
                    dblProcent = Kapous_izumrud_Model.GetProcent(dblCIE_L);
                    break;
                case 110:
                    dblProcent = Estel_9_4_Model.GetProcent(dblCIE_L);
                    break;
                case 120:
                    dblProcent = Tefia_7_8_Model.GetProcent(dblCIE_L);
                    break;
                case 130:
                    dblProcent = Estel_9_18_Model.GetProcent(dblCIE_L);
                    break;
                case 140:
                    dblProcent = CD_0_53_Model.GetProcent(dblCIE_L);
                    break;
                case 150:
                    dblProcent = Estel_10_7_Model.GetProcent(dblCIE_L);
                    break;
                case 160:
                    dblProcent = Tefia_10_3_Model.GetProcent(dblCIE_L);
                    break;
                case 170:
                    dblProcent = Estel_8_75_Model.GetProcent(dblCIE_L);
                    break;
                case 180:
                    dblProcent = Estel_8_5_Model.GetProcent(dblCIE_L);
                    break;
                // Unknown Ids, including the blank entry's 0, return 0 rather than throwing.
                default:
                    dblProcent = 0;
                    break;
            }

            return dblProcent;
        }

        /// <summary>
        /// Same dispatch as GetColorById, but calls each paint's GetDeltaColor. For Id 120 and Id
        /// 160 that is the GetColor result with 12 and 10 subtracted from the third coordinate, so
        /// Id 160 at 10 percent gives (80.0, 0.0, 0.0) instead of (80.0, 0.0, 10.0).
        /// </summary>
        public static void GetDeltaColorById(int iKrasId, double dblProcent, out double dblCIE_L, out double dblCIE_a, out double dblCIE_b)
        {
            // Zeroed locals give (0, 0, 0) for an Id with no case.
            double dblCIE_L1 = 0;
            double dblCIE_a1 = 0;
            double dblCIE_b1 = 0;

            // This case list has to stay identical to those in GetColorById and GetPercentById, or
            // a paint would have colours but no delta, or the reverse.
            switch (iKrasId)
            {
                case 10:
                    Estel_0_11_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 30:
                    Estel_0_33_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 40:
                    Estel_0_44_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 50:
                    Estel_0_55_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 60:
                    Estel_0_66_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 70:
                    Estel_0_77_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 80:
                    CD_0_98_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 90:
                    Londa_0_28_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 100:
                    Kapous_izumrud_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 110:
                    Estel_9_4_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 120:
                    Tefia_7_8_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 130:
                    Estel_9_18_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 140:
                    CD_0_53_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 150:
                    Estel_10_7_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 160:
                    Tefia_10_3_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 170:
                    Estel_8_75_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                case 180:
                    Estel_8_5_Model.GetDeltaColor(dblProcent, out dblCIE_L1, out dblCIE_a1, out dblCIE_b1);
                    break;
                default:
                    dblCIE_L = 0;
                    dblCIE_a = 0;
                    dblCIE_b = 0;
                    break;
            }
            // Outputs are always taken from the locals, whichever branch ran.
            dblCIE_L = dblCIE_L1;
            dblCIE_a = dblCIE_a1;
            dblCIE_b = dblCIE_b1;
        }
    }
}
