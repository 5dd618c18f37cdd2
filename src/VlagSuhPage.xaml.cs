/*
 * Reads a number from an entry, accepts only 12 to 57, and otherwise shows a red error line. From
 * a valid value it derives WetVlag and a second rounded figure. WetVlag goes through
 * ClassCommon.CIE2XYZ and then XYZ2RGB to colour a box, and both figures appear in one label with
 * grey captions and red numbers.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using calcsofhairdresser.Resources.Localization;
using System;

namespace calcsofhairdresser;

public partial class VlagSuhPage : ContentPage
{
    public VlagSuhPage()
    {
        InitializeComponent();
    }

    void onButtonVlagSuh(System.Object sender, System.EventArgs e)
    {
        string StrOut = "";
        string StrH = "";
        double V = 0;
        // The one-argument TryParse uses the current culture, so the accepted decimal separator
        // depends on the device locale.
        bool success = double.TryParse(VlagSuhEntLight.Text, out V);
        bool isInRange = false;

        if (success == true)
        {
            if (V >= 12 && V<= 57) isInRange = true;
        }

        if (success == false || isInRange == false)
        {
            var lab = new FormattedString();

            lab.Spans.Add(new Span
            {
                Text = ResVlagSuh.TEXT20 + "!",
                TextColor = Color.FromArgb("#ff0044"),
                FontAttributes = FontAttributes.Bold
            });

            Lab_VlagSuhL.FormattedText = lab;
            // Returning here leaves Box_color with whatever colour it had before.
            return;
        }

        // The input is rounded to one decimal before scaling, e.g. 12 gives 12*1.4-4 = 12.8 and 57
        // gives 75.8.
        double WetVlag = Math.Round(((Math.Round(V, 1) * 1.4) - 4), 1); //Расчет Влажности;
        // Math.Round defaults to banker's rounding, so 13.5 (from an input of 12.5) shows as 14
        // while 12.5 would show as 12.
        int WVlag = (int)Math.Round(WetVlag);
        // The range check keeps WetVlag-11 at least 1.8, so the fractional power never gets a
        // negative base; for 12.8 this yields 1.7.
        double Lumen = Math.Round(1.24688 * Math.Pow(WetVlag - 11, 0.556), 1); 
        StrH = WVlag.ToString();
        StrOut = Lumen.ToString();

        //Расчет цвета вытяжки

        double X = 0, Y = 0, Z = 0;

        // Only WetVlag varies here; the other two inputs are always zero.
        ClassCommon.CIE2XYZ(WetVlag, 0, 0, out X, out Y, out Z);
        int R = 0, G = 0, B = 0;


        ClassCommon.XYZ2RGB(X, Y, Z, out R, out G, out B);

        Color color = Color.FromRgb(R, G, B);

        Box_color.Color = color;

        var label = new FormattedString();

        // Текст до числа
        label.Spans.Add(new Span
        {
            Text = ResVlagSuh.TEXT70,
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        label.Spans.Add(new Span
        {
            Text = ": ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        // Число (цветное)
        label.Spans.Add(new Span
        {
            Text = StrH,
            TextColor = Color.FromArgb("#ff0044"),
            FontAttributes = FontAttributes.Bold
        });

        // Текст после числа
        label.Spans.Add(new Span
        {
            Text = "; ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        label.Spans.Add(new Span
        {
            Text = ResVlagSuh.TEXT80,
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        label.Spans.Add(new Span
        {
            Text = ": ",
            TextColor = Color.FromArgb("#919191"),
            FontAttributes = FontAttributes.Bold
        });
        // Число (цветное)
        label.Spans.Add(new Span
        {
            Text = StrOut,
            TextColor = Color.FromArgb("#ff0044"),
            FontAttributes = FontAttributes.Bold
        });

        // Replacing FormattedText wipes any earlier error message.
        Lab_VlagSuhL.FormattedText = label;
    }

}
