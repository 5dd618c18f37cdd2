/*
 * Acts as a navigation hub: each handler builds a new page and pushes it onto this page's
 * navigation stack, so going back returns here.
 */
namespace calcsofhairdresser;

public partial class MainPage : ContentPage
{
	public MainPage()
	{
		// Builds the controls declared in the paired XAML; it must run before the page is shown.
		InitializeComponent();
	}

    /// <summary>
    /// Handlers take the standard sender/EventArgs pair, ignore both, and are async void so they
    /// can await the push.
    /// </summary>
    async void ToPageAksioma(System.Object sender, System.EventArgs e)
    {
        // A fresh instance on every tap means nothing from an earlier visit carries over.
        await Navigation.PushAsync(new AksiomaPage());
    }

    async void ToPageZakon(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new ZakonPage());
    }
    
    async void ToPageZakonObrat(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new ZakonobratPage());
    }

    async void ToPageOsvetlenie(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new OsvetleniePage());
    }
    
    async void ToPageVlagSuh(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new VlagSuhPage());
    }

    async void ToPageCalcSum(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new CalcSumPage());
    }

    async void ToPageColorSpace(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new ColorSpacePage());
    }
    
    async void ToKartochkiPage(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new KartochkiPage());
    }

    async void ToAboutPage(System.Object sender, System.EventArgs e)
    {
        await Navigation.PushAsync(new AboutPage());
    }
    
    async void ToNasishenPage(System.Object sender, System.EventArgs e)
    {
        // Opens the same page type as ToPageColorSpace.
        await Navigation.PushAsync(new ColorSpacePage());
    }
}
