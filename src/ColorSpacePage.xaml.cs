using MauiFloatingActionButton.Controls;

using calcsofhairdresser.Models;
using calcsofhairdresser.Resources.Localization;

namespace calcsofhairdresser;

public partial class ColorSpacePage : ContentPage
{
	/// <summary>
	/// L* bounds of the selected pus entry. ColorSpaceList uses dbl_minL as a floor for both sweeps
	/// and keeps only colors with L* strictly between dbl_minL and dbl_maxL.
	/// </summary>
	double
		dbl_maxL, dbl_minL, dbl_SrL;
	/// <summary>
	/// Ids of the current selections. ColorSpaceList sets each to 0 when its picker has no
	/// selection, and 0 then means "not chosen".
	/// </summary>
	int
		i_krs_id_1 = 0,
		i_krs_id_2 = 0,
		i_pus_id = 0;
	/// <summary>
	/// These start as empty models so ColorSpaceList can read them before any pick; the picker
	/// handlers replace them.
	/// </summary>
	PaintModel OneModelPaint_1 = new PaintModel();
	PaintModel OneModelPaint_2 = new PaintModel();
	PusModel OneModelPus_1 = new PusModel();

	/// <summary>
	/// Fraction of each paint's L* range used as one sweep step, giving about 20 steps per range.
	/// </summary>
	double SHAG = 0.05;

