using System;
using System.Windows.Forms;


namespace ArchiveDownloader
{
	/// <summary>
	/// The start of the program: it shows the settings dialog.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Shows the settings dialog modally, so that its OK and Cancel buttons close it.
		/// </summary>
		[STAThread]
		static void Main()
		{
			new Settings().ShowDialog();
		}
	}
}
