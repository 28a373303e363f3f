/*
 * Builds an earnings report from the transaction text files on a background worker, and creates,
 * names, saves and displays proofreading project files. Both kinds of file are lists of
 * "Key^Value" lines. The worker totals the amounts, notes which file positions hold the lowest and
 * highest amount, and measures the gaps between sorted dates. It then reloads those two files
 * through RetrieveTransactionObjectDataFromFile to describe them and leaves the whole text in
 * e.Result. BtnSaveNewProjectClick validates the inputs, picks a free file name and writes eight
 * lines in a fixed order through saveNewProjectToFile, and the readers below pick fields out of
 * those lines by position.
 */
namespace Talvovio
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;

	public partial class MainForm : Form
	{
		/// <summary>
		/// Runs on the worker thread: it reports a percentage after each file and ends with the
		/// report text in e.Result. Dollars and cents are summed separately and carried only at the
		/// end.
		/// </summary>
		private void bgTotalEarned_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			string _path = transDir;
			CustTransBreakdown custData = new CustTransBreakdown();
			int fileIndex = 0;
			int totalDollars = 0;
			int totalCents = 0;
			int index_of_least_amount = -1;
			int index_of_most_amount = -1;
			double largest_gap_time_days = 0;
			double shortest_gap_time_days = 0;
			double longest_gap_time_days = 0;
			// Starts at 5000 days, so the first measured gap below that replaces it; the shortest
			// gap is printed only when more than one transaction exists.
			double least_gap_time_days = 5000;
			// earliest starts at now and most_recent fifteen years back, so any date before now
			// lowers earliest and any date after that point raises most_recent.
			DateTime earliest = DateTime.Now;
			DateTime most_recent = DateTime.Now.AddYears(-15);
			DateTime[] dates;    // used to calc time between transactions
			int least_trans_total_cents = int.MaxValue;
			int most_trans_total_cents = -1;
			double this_trans_total_cents;
			double avg = 0;
			int all_trans_totalcents = 0;
			double num_days_spanned = 0;
			int amtDollars = 0; // arbitrary 
			int amtCents = 0; // arbitrary

			// This count only decides later whether the gap figures are printed; fileIndex counts
			// the files actually read here.
			int transactions = transactionsOnFile();

			if (Directory.Exists(_path))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(_path);
				FileInfo[] transFiles = dirInfo.GetFiles ("*.txt");
				// One date slot per file, filled by position from that file's TransactionDate
				// line.
				dates = new DateTime[transFiles.Length];

				foreach (FileInfo file in transFiles)
				{

					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(file.FullName);
					char[] divider = {'^'};
					foreach (string line in lines) {
						// Splitting "Cents^5" on '^' gives ["Cents","5"]; empty pieces are
						// dropped.
						string[] pair = line.Split(divider, StringSplitOptions.RemoveEmptyEntries);
						if (pair[0] == "Dollars")
						{
							amtDollars = int.Parse(pair[1]);
							totalDollars += amtDollars;
						}
						if (pair[0] == "Cents")
						{
							amtCents = int.Parse(pair[1]);
							totalCents += (amtCents);
						}
						if (pair[0] == "TransactionDate")
						{
							DateTime dt = DateTime.Parse(pair[1]);

							dates[fileIndex] = dt;

							if (dt < earliest)
							{
								earliest = dt;   // save the earliest date on file
							}
							if (dt > most_recent)
							{
								most_recent = dt; // reversed will give us the most-recent date on file
							}
						}
					}

					// Uses the Dollars and Cents values parsed most recently: 12 dollars and 5
					// cents give 1205 cents.
					this_trans_total_cents = (100 * amtDollars + amtCents);
					all_trans_totalcents += (int)this_trans_total_cents;

					// The least amount starts above and the most below any amount, so the first
					// file sets both indexes, free jobs and jobs over $5,000 included.
					if (this_trans_total_cents < least_trans_total_cents)
					{
						least_trans_total_cents = (int)this_trans_total_cents;
						index_of_least_amount = fileIndex;
					}
					if (this_trans_total_cents > most_trans_total_cents)
					{
						most_trans_total_cents = (int)this_trans_total_cents;
						index_of_most_amount = fileIndex;
					}

					fileIndex++;

					// Integer percentage of files read: after the 3rd of 4 files this is 75.
					int percentagePopulated = fileIndex * 100 / transFiles.Length;

					worker.ReportProgress(percentagePopulated);

				}
				// Both operands are ints, so the average is truncated to whole cents: 2001 cents
				// over 2 files gives 1000.
				avg = all_trans_totalcents / fileIndex;

				// Sorting puts consecutive jobs next to each other, so neighbouring differences
				// are the gaps between jobs: days 1, 4 and 10 give gaps of 3 and 6.
				Array.Sort(dates);

				for (int i = 0; i < dates.Length; i++)
				{
					if (i > 0)
					{
						TimeSpan dateDiff = (dates[i].Subtract(dates[i-1]));

						if (dateDiff.TotalDays > longest_gap_time_days)
						{
							longest_gap_time_days = dateDiff.TotalDays;
						}
						if (dateDiff.TotalDays < least_gap_time_days)
						{
							least_gap_time_days = dateDiff.TotalDays;
						}
					}
				}

				largest_gap_time_days = longest_gap_time_days;
				shortest_gap_time_days = least_gap_time_days;

				// After sorting, the first and last slots hold the oldest and newest dates, so
				// their difference is the whole span.
				DateTime dt1 = dates[0];
				DateTime dt2 = dates[dates.GetUpperBound(0)];
				TimeSpan ts = dt2.Subtract(dt1);
				num_days_spanned = ts.TotalDays;
			}

			// normalize the cents
			while (totalCents >= 100)
			{
				// Each pass moves 100 cents into a dollar: 250 cents add 2 dollars and leave 50.
				totalCents -= 100;
				totalDollars++;
			}

			// The report is built by appending to e.Result, which holds a string from here on.
			e.Result = "Earnings calculated across all transactions, regardless of the particular proofreader";
			e.Result += Environment.NewLine;

			e.Result += "for each transaction. ";

			// Groups thousands and shows no decimals: 12345 becomes "12,345".
			string totalDollarsUsingNumericFormat = string.Format("{0:#,##0}", totalDollars);
			e.Result += "Total earnings across " + fileIndex.ToString() + " ";
			e.Result += "transaction(s) ranging from " + earliest.ToShortDateString() + Environment.NewLine;
			e.Result += "to " + most_recent.ToShortDateString() + " was $ " + totalDollarsUsingNumericFormat + "." + totalCents.ToString("00") + ". ";
			e.Result += "File index of least paying job: " + index_of_least_amount.ToString() + "; ";
			e.Result += "Index of best" + Environment.NewLine + "paying job: " + index_of_most_amount.ToString() + Environment.NewLine;

			// The directory is listed again, and the positions found in the first pass pick the
			// files from this listing.
			DirectoryInfo dir = new DirectoryInfo(transDir);

			FileInfo[] transactionFiles = dir.GetFiles("*.txt");

			// Reloads the best and worst files in full so that proofreader, customer, title and
			// payment details can be shown.
			ProofreadTransaction t_mostPayingJob = RetrieveTransactionObjectDataFromFile(transactionFiles[index_of_most_amount].FullName);
			ProofreadTransaction t_leastPayingJob = RetrieveTransactionObjectDataFromFile(transactionFiles[index_of_least_amount].FullName);


			e.Result += Environment.NewLine + "Best paying job: ";
			e.Result += "Proofreader " + t_mostPayingJob.TransProofreader.Name + ", ";
			e.Result += "Customer " + t_mostPayingJob.TransCustomer.Name + Environment.NewLine;

			// Supplies that customer's transaction count, date range and lowest and highest amount
			// in cents for the bracketed summary.
			custData = BreakdownOfCustomerTransactions(t_mostPayingJob.TransCustomer.Name);


			e.Result += "   Title: " + t_mostPayingJob.Title + Environment.NewLine;
			e.Result += "   TransType: " + t_mostPayingJob.TransType.ToString() + ", Amount: $";
			string dollarsAmountOfOneTransactionUSINGNumericFormat = string.Format("{0:#,##0}", t_mostPayingJob.TransAmountDollars) + ".";
			e.Result += dollarsAmountOfOneTransactionUSINGNumericFormat + t_mostPayingJob.TransAmountCents.ToString("00");
			e.Result += ", TransactionDate: " + t_mostPayingJob.TransactionDate.ToShortDateString() + Environment.NewLine;

			e.Result += "   PaymentType: " + t_mostPayingJob.PaymentType.ToString() + " (trans: " + custData.NumberOfTransactions.ToString();
			e.Result += ", earliest " + custData.EarliestTransaction.ToShortDateString() + ", latest " + custData.LatestTransaction.ToShortDateString() + ", least Amt:" + Environment.NewLine;
			// Both amounts are in cents and are shown in "dollars.cents" form without a sign.
			e.Result += "   $" + GetDollarsAndCentsRepresentationOfTotalCents(custData.LeastTotalCents) + ", largest Amt: $" + GetDollarsAndCentsRepresentationOfTotalCents(custData.MostTotalCents) + ")" + Environment.NewLine;

			e.Result += Environment.NewLine;

			e.Result += "Least paying job: ";
			e.Result += "Proofreader: " + t_leastPayingJob.TransProofreader.Name + ", ";
			e.Result += "Customer: " + t_leastPayingJob.TransCustomer.Name + Environment.NewLine;

			custData = BreakdownOfCustomerTransactions(t_leastPayingJob.TransCustomer.Name);

			e.Result += "   Title: " + t_leastPayingJob.Title + Environment.NewLine;

			e.Result += "   TransType: " + t_leastPayingJob.TransType.ToString() + ", Amount: $";
			string dollarsAmountOfOneTransaction_leastAmt = string.Format("{0:#,##0}", t_leastPayingJob.TransAmountDollars) + ".";
			e.Result += dollarsAmountOfOneTransaction_leastAmt + t_leastPayingJob.TransAmountCents.ToString("00");
			e.Result += ", TransactionDate: " + t_leastPayingJob.TransactionDate.ToShortDateString() + Environment.NewLine;

			e.Result += "   PaymentType: " + t_leastPayingJob.PaymentType.ToString() + " (trans: " + custData.NumberOfTransactions.ToString();
			e.Result += ", earliest " + custData.EarliestTransaction.ToShortDateString() + ", latest " + custData.LatestTransaction.ToShortDateString() + ", least Amt:" + Environment.NewLine;
			e.Result += "   $" + GetDollarsAndCentsRepresentationOfTotalCents(custData.LeastTotalCents) + ", largest Amt: $" + GetDollarsAndCentsRepresentationOfTotalCents(custData.MostTotalCents) + ")" + Environment.NewLine;


			e.Result += Environment.NewLine;
			// The average is passed as whole cents and printed in the "$ 12.05" form.
			e.Result += "Average amount earned per transaction: " + (convertToDollarsAndCents((int)avg));

			e.Result += Environment.NewLine;

			// The "#,##0" format rounds to whole days: 12.6 days shows as "13".
			string i_total_days = string.Format("{0:#,##0}", num_days_spanned);

			e.Result += "Total timespan from earliest to most recent job: " + i_total_days + " days" + Environment.NewLine;

			e.Result += "Average time between jobs: ";

			double avg_gap_days = 0;

			if (transactions > 1)
			{
				// Divides the whole span by the number of gaps between jobs: three jobs over 10
				// days give 5 days.
				avg_gap_days = (num_days_spanned/(fileIndex - 1));

				// Truncates rather than rounds: 3.456 days shows as "3.45".
				e.Result += DecimalPlaceNoRounding(avg_gap_days, 2).ToString() + " days" + "; " ;
			}
			else
			{
				e.Result += "N/A ";
			}


			if (transactions > 1)
			{
				// Printed with default double formatting, so fractional days keep their full
				// precision.
				e.Result += "longest: " + largest_gap_time_days.ToString() + " days; ";
				e.Result += "shortest: " + shortest_gap_time_days.ToString() + " days";
			}
			else
			{
				e.Result += "N/A" + "; ";
			}
		}

		/// <summary>
		/// Turns cents into "dollars.cents" with no currency sign and two cent digits, so 1205
		/// gives "12.05".
		/// </summary>
		private string GetDollarsAndCentsRepresentationOfTotalCents(int total_cents)
		{
			string s = string.Empty;

			int total_dollars = 0;

			// Each pass turns 100 cents into one dollar; the remaining cents are padded to two
			// digits below.
			while (total_cents >= 100)
			{
				total_cents -= 100;
				total_dollars++;
			}

			s = total_dollars.ToString() + "." + total_cents.ToString("00");

			return s;
		}

		/// <summary>
		/// Same split as GetDollarsAndCentsRepresentationOfTotalCents, but prefixed with "$ " and
		/// padded by hand: 1205 gives "$ 12.05" and 1230 gives "$ 12.30".
		/// </summary>
		private string convertToDollarsAndCents(int total_cents)
		{
			string output = "$ ";

			int total_dollars = 0;

			while (total_cents >= 100)
			{
				total_dollars++;
				total_cents -= 100;
			}
			output += total_dollars.ToString() + ".";

			if (total_cents > 9)
			{
				output += total_cents.ToString();
			}
			else
			{
				output += ("0" + total_cents.ToString());
			}
			return output;
		}
		/// <summary>
		/// Builds a transaction from one file, starting from defaults: empty proofreader and
		/// customer, payment by customer, zero amount, an empty title, the current time and PayPal.
		/// Any key missing from the file keeps its default.
		/// </summary>
		private ProofreadTransaction RetrieveTransactionObjectDataFromFile(string _file)
		{
			string[] lines = new string[8];
			lines = System.IO.File.ReadAllLines(_file);
			char[] divider = {'^'};

			Proofreader p = new Proofreader("", "", "", "", "");
			Customer c = new Customer("", "", "", "", "");

			ProofreadTransaction t = new ProofreadTransaction(p, c, TypeOfTransaction.PaymentByCustomer, 0, 0, "", DateTime.Now, ThePaymentTypes.PayPal);

			foreach (string line in lines)
			{
				// Skips lines with no '^' and lines whose value is empty, so each handled line has
				// a pair[1].
				if (line.EndsWith("^") == false && line.Contains("^"))
				{
					string[] pair = line.Split(divider, StringSplitOptions.RemoveEmptyEntries);
					if (pair[0] == "Proofreader")
					{
						// The name goes through convertProofreaderNameToLowercaseWithoutSpaces
						// before it is used to load the proofreader's data.
						string _proofernamebeside = convertProofreaderNameToLowercaseWithoutSpaces(pair[1]);
						t.TransProofreader = RetrieveProofreaderObjectDataFromFile(_proofernamebeside);

					}
					if (pair[0] == "Customer")
					{
						string _customer = convertProofreaderNameToLowercaseWithoutSpaces(pair[1]);

						t.TransCustomer = RetrieveCustomerObjectDataFromFile(_customer);
					}
					if (pair[0] == "Dollars")
					{
						t.TransAmountDollars = int.Parse(pair[1]);
					}
					if (pair[0] == "Cents")
					{
						t.TransAmountCents = int.Parse(pair[1]);
					}
					// Only the value RefundByProofreader changes the type; any other value keeps
					// PaymentByCustomer.
					if (pair[0] == "TransactionType" && pair[1] == "RefundByProofreader")
					{
						t.TransType = TypeOfTransaction.RefundByProofreader;
					}
					if (pair[0] == "Title")
					{
						t.Title = pair[1];
					}
					if (pair[0] == "TransactionDate")
					{
						t.TransactionDate = DateTime.Parse(pair[1]);
					}
					if (pair[0] == "PaymentType")
					{
						t.PaymentType = GetPaymentTypeBasedOnStringDescriptor(pair[1]);
					}
				}
			}

			return t;
		}

		/// <summary>
		/// Scales, truncates toward zero and scales back, then formats with N, which adds group
		/// separators: 1234.5678 gives 123456.78, then 123456, then "1,234.56".
		/// </summary>
		private static string DecimalPlaceNoRounding(double d, int decimalPlaces = 2)
		{
			d *= Math.Pow(10, decimalPlaces);
			d = Math.Truncate(d);
			d /= Math.Pow(10,decimalPlaces);
			return string.Format("{0:N" + Math.Abs(decimalPlaces) + "}", d);
		}

		private void LblTransTypeThisTransClick(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Returns with an explanation before switching panels when transactionsOnFile reports
		/// fewer than one transaction.
		/// </summary>
		void TotalMoneyEarnedToolStripMenuItemClick(object sender, EventArgs e)
		{
			cboProoferWordsProofed.Visible = false;
			if (transactionsOnFile() < 1)
			{
				MessageBox.Show("Can't calculate earnings because you don't yet have any transactions on file", "Explanation");
				return;
			}
			cnt_panel_purpose = -1;
			replaceSplashScreenIfShowing();
			showOnlyThisPanel("totalMoneyEarned");
			PresentNewTotalMoneyEarnedPanel("money");
		}

		void NumUpDownTotalWordsValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Joins up to 4 characters of the converted proofreader and customer names and up to 6 of
		/// the title, with spaces removed and lowercased, using underscores. A title of "My Novel"
		/// contributes "mynove", and parts shorter than the limit are kept whole. The values come
		/// from the current combo selections, so an unselected combo throws here, inside the
		/// caller's try block.
		/// </summary>
		private string ObtainCandidateProjectFilename(ProofreadProject p)
		{
			string s = string.Empty;
			string title = cboTitleOfTrans.Items[cboTitleOfTrans.SelectedIndex].ToString();
			string proofer = cboProoferForProj.Items[cboProoferForProj.SelectedIndex].ToString();
			string customer = cboCusterForProj.Items[cboCusterForProj.SelectedIndex].ToString();

			title = title.Replace(" ", string.Empty);
			title = title.ToLower();

			proofer = convertProofreaderNameToLowercaseWithoutSpaces(proofer);
			customer = convertProofreaderNameToLowercaseWithoutSpaces(customer);

			if (proofer.Length >= 4)
			{
				s += proofer.Substring(0, 4);
			}
			else
			{
				s += proofer.Substring(0, proofer.Length);
			}

			if (customer.Length >= 4)
			{
				s += "_" + customer.Substring(0, 4);
			}
			else
			{
				s += "_" + customer.Substring(0, customer.Length);
			}

			if (title.Length >= 6)
			{
				s += "_" + title.Substring(0, 6);
			}
			else
			{
				s += "_" + title.Substring(0, title.Length);
			}

			// The path is relative, so it is resolved against the process's current directory.
			s = @".\Resources\Projects\" + s + ".txt";

			return s;

		}

		void DtDueDateOfProjectValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Writes the eight lines in the order that the readers index by position: the title must
		/// stay at index 5 and the completion date at index 4.
		/// </summary>
		private void saveNewProjectToFile(ProofreadProject p, string path)
		{

			string[] lines = new string[8];
			lines[0] = "Proofreader^" + p.ProofreaderName;
			lines[1] = "Customer^" + p.CustomerName;
			lines[2] = "InitiationDate^" + p.InitiationDate.ToShortDateString() + " " + p.InitiationDate.ToLongTimeString();
			lines[3] = "DueDate^" + p.DueDateForProject.ToString();
			// The completion date is stored as fauxCompletionDate; the display code treats a year
			// of 1800 as "not finished".
			lines[4] = "CompletionDate^" + fauxCompletionDate.ToString();
			lines[5] = "Title^" + p.Title;
			lines[6] = "TotalWords^" + p.TotalWordsInBook.ToString();
			lines[7] = "WordsProofed^" + p.WordsProofed.ToString();

			try
			{
				// A failed write goes to the catch block, so the status label and confirmation
				// picture are updated only after a successful write.
				System.IO.File.WriteAllLines(path, lines);

				updateStatusLabel();

				// The picture swap and the refresh of the project title list both depend on this
				// image file being present.
				if (System.IO.File.Exists(@".\Resources\Images\projCreated.png"))
				{
					picAddTrans.Size = new Size(225,225);
					picAddTrans.BackColor = Color.FromArgb(0, 0, 0, 0);
					// The old image is disposed before replacement, because Image.FromFile keeps
					// its file open until the image is disposed.
					if (picAddTrans.Image != null) picAddTrans.Image.Dispose();
					picAddTrans.Image = Image.FromFile(@".\Resources\Images\projCreated.png");
					picAddTrans.Location = gbExistingProjects.Location;
					gbExistingProjects.Visible = false;
					picAddTrans.Visible = true;
					lastShowingOfPicUpdated = DateTime.Now;

					populateProjectTitlesComboboxInNewProjectPanel();
				}

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "Error while trying to write new project to file");
			}
		}

		/// <summary>
		/// Returns the full path of the first project file whose line at index 5 has a value
		/// exactly equal to the title, or an empty string if none matches.
		/// </summary>
		private string findProjectFileWithThisTitle(string _title)
		{
			string retStr = string.Empty;

			DirectoryInfo dir = new DirectoryInfo(projectsDir);
			FileInfo[] projectFileInfo = dir.GetFiles("*.txt");

			foreach (FileInfo fi in projectFileInfo)
			{
				char[] divider = {'^'};
				string[] lines = new string[8];
				lines = System.IO.File.ReadAllLines(fi.FullName);
				// Index 5 is the Title line written by saveNewProjectToFile.
				string[] lin_5 = lines[5].Split(divider, StringSplitOptions.RemoveEmptyEntries);
				if (lin_5[1] == _title)
				{
					string fullpathname = fi.FullName;
					return fullpathname;
				}
			}
			return retStr;
		}

		private void pullDataFromProjectFileAndAddToExistingProjectControlsOnPanel(string _filepath)
		{

			string[] lines = new string[8];
			lines = System.IO.File.ReadAllLines(_filepath);
			char[] divider = {'^'};
			// The first two lines split with None, so an empty name such as "Proofreader^" still
			// yields "" at index 1; the other lines drop empty pieces.
			string[] lin_0 = lines[0].Split(divider, StringSplitOptions.None);

			// Handle 'Proofreader:' row
			lblProoferOfSelectedProject.Text = "Proofreader:";
			lblProoferOfSelectedProject.Visible = true;
			txtProoferOfSelectedProject.Visible = true;
			txtProoferOfSelectedProject.Text = lin_0[1];

			// Handle 'Customer:' row
			string[] lin_1 = lines[1].Split(divider, StringSplitOptions.None);
			lblCusterOfSelectedProject.Visible = true;
			txtCusterOfSelectedProject.Text = lin_1[1];
			txtCusterOfSelectedProject.Visible = true;

			// Handle 'Initiated:' row
			string[] lin_2 = lines[2].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			lblInitDateOfSelectedProject.Visible = true;
			txtInitDateofSelectedProject.Text = lin_2[1];
			txtInitDateofSelectedProject.Visible = true;

			// Handle 'Due date:' row
			string[] lin_3 = lines[3].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			lblDueDateOfSelectedProject.Visible = true;
			txtDueDateOfSelectedProject.Text = lin_3[1];
			txtDueDateOfSelectedProject.Visible = true;

			// handle 'Completed:' row
			string[] lin_4 = lines[4].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			lblCompleteDateOfSelectedProject.Visible = true;
			txtCompleteDateOfSelectedProject.Visible = true;
			txtCompleteDateOfSelectedProject.Text = lin_4[1];
			// A completion year of 1800 is the placeholder from a new project and is shown as "not
			// finished".
			if (DateTime.Parse(lin_4[1]).Year == 1800)
			{
				txtCompleteDateOfSelectedProject.Text = "not finished";
			}

			// handle 'Total Words:' row
			string[] lin_6 = lines[6].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			lblTotalWordsOfSelectedProject.Visible = true;
			txtTotalWordsOfSelectedProject.Visible = true;
			txtTotalWordsOfSelectedProject.Text = lin_6[1];
			// Re-parses the raw count to add separators: "85000" becomes "85,000".
			string i_forTotalWords = string.Format("{0:#,##0.##}", int.Parse(txtTotalWordsOfSelectedProject.Text));

			txtTotalWordsOfSelectedProject.Text = i_forTotalWords;

			// handle 'Words Proofed:' row
			string[] lin_7 = lines[7].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			lblProofedOfSelectedProject.Visible = true;
			txtProofedOfSelectedProject.Visible = true;
			txtProofedOfSelectedProject.Text = lin_7[1];
			string i_formatted_numWordsProofed = string.Format("{0:#,##0.##}", int.Parse(txtProofedOfSelectedProject.Text));
			txtProofedOfSelectedProject.Text = i_formatted_numWordsProofed;


			txtReport.Visible = true;

			string[] lin_5 = lines[5].Split(divider, StringSplitOptions.RemoveEmptyEntries);
			// The title at index 5 is passed on to build the report text.
			txtReport.Text = GenerateReportFromProjectFile(lin_5[1]);
			return;
		}

		void cboProjectTitleSelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so there is nothing to look up.
			if (cboProjectTitle.SelectedIndex < 0)
				return;

			// 1.) find the title of our selected project
			string s = cboProjectTitle.Items[cboProjectTitle.SelectedIndex].ToString();

			string filepath = findProjectFileWithThisTitle(s);

			// 2.) retrieve data from prjoect file on disk
			pullDataFromProjectFileAndAddToExistingProjectControlsOnPanel(filepath);

		}

		/// <summary>
		/// Checks the word count and the considered transactions first, then builds the project and
		/// adjusts dates, chooses a free file name, and writes only if no project with that title
		/// exists.
		/// </summary>
		void BtnSaveNewProjectClick(object sender, EventArgs e)
		{

			if ((int)numUpDownTotalWords.Value < 100)
			{
				MessageBox.Show("You cannot create a project with word-length < 100", "Even short stories aren't THAT short");
				return;
			}

			if (transConsideredForNewProject.Count < 1)
			{
				MessageBox.Show("Be sure you've selected proofreader, customer, and book title...", "Um...");
				return;
			}

			try
			{
				ProofreadProject proj = new ProofreadProject();

				proj.DueDateForProject = this.dtDueDateOfProject.Value;
				proj.ProofreaderName = cboProoferForProj.Items[cboProoferForProj.SelectedIndex].ToString();
				proj.CustomerName = cboCusterForProj.Items[cboCusterForProj.SelectedIndex].ToString();
				proj.Title = cboTitleOfTrans.Items[cboTitleOfTrans.SelectedIndex].ToString();
				proj.InitiationDate = DateTime.Parse(txtInitTransForProject.Text);
				proj.CompletionDate = fauxCompletionDate;

				proj.TotalWordsInBook = (int)this.numUpDownTotalWords.Value;
				proj.WordsProofed = 0; // when the user is initially saving the proj to file, the words proofed is still 0

				// The difference is taken once before any change and is used by both checks. A due
				// date less than 72 hours after initiation moves to exactly 72 hours: initiated
				// Monday 9:00 and due Tuesday 9:00 (24 hours) becomes Thursday 9:00.
				TimeSpan aux_due_minus_init = proj.DueDateForProject - proj.InitiationDate;
				if (aux_due_minus_init.TotalHours < 72)
				{
					proj.DueDateForProject = proj.InitiationDate.Add(new TimeSpan(72, 0,0));
					dtDueDateOfProject.Value = proj.DueDateForProject;
				}

				if (aux_due_minus_init.TotalDays > 183) // if the due date is more than six months out, give user option to renege.
				{
					MessageBox.Show("The Due date cannot be farther than six months in the future from Init date...", "Project not saved");
					return;
				}

				string s_candidateFileName = ObtainCandidateProjectFilename(proj);
				string filename_finished = string.Empty;
				if (File.Exists(s_candidateFileName) == false)
				{
					filename_finished = s_candidateFileName;
				}
				else
				{
					int i = 0;
					// Removes the 4 characters of ".txt" so a numeric suffix can go before the
					// extension.
					string s_candidateBase = s_candidateFileName.Substring(0, s_candidateFileName.Length - 4);

					// Each pass tries the next number: "a.txt" is followed by "a_0.txt", then "a_1.txt".
					while (File.Exists(s_candidateFileName))
					{
						s_candidateFileName = s_candidateBase + "_" + i.ToString() + ".txt";
						i++;
					}
					filename_finished = s_candidateFileName; // set to the candidate once the file-name is established
				}


				// Title duplicates are checked separately from file names, so a free name alone
				// does not allow a save.
				if (ProjectAlreadyOnFile(proj.Title) == false)
					saveNewProjectToFile(proj, filename_finished);
				else
				{
					MessageBox.Show("Project '" + proj.Title +
						"' is already saved to file.", "Not saved");
				}
			}
			catch (Exception ex)
			{
				string s_projNotSaved = "The selected proofreader has no associated transactions. Select a different proofreader. ";
				s_projNotSaved += "Alternatively, create a transaction for this proofreader before attempting to create a project ";
				s_projNotSaved += "associated with this proofreader.";

				// The error from an empty combo selection (SelectedIndex -1) gets its own
				// explanation; any other error is shown as it is.
				if (ex.Message.Contains("InvalidArgument=Value of '-1'"))
				{
					MessageBox.Show(s_projNotSaved, "No transactions available");
				}
				else
				{
					MessageBox.Show(ex.Message, "Project not saved");
				}
			}
		}


	}
}
