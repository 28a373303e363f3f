/*
 * Checks customer and proofreader records end to end. Each test starts a new program through App
 * and enters data through the panels. It then compares the files saved under Resources, the list
 * boxes, the status label and the recorded messages. A saved record holds one "Key^value" line per
 * field, in the order Name, Email, Website, FB, Phone, with empty fields stored as "{blank}". The
 * file name is the name lowercased with spaces removed, so "Ann Lee" is saved as annlee.txt. The
 * last two tests write files directly to show that the lists follow what is on disk.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class CustomerProofreaderTests
	{
		/// <summary>
		/// Reads a saved record line by line from this test's folder; a missing file throws and
		/// fails the test.
		/// </summary>
		static string[] Filed(App app, string folder, string file)
		{
			return File.ReadAllLines(Path.Combine(app.Dir, "Resources", folder, file));
		}

		[Fact]
		public void NewCustomerIsFiledListedAndCounted()
		{
			App.Run(app =>
			{
				app.AddCustomer("Ann Lee", "ann@example.com");

				// Website, FB and Phone were never typed, so each is saved as "{blank}".
				Assert.Equal(new[] { "Name^Ann Lee", "Email^ann@example.com", "Website^{blank}", "FB^{blank}", "Phone^{blank}" },
				             Filed(app, "Customers", "annlee.txt"));
				Assert.Contains("Ann Lee", app.Get<ListBox>("lbxCusters").Items.Cast<string>());
				// The status label opens with the customer count: "Cust: 1;" after one customer.
				Assert.StartsWith("Cust: 1;", app.Get<ToolStripStatusLabel>("statusLabel").Text);
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void PickingAFiledCustomerShowsItsDataAndANewEntryHidesIt()
		{
			App.Run(app =>
			{
				app.AddCustomer("Ann Lee", "ann@example.com", "5551234567");
				app.Menu("newCustomerToolStripMenuItem");
				app.Select("lbxCusters", "Ann Lee");

				Assert.True(app.Get<GroupBox>("gbSelectedCuster").Visible);
				Assert.Equal("Ann Lee", app.Text("txtFiledCusterName"));
				Assert.Equal("ann@example.com", app.Text("txtFiledCusterEmail"));
				// A stored "{blank}" appears as an empty box, not as the marker text.
				Assert.Equal("", app.Text("txtFiledCusterWebsite"));
				Assert.Equal("5551234567", app.Text("txtFiledCusterPhone"));

				// Entering the new-customer name box clears the list selection (index -1) and
				// hides the filed-customer group.
				app.Raise("txtCustomerName", "Enter");
				Assert.False(app.Get<GroupBox>("gbSelectedCuster").Visible);
				Assert.Equal(-1, app.Get<ListBox>("lbxCusters").SelectedIndex);
			});
		}

		[Fact]
		public void EachUpdateButtonRewritesTheCustomerFileKeepingBlanks()
		{
			App.Run(app =>
			{
				app.AddCustomer("Ann Lee");
				app.Menu("newCustomerToolStripMenuItem");
				app.Select("lbxCusters", "Ann Lee");
				Assert.Equal("", app.Text("txtFiledCusterEmail"));

				// Each field gets a new value through its own button, and the file is checked
				// after every click.
				foreach (string field in new[] { "Email", "Website", "FB", "Phone" })
				{
					app.Type("txtFiledCuster" + field, field.ToLower() + "-new");
					app.Click("btnUpdateFiledCuster" + field);
					Assert.Contains(field + "^" + field.ToLower() + "-new", Filed(app, "Customers", "annlee.txt"));
				}
				// Clearing Website and pressing only the Phone button still stores
				// "Website^{blank}", so any update button rewrites the whole record from every
				// box.
				app.Type("txtFiledCusterWebsite", "");
				app.Click("btnUpdateFiledCusterPhone");
				Assert.Equal(new[] { "Name^Ann Lee", "Email^email-new", "Website^{blank}", "FB^fb-new", "Phone^phone-new" },
				             Filed(app, "Customers", "annlee.txt"));
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void CustomerChecks()
		{
			App.Run(app =>
			{
				// "Ann" has 3 characters, one short of the minimum of 4.
				app.AddCustomer("Ann");
				app.AssertSaid("Customer's name must be minimum of 4 character in length.");
				app.AddCustomer("Customer name");
				app.AssertSaid("Please change the placeholder text to a valid customer name.");
				// Neither rejected name left a file behind.
				Assert.Empty(app.Files("Customers"));

				app.AddCustomer("Ann Lee");
				// "ann lee" differs only in case and maps to the same annlee.txt, so it is
				// refused. The message quotes the name as typed.
				app.AddCustomer("ann lee");
				app.AssertSaid("A customer file on ann lee already exists.");
				Assert.Single(app.Files("Customers"));

				app.Menu("newCustomerToolStripMenuItem");
				app.Select("lbxCusters", "Ann Lee");
				// Update looks for the file named after the name box, here nobodyhere.txt, and the
				// message shows that Windows-style relative path.
				app.Type("txtFiledCusterName", "Nobody Here");
				app.Click("btnUpdateFiledCusterEmail");
				app.AssertSaid("Couldn't find customer file to update: .\\Resources\\Customers\\nobodyhere.txt");
			});
		}

		[Fact]
		public void NewProofreaderIsFiledListedViewedAndUpdated()
		{
			App.Run(app =>
			{
				app.AddProofreader("Sam Reed", "sam@example.com");
				Assert.Equal(new[] { "Name^Sam Reed", "Email^sam@example.com", "Website^{blank}", "FB^{blank}", "Phone^{blank}" },
				             Filed(app, "Proofreaders", "samreed.txt"));
				Assert.Contains("Sam Reed", app.Get<ListBox>("lbxProofers").Items.Cast<string>());
				// The proofreader count appears further along the same status label.
				Assert.Contains("Proofers: 1;", app.Get<ToolStripStatusLabel>("statusLabel").Text);

				app.Menu("newProofreaderToolStripMenuItem");
				app.Raise("txtProoferName", "Enter");
				app.Select("lbxProofers", "Sam Reed");
				Assert.True(app.Get<GroupBox>("gbSelectedProofer").Visible);
				Assert.Equal("sam@example.com", app.Text("txtFiledProoferEmail"));
				Assert.Equal("", app.Text("txtFiledProoferWebsite"));

				foreach (string field in new[] { "Email", "Website", "FB", "Phone" })
				{
					app.Type("txtFiledProofer" + field, field.ToLower() + "-new");
					app.Click("btnUpdateFiledProofer" + field);
					Assert.Contains(field + "^" + field.ToLower() + "-new", Filed(app, "Proofreaders", "samreed.txt"));
				}
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void ProofreaderChecksAndTheListFollowsTheFiles()
		{
			App.Run(app =>
			{
				app.AddProofreader("Sam");
				app.AssertSaid("Proofreader's name must be minimum of 4 character in length.");
				Assert.Empty(app.Files("Proofreaders"));

				app.AddProofreader("Sam Reed");
				// The second add carries a different email and is still refused: the list keeps
				// one entry, and the file keeps its first "Email^{blank}".
				app.AddProofreader("Sam Reed", "other@example.com");
				app.AssertSaid("A proofreader file on Sam Reed already exists.");
				Assert.Equal(new[] { "Sam Reed" }, app.Get<ListBox>("lbxProofers").Items.Cast<string>());
				Assert.Contains("Email^{blank}", Filed(app, "Proofreaders", "samreed.txt"));
				app.Raise("txtProoferName", "Enter");
				app.Select("lbxProofers", "Sam Reed");
				app.Type("txtFiledProoferName", "Nobody Here");
				app.Click("btnUpdateFiledProoferPhone");
				app.AssertSaid("Couldn't find proofreader file to update: .\\Resources\\Proofreaders\\nobodyhere.txt");

				// Written straight to disk with no user action; the list must pick it up by itself
				// within 5 s.
				File.WriteAllLines(Path.Combine(app.Dir, "Resources", "Proofreaders", "kimpark.txt"),
				                   new[] { "Name^Kim Park", "Email^{blank}", "Website^{blank}", "FB^{blank}", "Phone^{blank}" });
				Assert.True(app.PumpUntil(() => app.Get<ListBox>("lbxProofers").Items.Contains("Kim Park"), 5000));
			});
		}

		[Fact]
		public void FilesWithBlankLinesOrEmptyNamesStillList()
		{
			App.Run(app =>
			{
				string resources = Path.Combine(app.Dir, "Resources");
				// Blank lines before and after the fields must not stop a record from being read.
				File.WriteAllLines(Path.Combine(resources, "Customers", "annlee.txt"), new[] { "", "Name^Ann Lee", "Email^{blank}", "Website^{blank}", "FB^{blank}", "Phone^{blank}", "" });
				// A record whose Name is empty gets no entry, as the list check below shows.
				File.WriteAllLines(Path.Combine(resources, "Customers", "unnamed.txt"), new[] { "Name^", "Email^{blank}" });
				File.WriteAllLines(Path.Combine(resources, "Proofreaders", "samreed.txt"), new[] { "", "Name^Sam Reed", "Email^{blank}", "Website^{blank}", "FB^{blank}", "Phone^{blank}" });

				app.Menu("newCustomerToolStripMenuItem");
				Assert.Equal(new[] { "Ann Lee" }, app.Get<ListBox>("lbxCusters").Items.Cast<string>());
				app.Menu("newProofreaderToolStripMenuItem");
				Assert.True(app.PumpUntil(() => app.Get<ListBox>("lbxProofers").Items.Contains("Sam Reed"), 5000));
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 100, 0);
				// The transaction file stores the customer as "Customer^Ann Lee".
				Assert.Contains("Customer^Ann Lee", File.ReadAllLines(app.Files("Transactions").Single()));
				app.Menu("newProjectToolStripMenuItem");
				Assert.Contains("Ann Lee", app.Get<ComboBox>("cboCusterForProj").Items.Cast<string>());
				Assert.Contains("Sam Reed", app.Get<ComboBox>("cboProoferForProj").Items.Cast<string>());
				app.Menu("progressUpdateToolStripMenuItem");
				Assert.Equal(new[] { "Sam Reed" }, app.Get<ComboBox>("cboProofreaderMakingProgress").Items.Cast<string>());
				app.Menu("totalWordsProofedToolStripMenuItem");
				Assert.Equal(new[] { "Sam Reed" }, app.Get<ComboBox>("cboProoferWordsProofed").Items.Cast<string>());
				// Message boxes are allowed here; only unhandled exceptions fail the test.
				Assert.DoesNotContain(app.Messages, m => m.StartsWith("Unhandled"));
			});
		}
	}
}
