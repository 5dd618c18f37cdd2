using System.Reflection;
using calcsofhairdresser.Models;
using calcsofhairdresser.Resources.Localization;
using MauiFloatingActionButton.Controls;
using static calcsofhairdresser.Tests.TestApp;

namespace calcsofhairdresser.Tests;

/// <summary>
/// The calculations that this build's edition check (ClassCommon.b_sborka 0) keeps from the
/// buttons, run directly as the buttons would run them in a later edition.
/// </summary>
public class BehindEditionTests
{
    /// <summary>
    /// The method is looked up as a private instance method by name and invoked with no arguments;
    /// if the name no longer matches, the null-forgiving lookup throws.
    /// </summary>
    static void Run(Page page, string method) =>
        page.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(page, null);

    /// <summary>
    /// l, a and b are the starting L*, a* and b*, corrector1 and corrector2 are picker indexes (-1
    /// leaves a picker unselected), and targetA and targetB are the wanted a* and b*.
    /// </summary>
    static async Task<CalcSumPage> CalcSum(string l, string a, string b, int corrector1, int corrector2, string targetA, string targetB)
    {
        var page = Open<CalcSumPage>();
        page.Type("RCSEntLisx", l);
        page.Type("RCSEntAisx", a);
        page.Type("RCSEntBisx", b);
        page.Pick("CalcPickMixtone1", corrector1);
        page.Pick("CalcPickMixtone2", corrector2);
        page.Type("RCSEntAnuz", targetA);
        page.Type("RCSEntBnuz", targetB);
        Run(page, "CalcSum");
        await Until(() => page.Shown("CalkSumProcent3") != "");
        return page;
    }

    /// <summary>
    /// Builds the expected "name (%): value" text; callers include the trailing spaces that labels
    /// 1 and 3 carry and label 2 does not.
    /// </summary>
    static string Percent(string name, string value) => name + " (%): " + value;

    [Fact]
    public async Task CalcSumFindsOneCorrectorsShare()
    {
        // With the second picker left at -1, only one corrector is used: its share is 1.9 and the
        // third label takes 48.1, so 1.9 + 48.1 = 50 and the second label stays empty.
        var page = await CalcSum("60", "0", "10", 4, -1, "20", "10");
        Assert.Equal(ResCalcSum.TEXT110 + "!", page.Shown("CalkSumRezult"));
        Assert.Equal("L*: 58  a*: 19  b*: 15", page.Shown("CalkSumColor"));
        Assert.Equal(Percent(ResCalcSum.TEXT70, "1.9  "), page.Shown("CalkSumProcent1"));
        Assert.Equal("", page.Shown("CalkSumProcent2"));
        Assert.Equal(Percent(ResCalcSum.TEXT85, "48.1  "), page.Shown("CalkSumProcent3"));
    }

    [Fact]
    public async Task CalcSumKeepsTwoCorrectorsWithinFifty()
    {
        // Two correctors: 23.6 + 26.2 + 0.2 = 50.0, which is the total the test name refers to.
        var page = await CalcSum("60", "0", "10", 4, 11, "90", "70");
        Assert.Equal("L*: 34  a*: 69  b*: 41", page.Shown("CalkSumColor"));
        Assert.Equal(Percent(ResCalcSum.TEXT70, "23.6  "), page.Shown("CalkSumProcent1"));
        Assert.Equal(Percent(ResCalcSum.TEXT80, "26.2"), page.Shown("CalkSumProcent2"));
        Assert.Equal(Percent(ResCalcSum.TEXT85, "0.2  "), page.Shown("CalkSumProcent3"));
    }

    [Fact]
    public async Task CalcSumShiftsByTheGoldCorrectorsDelta()
    {
        // 0/33 at its 2.5 % minimum: L* 77.9, a* 2.8 and b* 13.8, which is 1.8 above the base.
        var page = await CalcSum("80", "0", "0", 2, -1, "2.8", "1.8");
        // The result text here is built from TEXT100, not the TEXT110 of the first test.
        Assert.Equal(ResCalcSum.TEXT100 + "!", page.Shown("CalkSumRezult"));
        // The displayed colour is rounded: 77.9, 2.8 and 1.8 show as 78, 3 and 2.
        Assert.Equal("L*: 78  a*: 3  b*: 2", page.Shown("CalkSumColor"));
        Assert.Equal(Percent(ResCalcSum.TEXT70, "2.5  "), page.Shown("CalkSumProcent1"));
    }

