/*
 * Tests what the main window does at load and from its menus: the Resources folders created at
 * start, the empty status bar counts, each menu item showing its panel, the About window and exit.
 * Each test runs against a fresh App and reads controls by name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class StartTests
	{
		[Fact]
		public void LoadMakesTheFoldersAndTheStatusBarCountsNothing()
		{
			App.Run(app =>
			{
				// Each folder name is passed as the assertion message so a failure names the
				// missing one.
				foreach (string dir in new[] { "Customers", "Proofreaders", "Projects", "Transactions", "Progress", "Notes", "Temp" })
					Assert.True(Directory.Exists(Path.Combine(app.Dir, "Resources", dir)), dir);
				Assert.StartsWith("Cust: 0;   Proofers: 0;  Projects: 0;  Transactions: 0;  Progressions: 0", app.Get<ToolStripStatusLabel>("statusLabel").Text);
				Assert.Equal(new[] { "File", "Add", "View", "About" }, app.Get<MenuStrip>("menuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text));
			});
		}

		[Fact]
		public void EveryMenuItemOpensItsPanelWithoutAnError()
		{
			App.Run(app =>
			{
				// Maps each menu item to the panel it must show; the two report items share one
				// panel.
				Dictionary<string, string> panels = new Dictionary<string, string>
				{
					{ "newProjectToolStripMenuItem", "pnlNewProject" }, { "newCustomerToolStripMenuItem", "pnlNewCustomer" },
					{ "newProofreaderToolStripMenuItem", "pnlNewProofreader" }, { "toolStripMenuItemModDueDate", "pnlModifyDueDate" },
					{ "transactionToProjectToolStripMenuItem", "pnlNewTransaction" }, { "progressUpdateToolStripMenuItem", "pnlNewProgress" },
					{ "transactionsByCustomerToolStripMenuItem", "pnlNewViewTransByCustomer" },
					{ "totalWordsProofedToolStripMenuItem", "pnlTotalMoneyEarned" },
					{ "individualProofreaderEarningsToolStripMenuItem", "pnlTotalMoneyEarned" },
				};
				foreach (KeyValuePair<string, string> item in panels)
				{
					app.Menu(item.Key);
					Assert.True(app.Get<Panel>(item.Value).Visible, item.Key);
				}
				Assert.Empty(app.Messages);

				// Directory.Delete without recursion needs an empty folder, which holds here
				// because no proofreader has been added.
				Directory.Delete(Path.Combine(app.Dir, "Resources", "Proofreaders"));
				app.Menu("totalWordsProofedToolStripMenuItem");
				// With the Proofreaders folder gone the proofreader list comes up empty instead of
				// failing.
				Assert.Empty(app.Get<ComboBox>("cboProoferWordsProofed").Items);

				app.Menu("totalMoneyEarnedToolStripMenuItem");
				// With no transactions the earnings item only explains why it can't calculate.
				Assert.Equal(new[] { "Explanation: Can't calculate earnings because you don't yet have any transactions on file" }, app.Messages);
			});
		}

		[Fact]
		public void AMenuItemLeavesAMovedWindowWhereItIs()
		{
			App.Run(app =>
			{
				app.Menu("newCustomerToolStripMenuItem");
				// The window is moved after the first menu item, so the next item must not put it
				// back.
				app.Form.Location = new Point(7, 9);
				app.Menu("newProofreaderToolStripMenuItem");
				Assert.Equal(new Point(7, 9), app.Form.Location);
			});
		}

		[Fact]
		public void AboutShowsItsTextAndCloseClosesIt()
		{
			App.Run(app =>
			{
				app.Menu("aboutToolStripMenuItem");
				Form about = app.Get<Form>("about");
				Assert.True(about.Visible);
				// The shown text must equal the contents of Resources/Texts/about.txt.
				Assert.Equal(File.ReadAllText(Path.Combine(app.Dir, "Resources", "Texts", "about.txt")), about.Controls.OfType<TextBox>().Single().Text);

				about.Controls.OfType<Button>().Single().PerformClick();
				// Pumping lets the click's close be processed before visibility is checked.
				app.Pump();
				Assert.False(about.Visible);
			});
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			App.Run(app =>
			{
				app.Menu("exitToolStripMenuItem");
				Assert.True(app.Form.IsDisposed);
			});
		}
	}
}
