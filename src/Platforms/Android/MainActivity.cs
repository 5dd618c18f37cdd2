/*
 * Android launcher activity hosting the MAUI app; the listed configuration changes are handled in
 * place rather than by recreating the activity.
 */
using Android.App;
using Android.Content.PM;

namespace calcsofhairdresser
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
    }
}
