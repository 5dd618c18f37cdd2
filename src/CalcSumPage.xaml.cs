using calcsofhairdresser.Resources.Localization;

using calcsofhairdresser.Models;

namespace calcsofhairdresser;

public partial class CalcSumPage : ContentPage
{
    #region ОБЪЯВЛЕНИЕ ПЕРЕМЕННЫХ  И ИХ НАЧАЛЬНЫЕ ЗНАЧЕНИЯ

    /// <summary>
    /// Id of the paint in the first slot; CalcSum reloads it from OneModelPaint_1 and forces it to
    /// 0 when the first picker has no selection, and 0 is what marks the slot as unused.
    /// </summary>
    int i_krs_id_1 = 0;

    /// <summary>
    /// Same as i_krs_id_1 for the second slot; when it is 0, CalcSum runs the single-paint branch
    /// of its search.
    /// </summary>
    int i_krs_id_2 = 0;

    /// <summary>
    /// Model last chosen in the first picker; CalcSum takes its Id and MinPercent/MaxPercent range
    /// from here, not from the picker.
    /// </summary>
    PaintModel OneModelPaint_1 = new();

    /// <summary>
    /// Model last chosen in the second picker, read by CalcSum in the same way as OneModelPaint_1.
    /// </summary>
    PaintModel OneModelPaint_2 = new();

    #endregion ОБЪЯВЛЕНИЕ ПЕРЕМЕННЫХ  И ИХ НАЧАЛЬНЫЕ ЗНАЧЕНИЯ

    public CalcSumPage()
    {
        InitializeComponent();

        // Both pickers share one name list; the handlers map a chosen name back to its model with
        // Single, which needs exactly one entry in PaintModelList with that name.
        CalcPickMixtone1.ItemsSource = PaintListModel.PaintNameList();
        CalcPickMixtone2.ItemsSource = PaintListModel.PaintNameList();

    }

