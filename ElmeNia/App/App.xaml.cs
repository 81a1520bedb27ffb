using System.Windows;

namespace ElmeNia
{
	public partial class App : Application
	{
	}
}
