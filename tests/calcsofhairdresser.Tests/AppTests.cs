/*
 * Drives the app through the navigation stack returned by TestApp.Start, checking that each
 * main-page button opens its page and comes back, and that every localized string has text. Test
 * parallelization is turned off for the whole assembly, so these tests and the others run one
 * after another.
 */
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace calcsofhairdresser.Tests;

public class AppTests
{
    [Fact]
    public async Task AppStartsOnMainPageAndEachMenuButtonPushesItsPage()
    {
        var nav = TestApp.Start();
        var main = Assert.IsType<MainPage>(nav.CurrentPage);
        // The main page's content is a ScrollView around a Layout, and only its Button children
        // are kept, in layout order, so button i is paired with expected[i].
        var buttons = ((Layout)((ScrollView)main.Content).Content).OfType<Button>().ToList();
        var expected = new[] { typeof(AksiomaPage), typeof(ZakonPage), typeof(ZakonobratPage), typeof(OsvetleniePage),
            typeof(VlagSuhPage), typeof(KartochkiPage), typeof(ColorSpacePage), typeof(CalcSumPage), typeof(AboutPage) };
        // Checking the count first makes an added or removed button fail here, instead of quietly
        // shifting every later pair.
        Assert.Equal(expected.Length, buttons.Count);
        for (int i = 0; i < buttons.Count; i++)
        {
            ((IButtonController)buttons[i]).SendClicked();
            Assert.IsType(expected[i], nav.CurrentPage);
            // Popping after each click returns to the main page, so the next button is clicked
            // from there, and Assert.Same shows it is the same instance and not a new one.
            await nav.PopAsync();
            Assert.Same(main, nav.CurrentPage);
        }
    }

    [Fact]
    public void EveryResourceKeyResolvesToText()
    {
        // Resource classes are found by namespace and a "Res" name prefix, and there must be
        // exactly ten of them.
        var classes = typeof(MainPage).Assembly.GetTypes()
            .Where(t => t.Namespace == "calcsofhairdresser.Resources.Localization" && t.Name.StartsWith("Res")).ToList();
        Assert.Equal(10, classes.Count);
        foreach (var cls in classes)
            foreach (var key in cls.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)))
                Assert.False(string.IsNullOrWhiteSpace((string)key.GetValue(null)!), cls.Name + "." + key.Name);
    }
}
