using System.Windows.Controls;

namespace ElmeNia.States.FireLogin
{
	/// <summary>
	/// A page that shows one message.
	/// </summary>
	public partial class MessagePage : Page
	{
		public MessagePage(string message)
		{
			InitializeComponent();
			textBlockMessage.Text = message;
		}
	}
}
