/*
 * Keeps static dates shared across the form and handles a menu click by calling two form methods
 * in a fixed order.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Talvovio
{
	public partial class MainForm : Form
	{
		private static DateTime fauxCompletionDate = new DateTime(1800, 1, 1);
		private static DateTime dueDateOfExistingUnfinishedProject = fauxCompletionDate;
		/// <summary>
		/// Read once, when the class's static fields are first initialized.
		/// </summary>
		private static DateTime programStartTime = DateTime.Now;

		private void ProgressUpdateToolStripMenuItemClick(object sender, EventArgs e)
		{
			replaceSplashScreenIfShowing();
			presentNewProgressPanel();
		}
	}
}
