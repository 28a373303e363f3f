/*
 * Reporting and lookup helpers for MainForm that read the project (projectsDir), transaction
 * (transDir) and progress (progsDir) text files, build per-proofreader report text, and handle a
 * few menu and combo-box events. Most lookups enumerate the *.txt files in a folder and parse each
 * through ParseEightLinesOfProjectFileIntoProofreadObject or
 * ParseEightLinesOfTransactionFileIntoTransactionObject. They then return the first match, or a
 * fallback such as fauxCompletionDate, an empty string, zero or a new object when the folder is
 * missing or nothing matches. BuildReportAboutOngoingProjects both returns a string and appends to
 * the shared formatted_report field, so repeated calls keep adding to that field. Progress file
 * paths end in year, month, day and an hh_mm_ss file name.
 * extractDateTimePortionFromProgressFilePath feeds buildFullDateTimeFromExtractedString, and
 * sortProgressMadeListFromEarliestToLatestDateTime orders records by repeated calls to
 * progMadeEarliestRecord.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Talvovio
{
	public partial class MainForm : System.Windows.Forms.Form
	{

		#region CREATED REPORTING - ENTIRE LISTINGS IN TABLES AND LIST<>'s

		/// <summary>
		/// Returns the project finished furthest before its due date. The threshold starts at one
		/// second, so a project counts only if it finished more than one second early; with an
		/// empty list or none early enough, a freshly constructed ProofreadProject is returned.
		/// Example: due on day 10 and completed on day 7 gives three days, which replaces any
		/// smaller lead. The comparison is strict, so on a tie the earlier project in the list
		/// wins.
		/// </summary>
		private ProofreadProject mostAheadOfScheduleUponCompletion(List<ProofreadProject> _list)
		{
			ProofreadProject return_project = new ProofreadProject();

			TimeSpan most_ahead_schedule = new TimeSpan(0, 0, 1);
			TimeSpan ts1;
			foreach (ProofreadProject pp in _list)
			{
				ts1 = pp.DueDateForProject - pp.CompletionDate;
				if (ts1 > most_ahead_schedule)
				{

					most_ahead_schedule = ts1;
					return_project = pp;
				}
			}
			return return_project;
		}

		/// <summary>
		/// Mirror of mostAheadOfScheduleUponCompletion: the difference is completion minus due
		/// date, so only projects finished more than one second late qualify. The largest lateness
		/// wins, ties keep the first, and a new ProofreadProject comes back when none qualify.
		/// </summary>
		private ProofreadProject mostOverdueUponCompletion(List<ProofreadProject> _list)
		{
			ProofreadProject return_project = new ProofreadProject();

			TimeSpan most_overdue = new TimeSpan(0, 0, 1);
			TimeSpan ts1;
			foreach (ProofreadProject pp in _list)
			{
				ts1 = pp.CompletionDate - pp.DueDateForProject;
				if (ts1 > most_overdue)
				{

					most_overdue = ts1;
					return_project = pp;
				}
			}
			return return_project;
		}

		/// <summary>
		/// Walks the whole list and keeps the final element; an empty list yields a new
		/// ProofreadProject rather than null.
		/// </summary>
		private ProofreadProject LastProofreadProjectInList(List<ProofreadProject> _list)
		{

			ProofreadProject return_project = new ProofreadProject();
			foreach (ProofreadProject pp in _list)
			{
				return_project = pp;

			}
			return return_project;
		}

		/// <summary>
		/// Lists one proofreader's projects. Each matching project gets a detail line of quoted
		/// title, start or future start, last write time of its project file and percent done.
		/// Every line goes to formatted_report, while the returned string gets each distinct line
		/// except the last project's, which is added later ahead of the count. Future-start
		/// projects are not counted. formatted_report then also receives this year's words proofed,
		/// which the returned string does not.
		/// </summary>
		private string BuildReportAboutOngoingProjects(List<ProofreadProject> _pp, string _proofer)
		{

			string return_string = string.Empty;		// there's only one appendage to this string (String A) TO BE RETURNED
			// But another string (String B) is appended to the global struct variable formatted_report

			string detail_line = string.Empty;
			int ongoing_project_ctr = 0;

			// The last of this proofreader's projects is the one repeated with the count below.
			ProofreadProject lastPP = LastProofreadProjectInList(_pp.FindAll(p => p.ProofreaderName == _proofer));

			foreach (ProofreadProject pp in _pp)
			{
				if (pp.ProofreaderName == _proofer)
				{

					detail_line = "  \"" + pp.Title + "\"";

					// A project starting exactly at DateTime.Now matches neither branch, so its
					// line has only the title before "last edit" text is missing too, and it is
					// still counted.
					if (pp.InitiationDate < DateTime.Now)
						detail_line += " started " + pp.InitiationDate.ToShortDateString() + "; last edit ";
					else
						if (pp.InitiationDate > DateTime.Now)
						{
							detail_line += " will start " + pp.InitiationDate.ToShortDateString() + "; last edit ";
							// Offsets the increment at the end of this iteration, so a project
							// that has not started yet adds nothing to the count.
							ongoing_project_ctr--;
						}

					// Next determine the date that the project was last worked on (rough idea):
					string filename = findProjectFileWithThisTitle(pp.Title);
					// The last write time of the project file serves as the last time work was
					// done on the title.
					FileInfo fi = new FileInfo(filename);
					detail_line += fi.LastWriteTime.ToShortDateString() + "; ";

					int wordsProofed = pp.WordsProofed;
					int bookWordsTotal = pp.TotalWordsInBook;
					// decimal.Divide raises DivideByZeroException when TotalWordsInBook is zero.
					// Example: 12,345 of 80,000 words gives 0.1543125, so 15.43125 is passed to
					// DecimalPlaceNoRounding with 2 places.
					decimal ratio = decimal.Divide(wordsProofed, bookWordsTotal);
					string percentDone = DecimalPlaceNoRounding((double)(100 * ratio), 2) + "% done";

					detail_line += percentDone;

					detail_line += System.Environment.NewLine;

					// comapre current detail line to return_string
					// and append only if it doesn't already contain the line AND
					// only if it's not the last ProofreadProject in the List<>

					if (!return_string.Contains(detail_line) && pp != lastPP)
					{
						return_string += detail_line;
					}

					// formatted_report gets every line, duplicates and the last project included,
					// each followed by an extra blank line.
					formatted_report += detail_line + System.Environment.NewLine;

					ongoing_project_ctr++;
				}
			}
			// Zero when the proofreader has no projects or all of them start in the future; then
			// neither the count nor the last project's line appears in the returned string.
			if (ongoing_project_ctr > 0)
			{
				// Appends to detail_line, which still holds this proofreader's last project, left out
				// of the loop above, so that line comes before the count in the returned string.
				detail_line += "   Number of ongoing projects for proofreader " + _proofer + ": ";
				formatted_report += "   Number of ongoing projects for proofreader " + _proofer + ": ";
				detail_line += ongoing_project_ctr.ToString() + System.Environment.NewLine;
				formatted_report += ongoing_project_ctr.ToString() + System.Environment.NewLine;
				return_string += detail_line;
			}



			// append this section to end of global struct:
			int words_pr_this_yr = wordsProofedThisYearPerProgressionFilesData();
			// Only formatted_report gets the yearly total; the returned string ends with the count
			// line.
			formatted_report += System.Environment.NewLine;
			formatted_report += "   Words proofed thus far this year: ";
			// For an int this format adds group separators and no decimals, so 47000 becomes
			// "47,000" under an English culture.
			formatted_report += String.Format("{0:#,##0.##}", words_pr_this_yr);

			return return_string;
		}

		/// <summary>
		/// Appends to whatever statusLabel already shows, so calling it twice repeats the text. The
		/// current year is shown and passed to progressionsOnFile, giving text such as "; proofed
		/// in &lt;year&gt; (per &lt;n&gt; progress files): 47,000 words".
		/// </summary>
		private void AddWordsProofedThisYearToEndOfStatusLabel() 
		{

			int words_pr_this_yr = wordsProofedThisYearPerProgressionFilesData();
			statusLabel.Text += ";  proofed in " + DateTime.Now.Year.ToString() + 
			                    " (per " ;
			statusLabel.Text += progressionsOnFile(DateTime.Now.Year).ToString();
			statusLabel.Text += " progress files): ";
			statusLabel.Text += String.Format("{0:#,##0.##}", words_pr_this_yr);
			statusLabel.Text += " words";
		}

		/// <summary>
		/// Scans every transaction file for the smallest and largest transaction year. The earliest
		/// starts 100 years ahead so any real year replaces it. The latest starts at
		/// fauxCompletionDate's year, so the result is never earlier than that year. With no folder
		/// or no files the seeds come back unchanged.
		/// </summary>
		private EarliestAndLatestYearsInTransactions getEarliestAndLatestYearsRepresentedInTransactions()
		{
			EarliestAndLatestYearsInTransactions return_struct;
			return_struct = new EarliestAndLatestYearsInTransactions();

			return_struct.EarliestYear = DateTime.Now.AddYears(100).Year;
			return_struct.LatestYear = fauxCompletionDate.Year;

			int year_from_trans_file;

			if (System.IO.Directory.Exists(transDir))
			{
				DirectoryInfo di = new DirectoryInfo(transDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					// The eight-element array is replaced by ReadAllLines, so the file's actual
					// line count is what gets parsed.
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadTransaction pt = ParseEightLinesOfTransactionFileIntoTransactionObject(lines);

					year_from_trans_file = pt.TransactionDate.Year;

					if (year_from_trans_file < return_struct.EarliestYear)
					{
						return_struct.EarliestYear = year_from_trans_file;
					}

					if (year_from_trans_file > return_struct.LatestYear)
					{
						return_struct.LatestYear = year_from_trans_file;
					}
				}
			}
			return return_struct;
		}


		/// <summary>
		/// Same scan as getEarliestAndLatestYearsRepresentedInTransactions but with full dates and
		/// seeds 300 years either side of now. With no folder or no files, Earliest stays after
		/// Latest, which a caller can test to spot an empty result.
		/// </summary>
		private EarliestAndLatestFullDatesInTransactions getEarliestAndLatestFullDatesRepresentedInTransactions()
		{
			EarliestAndLatestFullDatesInTransactions return_struct;
			return_struct = new EarliestAndLatestFullDatesInTransactions();

			return_struct.Earliest = DateTime.Now.AddYears(300);
			return_struct.Latest = DateTime.Now.AddYears(-300);

			if (System.IO.Directory.Exists(transDir))
			{
				DirectoryInfo di = new DirectoryInfo(transDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadTransaction pt = ParseEightLinesOfTransactionFileIntoTransactionObject(lines);

					if (pt.TransactionDate < return_struct.Earliest)
					{
						return_struct.Earliest = pt.TransactionDate;
					}

					if (pt.TransactionDate > return_struct.Latest)
					{
						return_struct.Latest = pt.TransactionDate;
					}
				}
			}
			return return_struct;
		}

		/// <summary>
		/// Splits on spaces, dropping runs of blanks, and returns the third word unchanged; no date
		/// conversion is done here. A description with fewer than three words throws
		/// IndexOutOfRangeException.
		/// </summary>
		private string replaceDescriptiveDateTestWithShortDate(string description)
		{
			string return_date_string = string.Empty;


			// Sample string to be parsed:

			//  "Client request- Wks of Tues., Jan. 13 and Jan. 20 (47000)"
			// 
			//  The date should reside in an array position == 2

			char[] charSplitter = new char[] { ' ' };
			string[] arrayWordsFromDescription = description.Split(charSplitter, StringSplitOptions.RemoveEmptyEntries);

			return_date_string = arrayWordsFromDescription[2];

			return return_date_string;
		}


		/// <summary>
		/// Counts exact, case-sensitive matches of _title; zero for an empty list or no match.
		/// </summary>
		private int getNumThisTitleInList(string _title, List<string> _list)
		{
			int return_count = 0;

			foreach (string str in _list)
			{
				if (str == _title)
				{
					return_count++;
				}
			}
			return return_count;
		}

		/// <summary>
		/// Collects distinct titles from transaction files and from project files, then returns
		/// those in the first set but not the second, in file-enumeration order. Matching is exact
		/// and case-sensitive. If transDir is missing the result is empty; if projectsDir is
		/// missing, every transaction title is returned.
		/// </summary>
		private List<string> TitlesFoundInTransactionsButNotFoundInProjects()
		{

			List<string> return_list = new List<string>();

			List<string> from_trans = new List<string>();
			List<string> from_projs = new List<string>();

			if (System.IO.Directory.Exists(transDir))
			{
				DirectoryInfo di = new DirectoryInfo(transDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadTransaction pt = ParseEightLinesOfTransactionFileIntoTransactionObject(lines);

					if (!from_trans.Contains(pt.Title))
					{
						from_trans.Add(pt.Title);
					}
				}
			}

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (!from_projs.Contains(pp.Title))
					{
						from_projs.Add(pp.Title);
					}
				}
			}

			foreach (string str in from_trans)
			{
				if (!from_projs.Contains(str))
				{
					return_list.Add(str);
				}
			}

			return return_list;
		}

		/// <summary>
		/// Returns the customer name from the first transaction file whose title matches exactly,
		/// stopping there. GetFiles order is not guaranteed, so with several matches the winner is
		/// not fixed. Returns an empty string when nothing matches or the folder is missing.
		/// </summary>
		private string FindAuthorOfTitleInTransactionFiles(string _title)
		{
			string return_customer = string.Empty;


			if (System.IO.Directory.Exists(transDir))
			{
				DirectoryInfo di = new DirectoryInfo(transDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadTransaction pt = ParseEightLinesOfTransactionFileIntoTransactionObject(lines);

					if (pt.Title == _title)
					{
						return_customer = pt.TransCustomer.Name;
						return return_customer;
					}
				}
			}
			return return_customer;
		}

		#endregion

		#region SMALLER CONTROL CLICK EVENTS

		void TxtInitTransForProjectTextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Opens the earnings panel for choosing a proofreader. Other panels are hidden through
		/// showOnlyThisPanel, and the panel fills the form below a 24-pixel strip. Its height loses
		/// 75 pixels for the title bar, so a 700-pixel form gives a 625-pixel panel.
		/// </summary>
		private void IndividualProofreaderEarningsToolStripMenuItemClick(object sender, EventArgs e)
		{
			const int FORM_TITLEBAR_HEIGHT = 75;

			replaceSplashScreenIfShowing();
			this.showOnlyThisPanel("totalMoneyEarned");

			// Puts the mouse pointer at a fixed offset from the form's top-left corner.
			System.Windows.Forms.Cursor.Position = new Point(this.Left + 225, this.Top + 68);

			int new_top = 24;
			int new_left = 0;
			int new_width = this.Width;
			int new_height = this.Height - FORM_TITLEBAR_HEIGHT;

			pnlTotalMoneyEarned.Top = new_top;
			pnlTotalMoneyEarned.Left = new_left;
			pnlTotalMoneyEarned.Width = new_width;
			pnlTotalMoneyEarned.Height = new_height;
			// ARGB zero in all four parts is fully transparent black; the label below copies this
			// color.
			pnlTotalMoneyEarned.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);

			pnlTotalMoneyEarned.Visible = true;

			cnt_panel_purpose = 1;

			lblFilesParsed.Font = new System.Drawing.Font("Courier New", 14, FontStyle.Bold);
			lblFilesParsed.BackColor = pnlTotalMoneyEarned.BackColor;
			lblFilesParsed.ForeColor = Color.White;
			lblFilesParsed.AutoSize = true;
			lblFilesParsed.ForeColor = System.Drawing.Color.White;
			lblFilesParsed.Text = "Please select a proofreader to calculate his/her earnings over time...";

			cboProoferWordsProofed.Width = 225;

			string[] existingProofreaders = namesOfProofreadersFromProofersDir();

			// Adds only names not already in the combo box, so opening the panel again does not
			// duplicate proofreaders.
			for (int i = 0; i <= existingProofreaders.GetUpperBound(0); i += 1)
			{
				if (!cboProoferWordsProofed.Items.Contains(existingProofreaders[i]))
					cboProoferWordsProofed.Items.Add(existingProofreaders[i]);
			}

			lblFilesParsed.Location = new System.Drawing.Point(10, 45);
			lblFilesParsed.AutoSize = true;

			cboProoferWordsProofed.Location = new System.Drawing.Point(10, 10);
			cboProoferWordsProofed.Font = new System.Drawing.Font("Courier New", 10, FontStyle.Bold);
			cboProoferWordsProofed.Visible = true;
			// Clearing the selection makes the user pick a proofreader even if one was chosen on
			// an earlier visit.
			cboProoferWordsProofed.SelectedIndex = -1;
		}

		void PnlNewProjectPaint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Fills the title combo box with every title whose project file names the chosen
		/// proofreader. The guard skips all work when the list is empty or nothing is selected
		/// (index -1).
		/// </summary>
		void CboProofreaderMakingProgressSelectedIndexChanged(object sender, EventArgs e)
		{

			if (cboProofreaderMakingProgress.Items.Count > 0 && cboProofreaderMakingProgress.SelectedIndex >= 0)
			{
				string selectedProofer = cboProofreaderMakingProgress.Items[cboProofreaderMakingProgress.SelectedIndex].ToString();
				// Clears titles from a previous proofreader before refilling, so switching
				// proofreaders does not mix lists.
				cboTitleMakingProgress.Items.Clear();
				cboTitleMakingProgress.SelectedText = string.Empty;

				// If projectsDir is missing, the title list stays empty and the label keeps its
				// old text, but the pointer is still moved below.
				if (System.IO.Directory.Exists(projectsDir))
				{
					DirectoryInfo di = new DirectoryInfo(projectsDir);
					FileInfo[] files = di.GetFiles("*.txt");

					foreach (FileInfo fi in files)
					{
						string[] lines = System.IO.File.ReadAllLines(fi.FullName);
						ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);
						if (pp.ProofreaderName == selectedProofer)
						{
							cboTitleMakingProgress.Items.Add(pp.Title);
						}
					}

					lblTitleMakingProgress.AutoSize = true;

					if (cboTitleMakingProgress.Items.Count < 1)
					{
						lblTitleMakingProgress.Text = "Sorry. " + selectedProofer + " doesn't have any Titles...";
					}
					else
					{
						statusLabel.Text = "Proofreader selected; now select title...";
						string strItemCount = "(" + cboTitleMakingProgress.Items.Count.ToString() + " listed)";
						lblTitleMakingProgress.Text = "Please select title " + strItemCount + " for which progress has been made:";
					}
				}

				System.Windows.Forms.Cursor.Position = new Point(this.Left + 940, this.Top + 180);
			}
		}
		#endregion

		#region COMPLEX CALCULATIONS ON PROGRESSION FILES

		/// <summary>
		/// Rewrites a progress file to add a third "book length:" line. The file's first two lines
		/// must read "proofed:&lt;count&gt;" and "in title:&lt;title&gt;". The title is matched
		/// against the "Title^" line of each project file, and the length comes from that file's
		/// "TotalWords^" line. A message box shows the file's creation time on every call and
		/// blocks until dismissed. If no project file matches, the progress file is left as it was.
		/// </summary>
		private void addBookLengthToEachProgressFile(string _file)
		{
			const char split_token = ':';
			char[] charSplitter = new char[] { split_token };

			string[] values = new string[3];

			if (System.IO.File.Exists(_file))
			{
				values = System.IO.File.ReadAllLines(_file);

				// Stays 0 when the first line does not start with "proofed", and that 0 is then
				// written back.
				int wordsProofed = 0;

				FileInfo fi = new FileInfo(_file);
				MessageBox.Show(fi.CreationTime.ToString());


				string[] split1 = values[0].Split(charSplitter, StringSplitOptions.RemoveEmptyEntries);
				if (split1[0] == "proofed")
				{
					wordsProofed = Convert.ToInt32(split1[1]);
				}

				// The limit of 2 keeps colons inside a title, so "in title:Book: Part Two" splits
				// into "in title" and "Book: Part Two".
				string[] split2 = values[1].Split(charSplitter, 2, StringSplitOptions.RemoveEmptyEntries);
				if (split2[0] == "in title")
				{
					string _title = split2[1];

					if (System.IO.Directory.Exists(projectsDir))
					{
						DirectoryInfo di = new DirectoryInfo(projectsDir);
						FileInfo[] files = di.GetFiles("*.txt");

						foreach (FileInfo f in files)
						{
							string[] lines = System.IO.File.ReadAllLines(f.FullName);
							string title = string.Empty;
							int bookLength = 0;
							char[] charSplitter2 = new char[] { '^' };

							foreach (string l in lines)
							{

								// Each project line must have text before any caret; a blank line
								// gives an empty array, and split3[0] then throws.
								string[] split3 = l.Split(charSplitter2, StringSplitOptions.RemoveEmptyEntries);
								if (split3[0] == "Title")
								{
									title = split3[1];
								}
								if (split3[0] == "TotalWords")
								{
									bookLength = Convert.ToInt32(split3[1]);
								}
							}

							// Runs once the whole project file is read, so the progress file is
							// rewritten once, in its own "key:value" form.
							if (_title == title)
							{
								// If several project files share the title, the progress file is
								// rewritten for each one and the last one's length remains.
								string[] vals = new string[3];
								vals[0] = "proofed:" + wordsProofed.ToString();
								vals[1] = "in title:" + title;
								vals[2] = "book length:" + bookLength.ToString();
								System.IO.File.WriteAllLines(_file, vals);
							}
						}
					}
				}
			}
		}

		private string extractDateTimePortionFromProgressFilePath(string _full)
		{
			// The offset of 8 is the length of "Progress\", so the result starts just after that
			// folder name. If "Progress\" is absent, IndexOf returns -1 and the substring starts
			// at index 7 of the whole path. A path written with '/' is read as if it used '\'.
			_full = _full.Replace('/', '\\');
			int pos = _full.IndexOf(@"Progress\") + 8;
			// The substring starts at the backslash after "Progress", so the result begins with
			// "\". buildFullDateTimeFromExtractedString splits with RemoveEmptyEntries, so that
			// backslash adds no empty element.
			string extracted_dateTimePortionOfPath = _full.Substring(pos, (_full.Length - pos));

			return extracted_dateTimePortionOfPath;
		}

		/// <summary>
		/// Expects p to split on backslashes into year, month, day and an hh_mm_ss file name, with
		/// an optional ".txt". Fewer than four parts, a time with fewer than three underscore
		/// fields, or a non-numeric hour throws before the try block. When DateTime.Parse fails, a
		/// message box shows the input and the built string, and DateTime.Now is returned instead.
		/// </summary>
		private DateTime buildFullDateTimeFromExtractedString(string p)
		{

			DateTime return_full_datetime = DateTime.Now;

			char[] slashSplitter = new char[] { '\\' };
			char[] uscoreSplitter = new char[] { '_' };

			string[] split_2 = p.Split(slashSplitter, StringSplitOptions.RemoveEmptyEntries);

			if (split_2[3].EndsWith(".txt"))
			{
				// Strips ".txt" so the last underscore field holds only the seconds.
				split_2[3] = split_2[3].Substring(0, split_2[3].Length - (".txt".Length));
			}

			string[] timeArray = new string[3];
			timeArray = split_2[3].Split(uscoreSplitter, StringSplitOptions.RemoveEmptyEntries);

			string tmp = timeArray[0] + ":" + timeArray[1] + ":" + timeArray[2];
			int hourNo = Convert.ToInt32(timeArray[0]);

			// The hour is on a 24-hour clock: from 12 on it is PM, as in
			// parseProgressFileFullPathToDateTime, so "14:05:09 PM" reads as 2:05:09 PM.
			if (hourNo > 11)
			{
				tmp += " PM";
			}
			else
			{
				tmp += " AM";
			}

			// Rebuilds the date as month/day/year, so "2014\03\07\09_15_00.txt" becomes
			// "03/07/2014 09:15:00 AM", read month-first whatever the current culture.
			string shortDateString = split_2[1] + @"/" + split_2[2] + @"/" + split_2[0];
			string fullDateString = shortDateString + " " + tmp;
			try
			{
				return_full_datetime = DateTime.Parse(fullDateString, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				string errorMsg = "We passed in this string:<" + p + ">" + System.Environment.NewLine;
				errorMsg += @"Below is the string we tried to parse to a DateTime: " + System.Environment.NewLine;
				errorMsg += fullDateString;
				MessageBox.Show(ex.Message + System.Environment.NewLine + System.Environment.NewLine + errorMsg);
			}

			return return_full_datetime;
		}

		/// <summary>
		/// Returns TotalWordsInBook from the first project file whose title matches p exactly and
		/// case-sensitively, unlike the trimmed, lowercased match in FindInitiationDateForTitle.
		/// Returns zero when nothing matches or the folder is missing.
		/// </summary>
		private int getTotalWordsForThisTitle(string p)
		{

			int totalWords = 0;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);
					if (pp.Title == p)
					{
						totalWords = pp.TotalWordsInBook;
						break;
					}
				}
			}
			return totalWords;
		}

		/// <summary>
		/// Linear scan for the smallest DateAndTimeProgressOccurred. The seed of 999 years ahead is
		/// beaten by any real record. Strict comparison keeps the first of equal times, and an
		/// empty array yields a new ProgressMade.
		/// </summary>
		private ProgressMade progMadeEarliestRecord(ProgressMade[] _array)
		{
			ProgressMade returnProgMade;

			returnProgMade = new ProgressMade();
			
			DateTime earliestYetFound = DateTime.Now.AddYears(999);

			for (int i = 0; i <= _array.GetUpperBound(0); i++)
			{
				if (_array[i].DateAndTimeProgressOccurred < earliestYetFound)
				{
					earliestYetFound = _array[i].DateAndTimeProgressOccurred;
					returnProgMade = _array[i];
				}
			}
			
			return returnProgMade;
		}

		/// <summary>
		/// Same search over a list, also recording the winner's 1-based position in ExtraData.
		/// Example: in a list of 5 with the earliest record third, ExtraData is "Record's position
		/// in list of count 5: 3".
		/// </summary>
		private ProgressMade progMadeEarliestRecord(List<ProgressMade> _list)
		{
			ProgressMade returnProgMade;

			returnProgMade = new ProgressMade();
			int counter = 0;

			DateTime earliestYetFound = DateTime.Now.AddYears(999);

			foreach (ProgressMade pm in _list)
			{
				counter += 1;
				if (pm.DateAndTimeProgressOccurred < earliestYetFound)
				{
					earliestYetFound = pm.DateAndTimeProgressOccurred;
					returnProgMade = pm;
					returnProgMade.ExtraData = "Record's position in list of count " + _list.Count.ToString() + ": " + counter.ToString();
				}
			}

			return returnProgMade;
		}

		/// <summary>
		/// Keeps every entry for which Equals with toBeRidded is false, so all equal entries are
		/// removed. The capacity of Count minus one throws ArgumentOutOfRangeException when _list
		/// is empty.
		/// </summary>
		private List<ProgressMade> returnListWithoutParameterAsItemMember(List<ProgressMade> _list, ProgressMade toBeRidded)
		{
			List<ProgressMade> returnList = new List<ProgressMade>(_list.Count - 1);

			foreach (ProgressMade entry in _list)
			{
				if (!entry.Equals(toBeRidded))
				{
					returnList.Add(entry);
				}
			}

			return returnList;
		}

		/// <summary>
		/// Selection sort: each pass takes the earliest remaining record and rebuilds the remainder
		/// without it, which costs quadratic time. Example: times 10:00, 9:00, 10:00 come out as
		/// 9:00, then the first 10:00, then the second, so equal times keep input order.
		/// </summary>
		private List<ProgressMade> sortProgressMadeListFromEarliestToLatestDateTime(List<ProgressMade> _list)
		{

			List<ProgressMade> returnList = new List<ProgressMade>();

			// Only aliases the input; each pass assigns a new list to tmpList, so _list itself is
			// never modified.
			List<ProgressMade> tmpList = _list;

			// Loops until as many records are output as the input held. The filter below drops
			// only the one record just added, so records sharing a timestamp are each kept.
			while (returnList.Count < _list.Count)
			{
				ProgressMade pmTmp = progMadeEarliestRecord(tmpList);
				returnList.Add(pmTmp);

				List<ProgressMade> tmpList2 = new List<ProgressMade>();
				bool dropped = false;
				foreach (ProgressMade pm in tmpList)
				{
					if (dropped || pm.DateAndTimeProgressOccurred != pmTmp.DateAndTimeProgressOccurred)
					{
						tmpList2.Add(pm);
					}
					else
					{
						dropped = true;
					}
				}
				tmpList = tmpList2;
			}

			return returnList;
		}

		/// <summary>
		/// Returns the latest date in dtArray, but never earlier than five years before now: an
		/// empty array or one with only older dates returns that floor.
		/// </summary>
		private DateTime chooseMostRecentDateTime(DateTime[] dtArray)
		{
			DateTime latestDT = DateTime.Now.AddYears(-5);

			for (int i = 0; i <= dtArray.GetUpperBound(0); i++)
			{
				if (dtArray[i] > latestDT)
				{
					latestDT = dtArray[i];
				}
			}

			return latestDT;
		}

		/// <summary>
		/// True when a project file with the same trimmed, case-insensitive title shows words
		/// proofed equal to total words. A matching file that is not complete is passed over and
		/// the scan goes on.
		/// </summary>
		private bool ProjectFileShowsTitleAsCompletedProject(string _title)
		{
			bool isCompleted = false;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (_title.Trim().ToLower() == pp.Title.Trim().ToLower() && pp.WordsProofed == pp.TotalWordsInBook)
					{
						isCompleted = true;
						return isCompleted;
					}

				}
			}

			return isCompleted;
		}

		/// <summary>
		/// Returns the InitiationDate of the first project file whose trimmed, lowercased title
		/// matches, or fauxCompletionDate when none matches or the folder is missing.
		/// </summary>
		private DateTime FindInitiationDateForTitle(string _title)
		{
			DateTime initiationDate = fauxCompletionDate;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (pp.Title.Trim().ToLower() == _title.Trim().ToLower())
					{
						initiationDate = pp.InitiationDate;
						return initiationDate;
					}
				}
			}
			return initiationDate;
		}

		/// <summary>
		/// Same lookup as FindInitiationDateForTitle, returning the first match's CompletionDate or
		/// fauxCompletionDate.
		/// </summary>
		private DateTime FindCompletionDateForTitle(string _title)
		{
			DateTime completionDate = fauxCompletionDate;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (pp.Title.Trim().ToLower() == _title.Trim().ToLower())
					{
						completionDate = pp.CompletionDate;
						return completionDate;
					}
				}
			}
			return completionDate;
		}

		/// <summary>
		/// Same lookup again for DueDateForProject, with fauxCompletionDate as the fallback.
		/// </summary>
		private DateTime FindDueDateForTitle(string _title)
		{
			DateTime dueDate = fauxCompletionDate;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = new string[8];
					lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (pp.Title.Trim().ToLower() == _title.Trim().ToLower())
					{
						dueDate = pp.DueDateForProject;
						return dueDate;
					}
				}
			}
			return dueDate;
		}

		/// <summary>
		/// Completed requires all three conditions: a completion date other than
		/// fauxCompletionDate, that date already past, and every word proofed. A matching file that
		/// fails any test does not end the scan, so a later file with the same title can still
		/// return true.
		/// </summary>
		private bool ThisProjectIsAlreadyCompleted(string _title)
		{

			bool is_completed = false;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (_title.Trim().ToLower() == pp.Title.Trim().ToLower())
					{
						string could_be_matched = "Found title we're looking for in Projects subdirectory: " + _title;

						if ((pp.CompletionDate != fauxCompletionDate) &&
							(pp.CompletionDate < DateTime.Now) &&
							(pp.WordsProofed == pp.TotalWordsInBook))
						{
							is_completed = true;
							return is_completed;
						}
					}
				}
			}

			return is_completed;
		}

		/// <summary>
		/// Returns the first trimmed, case-insensitive match's CompletionDate without checking
		/// completeness, or fauxCompletionDate.
		/// </summary>
		private DateTime ThisProjectCompletionDate(string _title)
		{

			DateTime completion_date = fauxCompletionDate;

			if (System.IO.Directory.Exists(projectsDir))
			{
				DirectoryInfo di = new DirectoryInfo(projectsDir);
				FileInfo[] files = di.GetFiles("*.txt");

				foreach (FileInfo fi in files)
				{
					string[] lines = System.IO.File.ReadAllLines(fi.FullName);
					ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

					if (_title.Trim().ToLower() == pp.Title.Trim().ToLower())
					{
						completion_date = pp.CompletionDate;
						return completion_date;
					}
				}
			}

			return completion_date;
		}

		/// <summary>
		/// Counts files in dir and all its subfolders whose names end in ".doc", ".docx" or ".odt".
		/// EndsWith is case-sensitive here, so "REPORT.DOC" is not counted. Each file matches at
		/// most one suffix, because a name ending ".docx" does not end in ".doc". A missing folder
		/// gives 0.
		/// </summary>
		private int MSWordAndOpenOfficeDocsFoundInDirectory(string dir)
		{
			int num_mswordordocx = 0;
			if (Directory.Exists(dir))
			{
				DirectoryInfo di = new DirectoryInfo(dir);
				FileInfo[] ctn = di.GetFiles("*.*", SearchOption.AllDirectories);
				string statusMsg = @"MSWordAndOpenOfficeDocsFoundInDirectory() found " + ctn.Length.ToString() +
					" file(s) in the following " + "directory:" + System.Environment.NewLine + System.Environment.NewLine + dir;

				foreach (FileInfo fi in ctn)
				{
					string tstr = System.IO.Path.GetFileName(fi.FullName);
					if (tstr.EndsWith(".doc")) num_mswordordocx += 1;
					if (tstr.EndsWith(".docx")) num_mswordordocx += 1;
					if (tstr.EndsWith(".odt")) num_mswordordocx += 1;

				}
				statusMsg += System.Environment.NewLine + System.Environment.NewLine;
				statusMsg += "Of those files, " + num_mswordordocx.ToString() + " end in an extension associated with either Microsoft Word or ";
				statusMsg += "OpenOffice word processor documents.";
			}

			return num_mswordordocx;
		}

		/// <summary>
		/// Splits on spaces only, so a tab inside the first word stays part of it, while Trim
		/// removes leading or trailing whitespace. Empty or all-space input returns an empty
		/// string.
		/// </summary>
		private string getFirstWordTrimmedAndLowercased(string p)
		{
			string returnFirstWordTrimmedAndLowercased = string.Empty;

			char[] charSplitter = new char[] { ' ' };
			string[] arrayWordsFromDescription = p.Split(charSplitter, StringSplitOptions.RemoveEmptyEntries);

			if (arrayWordsFromDescription.Length > 0)
			{
				returnFirstWordTrimmedAndLowercased = arrayWordsFromDescription[0].Trim().ToLower();
			}
			return returnFirstWordTrimmedAndLowercased;

		}

		/// <summary>
		/// When no progress file exists, the span is measured from fauxCompletionDate.
		/// </summary>
		TimeSpan elapsedTimeSinceMostRecentProgressSessionEntryWasRecorded()
		{
			DateTime mostRecentProgressionRecorded = findDateTimeOfMostRecentProgressionRecorded();
			TimeSpan tsNow_less_most = DateTime.Now - mostRecentProgressionRecorded;

			return tsNow_less_most;
		}

		/// <summary>
		/// Finds the progress file, searched through all subfolders, with the latest last write
		/// time, and returns its creation time rather than its write time. Among equal write times,
		/// the first one enumerated wins. Without the folder or any file, fauxCompletionDate is
		/// returned.
		/// </summary>
		DateTime findDateTimeOfMostRecentProgressionRecorded()
		{

			DateTime returnDT = fauxCompletionDate;
			string fi_most_recent = string.Empty;

			DateTime latestDTEncountered = DateTime.Now.AddYears(-999);

			string checkThisFileForLatestDT = string.Empty;

			if (Directory.Exists(progsDir))
			{
				DirectoryInfo d1 = new DirectoryInfo(progsDir);
				FileInfo[] filesInProgressDir = d1.GetFiles("*.txt", SearchOption.AllDirectories);
				foreach (FileInfo fi in filesInProgressDir)
				{

					checkThisFileForLatestDT = fi.FullName;
					DateTime lwt = System.IO.File.GetLastWriteTime(checkThisFileForLatestDT);
					if (lwt > latestDTEncountered)
					{
						latestDTEncountered = lwt;
						fi_most_recent = fi.FullName;
					}
				}
				if (fi_most_recent != string.Empty)
				{
					returnDT = System.IO.File.GetCreationTime(fi_most_recent);
				}
			}

			return returnDT;
		}



		#endregion

	}
}
