/*
 * Tests saving and reading transactions: WithPeople adds one proofreader and two customers, then
 * tests save payments or refunds and check the file under Resources/Transactions, the messages
 * shown and the panel's checks. A transaction is stored as eight Key^Value lines, and a new one is
 * compared with those on file, so an identical one is refused and a similar one only saved after a
 * prompt. Some tests write transaction files directly or call the private reader through app.Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talvovio.Tests
{
	public class TransactionTests
	{
		static App WithPeople(App app)
		{
			app.AddProofreader("Sam Reed");
			app.AddCustomer("Ann Lee");
			app.AddCustomer("Bob Ray");
			return app;
		}

		[Fact]
		public void PaymentByCreditCardIsFiledWithItsEightLines()
		{
			App.Run(app =>
			{
				DateTime day = DateTime.Today.AddDays(-3);
				WithPeople(app).AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 5, "Credit Card", date: day);

				string file = app.Files("Transactions").Single();
				// The file name begins with the proofreader's and customer's names, lowercased and
				// without spaces.
				Assert.StartsWith("samreed_annlee_", Path.GetFileName(file));
				// Cents are stored unpadded, Cents^5, and the shown "Credit Card" is stored as
				// CreditCard.
				Assert.Equal(new[] { "Proofreader^Sam Reed", "Customer^Ann Lee", "TransactionType^PaymentByCustomer", "Dollars^250", "Cents^5",
				                     "Title^The Long Road", "TransactionDate^" + day.ToShortDateString(), "PaymentType^CreditCard" },
				             File.ReadAllLines(file));
				Assert.Contains("Transactions: 1;", app.Get<ToolStripStatusLabel>("statusLabel").Text);
				Assert.Empty(app.Messages);
			});
		}

		[Fact]
		public void RefundByPayPalIsFiledWithItsEightLines()
		{
			App.Run(app =>
			{
				WithPeople(app).AddTransaction("Bob Ray", "Sam Reed", "Short Tales", 40, 0, "PayPal", refund: true);

				// A refund is stored as RefundByProofreader, and with no date given it takes
				// today's.
				Assert.Equal(new[] { "Proofreader^Sam Reed", "Customer^Bob Ray", "TransactionType^RefundByProofreader", "Dollars^40", "Cents^0",
				                     "Title^Short Tales", "TransactionDate^" + DateTime.Today.ToShortDateString(), "PaymentType^PayPal" },
				             File.ReadAllLines(app.Files("Transactions").Single()));
			});
		}

		[Fact]
		public void WithoutCustomersThePanelGivesTheHint()
		{
			App.Run(app =>
			{
				app.Menu("transactionToProjectToolStripMenuItem");
				Assert.Contains("You must have at least one customer on file", app.Text("lblNewTransaction"));
				// The customer list stays hidden until a customer exists.
				Assert.False(app.Get<ListBox>("lbxCustTrans").Visible);
			});
		}

		[Fact]
		public void TransactionChecks()
		{
			App.Run(app =>
			{
				WithPeople(app);
				app.Menu("transactionToProjectToolStripMenuItem");
				app.Click("btnCreateTransaction");
				// The checks run in a fixed order, customer, proofreader, title, title length, and
				// each click stops at the first that fails.
				app.AssertSaid("No customer has been selected.");
				app.Select("lbxCustTrans", "Ann Lee");
				app.Click("btnCreateTransaction");
				app.AssertSaid("No proofreader has been selected.");

				app.Select("lbxProofTrans", "Sam Reed");
				app.Click("btnCreateTransaction");
				app.AssertSaid("You didn't specify a book title.");
				app.Type("txtTitleToBeProofed", "A");
				app.Click("btnCreateTransaction");
				app.AssertSaid("Book title must be a minimum of two characters in length.");
				// None of the refused attempts left a file.
				Assert.Empty(app.Files("Transactions"));

				app.Get<RadioButton>("rdoProofRefund").Checked = true;
				app.Select("cboPaymentType", "Free");
				app.AssertSaid("the payment type cannot be \"Free\".");
				// Picking Free while refund is set is refused and the payment type falls back to
				// PayPal.
				Assert.Equal("PayPal", app.Text("cboPaymentType"));
				app.Get<RadioButton>("rdoCustPayment").Checked = true;
				app.Select("cboPaymentType", "Free");
				app.Get<RadioButton>("rdoProofRefund").Checked = true;
				app.AssertSaid("Unable to set Refund: ");
				// The reverse order is refused too: with Free already chosen, refund can't be set
				// and the payment option stays checked.
				Assert.True(app.Get<RadioButton>("rdoCustPayment").Checked);
			});
		}

		[Fact]
		public void AnIdenticalTransactionIsRefusedAndASimilarOneAsked()
		{
			App.Run(app =>
			{
				DateTime day = DateTime.Today.AddDays(-1);
				WithPeople(app).AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 5, "Credit Card", date: day);
				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 5, "Credit Card", date: day);
				// The repeat matches on every field, so it is refused outright and this is the
				// only message.
				Assert.Equal(new[] { "Values shown on screen were not saved: An identical transaction already exists on file!" }, app.Messages);

				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 5, "Credit Card", date: day.AddDays(-5));
				// Moving the date five days back makes it similar rather than identical, and it is
				// still not filed.
				app.AssertSaid("Save transaction?: A transaction on file is quite similar");
				Assert.Single(app.Files("Transactions"));
			});
		}

		[Fact]
		public void ASimilarTransactionIsFoundBehindOneThatSharesItsDate()
		{
			App.Run(app =>
			{
				DateTime day = DateTime.Today.AddDays(-1);
				WithPeople(app);
				string dir = Path.Combine(app.Dir, "Resources", "Transactions");
				File.WriteAllText(Path.Combine(dir, "a.txt"), "");
				// Empty files are created first so their names exist and the listing order is
				// known before their contents are chosen.
				File.WriteAllText(Path.Combine(dir, "b.txt"), "");
				// The file listed first shares the new payment's date; the one after it differs in date and amount.
				string[] listed = new DirectoryInfo(dir).GetFiles("*.txt").Select(f => f.FullName).ToArray();
				// File 0 gets $100.10 dated on the new payment's day; file 1 gets $101.11 dated
				// five days before it.
				foreach (int i in new[] { 0, 1 })
					File.WriteAllLines(listed[i], new[] { "Proofreader^Sam Reed", "Customer^Ann Lee", "TransactionType^PaymentByCustomer", "Dollars^" + (100 + i),
					                                      "Cents^" + (10 + i), "Title^The Long Road", "TransactionDate^" + day.AddDays(-5 * i).ToShortDateString(), "PaymentType^CreditCard" });

				app.AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 250, 5, "Credit Card", date: day);
				app.AssertSaid("Save transaction?: A transaction on file is quite similar");
				// Only the two planted files remain, so the new payment was not filed.
				Assert.Equal(2, app.Files("Transactions").Length);
			});
		}

		[Fact]
		public void StoredTypeAndPaymentTypeReadBack()
		{
			App.Run(app =>
			{
				WithPeople(app).AddTransaction("Ann Lee", "Sam Reed", "The Long Road", 30, 0, "Credit Card", refund: true);
				// A Free payment of zero dollars and zero cents, filed for the second customer.
				app.AddTransaction("Bob Ray", "Sam Reed", "Short Tales", 0, 0, "Free");

				// The private reader is called on the refund's file, found by the customer name in
				// its file name.
				ProofreadTransaction refund = (ProofreadTransaction)app.Call("RetrieveTransactionObjectDataFromFile", app.Files("Transactions").Single(f => f.Contains("annlee")));
				Assert.Equal(TypeOfTransaction.RefundByProofreader, refund.TransType);
				Assert.Equal(ThePaymentTypes.CreditCard, refund.PaymentType);
				Assert.Equal("Ann Lee", refund.TransCustomer.Name);
				ProofreadTransaction free = (ProofreadTransaction)app.Call("RetrieveTransactionObjectDataFromFile", app.Files("Transactions").Single(f => f.Contains("bobray")));
				Assert.Equal(ThePaymentTypes.Free, free.PaymentType);
			});
		}
	}
}
