/*
 * Tests creating and viewing projects: each test adds people and a paying transaction, saves a
 * project, and checks the project file under Resources/Projects, the new-project panel and its
 * report. A project's start date comes from its initiating transaction, and its file holds eight
 * Key^Value lines in a fixed order. Some tests call private methods through app.Call or write
 * files straight into the folders to check how stored data is read back and what saving refuses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class ProjectTests
	{
		[Fact]
		public void ProjectIsCreatedFromItsFirstPayment()
		{
			App.Run(app =>
			{
				DateTime paid = DateTime.Today.AddDays(-10), due = DateTime.Today.AddDays(30);
				app.AddProofreader("Sam Reed");
				app.AddCustomer("Ann Lee");
				// Six arguments with no payment type given; the project reads the stored type back
				// as PayPal.
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 100, 0, date: paid);
				app.AddProject("Sam Reed", "Ann Lee", "The Long Road", 60000, due);

				Assert.Contains("Payment amount: $ 100.00; Payment type: PayPal", app.Text("lblInitiatingTransaction"));
				// Eight lines in fixed order; InitiationDate is the payment's day at midnight, and
				// CompletionDate holds 1/1/1800 while the book is unfinished.
				Assert.Equal(new[] { "Proofreader^Sam Reed", "Customer^Ann Lee", "InitiationDate^" + paid.ToShortDateString() + " 12:00:00 AM",
				                     "DueDate^" + due, "CompletionDate^1/1/1800 12:00:00 AM", "Title^The Long Road", "TotalWords^60000", "WordsProofed^0" },
				             File.ReadAllLines(Path.Combine(app.Dir, "Resources", "Projects", "samr_annl_thelon.txt")));
				Assert.Contains("The Long Road", app.Get<ComboBox>("cboProjectTitle").Items.Cast<string>());
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void AnEarlierRefundDoesNotStartTheProject()
		{
			App.Run(app =>
			{
				app.AddProofreader("Sam Reed");
				app.AddCustomer("Ann Lee");
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 7, "Credit Card");
				// A transaction file is named from the save minute; the payment's file gets a suffix
				// so that the refund saved within the same minute can be filed beside it.
				string payment = app.Files("Transactions").Single();
				// Renaming the payment's file frees its minute-based name for the refund below.
				File.Move(payment, payment.Replace(".txt", "_first.txt"));
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 35, 50, refund: true, date: DateTime.Today.AddDays(-1));
				app.AddProject("Sam Reed", "Ann Lee", "The Long Road", 60000, DateTime.Today.AddDays(30));

				// The refund is dated yesterday, earlier than today's payment, yet only the
				// payment starts the project.
				Assert.Contains("\"PaymentByCustomer\" transaction occurred " + DateTime.Today.ToShortDateString(), app.Text("lblInitiatingTransaction"));
				// 250 dollars and 7 cents show as 250.07, and "Credit Card" reads back as
				// CreditCard.
				Assert.Contains("Payment amount: $ 250.07; Payment type: CreditCard", app.Text("lblInitiatingTransaction"));
				Assert.Contains("InitiationDate^" + DateTime.Today.ToShortDateString() + " 12:00:00 AM", File.ReadAllLines(app.Files("Projects").Single()));
			});
		}

		[Fact]
		public void PickingAProjectShowsItsDataAndReport()
		{
			App.Run(app =>
			{
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000);
				app.Menu("newProjectToolStripMenuItem");
				app.Select("cboProjectTitle", "The Long Road");

				Assert.Equal("Sam Reed", app.Text("txtProoferOfSelectedProject"));
				Assert.Equal("Ann Lee", app.Text("txtCusterOfSelectedProject"));
				Assert.Equal(DateTime.Today.AddDays(-10).ToShortDateString() + " 12:00:00 AM", app.Text("txtInitDateofSelectedProject"));
				Assert.Equal(DateTime.Today.AddDays(30).ToString(), app.Text("txtDueDateOfSelectedProject"));
				// The 1/1/1800 completion date is shown as "not finished".
				Assert.Equal("not finished", app.Text("txtCompleteDateOfSelectedProject"));
				Assert.Equal("60,000", app.Text("txtTotalWordsOfSelectedProject"));
				Assert.Equal("0", app.Text("txtProofedOfSelectedProject"));
				string report = app.Text("txtReport");
				Assert.StartsWith("A proofreading project for title \"The Long Road\" was initiated on " + DateTime.Today.AddDays(-10).ToShortDateString(), report);
				Assert.Contains("There isn't any proofreading progress data for this title, but it hasn't been completed.", report);
				// With a single transaction the report says "one transaction" and gives its amount
				// without a sum.
				Assert.EndsWith("Proofreading project \"The Long Road\" has one transaction: $100.00. ", report);
			});
		}

		[Fact]
		public void ATitleWithThreeTransactionsReportsTheirCountAndSum()
		{
			App.Run(app =>
			{
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000);
				app.AddCustomer("Bo Park");
				app.AddCustomer("Cy Moss");
				app.AddTransaction("Bo Park", "Sam Reed", "The Long Road", 20, 50);
				app.AddTransaction("Cy Moss", "Sam Reed", "The Long Road", 5, 75);
				app.Menu("newProjectToolStripMenuItem");
				app.Select("cboProjectTitle", "The Long Road");
				// $100.00 + $20.50 + $5.75 = $126.25 across three transactions from three
				// customers on the same title.
				Assert.EndsWith("Proofreading project \"The Long Road\" has 3 transactions (sum: $126.25). ", app.Text("txtReport"));
			});
		}

		[Fact]
		public void SessionFileNamesUseEachTitlesOwnPeople()
		{
			App.Run(app =>
			{
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000);
				app.AddProofreader("Kim Park");
				app.AddCustomer("Bo Moss");
				app.AddTransaction("Bo Moss", "Kim Park", "Tin Harbor", 100, 0, date: DateTime.Today.AddDays(-10));
				app.AddProject("Kim Park", "Bo Moss", "Tin Harbor", 6000, DateTime.Today.AddDays(30));
				// Built from the initials of the title, customer and proofreader: The Long Road,
				// Ann Lee, Sam Reed give tlr_al_sr.txt.
				Assert.Equal("tlr_al_sr.txt", app.Call("createFilenameForProgressionsOnProject", "The Long Road"));
				Assert.Equal("th_bm_kp.txt", app.Call("createFilenameForProgressionsOnProject", "Tin Harbor"));
			});
		}

		[Fact]
		public void SevenCentsShowTwoCentDigits()
		{
			App.Run(app =>
			{
				// 5 dollars and 7 cents must show as 5.07, not 5.7.
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000, 5, 7);
				Assert.Contains("Payment amount: $ 5.07;", app.Text("lblInitiatingTransaction"));
				app.Select("cboProjectTitle", "The Long Road");
				Assert.EndsWith("has one transaction: $5.07. ", app.Text("txtReport"));
			});
		}

		[Fact]
		public void SaveChecks()
		{
			App.Run(app =>
			{
				app.Menu("newProjectToolStripMenuItem");
				// With no proofreader on file the panel shows a hint instead of a form.
				Assert.Contains("You must create a proofreader file before a project can be created.", app.Text("lblNewProject"));

				// A 50-word book is below the 100-word minimum, so no project file is written,
				// though the proofreader, customer and payment remain for the calls that follow.
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 50);
				app.AssertSaid("You cannot create a project with word-length < 100");
				app.AddProject("Sam Reed", "Ann Lee", "The Long Road", 60000, DateTime.Today.AddDays(200));
				// 200 days ahead is past the six-month limit counted from the initiation date.
				app.AssertSaid("The Due date cannot be farther than six months in the future from Init date...");
				Assert.Empty(app.Files("Projects"));

				app.AddProject("Sam Reed", "Ann Lee", "The Long Road", 60000, DateTime.Today.AddDays(-9));
				// A due date nine days ago is saved, but stored as seven days ago, three days
				// after the initiation date ten days back.
				Assert.Contains("DueDate^" + DateTime.Today.AddDays(-7), File.ReadAllLines(app.Files("Projects").Single()));
				app.AddProject("Sam Reed", "Ann Lee", "The Long Road", 60000, DateTime.Today.AddDays(30));
				// A second save of the same title is refused and leaves the one file.
				app.AssertSaid("Not saved: Project 'The Long Road' is already saved to file.");
				Assert.Single(app.Files("Projects"));

				app.Menu("newProjectToolStripMenuItem");
				app.Get<NumericUpDown>("numUpDownTotalWords").Value = 5000;
				app.Click("btnSaveNewProject");
				// Only the word count is set, so the save is refused for the missing choices.
				app.AssertSaid("Be sure you've selected proofreader, customer, and book title...");

				app.AddCustomer("Bo Park");
				app.AddTransaction("Bo Park", "Sam Reed", "Tin Harbor", 100, 0, date: DateTime.Today.AddDays(-10));
				// A stray text file in Projects mentioning the new title is enough to make its
				// save fail.
				File.WriteAllText(Path.Combine(app.Dir, "Resources", "Projects", "notes.txt"), "started Tin Harbor");
				app.Messages.Clear();
				app.AddProject("Sam Reed", "Bo Park", "Tin Harbor", 6000, DateTime.Today.AddDays(30));
				app.AssertSaid("Project not saved: ");
			});
		}

		[Fact]
		public void ProjectFilesWithATrailingBlankLineOrAnEmptyCustomerStillRead()
		{
			App.Run(app =>
			{
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000);
				string file = app.Files("Projects").Single();
				// A trailing blank line is appended to check that readers ignore it.
				File.AppendAllText(file, Environment.NewLine);
				string[] lines = File.ReadAllLines(file);
				lines[1] = "Customer^";
				lines[5] = "Title^Tin Harbor";
				// The copy keeps every line but has an empty customer and a new title, giving a
				// second readable project.
				File.WriteAllLines(Path.Combine(app.Dir, "Resources", "Projects", "tinharbor.txt"), lines);

				app.Menu("newProjectToolStripMenuItem");
				Assert.Equal(new[] { "The Long Road", "Tin Harbor" }, app.Get<ComboBox>("cboProjectTitle").Items.Cast<string>());
				app.PickProgressTitle("Sam Reed", "Tin Harbor");
				// Tin Harbor's book length comes from the copied TotalWords line, 60,000.
				Assert.Equal("Book length:" + Environment.NewLine + "60,000 words", app.Text("lblBookLength"));
				Assert.DoesNotContain(app.Messages, m => m.StartsWith("Unhandled"));
			});
		}

		[Fact]
		public void TheReportSeesALoggedSession()
		{
			App.Run(app =>
			{
				app.AddPaidProject("Sam Reed", "Ann Lee", "The Long Road", 60000);
				app.LogSession("Sam Reed", "The Long Road", 1500);
				app.Menu("newProjectToolStripMenuItem");
				app.Select("cboProjectTitle", "The Long Road");
				Assert.DoesNotContain("There isn't any proofreading progress data", app.Text("txtReport"));
			});
		}

		[Fact]
		public void ModifyProjectDataShowsItsNotice()
		{
			App.Run(app =>
			{
				app.Menu("toolStripMenuItemModDueDate");
				Label header = app.Get<Label>("lblModProjHeader");
				// The header is checked to sit inside the due-date panel and be shown with its
				// notice.
				Assert.Same(app.Get<Panel>("pnlModifyDueDate"), header.Parent);
				Assert.True(header.Visible);
				Assert.Contains("this functionality not yet implemented", header.Text);
			});
		}
	}
}
