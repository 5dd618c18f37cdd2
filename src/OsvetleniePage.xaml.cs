/*
 * Turns a value L typed into the page into four whole-number results, one per power curve, and
 * shows each in its own label as a bold formatted line. The button handler onButtonOsvetl does all
 * the work. It parses and range-checks the entry, then computes each result as round((L /
 * divisor)^exponent). Results outside 15 to 150 are replaced with resource texts before the label
 * spans are built. On invalid input it writes an error into Lab_Proc15 and blanks the other three
 * labels.
 */
using calcsofhairdresser.Resources.Localization;
using System;

namespace calcsofhairdresser
{
    public partial class OsvetleniePage : ContentPage
    {
        public OsvetleniePage()
        {
            InitializeComponent();
        }

        private void onButtonOsvetl(object sender, EventArgs e)
        {


            string OsvetlRez = "";
            string OsvetlK1Rez = "";
            string OsvetlK02Rez = "";
            string OsvetlK01Rez = "";
            double L;
            // TryParse follows the current culture, so the decimal separator depends on the device
            // settings. If parsing fails, L is left at 0 and ParsedL is false.
            bool ParsedL = double.TryParse(OsvetlEntdL.Text, out L);
            bool ProverkaL = false;
            // Only 10 to 35 inclusive is accepted. A parsed NaN fails both comparisons and
            // infinities fall outside the range, so both are rejected.
            if (ParsedL == true)
                if ((L >= 10.0) && (L <= 35.0)) ProverkaL = true;
            if ((ParsedL == false) || (ProverkaL == false))
            {
                FormattedString fs_error = new FormattedString();
                {
                    fs_error.Spans.Add(new Span { Text = ResCommon.TEXT20 + "!", TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
                    Lab_Proc15.FormattedText = fs_error;
                    // The other three labels are cleared so they don't keep results from an
                    // earlier valid press next to the error.
                    Lab_Proc3.Text = "";
                    Lab_Proc6.Text = "";
                    Lab_Proc12.Text = "";
                };
                return;

            }
            int OsvInt;
            // Each of the four results is round((L / divisor)^exponent), and Math.Round rounds a
            // .5 midpoint to the nearest even number by default. For L = 20 the four curves give
            // 66, 49, 32 and 16.
            OsvInt = (Int32)Math.Round(Math.Pow(L / 1.70081, 1.7), 0);
            OsvetlRez = OsvInt.ToString();
            // Values above 150 or below 15 are shown as resource text instead of a number, and the
            // two tests can't both hold. At L = 35 this curve gives 171, so TEXT80 is shown. At L
            // = 10 it gives 20, which is shown as a number.
            if (OsvInt > 150) OsvetlRez = ResOsvetlenie.TEXT80;
            if (OsvInt < 15) OsvetlRez = ResOsvetlenie.TEXT70;
            OsvInt = (Int32)Math.Round(Math.Pow(L / (3.4056), 2.2), 0);
            OsvetlK1Rez = OsvInt.ToString();
            if (OsvInt > 150) OsvetlK1Rez = ResOsvetlenie.TEXT80;
            if (OsvInt < 15) OsvetlK1Rez = ResOsvetlenie.TEXT70;
            OsvInt = (Int32)Math.Round(Math.Pow(L / (6.06797), 2.9), 0);
            OsvetlK02Rez = OsvInt.ToString();
            if (OsvInt > 150) OsvetlK02Rez = ResOsvetlenie.TEXT80;
            if (OsvInt < 15) OsvetlK02Rez = ResOsvetlenie.TEXT70;
            // This is the steepest curve. At L = 10 it gives 1, so TEXT70 is shown.
            OsvInt = (Int32)Math.Round(Math.Pow(L / (9.77854), 3.9), 0);
            OsvetlK01Rez = OsvInt.ToString();
            if (OsvInt > 150) OsvetlK01Rez = ResOsvetlenie.TEXT80;
            if (OsvInt < 15) OsvetlK01Rez = ResOsvetlenie.TEXT70;

            // Every result label gets the same six spans: a caption, ": ", the result in its own
            // colour, a space, the TEXT130 caption and a period. Only the first caption and the
            // result differ between labels.
            FormattedString fs15 = new FormattedString();
            {
                fs15.Spans.Add(new Span { Text = ResOsvetlenie.TEXT90, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs15.Spans.Add(new Span { Text = ": ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs15.Spans.Add(new Span { Text = OsvetlRez, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
                fs15.Spans.Add(new Span { Text = " " });
                fs15.Spans.Add(new Span { Text = ResOsvetlenie.TEXT130, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs15.Spans.Add(new Span { Text = ".", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                // The same label holds the error text after invalid input, so a valid press
                // overwrites it here.
                Lab_Proc15.FormattedText = fs15;
            };
            FormattedString fs3 = new FormattedString();
            {
                fs3.Spans.Add(new Span { Text = ResOsvetlenie.TEXT100, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs3.Spans.Add(new Span { Text = ": ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs3.Spans.Add(new Span { Text = OsvetlK1Rez, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
                fs3.Spans.Add(new Span { Text = " " });
                fs3.Spans.Add(new Span { Text = ResOsvetlenie.TEXT130, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs3.Spans.Add(new Span { Text = ".", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                Lab_Proc3.FormattedText = fs3;
            };
            FormattedString fs6 = new FormattedString();
            {
                fs6.Spans.Add(new Span { Text = ResOsvetlenie.TEXT110, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs6.Spans.Add(new Span { Text = ": ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs6.Spans.Add(new Span { Text = OsvetlK02Rez, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
                fs6.Spans.Add(new Span { Text = " " });
                fs6.Spans.Add(new Span { Text = ResOsvetlenie.TEXT130, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs6.Spans.Add(new Span { Text = ".", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                Lab_Proc6.FormattedText = fs6;
            };
            FormattedString fs12 = new FormattedString();
            {
                fs12.Spans.Add(new Span { Text = ResOsvetlenie.TEXT120, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs12.Spans.Add(new Span { Text = ": ", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs12.Spans.Add(new Span { Text = OsvetlK01Rez, TextColor = Color.FromArgb("#ff0044"), FontAttributes = FontAttributes.Bold });
                fs12.Spans.Add(new Span { Text = " " });
                fs12.Spans.Add(new Span { Text = ResOsvetlenie.TEXT130, TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                fs12.Spans.Add(new Span { Text = ".", TextColor = Color.FromArgb("#919191"), FontAttributes = FontAttributes.Bold });
                Lab_Proc12.FormattedText = fs12;
            };

        }
    }
}