    [Fact]
    public void CalcSumWithoutACorrectorIsAnInputError()
    {
        // Only L* is typed and no corrector is picked, so the input error is written at once and
        // no waiting is needed.
        var page = Open<CalcSumPage>();
        page.Type("RCSEntLisx", "60");
        Run(page, "CalcSum");
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("CalkSumColor"));
    }

    [Fact]
    public async Task ColorSpaceListsMixesWhosePercentsMakeFifty()
    {
        var page = Open<ColorSpacePage>();
        page.Pick("ColSpPickMixtone1", 4);
        page.Pick("ColSpPickMixtone2", 11);
        Run(page, "ColorSpaceList");
        // Without ColSpPickPus selected, no rows are added and only the input error is shown.
        Assert.Empty(page.View<VerticalStackLayout>("VSLResult"));
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("ColorSpaceRezult"));

        page.Pick("ColSpPickPus", 7);
        Run(page, "ColorSpaceList");
        // Once the pickers are filled, the progress text appears first and is cleared when the
        // list is complete.
        Assert.Equal(ResCommon.TEXT120 + "...", page.Shown("ColorSpaceRezult"));
        await Until(() => page.Shown("ColorSpaceRezult") == "");
        // Each result is four views in a row: a colour label, a percents label, a BoxView swatch
        // and a BoxView separator of height 2.
        var rows = page.View<VerticalStackLayout>("VSLResult").Chunk(4).ToList();
        Assert.NotEmpty(rows);
        foreach (var row in rows)
        {
            Assert.Matches(@"^L\*: \d+ a\*: -?\d+ b\*: -?\d+$", ((Label)row[0]).Text);
            // The text after each "(%): " is read up to the next space, giving three percents that
            // must sum to 50 to six decimal places.
            var percents = ((Label)row[1]).Text.Split("(%): ").Skip(1).Select(part => double.Parse(part.Split(' ')[0])).ToList();
            Assert.Equal(3, percents.Count);
            Assert.Equal(50, percents.Sum(), 6);
            Assert.IsType<BoxView>(row[2]);
            Assert.Equal(2, ((BoxView)row[3]).HeightRequest);
        }
    }

    [Theory]
    [InlineData(10)]
    [InlineData(40)]
    [InlineData(50)]
    [InlineData(60)]
    [InlineData(80)]
    [InlineData(90)]
    [InlineData(110)]
    public void ColorSpaceReadsAMixtonesDoseBackFromItsLightness(int id)
    {
        PaintListModel.GetColorById(id, 5, out var l, out _, out _);
        // A round trip: the L* that paint id gives at 5 % must map back to 5 within one decimal
        // place.
        Assert.Equal(5, PaintListModel.GetPercentById(id, l), 1);
    }

    [Fact]
    public void KartochkiCardGivesLabHueChromaAndSwatch()
    {
        PaintListModel.GetColorById(10, 7.6, out var l, out var a, out var b);
        Assert.Equal((23.4, -0.8, -19.5), (l, a, b));
        // Hue is the angle of (a*, b*) in degrees, here in the third quadrant since both are
        // negative, and chroma is sqrt(0.8² + 19.5²) ≈ 19.5.
        ClassCommon.CIE2HC(l, a, b, out var lightness, out var hue, out var chroma);
        Assert.Equal((23.4, 267.6, 19.5), (lightness, hue, chroma));

        // A neutral L* 50, taken through XYZ to RGB, gives grey 118, the same value the tone-level
        // page shows for L* 50.
        ClassCommon.CIE2XYZ(50, 0, 0, out var x, out var y, out var z);
        ClassCommon.XYZ2RGB(x, y, z, out var r, out var g, out var bl);
        Assert.Equal((118, 118, 118), (r, g, bl));
    }

    [Fact]
    public void FloatingButtonScrollsBackToThePickers()
    {
        var page = Open<ColorSpacePage>();
        var scroll = page.View<ScrollView>("MainScroll");
        // Captures the scroll request raised by the floating button's handler, so its target
        // offset can be checked.
        ScrollToRequestedEventArgs asked = null;
        scroll.ScrollToRequested += (sender, args) => asked = args;
        ((IButtonController)((Grid)page.Content).OfType<FloatingActionButton>().Single()).SendClicked();
        Assert.NotNull(asked);
        Assert.Equal((0d, 10d), (asked.ScrollX, asked.ScrollY));
        // The renderer's part: the handler awaits the end of the scroll.
        ((IScrollView)scroll).ScrollFinished();
    }
}
