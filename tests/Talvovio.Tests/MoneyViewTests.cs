/*
 * Checks the money views against transactions entered through the program. WithThreePayments
 * builds the shared data. Ann Lee pays Sam Reed $12.05 by credit card 20 days ago and pays Kim
 * Park $2.99 today. Bob Ray pays Sam Reed $1.05 ten days ago. The tests open the by-customer view,
 * the total earnings report and the per-proofreader report, then compare label text worked out
 * from those amounts. TotalMoneyReport waits for the report to finish before reading it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class MoneyViewTests
	{
		/// <summary>
		/// Every date in these tests is an offset from Day.
		/// </summary>
		static readonly DateTime Day = DateTime.Today;

		/// <summary>Three payments 10 days apart: $12.05 by credit card, $1.05 and $2.99.</summary>
		static App WithThreePayments(App app)
		{
			app.AddProofreader("Sam Reed");
			app.AddProofreader("Kim Park");
			app.AddCustomer("Ann Lee");
			app.AddCustomer("Bob Ray");
			// The first two payments go to Sam Reed and the third to Kim Park.
			app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 12, 5, "Credit Card", date: Day.AddDays(-20));
			app.AddTransaction("Bob Ray", "Sam Reed", "Short Tales", 1, 5, date: Day.AddDays(-10));
			app.AddTransaction("Ann Lee", "Kim Park", "Night Songs", 2, 99, date: Day);
			return app;
		}

		static string TotalMoneyReport(App app)
		{
			app.Menu("totalMoneyEarnedToolStripMenuItem");
			// The report is filled in after the menu click, so the test polls for its opening
			// words. A timeout shows the recorded messages.
			Assert.True(app.PumpUntil(() => app.Text("lblFilesParsed").StartsWith("Earnings calculated")), string.Join("\n", app.Messages));
			return app.Text("lblFilesParsed");
		}

		[Fact]
		public void TransactionsByCustomerListsThemByDateAndShowsThePickedOne()
		{
			App.Run(app =>
			{
				WithThreePayments(app).Menu("transactionsByCustomerToolStripMenuItem");
				// Three transactions from two customers.
				Assert.Equal("View Transactions by customer (Transactions on file: 3; Customers on file: 2)", app.Text("lblNewViewTransByCustHeader"));
				app.Select("cboTransByCustomers", "Ann Lee");

				// Ann Lee's two entries are listed oldest first as "date;title".
				Assert.Equal(new[] { Day.AddDays(-20).ToShortDateString() + ";The Long Road", Day.ToShortDateString() + ";Night Songs" },
				             app.Get<ListBox>("lbxTransByCust").Items.Cast<string>());
				Assert.Equal("Number of transactions for customer \"Ann Lee\": 2", app.Text("lblNumTransThisCustomer"));
				// 12.05 + 2.99 = 15.04.
				Assert.Equal("Transactions of selected customer... {totaling $ 15.04}", app.Text("gbTransactionsOfSelectedCustomer"));

				// Index 0 is the oldest entry, The Long Road.
				app.Get<ListBox>("lbxTransByCust").SelectedIndex = 0;
				Assert.Equal("Proofreader: Sam Reed", app.Text("lblProoferThisTrans"));
				Assert.Equal("Transaction: PaymentByCustomer", app.Text("lblTransTypeThisTrans"));
				Assert.Equal("Title: The Long Road", app.Text("lblBookTitleThisTrans"));
				Assert.Equal("Amount: $ 12.05", app.Text("lblAmountThisTrans"));
				// Stored kinds appear without spaces: "CreditCard" and "PaymentByCustomer".
				Assert.Equal("Payment: CreditCard", app.Text("lblPymtTypeThisTransaction"));
				Assert.Equal("Date: " + Day.AddDays(-20).ToShortDateString(), app.Text("lblDateThisTransaction"));
				// The file name starts with the proofreader's, then the customer's compacted name.
				Assert.StartsWith("File: samreed_annlee_", app.Text("lblFileThisTransaction"));
			});
		}

		[Fact]
		public void TheCustomerPickerReturnsAfterAVisitWithNoTransactions()
		{
			App.Run(app =>
			{
				app.AddProofreader("Sam Reed");
				app.AddCustomer("Ann Lee");
				app.Menu("transactionsByCustomerToolStripMenuItem");
				// With no transactions the header says so and the customer picker is hidden.
				Assert.Equal("View Transactions by customer (Sorry, there currently are no transactions on file.)", app.Text("lblNewViewTransByCustHeader"));
				Assert.False(app.Get<ComboBox>("cboTransByCustomers").Visible);

				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 10, 0);
				app.Menu("transactionsByCustomerToolStripMenuItem");
				// Once a transaction exists, the picker and its label show again on the next
				// visit.
				Assert.True(app.Get<ComboBox>("cboTransByCustomers").Visible);
				Assert.True(app.Get<Label>("lblSelectCustToViewTrans").Visible);
			});
		}

		[Fact]
		public void TotalMoneyEarnedReportsTheThreePayments()
		{
			App.Run(app =>
			{
				string report = TotalMoneyReport(WithThreePayments(app));
				// 12.05 + 1.05 + 2.99 = 16.09 over 3 transactions, from 20 days ago to today.
				Assert.Contains("Total earnings across 3 transaction(s) ranging from " + Day.AddDays(-20).ToShortDateString() + Environment.NewLine
				                + "to " + Day.ToShortDateString() + " was $ 16.09. ", report);
				Assert.Contains("Best paying job: Proofreader Sam Reed, Customer Ann Lee", report);
				Assert.Contains("TransType: PaymentByCustomer, Amount: $12.05, TransactionDate: " + Day.AddDays(-20).ToShortDateString(), report);
				Assert.Contains("PaymentType: CreditCard (trans: 2", report);
				// The least payment is Bob Ray's $1.05.
				Assert.Contains("Least paying job: Proofreader: Sam Reed, Customer: Bob Ray", report);
				Assert.Contains("Amount: $1.05, TransactionDate: " + Day.AddDays(-10).ToShortDateString(), report);
				// 16.09 / 3 = 5.363, shown as 5.36.
				Assert.Contains("Average amount earned per transaction: $ 5.36", report);
				Assert.Contains("Total timespan from earliest to most recent job: 20 days", report);
				// Gaps of 10 and 10 days give an average of 10.00, with a longest and shortest of
				// 10 and a span of 20.
				Assert.Contains("Average time between jobs: 10.00 days; longest: 10 days; shortest: 10 days", report);
				Assert.EndsWith("— parsed all transactions and analyzed data", app.Form.Text);
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void ASingleFreeJobIsReported()
		{
			App.Run(app =>
			{
				app.AddProofreader("Sam Reed");
				app.AddCustomer("Ann Lee");
				// A zero amount with the Free payment type.
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 0, 0, "Free");
				string report = TotalMoneyReport(app);
				Assert.Contains("was $ 0.00. ", report);
				Assert.Contains("Best paying job: Proofreader Sam Reed, Customer Ann Lee", report);
				Assert.Contains("PaymentType: Free", report);
				// One transaction has no gaps, so the averages show N/A.
				Assert.Contains("Average time between jobs: N/A N/A; ", report);
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void IndividualProofreaderEarningsReportAndYearlyBreakdown()
		{
			App.Run(app =>
			{
				WithThreePayments(app).Menu("individualProofreaderEarningsToolStripMenuItem");
				app.Select("cboProoferWordsProofed", "Sam Reed");

				string report = app.Text("lblFilesParsed");
				Assert.Contains("Calculated total earnings for proofreader Sam Reed...", report);
				// Sam Reed's jobs: 12.05 + 1.05 = 13.10 from two customers, an average of 6.55
				// over two titles.
				Assert.Contains("Customers: 2; Lifetime earnings: $ 13.10", report);
				Assert.Contains("\"Titles\" data:" + Environment.NewLine + " - unique: 2", report);
				Assert.Contains(" - average earned per: $ 6.55", report);
				Assert.Contains(" - largest: $ 12.05; least: $ 1.05", report);
				Assert.Contains("   → " + Day.ToShortDateString() + " with Ann Lee for $ 2.99", report);
				// The yearly breakdown comes up as a message box, so it is found among the
				// recorded messages.
				app.AssertSaid("Yearly breakdown for Sam Reed: ");
				// Today's payments fall in Day's year.
				Assert.Contains(app.Messages, m => m.Contains("Year " + Day.Year + ": transactions = ") && m.Contains(" Revenue: $ "));
			});
		}
	}
}
