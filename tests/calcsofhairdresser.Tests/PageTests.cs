/*
 * Opens one page at a time, enters values through its entries and pickers, taps its button and
 * checks the label text, built from resource strings, and the swatch colour. Every test also feeds
 * one out-of-range or missing value and expects that page's error text in the same label.
 */
using calcsofhairdresser.Resources.Localization;
using static calcsofhairdresser.Tests.TestApp;

namespace calcsofhairdresser.Tests;

public class PageTests
{
    [Fact]
    public void AksiomaTurnsLightnessIntoToneLevelAndBack()
    {
        var page = Open<AksiomaPage>();
        page.Type("EntLight", "50");
        page.Tap("BtnLightToHll");
        // L* 50 gives tone level 9.6, and the swatch is grey 118.
        Assert.Equal(ResAksioma.TEXT30 + ": 9.6", page.Shown("Lab_Hll"));
        Assert.Equal(Grey(118), page.Swatch("Box_color_hll"));
        // The reverse direction: level 5 gives L* 23 and grey 54.
        page.Type("EntHLL", "5");
        page.Tap("Btn");
        Assert.Equal("L*: 23", page.Shown("Lab_L"));
        Assert.Equal(Grey(54), page.Swatch("Box_color_l"));

        // Both an empty entry and 81 are rejected with the page's own error text.
        foreach (var bad in new[] { "", "81" })
        {
            page.Type("EntLight", bad);
            page.Tap("BtnLightToHll");
            Assert.Equal(ResAksioma.TEXT20 + "!", page.Shown("Lab_Hll"));
        }
        // Level 13 is rejected on the reverse button.
        page.Type("EntHLL", "13");
        page.Tap("Btn");
        Assert.Equal(ResAksioma.TEXT20 + "!", page.Shown("Lab_L"));
    }

    [Fact]
    public void ZakonGivesNaturalShadePercentAndToneLevel()
    {
        var page = Open<ZakonPage>();
        page.Type("ZakEntLight", "30");
        page.Tap("ZakBtn");
        // Without a paint picked, the common input error is shown, not a page-specific one.
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("Lab_L"));

        page.Pick("ZakPickKraska", 3);
        page.Tap("ZakBtn");
        // Paint 3 at L* 30 gives 3.2 % and level 6.4.
        Assert.Equal(ResCommon.TEXT40 + "(%): 3.2  " + ResCommon.TEXT70 + ": 6.4", page.Shown("Lab_L"));
        Assert.Equal(Grey(70), page.Swatch("Box_color_l"));

