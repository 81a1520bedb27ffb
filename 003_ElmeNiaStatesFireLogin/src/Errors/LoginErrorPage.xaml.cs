/*
 * Code-behind for the login error page; its XAML declares the message and buttons.
 */
using System.Windows.Controls;

namespace ElmeNia.States.FireLogin.Errors
{
	public partial class LoginErrorPage : Page
	{
		public LoginErrorPage()
		{
			InitializeComponent();
		}
	}
}
