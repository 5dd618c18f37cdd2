/*
 * Turns a picked level and a percentage into an L* value, an offset and a colour swatch for this
 * page. The button handler validates the ZakPickKraska choice and the ZakEntProc text. It doubles
 * and rounds the percentage and applies one of ten power formulas chosen by level to get L*. It
 * rounds L*, raises it to at least 11, derives the offset from it, colours Box_color_l through the
 * two ClassCommon helpers and writes the results into Lab_L.
 */
using System;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using calcsofhairdresser.Resources.Localization;

namespace calcsofhairdresser;

public partial class ZakonobratPage : ContentPage
{
	public ZakonobratPage()
	{
		InitializeComponent();
	}
	/// <summary>
	/// Every press rebuilds Lab_L.FormattedText from scratch, either as a warning or as the result
	/// line, so nothing from an earlier press remains in the label.
	/// </summary>
	void onButtonZakonobrat(object sender, EventArgs e)
	{
		double mn_otst = 0;
		double mn_l = 0;
		double mn_lint = 0;
		int mn_kr = 0;
        int select_index = 0;
		double mn_proc = 0;
        string mn_l_str = "";
        string mn_otst_str = "";

        select_index = -1;
        //проверка выбора пункта выпадающего списка
        if (ZakPickKraska.SelectedIndex != -1)
        { select_index = ZakPickKraska.SelectedIndex; }
        // With nothing picked, select_index stays -1, so mn_kr is 0 and the warning branch runs.
        // Otherwise picker index 0..9 maps to level 1..10.
        mn_kr = select_index + 1;

        //проверка числа в поле ввода
        bool NUMBER_proc = Double.TryParse(ZakEntProc.Text, out mn_proc);
        // The percentage must parse and lie in the range greater than 0 up to 100; "0" or "150"
        // parse but still fail. Double.TryParse without a culture argument uses the current
        // culture's decimal separator.
        bool check_proc = false;
        if (NUMBER_proc && mn_proc > 0 && mn_proc <= 100)
        { check_proc = true; }

        //неправильный ввод
        if (NUMBER_proc == false || check_proc == false || mn_kr == 0)
        {
            // Only the label changes here; Box_color_l keeps whatever colour an earlier valid
            // press gave it.
            FormattedString myFormattedString_L = new FormattedString();
            myFormattedString_L.Spans.Add(new Span
            {
                Text = ResCommon.TEXT20 + "!",
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
            Lab_L.FormattedText = myFormattedString_L;
        }
        //правильный ввод
        else
        {
            //удвоение
            mn_proc *= 2;
            //округление 1
            mn_proc = Math.Round(mn_proc, 1);
            //высчитывание целого числа
            switch (mn_kr)
            {
                // Every case has the form a / p^k ± b, where p is the doubled percentage. For
                // example, at level 4 an input of 25 gives p = 50, 50.56005 / 7.0711 + 10.00442 ≈
                // 17.155, which later rounds to 17.
                case 1:
                    mn_lint = Math.Pow(mn_proc, 1.0 / 10.0);
                    mn_lint = 138.281837 / mn_lint - 94.2068;
                    break;
                case 2:
                    mn_lint = Math.Pow(mn_proc, 0.23256);
                    mn_lint = 73.19327 / mn_lint - 23.79126;
                    break;
                case 3:
                    mn_lint = Math.Pow(mn_proc, 0.37037);
                    mn_lint = 56.54774 / mn_lint - 1.61159;
                    break;
                case 4:
                    mn_lint = Math.Pow(mn_proc, 1.0 / 2.0);
                    mn_lint = 50.56005 / mn_lint + 10.00442;
                    break;
                case 5:
                    mn_lint = Math.Pow(mn_proc, 0.64935);
                    mn_lint = 47.85751 / mn_lint + 18.74249;
                    break;
	            case 6:
                    mn_lint = Math.Pow(mn_proc, 0.71429);
                    mn_lint = 53.09341 / mn_lint + 25.00886;
                    break;
                case 7:
                    mn_lint = Math.Pow(mn_proc, 1.0 / 1.6);
                    mn_lint = 55.47026 / mn_lint + 28.1659;
                    break;
                case 8:
                    mn_lint = Math.Pow(mn_proc, 0.34483);
                    mn_lint = 65.69517 / mn_lint + 18.27148;
                    break;
                case 9:
                    mn_lint = Math.Pow(mn_proc, 0.196078);
                    mn_lint = 78.67436 / mn_lint + 4.26362;
                    break;
                case 10:
                    mn_lint = Math.Pow(mn_proc, 0.196078);
                    mn_lint = 86.14416 / mn_lint + 7.16915;
                    break;
                // A level outside 1..10 leaves mn_lint at 0, which the floor below then lifts to
                // 11.
                default:
                    break;
            }
            //округление 2
            mn_l = Math.Round(mn_lint, 0);
            //ограничиваем минимальное значение
            if (mn_l < 11.0)
            { mn_l = 11; }
            // The floor of 11 keeps mn_l - 11 non-negative, because a negative base with the
            // fractional exponent 0.556 would make Math.Pow return NaN. For example, level 1 with
            // input 50 gives about -6.96, which becomes 11 and then an offset of 0. With L* 17 the
            // offset is 1.24688 × 6^0.556 ≈ 3.377, rounded to 3.4.
            mn_l_str = mn_l.ToString();
            //вычисление отступа
            mn_otst = 1.24688 * Math.Pow(mn_l-11, 0.556);
            //округление 3
            mn_otst = Math.Round(mn_otst, 1);
            //перевод
            mn_otst_str = mn_otst.ToString();
            //оттенок в RGB
            double mn_X = 0;
            double mn_Y = 0;
            double mn_Z = 0;
            int mn_R = 0;
            int mn_G = 0;
            int mn_B = 0;
            // mn_l goes in as the first argument with two zeros after it, and the three out values
            // feed XYZ2RGB directly.
            ClassCommon.CIE2XYZ(mn_l, 0, 0, out mn_X, out mn_Y, out mn_Z);
            ClassCommon.XYZ2RGB(mn_X, mn_Y, mn_Z, out mn_R, out mn_G, out mn_B);
            Color mn_res_color = Color.FromRgb(mn_R, mn_G, mn_B);
            Box_color_l.Color = mn_res_color;
            //вывод
            FormattedString myFormattedString = new FormattedString();
            // The result line is built as label and value pairs, grey labels and red values, with
            // a two-space span between the L* pair and the offset pair.
            myFormattedString.Spans.Add(new Span
            {
                Text = "L*: ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            myFormattedString.Spans.Add(new Span
            {
                Text = mn_l_str,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
            myFormattedString.Spans.Add(new Span
            {
                Text = "  ",
            });
            myFormattedString.Spans.Add(new Span
            {
                Text = ResCommon.TEXT70+": ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
            myFormattedString.Spans.Add(new Span
            {
                Text = mn_otst_str,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
            Lab_L.FormattedText = myFormattedString;
        }
	}
}
