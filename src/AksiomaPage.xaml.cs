/*
 * Converts between a lightness value and a derived value shown under ResAksioma.TEXT30 on one side
 * and labelled "L*" on the other, with one button handler for each direction. Each handler parses
 * its entry and shows an error in its result label if the text is not a number or is out of range.
 * Otherwise it rounds the input to one decimal, applies a power formula, and passes a lightness
 * through ClassCommon.CIE2XYZ and then XYZ2RGB to colour a box. The two handlers share no state.
 */
using calcsofhairdresser.Resources.Localization;

namespace calcsofhairdresser;

public partial class AksiomaPage : ContentPage
{

    public AksiomaPage()
    {
        InitializeComponent();
    }

    private void onButtonLightToHll(object sender, EventArgs e) 
    {
        var res = "";
        double lightness = 0;
        double result_hll = 0;
        double result = 0;

        bool isLightnessNumber = double.TryParse(EntLight.Text, out lightness);
        bool isLightnessInRange = false;
        // Accepts 11 to 80 inclusive. Anything else, including text that does not parse, shows the
        // error and leaves the colour box unchanged.
        if(isLightnessNumber && lightness >= 11.0 & lightness <= 80.0)
        {
            isLightnessInRange = true;
        }

        if (!isLightnessNumber || !isLightnessInRange) 
        { 
            var form = new FormattedString();
            form.Spans.Add(new Span { Text = ResAksioma.TEXT20 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
            Lab_Hll.FormattedText = form;
            return;
        } 


        // округление яркости по аксиоме до одного знака после запятой
        result_hll = Math.Round(lightness, 1);
        // Worked example: 80 gives 1.24688 × 69^0.556 ≈ 13.1, and 11 gives 0.
        result = Math.Round(1.24688 * Math.Pow(result_hll - 11.0, 0.556), 1);
        
        res = result.ToString();

        // расчет цвета
        double x = 0, y = 0, z = 0;
        // The colour box takes the rounded input lightness, not the computed result, with zero
        // passed for the other two arguments.
        ClassCommon.CIE2XYZ(result_hll, 0, 0, out x, out y, out z);
        int r = 0, g = 0, b = 0;
        ClassCommon.XYZ2RGB(x, y, z, out r, out g, out b);
        Color cl = Color.FromRgb(r, g, b);

        Box_color_hll.Color = cl;
        var resultHLL = new FormattedString();
        resultHLL.Spans.Add(new Span { Text = ResAksioma.TEXT30 + ": ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
        resultHLL.Spans.Add(new Span { Text = res, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });

        Lab_Hll.FormattedText = resultHLL;

    }

    private void onButtonHllToLight(object sender, EventArgs e)
    {
        var res = "";
        double hll = 0;
        double res_hll = 0;
        int result = 0;

        bool isHllNumber = double.TryParse(EntHLL.Text, out hll);
        bool isHllInRange = false;
        // Both bounds are exclusive, so 0 and 13 are rejected.
        if (isHllNumber && hll > 0.0 & hll < 13.0)
        {
            isHllInRange = true;
        }

        if (!isHllNumber || !isHllInRange)
        {
            var form = new FormattedString();
            form.Spans.Add(new Span { Text = ResAksioma.TEXT20 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
            Lab_L.FormattedText = form;
            return;
        }

        // округление яркости по аксиоме до одного знака после запятой
        res_hll   = Math.Round(hll, 1);

        // Runs roughly opposite to the formula in the other handler, but rounds to a whole number.
        // Worked example: 5 gives 0.6722308 × 5^1.8 + 11 ≈ 23.
        result  = (int)Math.Round(0.6722308 * Math.Pow(res_hll, 1.8) + 11.0, 0);

        res = result.ToString(); 

        
        // расчет цвета
        double x = 0, y = 0, z = 0;
        // Here the colour box takes the computed whole-number lightness rather than the input.
        ClassCommon.CIE2XYZ(result, 0, 0, out x, out y, out z);
        int r = 0, g = 0, b = 0;
        ClassCommon.XYZ2RGB(x, y, z, out r, out g, out b);
        Color cl = Color.FromRgb(r, g, b);

        Box_color_l.Color = cl;
        var resultHLL = new FormattedString();
        resultHLL.Spans.Add(new Span { Text = "L*: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
        resultHLL.Spans.Add(new Span { Text = res, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });

        Lab_L.FormattedText = resultHLL;

    }
}
