/*
 * A MAUI page that looks up colour data for a chosen paint at an entered percentage and shows it
 * as text and as a colour swatch. Selecting a paint in the picker loads its model into the shared
 * OneModelPaint field, shows that paint's allowed percentage range, and resets the entry and
 * swatch. The button handler then checks the entry against that stored model. If access allows, it
 * takes L*, a*, b* values and converts them through XYZ to an RGB swatch, and also shows hue and
 * chroma. Both handlers compare the paint's Dostup with ClassCommon.b_sborka to decide whether the
 * card is available.
 */
using calcsofhairdresser.Models;
using System;
using System.Linq;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using calcsofhairdresser.Resources.Localization;

namespace calcsofhairdresser;

public partial class KartochkiPage : ContentPage
{
    // Модель выбранной в списке краски
    PaintModel OneModelPaint = new PaintModel();
    /// <summary>
    /// The picker lists names from PaintNameList, and the selection handler later matches them by
    /// name against PaintModelList, so the two lists must agree.
    /// </summary>
    public KartochkiPage()	{ InitializeComponent(); PickKartochka.ItemsSource = PaintListModel.PaintNameList(); }
    /// <summary>
    /// Runs only on the button press and relies on OneModelPaint having been set by the last picker
    /// selection.
    /// </summary>
    private void onButtonKartochki(object sender, EventArgs e)
    {
        FormattedString s_result = new FormattedString();
        double result_percent = 0;
        string dostup = OneModelPaint.Dostup.ToString();
        // TryParse uses the current culture, so the decimal separator depends on the device
        // locale, and a failed parse leaves result_percent at 0.
        bool b_percent = double.TryParse(KartochkaEnt.Text, out result_percent);
        bool b_percent_min_max = false;
        bool b_one_result = false; 
	    // Если черкнули что-то в строку - обарабываем 
        if(b_percent) { if (result_percent >= OneModelPaint.MinPercent && result_percent <= OneModelPaint.MaxPercent) b_percent_min_max = true; }
	    if(PickKartochka.SelectedIndex != -1)b_one_result = true;
	    // All three checks must pass, and any failure shows the same message. With MinPercent 1
	    // and MaxPercent 10, "10" passes because both bounds are inclusive, while "10.5", "abc" or
	    // an empty picker all fail.
	    if (!b_percent || !b_percent_min_max || !b_one_result) {
            // Ошибка проверки ТИПА введённых параметров
            s_result.Spans.Clear();
            s_result.Spans.Add(new Span { Text = ResCommon.TEXT20 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            KartResult.FormattedText = s_result;
            // Выходим из обработки
            return; 
        }
        
        // На этом моменте мы проверили что всё безошибочно введино и обрабатываем полученные данные
        if (OneModelPaint.Dostup <= ClassCommon.b_sborka)
        {
            // Карточка для окрашивания - выводится результат колориметрического пересчёта,
            int Find_Id = OneModelPaint.Id;
            double d_param_L = 0;
            double d_param_a = 0;
            double d_param_b = 0;
            // Fills the L*, a*, b* values for the selected paint's Id at the validated percentage,
            // and everything below is derived from these three numbers.
            PaintListModel.GetColorById(Find_Id, result_percent, out d_param_L, out d_param_a, out d_param_b);
            // Быстрый перевод в строки что бы вывести
            string s_param_L = d_param_L.ToString();
            string s_param_a = d_param_a.ToString();
            string s_param_b = d_param_b.ToString();
                    


            double d_result_X = 0;
            double d_result_Y = 0;
            double d_result_Z = 0;

            // Lab is converted to XYZ first because the RGB conversion takes XYZ as its input.
            ClassCommon.CIE2XYZ(d_param_L, d_param_a, d_param_b, out d_result_X, out d_result_Y, out d_result_Z);

            int result_R = 0;
            int result_G = 0;
            int result_B = 0;

            double h_param = 0;
            double c_param = 0;
            double l_param = 0;

        
            // The integer channels feed Color.FromRgb below, which reads ints on a 0–255 scale.
            ClassCommon.XYZ2RGB(d_result_X, d_result_Y, d_result_Z, out result_R, out result_G, out result_B);
            // Only hue and chroma are used from this call, and the L* shown to the user is the one
            // from GetColorById.
            ClassCommon.CIE2HC(d_param_L, d_param_a, d_param_b, out l_param, out h_param, out c_param);

            Color color_result = Color.FromRgb(result_R, result_G, result_B);

            // Box_color Задаётся результирующий цвет
            Box_color.Color = color_result;

        
            string H_Param = h_param.ToString();
            string C_Param = c_param.ToString();



            // Each value is a grey bold label followed by a red bold number, with plain spacer
            // spans between the pairs.
            s_result.Spans.Clear();
            s_result.Spans.Add(new Span { Text = "L*: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = s_param_L, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = "  ",  });
            s_result.Spans.Add(new Span { Text = "a*: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = s_param_a, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = "  ", });
            s_result.Spans.Add(new Span { Text = "b*: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span{ Text = s_param_b, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = "  ", });
            s_result.Spans.Add(new Span { Text = "h°ab: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = H_Param, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = " C*ab: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = C_Param, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
        
            KartResult.FormattedText = s_result;
        
        }
        else
        {
            // Карточка недоступна - выводится сообщение об уровне доступа
        
            s_result.Spans.Clear();
            // The message is built from two resource strings around the paint's access level.
            s_result.Spans.Add(new Span { Text = ResCommon.TEXT100 + " " + dostup + " " + ResCommon.TEXT110 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
            KartResult.FormattedText = s_result;
        }
         
    
    }

    /// <summary>
    /// Replaces the shared model, so any earlier result no longer matches the paint and is cleared
    /// below.
    /// </summary>
    void OnKartochkaSelectedIndexChanged(object sender, EventArgs e)
    {
        FormattedString s_result = new FormattedString();
        FormattedString s_dostup = new FormattedString();
        
        Picker picker = (Picker)sender;
        string Paint_Name = "";
        if (picker.SelectedIndex != -1)
        {
            Paint_Name = (string)picker.SelectedItem;
        }

        // Single needs exactly one model with this name, so names must be unique in
        // PaintModelList.
        OneModelPaint = PaintListModel.PaintModelList().Single(item => item.PaintName == Paint_Name);
        string Min_Percent = OneModelPaint.MinPercent.ToString();
        string Max_Percent = OneModelPaint.MaxPercent.ToString();
        double Max_Sat = OneModelPaint.LightMaxSaturation;
        string Dostup = OneModelPaint.Dostup.ToString();


        s_result.Spans.Clear();
        s_result.Spans.Add(new Span { Text = "Min %: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
        s_result.Spans.Add(new Span { Text = Min_Percent, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
        s_result.Spans.Add(new Span { Text = "  ", });
        s_result.Spans.Add(new Span { Text = "Max %: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
        s_result.Spans.Add(new Span{ Text = Max_Percent, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });


        // A LightMaxSaturation of zero is treated as having no value, and its span is left out.
        if (Max_Sat != 0)
        {
            string Max_Sat2 = Max_Sat.ToString();
            s_result.Spans.Add(new Span { Text = "  ", });
            s_result.Spans.Add(new Span { Text = "L* max sat.: ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold, });
            s_result.Spans.Add(new Span { Text = Max_Sat2, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
        }
            

        KartPercent.FormattedText = s_result;


        s_dostup.Spans.Clear();

        // Warns about restricted access as soon as the paint is chosen, before any percentage is
        // entered.
        if(OneModelPaint.Dostup > ClassCommon.b_sborka)
        {
            s_dostup.Spans.Add(new Span { Text = ResCommon.TEXT100 + " " + Dostup + " " + ResCommon.TEXT110 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold, });
        }


        // Assigning an empty formatted string clears the previous result when the paint is
        // accessible.
        KartResult.FormattedText = s_dostup;

        
        // Resets the entry to "0" and the swatch to grey so that values from the previous paint
        // are not left on screen.
        KartochkaEnt.Text = "0";
        Box_color.Color = Color.FromArgb("#ACACAC");
    }
    
}