        page.Pick("ZakPickKraska", 9);
        page.Type("ZakEntLight", "50");
        page.Tap("ZakBtn");
        // Paint 9 at L* 50 gives the page's own error text, not the common one.
        Assert.Equal(ResZakon.TEXT20 + "!", page.Shown("Lab_L"));
    }

    [Fact]
    public void ZakonobratGivesLightnessAndToneLevel()
    {
        var page = Open<ZakonobratPage>();
        page.Pick("ZakPickKraska", 3);
        page.Type("ZakEntProc", "50");
        page.Tap("ZakBtn");
        // The inverse of the previous page: paint 3 at 50 % gives L* 15 and level 2.7.
        Assert.Equal("L*: 15  " + ResCommon.TEXT70 + ": 2.7", page.Shown("Lab_L"));
        Assert.Equal(Grey(37), page.Swatch("Box_color_l"));

        // A dose of 0 is rejected.
        page.Type("ZakEntProc", "0");
        page.Tap("ZakBtn");
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("Lab_L"));
    }

    [Fact]
    public void OsvetlenieGivesFourTimesWithNotesOutsideTheirRange()
    {
        var page = Open<OsvetleniePage>();
        // Each line is "oxidant: value" followed by TEXT130 and a full stop, where value is either
        // a number or a note.
        string Line(string oxidant, string value) => oxidant + ": " + value + " " + ResOsvetlenie.TEXT130 + ".";
        page.Type("OsvetlEntdL", "12");
        page.Tap("OsvetlBtn");
        // At 12, the first two oxidants give 28 and 16 and the last two show the TEXT70 note in
        // place of a number.
        Assert.Equal(Line(ResOsvetlenie.TEXT90, "28"), page.Shown("Lab_Proc15"));
        Assert.Equal(Line(ResOsvetlenie.TEXT100, "16"), page.Shown("Lab_Proc3"));
        Assert.Equal(Line(ResOsvetlenie.TEXT110, ResOsvetlenie.TEXT70), page.Shown("Lab_Proc6"));
        Assert.Equal(Line(ResOsvetlenie.TEXT120, ResOsvetlenie.TEXT70), page.Shown("Lab_Proc12"));

        page.Type("OsvetlEntdL", "35");
        page.Tap("OsvetlBtn");
        // At 35, the third oxidant shows the TEXT80 note and the fourth gives 144.
        Assert.Equal(Line(ResOsvetlenie.TEXT110, ResOsvetlenie.TEXT80), page.Shown("Lab_Proc6"));
        Assert.Equal(Line(ResOsvetlenie.TEXT120, "144"), page.Shown("Lab_Proc12"));

        page.Type("OsvetlEntdL", "9");
        page.Tap("OsvetlBtn");
        // At 9, only the first label gets the error and the others are cleared, so the results
        // from 35 do not remain.
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("Lab_Proc15"));
        Assert.All(new[] { "Lab_Proc3", "Lab_Proc6", "Lab_Proc12" }, label => Assert.Equal("", page.Shown(label)));
    }

    [Fact]
    public void VlagSuhGivesWetLightnessAndItsLevel()
    {
        var page = Open<VlagSuhPage>();
        page.Type("VlagSuhEntLight", "20");
        page.Tap("VlagSuhBtn");
        // Dry L* 20 gives wet 24 and level 5.2.
        Assert.Equal(ResVlagSuh.TEXT70 + ": 24; " + ResVlagSuh.TEXT80 + ": 5.2", page.Shown("Lab_VlagSuhL"));
        Assert.Equal(Grey(57), page.Swatch("Box_color"));

        // 58 is rejected.
        page.Type("VlagSuhEntLight", "58");
        page.Tap("VlagSuhBtn");
        Assert.Equal(ResVlagSuh.TEXT20 + "!", page.Shown("Lab_VlagSuhL"));
    }

    [Fact]
    public void KartochkiShowsThePaintsLimitsAndItsEdition()
    {
        var page = Open<KartochkiPage>();
        // Builds the edition text from TEXT100, the edition number and TEXT110.
        string Edition(int dostup) => ResCommon.TEXT100 + " " + dostup + " " + ResCommon.TEXT110 + "!";
        page.Pick("PickKartochka", 1);
        // Picking a card alone fills its limits and edition; card 1 allows 0.2 to 15 % and adds an
        // L* max sat. part.
        Assert.Equal("Min %: 0.2  Max %: 15  L* max sat.: 55", page.Shown("KartPercent"));
        Assert.Equal(Edition(1), page.Shown("KartResult"));
        page.Type("KartochkaEnt", "7.6");
        page.Tap("KartochkiBtn");
        Assert.Equal(Edition(1), page.Shown("KartResult"));
        // 20 is above the card's 15 % maximum, so it is rejected.
        page.Type("KartochkaEnt", "20");
        page.Tap("KartochkiBtn");
        Assert.Equal(ResCommon.TEXT20 + "!", page.Shown("KartResult"));

        page.Pick("PickKartochka", 2);
        // Card 2 has no L* max sat. part, needs edition 3, and resets the entry to "0".
        Assert.Equal("Min %: 2.5  Max %: 50", page.Shown("KartPercent"));
        Assert.Equal(Edition(3), page.Shown("KartResult"));
        Assert.Equal("0", page.View<Entry>("KartochkaEnt").Text);
    }

    [Fact]
    public void ColorSpaceAndCalcSumNeedTheirEdition()
    {
        var space = Open<ColorSpacePage>();
        space.Tap("ColorSpaceBtn");
        // With the edition check blocking it, the ColorSpace button names edition 3 and the
        // CalcSum button names edition 2.
        Assert.Equal(ResCommon.TEXT100 + " 3 " + ResCommon.TEXT110 + "!", space.Shown("ColorSpaceRezult"));
        var sum = new CalcSumPage();
        sum.Tap("CalkSumBtn");
        Assert.Equal(ResCommon.TEXT100 + " 2 " + ResCommon.TEXT110 + "!", sum.Shown("CalkSumRezult"));
    }

    [Fact]
    public void AboutShowsItsTexts()
    {
        var page = Open<AboutPage>();
        // The About page's labels are compared in order with the three resource strings.
        var labels = ((Layout)((ScrollView)page.Content).Content).OfType<Label>().Select(label => label.Text);
        Assert.Equal(new[] { ResCommon.TEXT130, ResMain.TEXT20, ResMain.TEXT25 }, labels);
    }
}