    #region КРАСКА1. ОТОБРАЗИТЬ ОГРАНИЧЕНИЯ ПРИ ВЫБОРЕ КРАСКИ из Picker
    /// <summary>
    /// Shows the min and max percent of the paint chosen in the first picker, plus its L* max
    /// saturation when that value is non-zero, and stores the chosen model for CalcSum.
    /// </summary>
    private void OnCalcPickMixtone1SelectedIndexChanged(object sender, EventArgs e)
    {
        FormattedString fstr = new();
        Picker picker = (Picker)sender;
        string str = "";

        // SelectedIndex is -1 when nothing is chosen; str then stays empty and the empty string is
        // used as the lookup name.
        if (picker.SelectedIndex != -1)
        {
            str = (string)picker.SelectedItem;
        }

        OneModelPaint_1 = PaintListModel.PaintModelList().Single(item => item.PaintName == str);

        // Kept in the field so CalcSum and this label stay in step with the latest selection.
        i_krs_id_1 = OneModelPaint_1.Id;

        // Values use the default ToString, so decimals appear with the current culture's
        // separator.
        string s_min_percent = OneModelPaint_1.MinPercent.ToString();
        string s_max_percent = OneModelPaint_1.MaxPercent.ToString();
        double d_max_sat = OneModelPaint_1.LightMaxSaturation;
        string s_dostup = OneModelPaint_1.Dostup.ToString();

        fstr.Spans.Clear();
        // Each value is built from a grey bold caption span followed by a red bold value span,
        // with two-space spans between the pairs.
        fstr.Spans.Add(
        new Span()
        {
            Text = "Min %: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        fstr.Spans.Add(
            new Span()
            {
                Text = s_min_percent,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
        fstr.Spans.Add(
            new Span()
            {
                Text = "  ",
            });

        fstr.Spans.Add(
        new Span()
        {
            Text = "Max %: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        fstr.Spans.Add(
            new Span()
            {
                Text = s_max_percent,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
        // The saturation pair is added only when the value is non-zero, so a paint with 0 shows
        // just the min and max pairs.
        if (d_max_sat != 0d)
        {
            string s_max_sat = d_max_sat.ToString();
            fstr.Spans.Add(
           new Span()
           {
               Text = "  ",
           });
            fstr.Spans.Add(
        new Span()
        {
            Text = "L* max sat.: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
            fstr.Spans.Add(
                new Span()
                {
                    Text = s_max_sat,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
        }

        // A new FormattedString is assigned on every change, replacing the previous paint's text.
        KartPercent1.FormattedText = fstr;

    }
    #endregion КРАСКА1. ОТОБРАЗИТЬ ОГРАНИЧЕНИЯ ПРИ ВЫБОРЕ КРАСКИ из Picker

    #region КРАСКА2. ОТОБРАЗИТЬ ОГРАНИЧЕНИЯ ПРИ ВЫБОРЕ КРАСКИ из Picker
    /// <summary>
    /// Same steps as the first-picker handler, but it writes OneModelPaint_2, i_krs_id_2 and
    /// KartPercent2.
    /// </summary>
    private void OnCalcPickMixtone2SelectedIndexChanged(object sender, EventArgs e)
    {
        FormattedString fstr = new();
        Picker picker = (Picker)sender;
        string str = "";

        if (picker.SelectedIndex != -1)
        {
            str = (string)picker.SelectedItem;
        }

        OneModelPaint_2 = PaintListModel.PaintModelList().Single(item => item.PaintName == str);

        i_krs_id_2 = OneModelPaint_2.Id;

        string s_min_percent = OneModelPaint_2.MinPercent.ToString();
        string s_max_percent = OneModelPaint_2.MaxPercent.ToString();
        double d_max_sat = OneModelPaint_2.LightMaxSaturation;
        string s_dostup = OneModelPaint_2.Dostup.ToString();

        fstr.Spans.Clear();
        fstr.Spans.Add(
        new Span()
        {
            Text = "Min %: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        fstr.Spans.Add(
            new Span()
            {
                Text = s_min_percent,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
        fstr.Spans.Add(
            new Span()
            {
                Text = "  ",
            });

        fstr.Spans.Add(
        new Span()
        {
            Text = "Max %: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        fstr.Spans.Add(
            new Span()
            {
                Text = s_max_percent,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
        if (d_max_sat != 0d)
        {
            string s_max_sat = d_max_sat.ToString();
            fstr.Spans.Add(
           new Span()
           {
               Text = "  ",
           });
            fstr.Spans.Add(
        new Span()
        {
            Text = "L* max sat.: ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
            fstr.Spans.Add(
                new Span()
                {
                    Text = s_max_sat,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
        }

        KartPercent2.FormattedText = fstr;

    }
    #endregion КРАСКА2. ОТОБРАЗИТЬ ОГРАНИЧЕНИЯ ПРИ ВЫБОРЕ КРАСКИ из Picker

    #region ПОСЧИТАТЬ ЗАКРАСКУ
    async void CalcSum()
        {

            //Для вывода форматированного текста
            FormattedString fstr_0 = new();
            FormattedString fstr_1 = new();
            FormattedString fstr_2 = new();
            FormattedString fstr_3 = new();
            FormattedString fstr_4 = new();

            double dbl_l_isx = 0d;
            double dbl_a_isx = 0d;
            double dbl_b_isx = 0d;
            double dbl_a_nuz = 0d;
            double dbl_b_nuz = 0d;
            double dbl_l_delta1 = 0d;
            double dbl_a_delta1 = 0d;
            double dbl_b_delta1 = 0d;
            double dbl_l_delta2 = 0d;
            double dbl_a_delta2 = 0d;
            double dbl_b_delta2 = 0d;
            double[] min_l = new double[3];
            double dbl_l_element = 0d;
            double dbl_a_element = 0d;
            double dbl_b_element = 0d;
            double dbl_l = 0d;
            double dbl_a = 0d;
            double dbl_b = 0d;
            // Starts far above the squared distances compared against it, so the first tested
            // combination becomes the initial best.
            double dbl_sum_dif = 1000000d;
            double dbl_mix1_count = 0d;
            double dbl_mix2_count = 0d;
            double dbl_procent_neytral = 0d;
            double dbl_procent_neytral_0 = 0d;
            string s_mix1_count = "";
            // Grid step for both percentage loops; a smaller step multiplies the number of
            // GetDeltaColorById calls in both loops.
            double dbl_shag = 0.1d;
            string s_mix2_count = "";
            string s_procent_neytral = "";
            double dbl_dt_d = 0d;

        #region ИСХОДНЫЕ ДАННЫЕ ИЗ ВВОДА ПОЛЬЗОВАТЕЛЯ

        //Исходные значения цвета
        bool bl_l_isx = double.TryParse(RCSEntLisx.Text, out dbl_l_isx);
        // On a failed parse the out value is 0 and the flag is false, which sends the method to
        // the error branch.
        bool bl_a_isx = double.TryParse(RCSEntAisx.Text, out dbl_a_isx);
        bool bl_b_isx = double.TryParse(RCSEntBisx.Text, out dbl_b_isx);

        bool bl_a_nuz = double.TryParse(RCSEntAnuz.Text, out dbl_a_nuz);
        bool bl_b_nuz = double.TryParse(RCSEntBnuz.Text, out dbl_b_nuz);

        // Id and percent range come from the models stored by the picker handlers.
        i_krs_id_1 = OneModelPaint_1.Id;
        double dbl_mix1_min = OneModelPaint_1.MinPercent;
        double dbl_mix1_max = OneModelPaint_1.MaxPercent;

        i_krs_id_2 = OneModelPaint_2.Id;
        double dbl_mix2_min = OneModelPaint_2.MinPercent;
        double dbl_mix2_max = OneModelPaint_2.MaxPercent;

        // The search counters start at each paint's minimum percent.
        double dbl_mix1_0 = dbl_mix1_min;
        double dbl_mix2_0 = dbl_mix2_min;

        //Проверка на ноль
        if (CalcPickMixtone1.SelectedIndex == -1)
        {
            // Resetting the id here means the validation and the loops go by the picker state,
            // whatever id the stored model carries.
            i_krs_id_1 = 0;
        }
        if (CalcPickMixtone2.SelectedIndex == -1)
        {
            i_krs_id_2 = 0;
        }

        //Если в цели что то ввели?
        if (!bl_l_isx || !bl_a_isx || !bl_b_isx || i_krs_id_1 == 0 || !bl_a_nuz || !bl_b_nuz)
        {
            //Выводим ошибку
            fstr_1.Spans.Clear();
            // Error branch: a missing number or no first paint shows ResCommon.TEXT20 and blanks
            // the other result labels.
            fstr_1.Spans.Add(
            new Span()
            {
                Text = ResCommon.TEXT20 + "!",
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
            CalkSumColor.FormattedText = fstr_1;
            fstr_2.Spans.Clear();
            CalkSumProcent1.FormattedText = fstr_2;
            fstr_3.Spans.Clear();
            CalkSumProcent2.FormattedText = fstr_3;
            CalkSumRezult.FormattedText = "";
            // fstr_4 is still empty at this point, so the neutral-share label is cleared too.
            CalkSumProcent3.FormattedText = fstr_4;
        }
        else //Если что то ввели в цели, то выполнить посчет
        {
            //Пишем "считаем..."
            CalkSumRezult.FormattedText = "";
            fstr_1.Spans.Clear();
            fstr_1.Spans.Add(
            new Span()
            {
                Text = ResCommon.TEXT120 + "...",
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
            // The progress text is shown before the search, because the loops below run
            // synchronously and would block the label from appearing.
            CalkSumRezult.FormattedText = fstr_1;
            // Awaiting yields to the UI loop so the label can render; the rest of the method then
            // continues on the UI thread.
            await Task.Delay(500); //Задержка текста "считаем..." на тачке,потому что c iPad 6 gen вообще не выводит

            #endregion ИСХОДНЫЕ ДАННЫЕ ИЗ ВВОДА ПОЛЬЗОВАТЕЛЯ
            // Outer grid over paint 1: for example, min 1 and max 2 tries 1, 1.1, 1.2 and so on
            // while the accumulated value stays within max.
            while (dbl_mix1_0 <= dbl_mix1_max)
            {
                // Gets the L, a and b values this paint gives at the trial percentage; they feed
                // both branches below.
                PaintListModel.GetDeltaColorById(i_krs_id_1, dbl_mix1_0, out dbl_l_delta1, out dbl_a_delta1, out dbl_b_delta1);
                //Если выбран 2 цвет
                if (i_krs_id_2 != 0)
                {
                        // Inner grid over paint 2 for the current paint-1 percentage.
                        while (dbl_mix2_0 <= dbl_mix2_max)
                        {
                            // Neutral share is 50 minus both percentages: for example, 20 and 25
                            // leave 5, while 30 and 25 give -5.
                            dbl_procent_neytral_0 = 50 - dbl_mix2_0 - dbl_mix1_0;
                            // Combinations whose correctors add up past 50 leave a negative
                            // neutral share and are skipped.
                            if (dbl_procent_neytral_0 >= 0)
                        {
                                PaintListModel.GetDeltaColorById(i_krs_id_2, dbl_mix2_0, out dbl_l_delta2, out dbl_a_delta2, out dbl_b_delta2);
                                // The candidate L* is the smallest of the starting L and the two
                                // paint L values, so adding a paint can only lower L*.
                                min_l[0] = dbl_l_isx; min_l[1] = dbl_l_delta1; min_l[2] = dbl_l_delta2;
                                dbl_l_element = min_l.Min();
                            // a* and b* are additive: each paint's value is added to the starting
                            // value.
                            dbl_a_element = dbl_a_isx + dbl_a_delta1 + dbl_a_delta2;
                            dbl_b_element = dbl_b_isx + dbl_b_delta1 + dbl_b_delta2;
                                double dbl_dt_d_a = dbl_a_nuz - dbl_a_element;
                                double dbl_dt_d_b = dbl_b_nuz - dbl_b_element;
                                dbl_dt_d = Math.Pow(dbl_dt_d_a, 2) + Math.Pow(dbl_dt_d_b, 2);
                                // A strict comparison keeps the earliest of equally close
                                // combinations, that is, the lowest paint-1 and then the lowest
                                // paint-2 percentage.
                                if (dbl_dt_d < dbl_sum_dif)
                                {
                                    dbl_l = dbl_l_element;
                                    dbl_a = dbl_a_element;
                                    dbl_b = dbl_b_element;
                                    dbl_mix1_count = dbl_mix1_0;
                                    dbl_mix2_count = dbl_mix2_0;
                                    dbl_procent_neytral = dbl_procent_neytral_0;
                                    dbl_sum_dif = dbl_dt_d;
                                }
                            }
                            dbl_mix2_0 += dbl_shag;
                        }
                        // Resetting restores the full paint-2 range for the next paint-1 value;
                        // without it, the inner loop would run only on the first outer pass.
                        dbl_mix2_0 = dbl_mix2_min;
                }
                else
                {
                    // Single-paint branch: the neutral share is 50 minus the paint-1 percentage,
                    // with no check for a negative result.
                    dbl_procent_neytral_0 = 50 - dbl_mix1_0;

                    // Same rule as the two-paint case: the lower of the starting L and the paint L
                    // is taken.
                    if (dbl_l_delta1 > dbl_l_isx)
                    {dbl_l_element = dbl_l_isx; }
                    else
                    {dbl_l_element = dbl_l_delta1; }

                    dbl_a_element = dbl_a_isx + dbl_a_delta1;
                    dbl_b_element = dbl_b_isx + dbl_b_delta1;

                    double dbl_dt_d_a = dbl_a_nuz - dbl_a_element;
                    double dbl_dt_d_b = dbl_b_nuz - dbl_b_element;
                    dbl_dt_d = Math.Pow(dbl_dt_d_a, 2) + Math.Pow(dbl_dt_d_b, 2);

                    if (dbl_dt_d < dbl_sum_dif)
                    {
                        dbl_l = dbl_l_element;
                        dbl_a = dbl_a_element;
                        dbl_b = dbl_b_element;
                        dbl_mix1_count = dbl_mix1_0;
                        // A paint-2 value of 0 later hides the second-paint line.
                        dbl_mix2_count = 0d;
                        dbl_procent_neytral = dbl_procent_neytral_0;
                        dbl_sum_dif = dbl_dt_d;
                    }
                }

                dbl_mix1_0 += dbl_shag;
            }

            ClassCommon.CIE2XYZ(dbl_l, dbl_a, dbl_b, out double X, out double Y, out double Z);
            ClassCommon.XYZ2RGB(X, Y, Z, out int R, out int G, out int B);

            Color color_l = Color.FromRgb(R, G, B);

            Box_color_l.Color = color_l;

            // The square root turns the best squared distance back into a plain distance, so 25
            // becomes 5.
            double dbl_dt_d3 = Math.Sqrt(dbl_sum_dif);

            // Percentages are shown rounded to one decimal, which hides the drift from adding 0.1
            // repeatedly.
            dbl_mix1_count = Math.Round(dbl_mix1_count, 1);
            s_mix1_count = dbl_mix1_count.ToString();
            
            dbl_procent_neytral = Math.Round(dbl_procent_neytral, 1);
            s_procent_neytral = dbl_procent_neytral.ToString();

            // L*, a* and b* are shown as whole numbers.
            int i_l = (int)Math.Round(dbl_l, 0);
            string s_l = i_l.ToString();
            int i_a = (int)Math.Round(dbl_a, 0);
            string s_a = i_a.ToString();
            int i_b = (int)Math.Round(dbl_b, 0);
            string s_b = i_b.ToString();

            fstr_0.Spans.Clear();

            // A distance of at most 3 shows the ResCalcSum.TEXT100 message in grey, anything
            // larger shows TEXT110 in blue; the example distance of 5 gives TEXT110.
            if (dbl_dt_d3 <= 3)
            {
                fstr_0.Spans.Add(
                    new Span()
                    {
                        Text = ResCalcSum.TEXT100 + "!",
                        TextColor = Color.FromArgb("#919191"),
                        FontAttributes = FontAttributes.Bold
                    });
            }
            else
            {
                fstr_0.Spans.Add(
                    new Span()
                    {
                        Text = ResCalcSum.TEXT110 + "!",
                        TextColor = Color.FromArgb("#007595"),
                        FontAttributes = FontAttributes.Bold
                    });

            }

            // This replaces the progress text written before the search.
            CalkSumRezult.FormattedText = fstr_0;
            fstr_1.Spans.Clear();
            fstr_1.Spans.Add(
            new Span()
            {
                Text = "L*: ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            fstr_1.Spans.Add(
                new Span()
                {
                    Text = s_l,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_1.Spans.Add(
                new Span()
                {
                    Text = "  "
                });
            fstr_1.Spans.Add(
            new Span()
            {
                Text = "a*: ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            fstr_1.Spans.Add(
                new Span()
                {
                    Text = s_a,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_1.Spans.Add(
                new Span()
                {
                    Text = "  "
                });
            fstr_1.Spans.Add(
            new Span()
            {
                Text = "b*: ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            fstr_1.Spans.Add(
                new Span()
                {
                    Text = s_b,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });


            CalkSumColor.FormattedText = fstr_1;

            fstr_2.Spans.Clear();
            fstr_2.Spans.Add(
            new Span()
            {
                Text = ResCalcSum.TEXT70,
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            fstr_2.Spans.Add(
                new Span()
                {
                    Text = " (%): ",
                    TextColor = Color.FromArgb("#919191"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_2.Spans.Add(
                new Span()
                {
                    Text = s_mix1_count,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_2.Spans.Add(
                new Span()
                {
                    Text = "  "
                });

            // Shows the paint-1 percentage under the ResCalcSum.TEXT70 caption.
            CalkSumProcent1.FormattedText = fstr_2;

            fstr_3.Spans.Clear();
            // The second-paint line appears only when the best paint-2 percentage is non-zero, so
            // it is also hidden when a pair with paint 2 at exactly 0 wins.
            if (dbl_mix2_count != 0)
            {
                dbl_mix2_count = Math.Round(dbl_mix2_count, 1);
                s_mix2_count = dbl_mix2_count.ToString();
                fstr_3.Spans.Add(
                    new Span()
                    {
                        Text = ResCalcSum.TEXT80,
                        TextColor = Color.FromArgb("#919191"),
                        FontAttributes = FontAttributes.Bold
                    });
                fstr_3.Spans.Add(
                    new Span()
                    {
                        Text = " (%): ",
                        TextColor = Color.FromArgb("#919191"),
                        FontAttributes = FontAttributes.Bold
                    });
                fstr_3.Spans.Add(
                    new Span()
                    {
                        Text = s_mix2_count,
                        TextColor = Color.FromArgb("#ff0044"),
                        FontAttributes = FontAttributes.Bold
                    });
            }

            // Assigned even when empty, which clears a second-paint line left over from an earlier
            // run.
            CalkSumProcent2.FormattedText = fstr_3;

            fstr_4.Spans.Clear();
            fstr_4.Spans.Add(
            new Span()
            {
                Text = ResCalcSum.TEXT85,
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            fstr_4.Spans.Add(
                new Span()
                {
                    Text = " (%): ",
                    TextColor = Color.FromArgb("#919191"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_4.Spans.Add(
                new Span()
                {
                    Text = s_procent_neytral,
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            fstr_4.Spans.Add(
                new Span()
                {
                    Text = "  "
                });

            // Shows the neutral share of the best combination under the ResCalcSum.TEXT85 caption.
            CalkSumProcent3.FormattedText = fstr_4;
        }
    }
    #endregion ПОСЧИТАТЬ ЗАКРАСКУ

    #region НАЖАЛИ НА КНОПКУ CalkSum
    /// <summary>
    /// Runs CalcSum only when ClassCommon.b_sborka is at least 2; otherwise it writes a message
    /// built from two resources with the number 2 between them.
    /// </summary>
    private void onButtonCalkSum(object sender, EventArgs e)
    {
        // The same value serves as the threshold and as the number shown in the message, so both
        // change together.
        double dbl_100_compon_reboot = 2;
        string s_100_compon_reboot = dbl_100_compon_reboot.ToString();
        FormattedString fstr = new();
        if (dbl_100_compon_reboot <= ClassCommon.b_sborka)
        {
            // CalcSum is async void and is not awaited, so this handler returns as soon as CalcSum
            // reaches its first await.
            CalcSum();
        }
        else
        {
            fstr.Spans.Clear();
            fstr.Spans.Add(
                new Span()
                {
                    Text = ResCommon.TEXT100 + " " + s_100_compon_reboot + " " + ResCommon.TEXT110 + "!",
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            CalkSumRezult.FormattedText = fstr;
        }
    }
    #endregion НАЖАЛИ НА КНОПКУ CalkSum
}
