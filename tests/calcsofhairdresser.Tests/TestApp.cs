using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace calcsofhairdresser.Tests;

/// <summary>
/// Starts the app as the phone does, with the culture pinned, so that TryParse and ToString read
/// and write a decimal point; and reaches a page's named views as a user does.
/// </summary>
static class TestApp
{
    public static NavigationPage Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var app = MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>();
        var window = (Window)app.CreateWindow(null!);
        return Assert.IsType<NavigationPage>(window.Page);
    }

    public static T Open<T>() where T : Page, new()
    {
        Start();
        return new T();
    }

    public static T View<T>(this Page page, string name) where T : Element => page.FindByName<T>(name);

    public static void Type(this Page page, string entry, string text) => page.View<Entry>(entry).Text = text;

    public static void Pick(this Page page, string picker, int index) => page.View<Picker>(picker).SelectedIndex = index;

    public static void Tap(this Page page, string button) => ((IButtonController)page.View<Button>(button)).SendClicked();

    public static string Shown(this Label label) =>
        label.FormattedText is { } text ? string.Concat(text.Spans.Select(span => span.Text)) : label.Text;

    public static string Shown(this Page page, string label) => page.View<Label>(label).Shown();

    public static Color Swatch(this Page page, string box) => page.View<BoxView>(box).Color;

    public static Color Grey(int level) => Color.FromRgb(level, level, level);

    /// <summary>Waits out a page's Task.Delay and the calculation after it.</summary>
    public static async Task Until(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
            await Task.Delay(50);
        Assert.True(done());
    }
}
