/*
 * Computes two values from a lightness typed by the user and a level picked from a list, and shows
 * them in one label beside a colour swatch. The single handler checks the input and writes a red
 * error message when it fails. Otherwise it applies a level-specific power formula and renders the
 * lightness as a colour through the shared conversion helpers in ClassCommon.
 */
using calcsofhairdresser.Resources.Localization;

namespace calcsofhairdresser;

public partial class ZakonPage : ContentPage
{
    public ZakonPage()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// Runs on each button press and recomputes everything from the current picker and entry
    /// contents, keeping no state between presses.
    /// </summary>
    void onButtonZakon(object sender, EventArgs e)
    {
        double b_p = 0.0;
        double L_final = 0.0; 
        double light_user = 0.0;
        int level = 0;
        int num_od = 0;
        string str_out_b = "";
        string str_out_l = "";
        // With no picker selection the index stays -1, so level becomes 0 and the input check
        // below rejects it.
        num_od = -1;
        if (ZakPickKraska.SelectedIndex != -1) 
            num_od = ZakPickKraska.SelectedIndex;
        level = num_od + 1;
        //Проверка наличия уровней светлоты 
        var parsed = double.TryParse(ZakEntLight.Text, out light_user);
        var prover_light = false;
        // Accepts only numbers from 16 to 65 inclusive, so an empty, non-numeric or out-of-range
        // entry all reach the same error message.
        if (parsed && light_user >= 16.0 && light_user <= 65.0) prover_light = true;
        if (!parsed || !prover_light || level == 0)
        {
            var fontSpan = new FormattedString();
            fontSpan.Spans.Add(
                new Span
                {
                    Text = ResCommon.TEXT20+"!",
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            Lab_L.FormattedText = fontSpan;
            return;
        }
        //minimum светлоты
        var light_min = 0.0;
        // Each level has a floor that the lightness must strictly exceed; for example level 9
        // needs a lightness above 46.
        if (level == 1) light_min =  12.0;
        else if (level == 2) light_min =  13.0;
        else if (level == 3) light_min =  16.0;
        else if (level == 4) light_min =  19.0;
        else if (level == 5) light_min =  23.0;
        else if (level == 6) light_min =  28.0;
        else if (level == 7) light_min =  33.0;
        else if (level == 8) light_min =  39.0;
        else if (level == 9) light_min =  46.0;
        else if (level == 10) light_min =  53.0;
        if (light_user <= light_min)
        {
            var fontSpan = new FormattedString();
            fontSpan.Spans.Add(
                new Span
                {
                    Text = ResZakon.TEXT20+"!",
                    TextColor = Color.FromArgb("#ff0044"),
                    FontAttributes = FontAttributes.Bold
                });
            Lab_L.FormattedText = fontSpan;
            return;
        }
        //Расчеты
        light_user = Math.Round(light_user, 1);
        // Example: lightness 30 gives 1.24688 × 19^0.556 ≈ 6.41, shown as 6.4.
        L_final = Math.Round(1.24688 * Math.Pow(light_user - 11, 0.556), 1);
        str_out_l = L_final.ToString();
        // Every level uses the same form, (constant / (lightness + offset)) raised to a
        // level-specific power. For example, level 4 with lightness 30 gives (50.56005 /
        // 19.99558)² ≈ 6.39.
        if (level == 1) 
        {
            b_p = (138.281837 / (light_user + 94.2068));
            b_p = Math.Pow(b_p, 10);
        }
        else if (level == 2)
        {
            b_p = (73.19327 / (light_user + 23.79126));
            b_p = Math.Pow(b_p, 4.3);
        }
        else if (level == 3)
        {            
            b_p = (56.54774 / (light_user + 1.61159));
            b_p = Math.Pow(b_p, 2.7);
        }
        else if (level == 4)
        {
            b_p = (50.56005 / (light_user - 10.00442));
            b_p = Math.Pow(b_p, 2.0);
        }
        else if (level == 5)
        {
            b_p = (47.85751 / (light_user - 18.74249));
            b_p = Math.Pow(b_p, 1.54);
        }
        else if (level == 6)
        {
            b_p = (53.09341 / (light_user - 25.00886));
            b_p = Math.Pow(b_p, 1.4);
        }
        else if (level == 7)
        {
            b_p = (55.47026 / (light_user - 28.1659));
            b_p = Math.Pow(b_p, 1.6);
        }
        else if (level == 8)
        {
            b_p = (65.69517 / (light_user - 18.27148));
            b_p = Math.Pow(b_p, 2.9);
        }
        else if (level == 9)
        {
            b_p = (78.67436 / (light_user - 4.26362));
            b_p = Math.Pow(b_p, 5.1);
        }
        else if (level == 10)
        {
            b_p = (86.14416 / (light_user - 7.16915));
            b_p = Math.Pow(b_p, 5.1);
        }
        // The level 4 example becomes 3.197 after halving and 3.2 after rounding.
        b_p = b_p / 2; //На два делим
        b_p = Math.Round(b_p, 1);
        // ToString uses the current culture, so the decimal separator follows the device settings.
        str_out_b = b_p.ToString();
        //Вычесление цвета
        double Xx_out = 0.0;
        double Yy_out = 0.0;
        double Zz_out = 0.0;
        // Only the lightness is varied; the other two inputs are fixed at zero. The resulting RGB
        // values are used directly for the swatch.
        ClassCommon.CIE2XYZ(light_user, 0.0, 0.0, out Xx_out, out Yy_out, out Zz_out);
        int RR_out = 0;
        int GG_out = 0;
        int BB_out = 0;
        ClassCommon.XYZ2RGB(Xx_out, Yy_out, Zz_out, out RR_out, out GG_out, out BB_out);
        var color_lab = Color.FromRgb(RR_out, GG_out, BB_out);
        Box_color_l.Color = color_lab;                
        // Labels
        var fontSpan1 = new FormattedString();
        fontSpan1.Spans.Add(
            new Span
            {
                Text = ResCommon.TEXT40 + "(%): ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
        fontSpan1.Spans.Add(
            new Span
            {
                Text = str_out_b,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });
        fontSpan1.Spans.Add(new Span { Text = "  " });
        fontSpan1.Spans.Add(
            new Span
            {
                Text = ResCommon.TEXT70 + ": ",
                TextColor = Color.FromArgb("#919191"),
                FontAttributes = FontAttributes.Bold
            });
        fontSpan1.Spans.Add(
            new Span
            {
                Text = str_out_l,
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });       
        // Replaces any earlier error text, so a valid press clears a previous message.
        Lab_L.FormattedText = fontSpan1;
    }
}
