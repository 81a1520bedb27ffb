/*
 * Code-behind for the login page; its XAML declares the server list, credential boxes and login
 * button.
 */
using System.Windows.Controls;

namespace ElmeNia.States.FireLogin.Login
{
	public partial class LoginPage : Page
	{
		public LoginPage()
		{
			InitializeComponent();
		}
	}
}
