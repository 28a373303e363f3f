/*
 * Enables visual styles, then runs MainForm as the STA-threaded program's main window.
 */
using System;
using System.Windows.Forms;

namespace Talvovio
{
	internal sealed class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