	/// <summary>
	/// Both paint pickers get the same name list, and the handlers match the picked text back
	/// against these names.
	/// </summary>
	public ColorSpacePage()
	{
		InitializeComponent();
		ColSpPickMixtone1.ItemsSource = PaintListModel.PaintNameList();
		ColSpPickMixtone2.ItemsSource = PaintListModel.PaintNameList();
		ColSpPickPus.ItemsSource = PusListModel.PusNameList();
	}
	private void OnCalcPickMixtone1SelectedIndexChanged(object sender, EventArgs e)
	{
		FormattedString fstr = new FormattedString();
		Picker picker = (Picker)sender;
		int selectedIndex = picker.SelectedIndex;
		string name = "";

		if (selectedIndex != -1)
		{
			name = (string)picker.SelectedItem;
		}

		// Single needs exactly one model whose PaintName equals the picked text, so the names in
		// PaintNameList and PaintModelList must match one to one.
		OneModelPaint_1 = PaintListModel.PaintModelList().Single(item => item.PaintName == name);

		i_krs_id_1 = OneModelPaint_1.Id;
		string str_pig1_minP = OneModelPaint_1.MinPercent.ToString();
		string str_pig1_maxP = OneModelPaint_1.MaxPercent.ToString();
		double dbl_max_sat = OneModelPaint_1.LightMaxSaturation;
		string str_dostup = OneModelPaint_1.Dostup.ToString();

		fstr.Spans.Clear();
		// Each value is shown as a grey bold caption followed by a red bold number.
		fstr.Spans.Add(new Span
		{
			Text = "Min %: ",
			TextColor = Color.FromArgb("#919191"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span
		{
			Text = str_pig1_minP,
			TextColor = Color.FromArgb("#ff0044"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span { Text = "  " });
		fstr.Spans.Add(new Span
		{
			Text = "Max %: ",
			TextColor = Color.FromArgb("#919191"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span
		{
			Text = str_pig1_maxP,
			TextColor = Color.FromArgb("#ff0044"),
			FontAttributes = FontAttributes.Bold,
		});
		// The L* max-saturation part is added only when the model has a nonzero value for it.
		if (dbl_max_sat != 0d)
		{
			string str_max_sat = dbl_max_sat.ToString();
			fstr.Spans.Add(new Span { Text = "  " });
			fstr.Spans.Add(new Span
			{
				Text = "L* max sat.: ",
				TextColor = Color.FromArgb("#919191"),
				FontAttributes = FontAttributes.Bold,
			});
			fstr.Spans.Add(new Span
			{
				Text = str_max_sat,
				TextColor = Color.FromArgb("#ff0044"),
				FontAttributes = FontAttributes.Bold,
			});
		}

		KartPercent1.FormattedText = fstr;
	}
	/// <summary>
	/// Mirrors the first paint handler but fills OneModelPaint_2, i_krs_id_2 and KartPercent2.
	/// </summary>
	private void OnCalcPickMixtone2SelectedIndexChanged(object sender, EventArgs e)
	{
		FormattedString fstr = new FormattedString();
		Picker picker = (Picker)sender;
		int selectedIndex = picker.SelectedIndex;
		string name = "";

		if (selectedIndex != -1)
		{
			name = (string)picker.SelectedItem;
		}

		OneModelPaint_2 = PaintListModel.PaintModelList().Single(item => item.PaintName == name);

		i_krs_id_2 = OneModelPaint_2.Id;
		string str_pig2_minP = OneModelPaint_2.MinPercent.ToString();
		string str_pig2_maxP = OneModelPaint_2.MaxPercent.ToString();
		double dbl_max_sat = OneModelPaint_2.LightMaxSaturation;
		string str_dostup = OneModelPaint_2.Dostup.ToString();

		fstr.Spans.Clear();
		fstr.Spans.Add(new Span
		{
			Text = "Min %: ",
			TextColor = Color.FromArgb("#919191"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span
		{
			Text = str_pig2_minP,
			TextColor = Color.FromArgb("#ff0044"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span { Text = "  " });
		fstr.Spans.Add(new Span
		{
			Text = "Max %: ",
			TextColor = Color.FromArgb("#919191"),
			FontAttributes = FontAttributes.Bold,
		});
		fstr.Spans.Add(new Span
		{
			Text = str_pig2_maxP,
			TextColor = Color.FromArgb("#ff0044"),
			FontAttributes = FontAttributes.Bold,
		});
		if (dbl_max_sat != 0d)
		{
			string str_max_sat = dbl_max_sat.ToString();
			fstr.Spans.Add(new Span { Text = "  " });
			fstr.Spans.Add(new Span
			{
				Text = "L* max sat.: ",
				TextColor = Color.FromArgb("#919191"),
				FontAttributes = FontAttributes.Bold,
			});
			fstr.Spans.Add(new Span
			{
				Text = str_max_sat,
				TextColor = Color.FromArgb("#ff0044"),
				FontAttributes = FontAttributes.Bold,
			});
		}

		KartPercent2.FormattedText = fstr;
	}
	private void OnCalcPickPusSelectedIndexChanged(object sender, EventArgs e)
	{
		Picker picker = (Picker)sender;
		int selectedIndex = picker.SelectedIndex;
		string name = "";

		if (selectedIndex != -1)
		{
			name = (string)picker.SelectedItem;
		}

		// The pus entry's L* limits are only stored here and take effect on the next
		// ColorSpaceList run.
		OneModelPus_1 = PusListModel.PusModelList().Single(item => item.PusName == name);

		i_pus_id = OneModelPus_1.Id;
		dbl_maxL = OneModelPus_1.MaxL;
		dbl_minL = OneModelPus_1.MinL;
		dbl_SrL = OneModelPus_1.SrL;
	}
	/// <summary>
	/// Declared async void, so onButtonColorSpace starts it without waiting for it to finish.
	/// </summary>
	async void ColorSpaceList()
	{
		string stroka = "";
		FormattedString fstr_1 = new FormattedString();
		FormattedString fstr_2 = new FormattedString();
		FormattedString fstr_3 = new FormattedString();
		FormattedString fstr_4 = new FormattedString();

		double[] min_l = new double[2];

		double dbl_mix1_a = 0d, dbl_mix1_b = 0d,
			dbl_mix1_l = 0d,
			dbl_mix2_a = 0d, dbl_mix2_b = 0d,
			dbl_mix2_l = 0d,
			dbl_mix1_l_max_level = 0d,
			dbl_mix1_l_min_level = 0d,
			dbl_mix2_l_max_level = 0d,
			dbl_mix2_l_min_level = 0d;

		double dbl_p1 = 0, dbl_p2 = 0,
			dbl_a = 0, dbl_b = 0, dbl_l = 0,
			dbl_dE = 0;

		string str_p1 = "", str_x = "", str_p2 = "";
		double dbl_p1Proc = 0d, dbl_p2Proc = 0d, dbl_x_proc = 0d;

		double dbl_a_last = 0d, dbl_b_last = 0d;
		double dbl_shag_1 = 0d, dbl_shag_2 = 0d;

		// Shag

		i_krs_id_1 = OneModelPaint_1.Id;
		double dbl_p1_minP = OneModelPaint_1.MinPercent;
		double dbl_p1_maxP = OneModelPaint_1.MaxPercent;

		// The L* returned for the minimum percent becomes the top of the sweep, and the L* for the
		// maximum percent becomes the bottom.
		PaintListModel.GetColorById(i_krs_id_1, dbl_p1_minP, out dbl_mix1_l_max_level, out dbl_mix1_a, out dbl_mix1_b);
		PaintListModel.GetColorById(i_krs_id_1, dbl_p1_maxP, out dbl_mix1_l_min_level, out dbl_mix1_a, out dbl_mix1_b);

		// The bottom is raised to the pus minimum so no sweep starts below it.
		if (dbl_mix1_l_min_level < dbl_minL) dbl_mix1_l_min_level = dbl_minL;

		// Step rounded to 3 decimals; e.g. bounds 80 and 30 give (80 - 30) * 0.05 = 2.5, so the
		// sweep visits 30, 32.5, … 80.
		dbl_shag_1 = Math.Round((dbl_mix1_l_max_level - dbl_mix1_l_min_level) * SHAG, 3);

		i_krs_id_2 = OneModelPaint_2.Id;
		double dbl_p2_minP = OneModelPaint_2.MinPercent;
		double dbl_p2_maxP = OneModelPaint_2.MaxPercent;

        PaintListModel.GetColorById(i_krs_id_2, dbl_p2_minP, out dbl_mix2_l_max_level, out dbl_mix2_a, out dbl_mix2_b);
        PaintListModel.GetColorById(i_krs_id_2, dbl_p2_maxP, out dbl_mix2_l_min_level, out dbl_mix2_a, out dbl_mix2_b);

        // Paint 2's top is replaced by paint 1's, so both sweeps end at the same L*, and its step
        // is computed from this shared top.
        dbl_mix2_l_max_level = dbl_mix1_l_max_level;

		if (dbl_mix2_l_min_level < dbl_minL)
			dbl_mix2_l_min_level = dbl_minL;

		dbl_shag_2 = Math.Round((dbl_mix2_l_max_level - dbl_mix2_l_min_level) * SHAG, 3);

		double dbl_mix1_l_t = dbl_mix1_l_min_level;
		double dbl_mix2_l_t = dbl_mix2_l_min_level;

		// A picker left empty zeroes its id, which sends the run into the warning branch below.
		if (ColSpPickMixtone1.SelectedIndex == -1) i_krs_id_1 = 0;
		if (ColSpPickMixtone2.SelectedIndex == -1) i_krs_id_2 = 0;
		if (ColSpPickPus.SelectedIndex == -1) i_pus_id = 0;

		VSLResult.Clear();
		if (i_krs_id_1 == 0 || i_krs_id_2 == 0 || i_pus_id == 0)
		{
			fstr_1.Spans.Clear();
			fstr_1.Spans.Add(new Span
			{
				Text = ResCommon.TEXT20 + "!",
				TextColor = Color.FromArgb("#ff0044"),
				FontAttributes = FontAttributes.Bold,
			});
			ColorSpaceRezult.FormattedText = fstr_1;
		}
		else
		{
			ColorSpaceRezult.FormattedText = "";
			fstr_1.Spans.Clear();
			fstr_1.Spans.Add(new Span
			{
				Text = ResCommon.TEXT120 + "...",
				TextColor = Color.FromArgb("#ff0044"),
				FontAttributes = FontAttributes.Bold,
			});
			ColorSpaceRezult.FormattedText = fstr_1;

			// Awaiting yields to the UI loop so the "working" message can appear before the nested
			// loops fill the list without yielding.
			await Task.Delay(500);
			VSLResult.Clear();
			/*
			 * Циклы по Краскам
			 */
			while (dbl_mix1_l_t <= dbl_mix1_l_max_level)
			{
				dbl_p1 = PaintListModel.GetPercentById(i_krs_id_1, dbl_mix1_l_t);
				PaintListModel.GetDeltaColorById(i_krs_id_1, dbl_p1, out dbl_mix1_l, out dbl_mix1_a, out dbl_mix1_b);
				while (dbl_mix2_l_t <= dbl_mix2_l_max_level)
				{
					dbl_p2 = PaintListModel.GetPercentById(i_krs_id_2, dbl_mix2_l_t);
					PaintListModel.GetDeltaColorById(i_krs_id_2, dbl_p2, out dbl_mix2_l, out dbl_mix2_a, out dbl_mix2_b);

					min_l[0] = dbl_mix1_l_t;
					min_l[1] = dbl_mix2_l_t;
					// The mix gets the darker of the two L* values, e.g. 42.5 and 38 give 38.
					dbl_l = min_l.Min();

					dbl_a = dbl_mix1_a + dbl_mix2_a;
					dbl_b = dbl_mix1_b + dbl_mix2_b + 12d; // +12 потому что баланс а* = 0 и b* = 10 10 + 2 от тонового шампуня

					double dbl_delta_a = dbl_a_last - dbl_a;
					double dbl_delta_b = dbl_b_last - dbl_b;
					dbl_dE = Math.Pow(dbl_delta_a, 2) + Math.Pow(dbl_delta_b, 2);

					dbl_p1Proc = Math.Round(dbl_p1, 1);
					dbl_p2Proc = Math.Round(dbl_p2, 1);

					// Share left for the third component of a 50% total; e.g. 12.3 and 20.0 leave
					// 17.7, and a negative remainder drops the pair.
					dbl_x_proc = Math.Round(50 - dbl_p1Proc - dbl_p2Proc, 1);

					// A pair is kept only if its percents fit within 50, L* lies strictly inside
					// the pus bounds and the color differs enough from the last one kept.
					if (dbl_x_proc >= 0 & dbl_l < dbl_maxL & dbl_l > dbl_minL & dbl_dE > 9d)
					{
						dbl_a_last = dbl_a;
						dbl_b_last = dbl_b;

						double dbl_X = 0, dbl_Y = 0, dbl_Z = 0;
						// Lab is converted to XYZ and then to RGB for the swatch.
						ClassCommon.CIE2XYZ(dbl_l, dbl_a, dbl_b, out dbl_X, out dbl_Y, out dbl_Z);

						int iR = 0, iG = 0, iB = 0;
						ClassCommon.XYZ2RGB(dbl_X, dbl_Y, dbl_Z, out iR, out iG, out iB);
						Color color = Color.FromRgb(iR, iG, iB);

						str_p1 = dbl_p1Proc.ToString();
						str_p2 = dbl_p2Proc.ToString();
						str_x = dbl_x_proc.ToString();

						// L*, a* and b* are shown rounded to whole numbers, while percents keep
						// one decimal.
						int int_a = (int)Math.Round(dbl_a, 0);
						string str_a = int_a.ToString();

						int int_b = (int)Math.Round(dbl_b, 0);
						string str_b = int_b.ToString();

						int int_l = (int)Math.Round(dbl_l, 0);
						string str_l = int_l.ToString();

                        stroka = $"L*: {str_l} a*: {str_a} b*: {str_b}";
                        Label dataLabel_0 = new Label { Text = stroka };
						VSLResult.Add(dataLabel_0);


						stroka = $"{ResColorSpace.TEXT70} (%): {str_p1}   {ResColorSpace.TEXT80} (%): {str_p2}   {ResColorSpace.TEXT90} (%): {str_x}";
						Label dataLabel = new Label { Text = stroka };
						VSLResult.Add(dataLabel);

						// прорисовка фона
						BoxView boxView = new BoxView
						{
							Color = color,
							HeightRequest = 70,
							Margin = 3,
							HorizontalOptions = LayoutOptions.Fill
						};
						VSLResult.Add(boxView);

						// Thin grey line separating one result from the next.
						BoxView boxViewStroka = new BoxView 
						{
							Color = Color.FromArgb("#E1E1E1"),
							HeightRequest = 2,
							Margin = 3,
							HorizontalOptions = LayoutOptions.Fill
						};
						VSLResult.Add(boxViewStroka);
					}

					dbl_mix2_l_t = dbl_mix2_l_t + dbl_shag_2;
				}

				dbl_mix1_l_t = dbl_mix1_l_t + dbl_shag_1;
				// The inner sweep restarts from paint 2's bottom for each outer step.
				dbl_mix2_l_t = dbl_mix2_l_min_level;
			}
			// Clears the "working" message once the list is built.
			fstr_1.Spans.Clear();
			ColorSpaceRezult.FormattedText = "";
		}
	}
	void onButtonColorSpace(object sender, EventArgs e)
	{
		double curVersionApp = 3.00;
		string str_appVersion = curVersionApp.ToString();

		FormattedString fstr = new FormattedString();

		// The search runs only when ClassCommon.b_sborka is at least 3.00; otherwise a message
		// that includes that version number is shown.
		if (curVersionApp <= ClassCommon.b_sborka)
		{
			ColorSpaceList();
		}
		else
		{
			fstr.Spans.Clear();
			fstr.Spans.Add(new Span
			{
				Text = ResCommon.TEXT100 + " " + str_appVersion + " " + ResCommon.TEXT110 + "!",
				TextColor = Color.FromArgb("#ff0044"),
				FontAttributes = FontAttributes.Bold,
			});
			ColorSpaceRezult.FormattedText = fstr;
		}
	}
    async void OnFabColorSpaceClicked(object sender, EventArgs e)
    {
        // Scrolls MainScroll back near the top, to y = 10, with animation.
        await MainScroll.ScrollToAsync(0, 10, true);
    }
}
