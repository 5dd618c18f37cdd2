/*
 * Defines twelve consecutive lightness bands, numbered 1 to 12, and exposes their names for
 * display. Each band's MaxL equals the next band's MinL, so together the bands cover 0 to 100
 * without gaps, with SrL a reference value inside each band.
 */
using System.Collections.Generic;
using System.Linq;

namespace calcsofhairdresser.Models
{
    /// <summary>
    /// Static and stateless; the table is rebuilt on every call to PusModelList.
    /// </summary>
    public static class PusListModel
    {
        /// <summary>
        /// Returns the bands in ascending order of L. They widen as L rises, from 2 units (13 to
        /// 15) to 8.5 units (57 to 65.5), and the last one stretches to 100. SrL is not the
        /// midpoint: the first band spans 0 to 13 with SrL 12.
        /// </summary>
        public static List<PusModel> PusModelList()
        {
            return new List<PusModel>()
            {
                new PusModel {
                    // Example: an L of 20 lies in band 4 (17.5 to 21), whose reference value is
                    // 19. A value exactly on a boundary such as 13.0 is the MaxL of one band and
                    // the MinL of the next, so any lookup must pick which side owns it.
                    Id = 1, PusName = "1",
                    MinL = 0.0,
                    MaxL = 13.0,
                    SrL = 12.0
                },

                new PusModel {
                    Id = 2, PusName = "2",
                    MinL = 13.0,
                    MaxL = 15.0,
                    SrL = 14.0
                },

                new PusModel {
                    Id = 3, PusName = "3",
                    MinL = 15.0,
                    MaxL = 17.5,
                    SrL = 16.0
                },

                new PusModel {
                    Id = 4, PusName = "4",
                    MinL = 17.5,
                    MaxL = 21.0,
                    SrL = 19.0
                },

                new PusModel {
                    Id = 5, PusName = "5",
                    MinL = 21.0,
                    MaxL = 25.5,
                    SrL = 23.0
                },

                new PusModel {
                    Id = 6, PusName = "6",
                    MinL = 25.5,
                    MaxL = 30.5,
                    SrL = 28.0
                },

                new PusModel {
                    Id = 7, PusName = "7",
                    MinL = 30.5,
                    MaxL = 36.0,
                    SrL = 33.0
                },

                new PusModel {
                    Id = 8, PusName = "8",
                    MinL = 36.0,
                    MaxL = 42.5,
                    SrL = 39.0
                },

                new PusModel {
                    Id = 9, PusName = "9",
                    MinL = 42.5,
                    MaxL = 49.5,
                    SrL = 46.0
                },

                new PusModel {
                    Id = 10, PusName = "10",
                    MinL = 49.5,
                    MaxL = 57.0,
                    SrL = 53.0
                },

                new PusModel {
                    Id = 11, PusName = "11",
                    MinL = 57.0,
                    MaxL = 65.5,
                    SrL = 61.0
                },

                new PusModel {
                    Id = 12, PusName = "12",
                    MinL = 65.5,
                    MaxL = 100.0,
                    SrL = 70.0
                }
            };
        }

        public static List<string> PusNameList()
        {
            // Names are the band numbers as strings, in the same order, so index i holds band i +
            // 1.
            return PusModelList().Select(item => item.PusName).ToList();
        }

        public static void GetPusByNumber(double dblPus, out double dblSrL, out double dblMaxL, out double dblMinL)
        {
            double dblSrL1 = 0;
            double dblMaxL1 = 0;
            double dblMinL1 = 0;

            dblSrL = dblSrL1;
            dblMaxL = dblMaxL1;
            dblMinL = dblMinL1;

        }
    }
}
