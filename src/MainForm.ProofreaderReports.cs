/*
 * Builds one of two text reports for the proofreader picked in cboProoferWordsProofed and writes
 * it into lblFilesParsed, with the choice made by the form field cnt_panel_purpose. In mode 0 it
 * reconciles the project files, totals completed and ongoing words through helper methods, reads
 * today's progression files from a dated folder under Resources\Progress, and appends on-time,
 * overdue and in-process counts for that proofreader's projects. In mode 1 it loads every
 * transaction file in transDir once, accumulating lifetime cents, per-year totals, extremes and
 * most recent and earliest deals, then prints averages and shows a yearly breakdown in a message
 * box. Amounts are carried as whole cents and turned into text only through
 * convertToDollarsAndCents. The wait cursor is set first and restored on each exit path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Talvovio
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Runs on every selection change of the proofreader combo box, so each pick recomputes the
		/// whole report from the files on disk; nothing from a previous run is reused except form
		/// fields.
		/// </summary>
		private void CboProoferWordsProofedSelectedIndexChanged(object sender, EventArgs e)
		{
			if(cboProoferWordsProofed.SelectedIndex < 0)
			{
			   // for the case when cboproofer "dropped down"; different from the program triggering this event
			   return;
			}
			
			lblFilesParsed.Top = 30;
			lblFilesParsed.Text = "These calculations may take a few seconds...";
			lblCentered.Text = "centered...";
			// Centering uses the form's outer Width and Height, which include the border and title
			// bar, so the label sits slightly off the client-area centre.
			lblCentered.Left = (this.Width - lblCentered.Width) / 2;
			lblCentered.Top = (this.Height - lblCentered.Height) / 2;
			
			// Moves the mouse pointer itself 425 pixels right and 322 pixels down from where it is
			// now.
			Cursor.Position = new System.Drawing.Point(Cursor.Position.X + 425, Cursor.Position.Y + 322);   
			lblCentered.PointToClient(Cursor.Position);
			 
			string strMessage = "These calculations could take anywhere from a couple seconds to several minutes, depending upon ";
			strMessage += "the total number of progression and project files \"Talvovio\" finds.";
			 
			this.Cursor = Cursors.WaitCursor;		
			
			string strSelectedProofer = cboProoferWordsProofed.Items[cboProoferWordsProofed.SelectedIndex].ToString();
			
			lblFilesParsed.Text = string.Empty;
			
			// Years come back unordered, so they are sorted ascending before being turned into
			// strings; an empty list leaves strArrayListOfYears with length 0.
			List<int> listOfYears = eachYearRepresentedInProjectsAndProgressions();
			if(listOfYears.Count > 0) listOfYears.Sort();
						
			char[] delimiter = new char[1] { ';' };
			string[] strArrayListOfYears = new string[listOfYears.Count];
			
			int counter = 0;
			
			foreach(int item in listOfYears)
			{
				strArrayListOfYears[counter] = item.ToString();
				counter++;
			}
			
			// cnt_panel_purpose picks the report: 0 gives word counts, 1 gives earnings, and any
			// other value skips both and only restores the cursor.
			if(cnt_panel_purpose == 0)
			{  // do reports
			  string strCorrespondingOngoingProjects;	
			  string reportStr = string.Empty;
		
			  if(strArrayListOfYears.Length < 1)
		  	  {
			    reportStr += "   no years available";
			  }
			  else
			  {
				int counter2 = 0;
				for(int i = 0; i < strArrayListOfYears.GetUpperBound(0) + 1; i++)
				{
				 reportStr += "   " + strArrayListOfYears[i].ToString();
				 counter2++;
				 
				 if(counter2 % 6 == 0)
				 {
				   reportStr += Environment.NewLine;
				 }
				 else
				 {
				   reportStr += "    ";
				 }
				}
			  }
			  
			  var myMostRecentWordsProofed = 0;
			   
			  List<string> uniqueProjectTitlesList = new List<string>();
			  
			  List<ProgressMade> progressList = new List<ProgressMade>();
			  
			  int progressionFileCounter = 0;
			  
			  List<string> progressionTitlesList = new List<string>();
			  List<TitlesAndWordsProofedPerSession> titlesAndWordsProofedPerSession = new List<TitlesAndWordsProofedPerSession>();
			  
			  
			  
			  // Only projects tied to the selected proofreader; its Count drives the project
			  // summary and the date-range sentence below.
			  List<ProofreadProject> uniqueListProjectsThisProofWrkdOn = lstProjectsWithProofreaderSpecified(strSelectedProofer);
			  
			  List<string> projectTitlesDoneToday = new List<string>();
			  
			  System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(400);
			  // lblFilesParsed.Text was emptied above, so the builder starts with an empty string
			  // and the report opens with a line break.
			  strBuilder.Append(lblFilesParsed.Text);
			  strBuilder.AppendLine();
			  strBuilder.Append("Calculated: ");
			  
			  DateTime leastTransactionDate = DateTime.Now.AddYears(99);
			  
			  DateTime mostRecentTransactionDate = DateTime.Now.AddYears(-99);
			  
			  // The printed date range comes from all transactions on file, not from this
			  // proofreader's projects, and it replaces the placeholder values set just above.
			  EarliestAndLatestFullDatesInTransactions transactionSpan = getEarliestAndLatestFullDatesRepresentedInTransactions();
			  
 			  leastTransactionDate = transactionSpan.Earliest;
			  mostRecentTransactionDate = transactionSpan.Latest;
			  
			  string yearMessage = string.Empty;
			  
			  // The current clock second selects which project-file pass runs: the full update
			  // only when the second is 1 or 30, otherwise the over-count check. Both passes run
			  // before the word totals are read, so the totals see the corrected files.
			  var datevariableToBeChecked = DateTime.Now.Second;
			  
			  if((datevariableToBeChecked == 1)||(datevariableToBeChecked == 30))
			  {
          		ensureAllProjectFilesHoldUpdatedWordsProofedData();
			  }
			  else
			  {
				ifAnyProjectFileWordsProofedIsGreaterThanTotalWordsInBookThenCorrect();			  
			  } 
			  int completedWordsTotal = CalcTotalWordsInCompletedProjects(strSelectedProofer);
			  int ongoingWordsTotal = CalcWordsInOngoingProjects(strSelectedProofer);
			  int grandTotalWords = completedWordsTotal + ongoingWordsTotal;
			  
			  // Formatting an integer with "#,##0.##" adds group separators and no
			  // fraction, e.g. 1234567 shows as "1,234,567".
			  string strCompletedWordsTotal = string.Format("{0:#,##0.##}", completedWordsTotal );
			  string strOngoingWordsTotal = string.Format("{0:#,##0.##}", ongoingWordsTotal );
			  string strGrandTotalWords = string.Format("{0:#,##0.##}", grandTotalWords);
			  
			  string todayStr = DateTime.Today.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			  char[] monthsDelimiter = new char[1] { '/' };
			  
			  // The date is written month/day/year whatever the current culture, so splitting it
			  // on '/' gives index 2 the year, 0 the month and 1 the day.
			  string[] monthsDayYearArray = todayStr.Split(monthsDelimiter, StringSplitOptions.RemoveEmptyEntries);
			  
			  // With an M/d/yyyy short date the folder is .\Resources\Progress\yyyy\M\d, relative
			  // to the working directory, holding one .txt file per session of today.
			  string progressionFilesDir = "." + "\\" + "Resources" + "\\" + "Progress" + "\\" + monthsDayYearArray[2] + "\\" + monthsDayYearArray[0] + "\\" + monthsDayYearArray[1];

			  // If today's folder does not exist, progressList stays empty and the report shows 0
			  // words across 0 session(s).
			  if(Directory.Exists(progressionFilesDir))
	  	      {
		      DirectoryInfo progressdir = new DirectoryInfo(progressionFilesDir);
		
		      System.IO.FileInfo[] fileInfoArray = progressdir.GetFiles("*.txt");	
			  // Each .txt file counts as one session, whatever its contents.
			  progressionFileCounter = fileInfoArray.Length;
			  
			  if(fileInfoArray.Length > 0)
			  {
			    delimiter = new char[1] { ':' };
			   
			    foreach(System.IO.FileInfo fileInfo in fileInfoArray)
			    {
				  // ReadAllLines replaces the three-element array, so the file may hold any number
				  // of lines.
				  string[] fourLines = new string[3];
				  fourLines = File.ReadAllLines(fileInfo.FullName);
				
				  ProgressMade progressMadeAboutThisBook = new ProgressMade();
								
				  foreach(string segment in fourLines)
				  {
					// Each line is "key:value"; only the first colon separates, so a title may
					// hold colons of its own.
					string[] subSegments = segment.Split(delimiter, 2, StringSplitOptions.RemoveEmptyEntries);
					
					if(subSegments[0] == "proofed")
					{
						progressMadeAboutThisBook.WordsProofedThisSession = Convert.ToInt32(subSegments[1]);
					}
					
					// A session record is created when the "in title" line is read, copying the
					// words known at that moment, so the "proofed" line must come before it in the
					// file or the record holds 0.
					if(subSegments[0] == "in title")
					{
						progressMadeAboutThisBook.Title = subSegments[1];
						
						if(!progressionTitlesList.Contains(progressMadeAboutThisBook.Title))
						{
							progressionTitlesList.Add(progressMadeAboutThisBook.Title);
						}
						
						
						TitlesAndWordsProofedPerSession eachSessionPerTitle = new TitlesAndWordsProofedPerSession();
						
						eachSessionPerTitle.Title = progressMadeAboutThisBook.Title;
						eachSessionPerTitle.WordsThisSession = progressMadeAboutThisBook.WordsProofedThisSession;
						
						titlesAndWordsProofedPerSession.Add(eachSessionPerTitle);
					}
				  }
				
				  // Every file adds one entry even if it has no recognised keys, leaving Title
				  // null and words 0.
				  progressList.Add(progressMadeAboutThisBook);
				}
			  }
			 }			 
			
			strBuilder.AppendLine();
			strBuilder.Append("     Total words proofed in completed projects: ");
			strBuilder.Append(strCompletedWordsTotal);
			strBuilder.AppendLine();
			strBuilder.Append("         Total words proofed in ongoing projects: ");
			strBuilder.Append(strOngoingWordsTotal);
			strBuilder.AppendLine();
			strBuilder.AppendLine();
			strBuilder.Append("Grand total words proofed by proofreader \"" + strSelectedProofer + "\": ");
			strBuilder.Append(strGrandTotalWords);
			
			strBuilder.AppendLine();
			strBuilder.Append("The displayed 'Words Proofed' lie across ");
			strBuilder.Append(uniqueListProjectsThisProofWrkdOn.Count);
			strBuilder.Append(" prooreading projects");
			strBuilder.AppendLine();		
			
			if(uniqueListProjectsThisProofWrkdOn.Count > 0)
			{
				strBuilder.Append("ranging in time from ");				
				strBuilder.Append(leastTransactionDate.ToShortDateString());
				strBuilder.Append(" to ");
				strBuilder.Append(mostRecentTransactionDate.ToShortDateString());
				strBuilder.Append(".");				
			}
			
			strBuilder.AppendLine();			
			strBuilder.AppendLine();
			strBuilder.Append("Words proofed today: ");
			
			// No proofreader filter applies here: every progression file in today's folder adds to
			// today's total.
			foreach(ProgressMade entry in progressList)
			{
				myMostRecentWordsProofed += entry.WordsProofedThisSession;	
			}
							
			string myWordsFormatted = string.Format("{0:#,##0.##}", myMostRecentWordsProofed );
			
			strBuilder.Append(myWordsFormatted);
			strBuilder.Append(" across ");
			strBuilder.Append(progressionFileCounter.ToString ());
			strBuilder.Append(" session(s)");

			// Titles are listed in the order they were first met in the files. Words are summed
			// from progressList, and the session count tallies "in title" lines, so one file with
			// two such lines counts as two sessions.
			foreach(string title in progressionTitlesList)
			{
			  var wordsForThisTitleThisProofer = 0;
			  strBuilder.AppendLine();
			  strBuilder.Append(" - in '" + title + "': ");

			  foreach(ProgressMade entry in progressList)
			  {
			    if(entry.Title == title)
			    {
				  wordsForThisTitleThisProofer += entry.WordsProofedThisSession;
			    }
			  }
			  
			  string wordsForThisTitleThisProoferFormatted = string.Format("{0:#,##0.##}", wordsForThisTitleThisProofer );
			
			  strBuilder.Append(wordsForThisTitleThisProoferFormatted);			
			  strBuilder.Append(" across ");
			  
			  int occurrencesForThisTitleThisProofer = 0;
			  foreach(TitlesAndWordsProofedPerSession tAWPPS in titlesAndWordsProofedPerSession)
			  {
				 if(tAWPPS.Title == title)
				 {
					occurrencesForThisTitleThisProofer++;
				 }
			  }
			  
			  strBuilder.Append(occurrencesForThisTitleThisProofer.ToString () + " session(s)");
			}
			
			// The ongoing-projects text is appended only when there is at least one ongoing
			// project on file.
			List<ProofreadProject> lstOngoingProjects = RetrieveListOfOngoingProjects();

			if(lstOngoingProjects.Count > 0)
			{
			   strCorrespondingOngoingProjects = BuildReportAboutOngoingProjects(lstOngoingProjects, strSelectedProofer);
			   
			   Clipboard.SetDataObject(formatted_report);
			   
			   strBuilder.AppendLine();
			   strBuilder.AppendLine();
			   strBuilder.Append(strCorrespondingOngoingProjects);
			}
			
			if(uniqueListProjectsThisProofWrkdOn.Count > 0)
			{
				strBuilder.AppendLine();
				
			    var countCompletedOnTime = 0;
				var countOverdue = 0;
				
				var countOf7DaysEarly = 0;
			    var countOf48HrsEarly = 0;
				
				List<ProofreadProject> overdueList = new List<ProofreadProject>();
				List<ProofreadProject> doneList = new List<ProofreadProject>();
				List<ProofreadProject> underwayList = new List<ProofreadProject>();
				
				// fauxCompletionDate marks a project not yet finished. Those go only to
				// underwayList; finished ones count as on time if completed before the due date,
				// as overdue if after, and in neither tally if the two are exactly equal.
				foreach(ProofreadProject each in uniqueListProjectsThisProofWrkdOn) 
				{
					if(each.CompletionDate < each.DueDateForProject)
					{
						if(each.CompletionDate != fauxCompletionDate)
						{
							countCompletedOnTime++;
							
							doneList.Add(each);
							
							// Example: due minus completion of 3 days counts only toward 48hrs+,
							// while 8 days counts toward both, so the 7days+ figure is always a
							// subset of the 48hrs+ figure.
							TimeSpan durn = each.DueDateForProject - each.CompletionDate;
							
							if(durn.TotalHours >= 48)
							{
								countOf48HrsEarly++;
							}			

							if(durn.TotalDays >= 7)
							{
								countOf7DaysEarly++;
							}
						}
					}
					else if(each.CompletionDate > each.DueDateForProject)
					{
						if(each.CompletionDate != fauxCompletionDate)
						{
							countOverdue++;
							
							// overdueList collects the projects completed after their due date and
							// is what mostOverdueUponCompletion searches.
							overdueList.Add(each);	
						}
					}
					
					if(each.CompletionDate == fauxCompletionDate)
					{
						underwayList.Add(each);
					}
				}
				
				strBuilder.AppendLine(@"Of " + uniqueListProjectsThisProofWrkdOn.Count + " " + strSelectedProofer + " projects —");
				
				strBuilder.AppendLine(" - completed on time: " + countCompletedOnTime + " (" + countOf48HrsEarly + " were 48hrs+ early; " + countOf7DaysEarly + " were 7days+ early)");
				
				strBuilder.AppendLine(" - completed but overdue: " + countOverdue + "; in process: " + underwayList.Count);

				// Both extremes are printed only when at least one project was overdue; the
				// ahead-of-schedule pick searches doneList, the early finishers.
				if(overdueList.Count > 0)
				{
				  ProofreadProject mostOverdue = mostOverdueUponCompletion(overdueList);
				  
				  TimeSpan span = mostOverdue.CompletionDate - mostOverdue.DueDateForProject; 
				  
				  string totalDaysStr = span.TotalDays.ToString("#,##0.##");				
				  
				  strBuilder.AppendLine("    Most overdue: '" + mostOverdue.Title + "' @ " + totalDaysStr + " days overdue");
				
				  ProofreadProject mostAheadOfSchedule = mostAheadOfScheduleUponCompletion(doneList);
				  
				  TimeSpan newSpan = mostAheadOfSchedule.DueDateForProject - mostAheadOfSchedule.CompletionDate; 
				  
				  // Under a day the lead is shown in hours, otherwise in days, e.g. a 30-hour lead
				  // prints as "1.25 days early".
				  if(newSpan.TotalHours < 24.0)
				  {
					string totalHrsStr = newSpan.TotalHours.ToString("#,##0.##");
					
					 strBuilder.AppendLine("    Most ahead of schedule: '" + mostAheadOfSchedule.Title + "' @ " + totalHrsStr + " hours early");
				  }
				  else if(newSpan.TotalHours >= 24.0)
				  {
					string totalDaysStr2 = newSpan.TotalDays.ToString("#,##0.##");
					
					strBuilder.AppendLine("    Most ahead of schedule: '" + mostAheadOfSchedule.Title + "' @ " + totalDaysStr2 + " days early");
				  }
				}
			} // END IF LIST COUNT IS GREATER THAN ZERO
			
			// The finished mode-0 report replaces the label text in one assignment, after all
			// files have been read.
			lblFilesParsed.Text = lblFilesParsed.Text + strBuilder.ToString();
			 
			 if(strArrayListOfYears.Length > 0)
			 {
			 string strCheckString = strArrayListOfYears[strArrayListOfYears.GetUpperBound(0)].ToString ();
			 
			 int colonsIndexPos = strCheckString.IndexOf(":");
			 
			 strCheckString = strCheckString.Substring(0, strCheckString.Length - ((colonsIndexPos + 1)));
			 }
			} // end if cnt_panel_purpose == 0
			
			else if(cnt_panel_purpose == 1)
			{
			  // The earnings report rebuilds the year list from transaction dates instead of
			  // project and progression files.
			  listOfYears = eachYearRepresentedInTransactions();
			  
			  if(listOfYears.Count > 0) listOfYears.Sort();
						
			  strArrayListOfYears = new string[listOfYears.Count];
			
			  counter = 0;
			
			  foreach(int item in listOfYears)
			  {
				strArrayListOfYears[counter] = item.ToString();
				counter++;
			  }
			  
			  // Placeholder transaction dated 50 years back, so the first real transaction read
			  // replaces it as the most recent.
			  Proofreader tmpProofreader = new Proofreader(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			  Customer tmpCustomer = new Customer(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			  
			  TypeOfTransaction typeTransactionEnum = TypeOfTransaction.PaymentByCustomer;
			  int trnsAmountDollars = 0;
			  int trnsAmountCents = 0;
			  string trnsTitle = string.Empty;
			  DateTime trnsTransactionDate = DateTime.Now.AddYears(-50);
			  ThePaymentTypes thePaymentType = ThePaymentTypes.PayPal;
			  
			  ProofreadTransaction aTransaction = new ProofreadTransaction(tmpProofreader, 
				                                                           tmpCustomer, 
				                                                        	typeTransactionEnum, 
				                                                       	trnsAmountDollars, 
				                                                        trnsAmountCents, 
				                                                       	trnsTitle, 
				                                                        trnsTransactionDate,
                                                                       	thePaymentType);

			  ProofreadTransaction earliestTransaction = aTransaction;
			  
			  // The earliest tracker starts at the current time so any past transaction replaces
			  // it.
			  earliestTransaction.TransactionDate = System.DateTime.Now;
			  
			  lblFilesParsed.Text = Environment.NewLine;
			  lblFilesParsed.Text += "Calculated total earnings for proofreader " + strSelectedProofer + "..." + Environment.NewLine;
			  lblFilesParsed.Text += Environment.NewLine;
			  
			  // Without a transaction folder the method stops here, after restoring the cursor,
			  // leaving only the heading lines in the label.
			  if(!Directory.Exists(transDir))
			  {
				this.Cursor = Cursors.Default;
				return;
			  }
			  
			  EarliestAndLatestYearsInTransactions yearTransactionSpan = getEarliestAndLatestYearsRepresentedInTransactions();
			  
 			  var earliestYear = yearTransactionSpan.EarliestYear;
			  var latestYear = yearTransactionSpan.LatestYear;
			  
			  string strYears = "All years:" + Environment.NewLine;
			  
			  foreach(var anEntry in listOfYears)
			  {
				strYears = strYears + "   " + anEntry.ToString () + Environment.NewLine;
			  }		
			  
			  strYears = "All years:" + Environment.NewLine;
			  
			  for(int i = 0; i < strArrayListOfYears.GetUpperBound(0) + 1; i++)
			  {
			    // Each year string becomes a text accumulator such as
			    // "2021;grandcents0;numTrans0", holding the year, its cent total and its
			    // transaction count, and is updated in place in the loop below.
			    strArrayListOfYears[i] = strArrayListOfYears[i].ToString () + ";grandcents0;numTrans0";
				strYears = strYears + strArrayListOfYears[i] + Environment.NewLine;
			  }
					  
			  DirectoryInfo di = new DirectoryInfo(transDir);
			  
			  DateTime saveMostRecentTimeOfTrans = DateTime.Now.AddYears(-50);
			  
			  FileInfo[] transactionFiles = di.GetFiles("*.txt");
               			  
			  var maxRevenuePerTransaction = 0;
			  // Minimum starts at 499999 cents and the maximum at 0, so the first transaction
			  // below or above them replaces them.
			  var minRevenuePerTransaction = 499999;
			  
			  int numberOfTransProcessed = 0;
			  
			  List<string> uniqBookTitles = new List<string>();
			  List<string> uniqCustomers = new List<string>();
			  
			  int cumulativeDollarsByProofreaderAllTimes = 0;
			  
			  foreach(System.IO.FileInfo fileInfo in transactionFiles)
			  {
				ProofreadTransaction savedTransaction = RetrieveTransactionObjectDataFromFile(fileInfo.FullName);
				
				// Most recent and earliest are tracked over every transaction file, not only those
				// of the selected proofreader.
				if(savedTransaction.TransactionDate > saveMostRecentTimeOfTrans)
				{
				  saveMostRecentTimeOfTrans = savedTransaction.TransactionDate;
				  
				  aTransaction = savedTransaction;
				}
				
				if(savedTransaction.TransactionDate < earliestTransaction.TransactionDate)
				{
				  earliestTransaction = savedTransaction;
				}
				
				if(savedTransaction.TransProofreader.Name == strSelectedProofer)
				{
				  numberOfTransProcessed++;	
				  // Amounts are combined into cents, e.g. 12 dollars 50 cents adds 1250.
				  cumulativeDollarsByProofreaderAllTimes += savedTransaction.TransAmountDollars * 100 + savedTransaction.TransAmountCents;
				  
				  if((!uniqBookTitles.Contains(savedTransaction.Title)))
				  {
					uniqBookTitles.Add(savedTransaction.Title);
				  }
				}
				
				// Customers, like the largest and least amounts below, are counted over all
				// transactions regardless of proofreader.
				if((!uniqCustomers.Contains(savedTransaction.TransCustomer.Name)))
				{
				  uniqCustomers.Add(savedTransaction.TransCustomer.Name);
				}
								
				int centsTotal = savedTransaction.TransAmountCents + (100 * savedTransaction.TransAmountDollars);
				
				if(centsTotal > maxRevenuePerTransaction) 
   				{
				   maxRevenuePerTransaction = centsTotal;  
				}
				if(centsTotal < minRevenuePerTransaction)
				{
				   minRevenuePerTransaction = centsTotal;
				}
				
				DateTime transDate = savedTransaction.TransactionDate;
				
				var yearFromTrans = transDate.Year;
				
				if(savedTransaction.TransProofreader.Name == strSelectedProofer)
				{				
				   var centsOfTransaction = centsTotal;
				
				   for(int x = 0; x < strArrayListOfYears.GetUpperBound(0) + 1; x++)
				   {
     				  // The year string begins with the four-digit year, so StartsWith finds the
     				  // accumulator for this transaction's year.
     				  if(strArrayListOfYears[x].StartsWith(yearFromTrans.ToString ()))
				      {
					    char[] delim = new char[1] { ';' };
					    string[] segments = strArrayListOfYears[x].Split(delim, StringSplitOptions.RemoveEmptyEntries);
					    // Substring(10) strips the ten-character "grandcents" prefix; e.g.
					    // "grandcents1250" plus a transaction of 800 cents becomes
					    // "grandcents2050".
					    string tmpStr = segments[1].Substring(10, segments[1].Length - 10);					  
					  
 					    int dollarAmtCents = Convert.ToInt32(tmpStr);					  
					    int newDollarAmt = dollarAmtCents + centsOfTransaction;
					    segments[1] = "grandcents" + newDollarAmt.ToString ();
					  
					    // Substring(8) strips "numTrans", and the count is raised by one for this
					    // transaction.
					    string tmpStr2 = segments[2].Substring(8, segments[2].Length - 8);
					    int numTransSoFar = Convert.ToInt32(tmpStr2);
					    int newTransVal = numTransSoFar + 1;
					    segments[2] = "numTrans" + newTransVal.ToString ();
					  
					    strArrayListOfYears[x] = segments[0] + ";" + segments[1] + ";" + segments[2]; 
				      }
			       }
				}
			  }

			  
			  double averageLifetimeRevenuePerUniqueCustomer;
			  double averageLifetimeRevenuePerUniqueTitle;
			  
   		      string averageRevenuePerTransactionStr;
			  string titleUniqTrans;
			  string custUnique;
			  string strFormalRevenue;
			  
			  double averageTransactionsPerTitle;
			  double averageTransactionsPerCustomer;
			  double averageRevenuePerUniqueTitle;
			  
			  int lifetimeRevenue = cumulativeDollarsByProofreaderAllTimes;
			  
			  // The transaction count is printed only when it equals the value from
			  // transactionsOnFile(); likewise the customer count below is printed only when it
			  // equals customersOnFile().
			  if(numberOfTransProcessed == transactionsOnFile())
			  {
				 lblFilesParsed.Text += "Transactions: " + numberOfTransProcessed.ToString () + "; "; 
			  }
			  
			  
			  if(uniqCustomers.Count == customersOnFile())
			  {
				lblFilesParsed.Text += "Customers: " + uniqCustomers.Count + "; ";
			  }
			  
			  lblFilesParsed.Text += "Lifetime earnings: $ ";
						
			  string strGrandRevenue = convertToDollarsAndCents(lifetimeRevenue);
			  
			  // Removing the "$ " prefix leaves a plain number for double.Parse, which is then
			  // reformatted with group separators and two cent digits, e.g. 1234.5 shows as
			  // "1,234.50".
			  if(strGrandRevenue.StartsWith("$ ")) strGrandRevenue = strGrandRevenue.Substring(2, strGrandRevenue.Length - 2);
			 
			  double dvalgrandRevenue = double.Parse(strGrandRevenue);
			  
			  string strDvalgrandRevenue = string.Format("{0:#,##0.00}", ((decimal) dvalgrandRevenue));
			  
			  lblFilesParsed.Text += strDvalgrandRevenue + Environment.NewLine + Environment.NewLine;	
			
			  lblFilesParsed.Text += "\"Titles\" data:" + Environment.NewLine;
			  
			  lblFilesParsed.Text += " - unique: " + uniqBookTitles.Count + Environment.NewLine;
			
			  lblFilesParsed.Text += " - average transactions per: ";
			  
			  if(numberOfTransProcessed > 0 && uniqBookTitles.Count > 0)
			  {
			    // Transactions per unique title, e.g. 10 transactions over 4 titles gives 2.5,
			    // formatted to 2 places by DecimalPlaceNoRounding.
			    averageTransactionsPerTitle = (double) Decimal.Divide(numberOfTransProcessed, uniqBookTitles.Count);
				
			    averageRevenuePerTransactionStr = DecimalPlaceNoRounding(averageTransactionsPerTitle, 2);
			  
			    lblFilesParsed.Text += averageRevenuePerTransactionStr;
			  }
			  else
			  {
				lblFilesParsed.Text += "0.00";
			  }
			  
			  lblFilesParsed.Text += Environment.NewLine + " - average earned per: ";
			  
			  if(numberOfTransProcessed > 0 && uniqBookTitles.Count > 0)
			  {
			    // Lifetime cents over unique titles, then divided by 100 for dollars: 50000 cents
			    // over 4 titles gives 12500, shown as 125.00.
			    averageLifetimeRevenuePerUniqueTitle = (double) Decimal.Divide(lifetimeRevenue, uniqBookTitles.Count);
			    averageLifetimeRevenuePerUniqueTitle = averageLifetimeRevenuePerUniqueTitle / 100.0;
			  
			    titleUniqTrans = DecimalPlaceNoRounding(averageLifetimeRevenuePerUniqueTitle, 2);
			    
			    lblFilesParsed.Text += "$ " + titleUniqTrans;
			  }
			  else
			  {
				lblFilesParsed.Text += "$0.00";
			  }
			  
			  lblFilesParsed.Text += Environment.NewLine + Environment.NewLine;
			  lblFilesParsed.Text += "\"Transactions\" data:" + Environment.NewLine;
			  lblFilesParsed.Text += " - average earned per: ";
			 
			  if(numberOfTransProcessed > 0 && uniqBookTitles.Count > 0)
			  {
			    // Same cents-to-dollars steps per transaction: 50000 cents over 10 transactions
			    // gives 50.00.
			    averageLifetimeRevenuePerUniqueTitle = (double) Decimal.Divide(lifetimeRevenue, numberOfTransProcessed);
				
			    averageLifetimeRevenuePerUniqueTitle = averageLifetimeRevenuePerUniqueTitle / 100.0;
			  
			    averageRevenuePerTransactionStr = DecimalPlaceNoRounding(averageLifetimeRevenuePerUniqueTitle, 2);
			  
			    lblFilesParsed.Text += "$ " + averageRevenuePerTransactionStr;
			  }
			  else
			  {
				lblFilesParsed.Text += "$0.00";
			  }
			 
			  lblFilesParsed.Text += Environment.NewLine;
			  lblFilesParsed.Text += " - average per customer: ";
			  
			  if(numberOfTransProcessed > 0 && uniqBookTitles.Count > 0)
			  {
                // Transactions divided by the count from customersOnFile(), e.g. 10 over 4 gives
                // 2.5.
                averageTransactionsPerCustomer = (double) Decimal.Divide(numberOfTransProcessed, customersOnFile());

			    custUnique = DecimalPlaceNoRounding(averageTransactionsPerCustomer, 2);
			  
			   lblFilesParsed.Text += custUnique;
			  }
			  else
			  {
			   lblFilesParsed.Text += "0.00";
			  }
			  
			  lblFilesParsed.Text += Environment.NewLine + " - largest: ";
			  // Largest and least are in cents across all transactions on file, converted for
			  // display.
			  strFormalRevenue = convertToDollarsAndCents(maxRevenuePerTransaction);
			  lblFilesParsed.Text += strFormalRevenue;
			  strFormalRevenue = convertToDollarsAndCents(minRevenuePerTransaction);
			  lblFilesParsed.Text += "; least: " + strFormalRevenue;
			  
			  lblFilesParsed.Text += Environment.NewLine;
			  
			  lblFilesParsed.Text += " - Most recent transaction:" + Environment.NewLine;
			  // aTransaction now holds the latest-dated file read, or the placeholder if the
			  // folder had no .txt files.
			  lblFilesParsed.Text += "   → " + aTransaction.TransactionDate.ToShortDateString () + " with ";
			  lblFilesParsed.Text += aTransaction.TransCustomer.Name + " for ";
			  // Recombined to cents because convertToDollarsAndCents takes a cent amount.
			  var transacAsCents = aTransaction.TransAmountDollars * 100 + aTransaction.TransAmountCents;
			  lblFilesParsed.Text += convertToDollarsAndCents(transacAsCents) + Environment.NewLine;
			  lblFilesParsed.Text += "     to proofread title \"" + aTransaction.Title + "\"" + Environment.NewLine;
			  
			  lblFilesParsed.Text += " - Most distant transaction:" + Environment.NewLine;
			  lblFilesParsed.Text += "   → " + earliestTransaction.TransactionDate.ToShortDateString () + " with ";
			  lblFilesParsed.Text += earliestTransaction.TransCustomer.Name + " for ";
			  transacAsCents = earliestTransaction.TransAmountDollars * 100 + earliestTransaction.TransAmountCents;
			  lblFilesParsed.Text += convertToDollarsAndCents(transacAsCents) + Environment.NewLine;
			  lblFilesParsed.Text += "     to proofread title \"" + earliestTransaction.Title + "\"" + Environment.NewLine;
			  
			  
			  string aboutYears = string.Empty;			   
			  for(int i = 0; i < strArrayListOfYears.GetUpperBound(0) + 1; i++)			  {
			  // delimiter still holds the ';' set at the start, since only the mode-0 branch
			  // changes it to ':', so each entry splits into year, "grandcents…" and "numTrans…".
			  string[] yearParts = strArrayListOfYears[i].Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
			  
			  aboutYears = aboutYears + "Year " + yearParts[0] + ": transactions = ";
			  
			  // Offsets 8 and 10 strip the "numTrans" and "grandcents" prefixes;
			  // "2021;grandcents2050;numTrans2" prints 2 transactions and the 2050 cents as
			  // currency.
			  string tmppStr = yearParts[2].Substring(8, yearParts[2].Length - 8);
			  aboutYears = aboutYears + tmppStr + " Revenue: ";
			  
			  string tmpStrPostColon = yearParts[1].Substring(10, yearParts[1].Length - 10);
			  int tmpDollarAmt = Convert.ToInt32(tmpStrPostColon);
			  
			  string strExactRevenue = convertToDollarsAndCents(tmpDollarAmt);			  
			  aboutYears = aboutYears + strExactRevenue + Environment.NewLine;
			  }
			  // The breakdown box appears only when at least one year was found in the
			  // transactions.
			  if(aboutYears.Trim().Length > 0) MessageBox.Show(aboutYears, "Yearly breakdown for " + strSelectedProofer, MessageBoxButtons.OK);
			  
			  List<string> titlesFoundInTransactionsNotFoundInProjects = TitlesFoundInTransactionsButNotFoundInProjects();
			  
			  if(titlesFoundInTransactionsNotFoundInProjects.Count > 0)
			  {
				
			    string titlesAuthorsMessage = string.Empty;
				
				foreach(var thisMessage in titlesFoundInTransactionsNotFoundInProjects)
				{
				    // Each title found in transactions but in no project is listed with its
				    // author, looked up from the transaction files.
				    titlesAuthorsMessage += thisMessage + " by author " + FindAuthorOfTitleInTransactionFiles(thisMessage) + Environment.NewLine;
				}
				
				titlesAuthorsMessage += Environment.NewLine;
				titlesAuthorsMessage += "For titles listed above, you need to look up the transaction with the listed author for ";
				titlesAuthorsMessage += "the listed title. Take that data and create a project for that customer and that title. ";
				MessageBox.Show(titlesAuthorsMessage, "These titles were found in transactions but not in projects");			    
			  }
			}
			
			// Restores the normal cursor after either report finishes.
			this.Cursor = Cursors.Default;		
		}
	}
}
