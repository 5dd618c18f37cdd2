using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace calcsofhairdresser.Tests;

/// <summary>
/// Starts the app as the phone does, with the culture pinned, so that TryParse and ToString read
/// and write a decimal point.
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
}
