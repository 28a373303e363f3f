/*
 * Builds the views for transactions, customers and proofreader totals from plain-text files, one
 * transaction or proofreader per ".txt" file, in which each line holds a key and a value separated
 * by "^". Picking a customer in the combo box reads every transaction file, keeps that customer's
 * entries in the shared tpf list and lists them by date. Picking a row in the list looks that row
 * up in tpf to fill the detail labels, so the customer handler must run first. The money-earned
 * panel either runs a BackgroundWorker or fills a combo box with proofreader names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;


namespace Talvovio
{
	public partial class MainForm : Form
	{
		// methods contained in this MainForm class (besides event handlers)
			// pickEarliestCustomerPayment requires no references to fields of this MainForm instance in order to work
		private ProofreadTransaction pickEarliestCustomerPayment(List<ProofreadTransaction> lpt)
		{
			// Only customer payments count. Two passes: the first finds the earliest payment date
			// before now, the second returns the last payment on that date, so ties pick the later
			// one in list order. With no payment before now, the result is null.
			ProofreadTransaction pt = null;
			DateTime earliest = DateTime.Now;
			foreach (ProofreadTransaction p in lpt)
			{
				if (p.TransType == TypeOfTransaction.PaymentByCustomer && p.TransactionDate < earliest)
				{
					earliest = p.TransactionDate;
				}
			}
			foreach (ProofreadTransaction p in lpt)
			{
				// Equality compares the full DateTime, time of day included, so only payments with
				// exactly the earliest timestamp qualify.
				if (p.TransType == TypeOfTransaction.PaymentByCustomer && p.TransactionDate == earliest)
				{
					pt = p;
				}
			}
			return pt;
		}
		
		
		// event handlers for MainForm
		void NumUpDownDollarsEnter(object sender, EventArgs e)
		{
			// Selecting the whole value on entry lets a typed digit replace it instead of inserting
			// beside it.
			numUpDownDollars.Select(0, numUpDownDollars.Text.Length);
		}
		
		void NumUpDownCentsEnter(object sender, EventArgs e)
		{
			numUpDownCents.Select(0, numUpDownCents.Text.Length);
		}
		
		/// <summary>
		/// Leaving the date picker sends focus straight to the create button.
		/// </summary>
		void DtTransactionDateLeave(object sender, EventArgs e)
		{
			btnCreateTransaction.Focus();
		}

		void PnlNewViewTransByCustomerPaint(object sender, PaintEventArgs e)
		{
			
		}
		
		void TransactionsByCustomerToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Any splash screen is cleared first, so the new panel is not drawn beneath it.
			replaceSplashScreenIfShowing();
			
			// NOTE: presentNewViewTransByCustomerPanel is a MainForm INSTANCE method
			presentNewViewTransByCustomerPanel();
		}
		
		/// <summary>
		/// Parses every transaction file in transDir and keeps those whose customer name matches
		/// exactly, case included, gathering count, date range, smallest, largest and summed
		/// amounts in cents. Without the directory, a new CustTransBreakdown comes back untouched.
		/// With no match, the sentinels stay: earliest is now plus 99 years, latest is now minus 99
		/// years, least is 9999999, most is -1 and grand is 0.
		/// </summary>
		private CustTransBreakdown BreakdownOfCustomerTransactions(string cust_name)
		{
			CustTransBreakdown ctbd;
			ctbd = new CustTransBreakdown();
			Proofreader proofer;
			proofer = new Proofreader("","","","","");
			Customer cust;
			cust = new Customer(cust_name,"","","","");
			int total_cents;
			 
			if(Directory.Exists(transDir))
			{
				
				DateTime lo;
				// The range starts inverted, low far ahead and high far back, so the first
				// matching transaction replaces both.
				lo = DateTime.Now.AddYears(99);
				DateTime hi;
				hi = DateTime.Now.AddYears(-99);
				int least, most, grand;
				
				least = 9999999;
				most = -1;
				grand = 0;
				
				DirectoryInfo dirInfo;
				dirInfo = new DirectoryInfo(transDir);   // .\Resources\Transactions
				FileInfo[] finfoArr;
				finfoArr = dirInfo.GetFiles("*.txt");
				
				foreach (FileInfo fi in finfoArr)
				{
					string[] arrayOfEightLinesIfAllGoesWell;
					arrayOfEightLinesIfAllGoesWell = new string[8];
					arrayOfEightLinesIfAllGoesWell = File.ReadAllLines(fi.FullName);
					ProofreadTransaction pt;
					pt = ParseEightLinesOfTransactionFileIntoTransactionObject(arrayOfEightLinesIfAllGoesWell);
					if (pt.TransCustomer.Name == cust_name)
					{
						ctbd.NumberOfTransactions += 1;
						
						// determine date and amount range of this customer's transactions
						if (pt.TransactionDate < lo)
						{
							lo = pt.TransactionDate;
						}
						if (pt.TransactionDate > hi)
						{
							hi = pt.TransactionDate;
						}
						
						// Amounts are compared and summed in whole cents; 12 dollars and 5 cents
						// become 1205.
						total_cents = (((100 * pt.TransAmountDollars) + pt.TransAmountCents));
						grand += total_cents;
						
						if (total_cents < least)
						{
							least = total_cents;
						}
						if (total_cents > most)
						{
							most = total_cents;
						}
					}
				}
				ctbd.EarliestTransaction = lo;
				ctbd.LatestTransaction = hi;
				ctbd.LeastTotalCents = least;
				ctbd.MostTotalCents = most;
				ctbd.GrandTotalCents = grand;
			}
			return ctbd;
		}
		
		/// <summary>
		/// Rebuilds the customer view: each transaction file is split into "Key^Value" lines,
		/// matching files go into tpf with their path, their cents are summed, and the list box is
		/// filled with "date;title" rows in date order. The detail labels are laid out but hidden
		/// until a row is picked.
		/// </summary>
		void CboTransByCustomersSelectedIndexChanged(object sender, EventArgs e)
		{
			
			lbxTransByCust.ScrollAlwaysVisible = true;
			lbxTransByCust.Items.Clear();
			
			// A negative index means nothing is selected; the list box was already cleared above,
			// so the view is left empty.
			if (cboTransByCustomers.SelectedIndex < 0)
			{
				cboTransByCustomers.SelectedText = string.Empty;
				return;
			}
			
			String sel;
			sel = cboTransByCustomers.Items[cboTransByCustomers.SelectedIndex].ToString();
			lblNumTransThisCustomer.AutoSize = true;
			lblNumTransThisCustomer.Font = new Font("Courier New", 11f, FontStyle.Bold);
			lblNumTransThisCustomer.Text = "Number of transactions for customer \"" + sel + "\": ";
			
			
			int cntr_custtrans;
			cntr_custtrans = 0;
			
			DirectoryInfo dirInfo;
			dirInfo = new DirectoryInfo(transDir);  
			FileInfo[] finfoArr;
			finfoArr = dirInfo.GetFiles("*.txt");
			// tpf is replaced on every selection, so the list-box handler only ever searches the
			// current customer's transactions.
			tpf = new List<TransactionPlusFilepath>(finfoArr.Length);
			int total_cents;
			total_cents = 0;
			TransactionPlusFilepath tpfs;
			bool matched;
	
			foreach (FileInfo fi in finfoArr)
			{
				tpfs = new TransactionPlusFilepath();
				matched = false;
				
				string[] lines;
				lines = new string[8];
				lines = File.ReadAllLines(fi.FullName);
				
				char[] splitter;
				splitter = new char[] { '^' };
				
				foreach (String ln in lines)
				{
					// Only lines with a caret that is not the last character are read, so a key
					// with an empty value such as "Title^" leaves that field unset. Because empty
					// entries are dropped, "Title^A^B" keeps only "A".
					if (ln.EndsWith("^") == false && ln.Contains("^") == true)
					{
						String[] tokens;
						tokens = ln.Split(splitter,StringSplitOptions.RemoveEmptyEntries);
						
						if (tokens[0] == "Proofreader")
						{
							tpfs.ProoferName = tokens[1];
						}
						
						if (tokens[0] == "Customer")
						{
							// A file counts for the customer when its Customer value equals the
							// selected text exactly.
							tpfs.CusterName = tokens[1];
							if (tpfs.CusterName == sel)
							{
								matched = true;
								cntr_custtrans++;
							}
						}
						
						if (tokens[0] == "TransactionType")
						{
							tpfs.TransType = tokens[1];
						}
						
						if (tokens[0] == "Dollars")
						{
							tpfs.Dollars = tokens[1];
						}
						
						if (tokens[0] == "Cents")
						{
							tpfs.Cents = tokens[1];
						}
						
						if (tokens[0] == "Title")
						{
							tpfs.Title = tokens[1];
						}
						
						if (tokens[0] == "TransactionDate")
						{
							// The date is stored as a short date string with the time dropped; the
							// list rows and the later lookup both match on this text.
							DateTime dt = DateTime.Parse(tokens[1]);
							tpfs.TransDate = dt.ToShortDateString();
						}
						
						if (tokens[0] == "PaymentType")
						{
							tpfs.PaymentType = tokens[1];
						}
						
						tpfs.Filepath = fi.FullName;
					}
				}
				
				if (matched == true)
				{
					if (!tpf.Contains(tpfs))
					{
						tpf.Add(tpfs);
						// Dollars and Cents must parse as integers here, or int.Parse throws.
						total_cents += (int.Parse(tpfs.Dollars) * 100 + int.Parse(tpfs.Cents));
					}
				}
				
			}
			// present all data on each file
			// in an orderly, user-friendly display;
			// begin by sorting the transaction dates
			
			DateTime[] datesArr;
			// Dates are collected from tpf and sorted ascending, so the rows can be emitted in
			// date order.
			datesArr = new DateTime[tpf.Count];
			{
				int idx2;
				
				idx2 = 0;
				foreach (TransactionPlusFilepath t in tpf)
				{
					DateTime dt = DateTime.Parse(t.TransDate);
					datesArr[idx2] = dt;
					idx2++;
				}
				Array.Sort(datesArr);
				
			}
			
			{
				// A date shared by several transactions appears that many times in datesArr. Each
				// pass adds every entry with that date, and the Contains check stops repeats. Two
				// transactions on one day titled A and B give two rows. Two with the same date and
				// title give one row.
				for (int i = 0; i < datesArr.Length; i++)
				{
					{
						foreach (TransactionPlusFilepath t in tpf)
						{
							if (DateTime.Parse(t.TransDate) == datesArr[i])
							{
								String s;
								// The ";" between date and title is what
								// LbxTransByCustSelectedIndexChanged splits on to find the entry
								// again.
								s = t.TransDate + ";" + t.Title;
								if (!lbxTransByCust.Items.Contains(s))
								{ 
	  							  	lbxTransByCust.Items.Add(s); 
	  							}
							}
						}
					}
				}
			}
				
			lblNumTransThisCustomer.Text += cntr_custtrans.ToString(); 
			lblLbxPurpose.Text = "Listbox holds customer\ntransactions by date";
			lblLbxPurpose.Font = new Font("Courier New", 9f, FontStyle.Bold);
			lblLbxPurpose.AutoSize = true;
			lblLbxPurpose.Left = lbxTransByCust.Left;
			lblLbxPurpose.Top = lbxTransByCust.Top + lbxTransByCust.Height + 5;
			gbTransactionsOfSelectedCustomer.Visible = true;
			gbTransactionsOfSelectedCustomer.Text = "Transactions of selected customer... {totaling ";
			String sDollarsCents;
			// The summed cents are shown as a money string in the group box caption.
			sDollarsCents = convertToDollarsAndCents(total_cents);
			gbTransactionsOfSelectedCustomer.Text += sDollarsCents + "}";
			// The detail labels form a column to the right of the list box, each one 5 pixels
			// below the one above it.
			lblProoferThisTrans.Font = lblNumTransThisCustomer.Font;
			lblProoferThisTrans.Top = lbxTransByCust.Top;
			lblProoferThisTrans.Left = lbxTransByCust.Left + lbxTransByCust.Width + 5;
			lblProoferThisTrans.Visible = false;
			lblTransTypeThisTrans.Font = lblNumTransThisCustomer.Font;
			lblTransTypeThisTrans.Left = lblProoferThisTrans.Left;
			lblTransTypeThisTrans.Top = lblProoferThisTrans.Top + lblProoferThisTrans.Height + 5;
			lblTransTypeThisTrans.Visible = false;
			lblBookTitleThisTrans.Font = lblNumTransThisCustomer.Font;
			lblBookTitleThisTrans.Left = lblProoferThisTrans.Left;
			lblBookTitleThisTrans.Top = lblTransTypeThisTrans.Top + lblTransTypeThisTrans.Height + 5;
			lblBookTitleThisTrans.Visible = false;
			lblAmountThisTrans.Font = lblNumTransThisCustomer.Font;
			lblAmountThisTrans.Left = lblProoferThisTrans.Left;
			lblAmountThisTrans.Top = lblBookTitleThisTrans.Top + lblBookTitleThisTrans.Height + 5;
			lblAmountThisTrans.Visible = false;
			lblPymtTypeThisTransaction.Font = lblNumTransThisCustomer.Font;
			lblPymtTypeThisTransaction.Left = lblProoferThisTrans.Left;
			lblPymtTypeThisTransaction.Top = lblAmountThisTrans.Top + lblAmountThisTrans.Height + 5;
			lblPymtTypeThisTransaction.Visible = false;
			lblDateThisTransaction.Font = lblPymtTypeThisTransaction.Font;
			lblDateThisTransaction.Left = lblProoferThisTrans.Left;
			lblDateThisTransaction.Top = lblPymtTypeThisTransaction.Top + lblPymtTypeThisTransaction.Height + 5;
			lblDateThisTransaction.Visible = false;
			lblFileThisTransaction.Font = lblDateThisTransaction.Font;
			// The file label starts at the list box's horizontal midpoint, 15 pixels below the
			// date label.
			lblFileThisTransaction.Left = lbxTransByCust.Left + lbxTransByCust.Width / 2;
			lblFileThisTransaction.Top = lblDateThisTransaction.Top + lblDateThisTransaction.Height + 15;
			
			{
				int left_limit;
				// The value is the list box's bottom edge; the file label is pushed down to at
				// least that line so it stays below the purpose label shown under the list box.
				left_limit = lbxTransByCust.Top + lbxTransByCust.Height;
				if (lblFileThisTransaction.Top < left_limit)
				{	// don't allow top of filename label cover contents of purpose label on left
					lblFileThisTransaction.Top = left_limit;
				}
				lblFileThisTransaction.Visible = false;
			}
		}
		
		/// <summary>
		/// Splits the picked "date;title" row and shows the fields of the first tpf entry with the
		/// same date text and title. Two transactions sharing both show only the first one's
		/// details.
		/// </summary>
		void LbxTransByCustSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbxTransByCust.SelectedIndex < 0)
			{
				return ;
			}
			
			char[] delim;
			String sel;
			String[] tokens;
			
			delim = new char[] { ';' };
			sel = lbxTransByCust.Items[lbxTransByCust.SelectedIndex].ToString();
			tokens = sel.Split(delim,StringSplitOptions.RemoveEmptyEntries);
			
			foreach (TransactionPlusFilepath t in tpf)
			{
				if ((t.TransDate == tokens[0].Trim()) && (t.Title == tokens[1].Trim()))
				{
					lblProoferThisTrans.Text = "Proofreader: " + t.ProoferName;
					lblProoferThisTrans.AutoSize = true;
					lblProoferThisTrans.Visible = true;
					lblTransTypeThisTrans.Text = "Transaction: " + t.TransType;
					lblTransTypeThisTrans.AutoSize = true;
					lblTransTypeThisTrans.Visible = true;
					lblBookTitleThisTrans.Text = "Title: " + t.Title;
					lblBookTitleThisTrans.AutoSize = true;
					lblBookTitleThisTrans.Visible = true;
					// Dollars and Cents are stored as integer strings; "12" and "5" show as "$ 12.05".
					lblAmountThisTrans.Text = "Amount: " + convertToDollarsAndCents(int.Parse(t.Dollars) * 100 + int.Parse(t.Cents));
					lblAmountThisTrans.AutoSize = true;
					lblAmountThisTrans.Visible = true;
					lblPymtTypeThisTransaction.Text = "Payment: " + t.PaymentType;
					lblPymtTypeThisTransaction.AutoSize = true;
					lblPymtTypeThisTransaction.Visible = true;
					lblDateThisTransaction.Text = "Date: " + t.TransDate;
					lblDateThisTransaction.AutoSize = true;
					lblDateThisTransaction.Visible = true;
					lblFileThisTransaction.Text = "File: " + Path.GetFileName(t.Filepath);
					lblFileThisTransaction.AutoSize = true;
					lblFileThisTransaction.Visible = true;
					break;
				}
			}
			
		}
		
		/// <summary>
		/// Returns one proofreader name per ".txt" file in proofersDir, in the order GetFiles lists
		/// them.
		/// </summary>
		private string[] namesOfProofreadersFromProofersDir()
		{
			String[] namearr;
			// With no proofers directory an empty array is returned, so callers receive no names.
			namearr = new String[0];
			{
				if (Directory.Exists(proofersDir))
				{
					DirectoryInfo dirInfo;
					dirInfo = new DirectoryInfo(proofersDir);  
					FileInfo[] finfoArr;
					finfoArr = dirInfo.GetFiles("*.txt");
					namearr = new string[finfoArr.Length];
					
					int i;
					i = 0;
					foreach (FileInfo fi in finfoArr)
					{
						// The shared name reader finds the "Name^..." line wherever it stands in the file.
						namearr[i] = getProoferNameFromProofreaderFile(fi.FullName);
						i++;
					}
				}   // end-if Directory.Exists(proofersDir)
			}
			return namearr;
		}   // END method namesOfProofreadersFromProofersDir
		
		
		/// <summary>
		/// Shows the total-money panel and lays out its label and combo box, then acts on p. With
		/// "money", a BackgroundWorker computes the result and writes it into lblFilesParsed. With
		/// "wordsproofed", the combo box is filled with proofreader names. Any other value only
		/// lays out the panel.
		/// </summary>
		private void PresentNewTotalMoneyEarnedPanel(string p)
		{
			showOnlyThisPanel("totalMoneyEarned");
			
			pnlTotalMoneyEarned.Top = 24;   // below the MenuStrip
			pnlTotalMoneyEarned.Left = 0;
			pnlTotalMoneyEarned.Width = this.Width;
			pnlTotalMoneyEarned.Height = this.Height - 75;
			// An alpha of zero gives a fully transparent black, which the label copies below.
			pnlTotalMoneyEarned.BackColor = Color.FromArgb(0,0,0,0);
			pnlTotalMoneyEarned.Visible = true;
			
			lblFilesParsed.Font = new Font("Courier New", 14f, FontStyle.Bold);
			lblFilesParsed.BackColor = pnlTotalMoneyEarned.BackColor;
			lblFilesParsed.ForeColor = Color.White;
			lblFilesParsed.AutoSize = true;
			lblFilesParsed.Text = "Please select a proofreader ";
			lblFilesParsed.Top = 40;
			// Setting Location replaces the Top assigned just before, so the label sits at (10,
			// 45).
			lblFilesParsed.Location = new Point(10, 45);
			
			cboProoferWordsProofed.Location = new Point(10, 10);
			cboProoferWordsProofed.Font = new Font("Courier New", 10f, FontStyle.Bold);
			cboProoferWordsProofed.Visible = true;
			
			if (p == "money")
			{
				BackgroundWorker worker;
				worker = new BackgroundWorker();
				// Progress reporting must be enabled, or a ReportProgress call from DoWork throws
				// InvalidOperationException.
				worker.WorkerReportsProgress = true;
				
				// The handlers are attached before RunWorkerAsync starts the work. DoWork runs off
				// the UI thread, while ProgressChanged and RunWorkerCompleted come back on the
				// thread that started the worker, which lets them touch the form.
				worker.DoWork += new DoWorkEventHandler(bgTotalEarned_DoWork);
				worker.ProgressChanged += new ProgressChangedEventHandler(bgTotalEarned_ProgressChanged);
				worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgTotalEarned_RunWorkerCompleted);
				worker.RunWorkerAsync();
			}
			else if (p == "wordsproofed")
			{
				// Setting cnt_panel_purpose to zero keeps the combo box visible at the check
				// below. In "money" mode the field keeps its earlier value.
				cnt_panel_purpose = 0;
				this.Text = APP_TITLE;
				lblFilesParsed.Text += "to calculate his or her total words proofread over time...";
				lblFilesParsed.Visible = true;
				cboProoferWordsProofed.Width = 225;
	
				{
					String[] namearr;
					namearr = namesOfProofreadersFromProofersDir();
										
					// GetUpperBound(0) is the length minus one, so an empty name array gives -1
					// and the loop is skipped.
					for (int i = 0; i <= namearr.GetUpperBound(0); i++)
					{
						// Repeated visits add only names not yet present, so the combo box never
						// holds duplicates.
						if (!cboProoferWordsProofed.Items.Contains(namearr[i]))
						{
							cboProoferWordsProofed.Items.Add(namearr[i]);
						}
					}
				}
			}
			// An index of -1 clears any earlier selection, so the user must pick a proofreader
			// again.
			cboProoferWordsProofed.SelectedIndex = -1;
			if (cnt_panel_purpose < 0)
			{
				cboProoferWordsProofed.Visible = false;
			}
			
		}
		
		private void bgTotalEarned_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
	
			// The percentage is whatever DoWork passed to ReportProgress.
			this.Text = APP_TITLE + " — parsing transactions " + e.ProgressPercentage.ToString() + "%";
			
		}
		private void bgTotalEarned_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			   	
			// If DoWork ended with an exception, reading e.Result rethrows it, because the stored
			// error is raised when the result is accessed.
			lblFilesParsed.Text = e.Result.ToString();
			this.Text = APP_TITLE + " — parsed all transactions and analyzed data";
			
		}
	}  // END class MainForm 
}  // END namespace Talvovio
