/*
 * Page whose constructor only loads the content declared in its XAML.
 */
namespace calcsofhairdresser;

public partial class AboutPage : ContentPage
{
	public AboutPage()
	{
		InitializeComponent();
	}
}
