/*
 * Starts the app with its main page wrapped in a navigation stack.
 */
namespace calcsofhairdresser;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();

		MainPage = new NavigationPage(new MainPage());
	}
}
