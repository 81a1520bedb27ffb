using System.Windows.Controls;

namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// The page a state shows in the main window's frame.
	/// </summary>
	public class BaseView
	{
		readonly Frame frame;

		public BaseView(Frame frame, Page page)
		{
			this.frame = frame;
			Page = page;
		}

		public Page Page { get; private set; }

		public void Show()
		{
			frame.Navigate(Page);
		}
	}
}
