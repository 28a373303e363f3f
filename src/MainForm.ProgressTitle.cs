/*
 * Drives the progress panel of a proofreading tracker form. When both a proofreader and a title
 * are selected, the title handler reads every text file under progsDir, where each file holds
 * "proofed:" and "in title:" lines. It sums the words proofed for that title and fills the session
 * combobox with session timestamps taken from each file's path. From those sums, the title's due
 * date and the project file's completion state, it sets the book length, percent done, session
 * count and work-rate labels. Helper methods repeat the progress-file sum, find list or combobox
 * entries by timestamp or text, and rewrite the eighth line ("WordsProofed^n") of project files in
 * projectsDir so the stored total follows the progress files without passing the book length. A
 * second handler turns a chosen session timestamp back into a Progress\year\month\day\h_m_s.txt
 * path.
 */
namespace Talvovio
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;

    using System.Windows.Forms;
    using System.Collections.Generic;
    using Microsoft.Win32;

    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// When a title is selected, fill the combobox of progression files, sorted
        /// earliest to latest, and update the totalsessions label and totalwords labels
        /// to show: 1) how many progression (proofreading session) values were summed in 
        /// the total words so far work value; 2) a work total representing the words proofread
        /// so far, this total summed from all progression values.
        /// </summary>
        private void CboTitleMakingProgressSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Everything up to the counter reset at the end runs only when a title and a
            // proofreader are both selected; with either unselected, the handler only resets and
            // focuses the words-this-session counter.
            if (cboTitleMakingProgress.SelectedIndex>-1 &&
                    cboProofreaderMakingProgress.SelectedIndex>-1)
            {
                this.Cursor = Cursors.WaitCursor;
                string filepath = String.Empty;
                // The combobox is emptied first so timestamps from a previously selected title do
                // not remain; it is refilled only with sessions whose "in title" line matches the
                // new title.
                cboProgressionFile.Items.Clear();
                statusLabel.Text = "Proofreader and title selected. Checking for progression files...";
                string proofreaderName = cboProofreaderMakingProgress.Items[cboProofreaderMakingProgress.SelectedIndex].ToString();
                string title = cboTitleMakingProgress.Items[cboTitleMakingProgress.SelectedIndex].ToString();
                // This book length drives the cutoff tiers chosen below, the completion test after
                // the scan and the figures stored on each ProgressMade entry.
                int totalWordsInTitleFromComboBox = getTotalWordsForThisTitle(title);
                // The "#,##0.##" pattern groups thousands and drops zero decimals, so 123456 is
                // shown as "123,456" under a culture that uses comma grouping.
                string totalWdsNdBkLngth = string.Format("{0:#,##0.##}", totalWordsInTitleFromComboBox);
                this.lblBookLength.Text = @"Book length:" + Environment.NewLine;
                this.lblBookLength.Text += totalWdsNdBkLngth + " words";
                int wordsProofed = 0;

                // The cutoff field is set in three tiers from the book length: 30,000 words or
                // more gives 5000, 15,000 to 29,999 gives 2500, and under 15,000 gives 1000. For
                // example, a 20,000-word book passes the first test and fails the second, ending
                // at 2500.
                cutoff = 5000;
                if (totalWordsInTitleFromComboBox < 30000)
                    cutoff = 2500;
                if (totalWordsInTitleFromComboBox < 15000)
                    cutoff = 1000;
                string cutOffRounded = string.Format("{0:#,##0.##}", cutoff);
                // The label text is assembled from short pieces joined by newlines so the
                // explanation fits the narrow label; only the cutoff figure in the first piece
                // changes between titles.
                lblCompleteAtNextLog.Text = @"If you lack " + cutOffRounded + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"words or fewer" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"in order to complete the" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"current proofread, you may" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"click the checkbox to" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"set the current project's" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"'percent done' to " + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"100% the next time you " + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"click the 'Log progress'" + Environment.NewLine;
                this.lblCompleteAtNextLog.Text += @"button.";

                // When the progress directory does not exist, the scan, the label updates and the
                // completion group box are all skipped, and only the cursor reset and the counter
                // reset below take effect.
                if (System.IO.Directory.Exists(progsDir))
                {
                    System.IO.DirectoryInfo dirProg = new System.IO.DirectoryInfo(progsDir);
                    // Subdirectories are searched too, because session files are stored under
                    // year, month and day folders below the progress directory, as the path built
                    // in the session handler shows.
                    System.IO.FileInfo[] fileArrayProgress = dirProg.GetFiles("*.txt", SearchOption.AllDirectories);
                    char[] delim = new char[] { ':' };
                    // One ProgressMade entry per matching session file is collected here. The list
                    // later supplies the earliest record, the sort and the lookup of the selected
                    // session.
                    List<ProgressMade> _listProgMade = new List<ProgressMade>();
                    _listProgMade.Clear();
                    this.Cursor = Cursors.WaitCursor;  // added 09/10/07 hoping to snuff cursor issue
                    wordsProofed = 0;
                    // iTitles counts "in title" lines that match the selected title and
                    // iNonMatches counts the rest, across all files scanned.
                    int iTitles = 0;
                    int iNonMatches = 0;
                    try
                    {
                        foreach (System.IO.FileInfo sourceFile in fileArrayProgress)
                        {
                            // The path is held outside the loop so the catch block can name the
                            // file that was being read when an exception ended the scan.
                            filepath = sourceFile.FullName;
                            string[] linesOfCurrentTitleFile = new string[3];
                            linesOfCurrentTitleFile = System.IO.File.ReadAllLines(sourceFile.FullName);

                            // The count is reset for each file and is added to the total only when
                            // a matching "in title" line is reached. A file must therefore list
                            // its "proofed" line before its title line; if the title comes first,
                            // 0 is added for that file.
                            int proofedInArray = 0;
                            string _extractedTitleFromFile = String.Empty;
                            // OK, go ahead and compare this proofed value which lies at
                            // lineItem array[01]. 
                            foreach (string lineItem in linesOfCurrentTitleFile)
                            {
                                // Empty pieces are removed, so a blank line or a line holding only
                                // ':' gives an empty array, and array[0] throws
                                // IndexOutOfRangeException. The catch below looks for that message
                                // and asks about blank lines. Only the first ':' separates, so a
                                // title may hold colons of its own.
                                string[] array = lineItem.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                                // int.Parse throws on a non-numeric count, which jumps to the
                                // catch below and stops the scan of every remaining file.
                                if (array[0] == "proofed")
                                    proofedInArray = int.Parse(array[1]);
                                if (array[0] == "in title")
                                {
                                    _extractedTitleFromFile = array[1];
                                    // Titles are compared trimmed and lowercased, so a file line
                                    // reading " My Book " matches a selected title "my book".
                                    if (_extractedTitleFromFile.Trim().ToLower() == title.Trim().ToLower())
                                    {
                                        iTitles++;
                                        // Example: two matching files with proofed values 1200 and
                                        // 800 leave wordsProofed at 2000 and iTitles at 2.
                                        wordsProofed = wordsProofed + proofedInArray;
                                    }
                                    else
                                        iNonMatches++;
                                }
                                // The session time comes from the file's path, not from its
                                // contents. It is worked out for every line but used only when the
                                // line is a matching title line.
                                string strWeNeedFromPath = extractDateTimePortionFromProgressFilePath(sourceFile.FullName);
                                System.DateTime _dtExtracted = buildFullDateTimeFromExtractedString(strWeNeedFromPath);
                                // This runs on the matching "in title" line alone, so each file
                                // adds one ProgressMade entry.
                                if (array[0] == "in title" && _extractedTitleFromFile.Trim().ToLower() == title.Trim().ToLower())
                                {
                                    ProgressMade _progMade = new ProgressMade();
                                    _progMade.Title = _extractedTitleFromFile;
                                    _progMade.TotalWordsInTitle = totalWordsInTitleFromComboBox;
                                    _progMade.WordsProofedThisSession = proofedInArray;
                                    _progMade.ProoferName = proofreaderName;
                                    _progMade.DateAndTimeProgressOccurred = _dtExtracted;
                                    _progMade.Filepath = sourceFile.FullName;
                                    // Two files with the same timestamp text add one combobox item
                                    // but two list entries, so the list count can be larger than
                                    // the number of items.
                                    if (!cboProgressionFile.Items.Contains(_progMade.DateAndTimeProgressOccurred.ToString()))
                                        cboProgressionFile.Items.Add(_progMade.DateAndTimeProgressOccurred.ToString());
                                    _listProgMade.Add(_progMade);
                                }
                            }
                        } // end of foreach (System.IO.FileInfo sourceFile in fileArrayProgress)
                    }       // end of try block...
                    catch (Exception ex)
                    {
                        // Any exception ends the whole scan. The totals, counters and list keep
                        // what was gathered before the failure, and the code below runs with those
                        // partial values.
                        string msg = string.Empty;
                        // An IndexOutOfRangeException, as raised by a blank line in a progress
                        // file, is reported with the failing file's path; other exceptions show
                        // their own message.
                        if (ex.Message.Contains("Index was outside the bounds"))
                        {
                            msg = "Check to see if you have extraneous blank lines in the following progress file:";
                            msg += Environment.NewLine + Environment.NewLine;
                            msg += filepath;
                        }
                        else
                            msg = ex.Message;
                        MessageBox.Show(msg, "CboTitleMakingProgressSelectedIndexChanged()");
                    }

                    // Did the currently selected title turn out to have been completed?
                    gbAddProgress.ForeColor = Color.White;
                    // Only an exact match counts as complete. With a 50,000-word book and 50,000
                    // words summed, the group box is disabled, while a sum of 50,200 leaves it
                    // enabled.
                    if (wordsProofed == totalWordsInTitleFromComboBox)
                    {
                        gbAddProgress.Text = @"Title has been completed...";
                        gbAddProgress.Enabled = false;
                    }
                    else
                    {
                        gbAddProgress.Text = @"Log additional proofreading progress...";
                        gbAddProgress.Enabled = true;
                    }

                    this.Cursor = Cursors.Default;  // added 09/10/07 hoping to snuff cursor issue

                    // Sorted orders the items by their text, not by time, so the earliest session
                    // is found further down by parsing every item rather than by taking the first
                    // one.
                    cboProgressionFile.Sorted = true;
                    this.Cursor = Cursors.Default;  // added 09/10/07 hoping to snuff cursor issue

                    #region alert user to the work we've done!
                    string msgExtraData = string.Empty;
                    {
                        // The summary uses the earliest record by timestamp, as chosen by
                        // progMadeEarliestRecord from the unsorted list.
                        if (_listProgMade.Count > 0)
                        {
                            msgExtraData = "Session records containing info on this title, " + @"""" + title + @""": ";
                            msgExtraData += _listProgMade.Count.ToString();
                            msgExtraData += Environment.NewLine;
                            ProgressMade pmEarliest = progMadeEarliestRecord(_listProgMade);
                            msgExtraData += @"The proofreading session with the earliest DateTime stamp for ";
                            msgExtraData += @"this title is dated ";
                            msgExtraData += pmEarliest.DateAndTimeProgressOccurred.ToString() + @". ";
                            msgExtraData += pmEarliest.ExtraData = pmEarliest.ExtraData + Environment.NewLine + Environment.NewLine;
                            msgExtraData += @"Filepath of file containing this earliest proofreading session ";
                            msgExtraData += @"for the given title:" + Environment.NewLine + Environment.NewLine;
                            msgExtraData += pmEarliest.Filepath;
                        }
                        else
                        {
                            // No matching session was found, so the percent, total-words and
                            // session-count labels are set straight to zero here.
                            msgExtraData = @"No proofreading session data found for title ";
                            msgExtraData += @"""" + title + @"""";
                            // no proofreading sessional progress found. 
                            // must mean the proofreading effort for this title is 0% done,
                            // with no words and no sessions so far.
                            lblPercentDone.Text = "Percent done: 0.00 %";
                            lblTotWrdAllSess.Text = @"Total words proofed across" + Environment.NewLine + @"all sessions: 0";
                            lblTotalSessions.Text = @"Total proofread" + Environment.NewLine + @"sessions: 0";
                        }

                        #region sort the progress made in list from earliest to latest
                        {
                            // The remaining label updates depend on at least one matching session;
                            // the else branch below handles titles with none.
                            if (_listProgMade.Count > 0)
                            {
                                int countMade = _listProgMade.Count;
                                // The list is replaced by the sorted one, and the count check that
                                // follows guards the label updates against a sort that returns a
                                // different number of entries.
                                _listProgMade = sortProgressMadeListFromEarliestToLatestDateTime(_listProgMade);

                                if (_listProgMade.Count == countMade)
                                {
                                        // Three slots are reserved per session, for file name,
                                        // timestamp and a blank separator. For example, two
                                        // sessions give six entries, filled at offsets 0, 3, and
                                        // so on.
                                        string[] arrElegant = new string[3 * countMade];
                                        int iEl = 0;
                                        foreach (ProgressMade pm in _listProgMade)
                                        {
                                            string fil = Path.GetFileName(pm.Filepath);
                                            arrElegant[iEl] = @"File: " + fil;
                                            arrElegant[iEl + 1] = "DateTime of Session: " + pm.DateAndTimeProgressOccurred.ToString();
                                            arrElegant[iEl + 2] = String.Empty;
                                            iEl += 3;
                                        }

                                        // The temp file name keeps at most six characters of the
                                        // converted title and adds ".txt", so a converted value
                                        // "abcdefgh" gives ".\Resources\Temp\abcdef.txt".
                                        string tempFile = @".\Resources\Temp\";
                                        string shortenedTitleOfNew = convertProofreaderNameToLowercaseWithoutSpaces(title);
                                        if (shortenedTitleOfNew.Length > 6)
                                            shortenedTitleOfNew = shortenedTitleOfNew.Substring(0, 6);
                                        shortenedTitleOfNew += ".txt";
                                        tempFile += shortenedTitleOfNew;

                                        if (cboProgressionFile.Items.Count > 0)
                                        {
                                            // Starting from the current time means any recorded
                                            // session is earlier. Each item is parsed back with
                                            // DateTime.Parse under the same culture whose ToString
                                            // produced it, and the smallest value is kept.
                                            System.DateTime dt = System.DateTime.Now;
                                            for (int id = 0; id < cboProgressionFile.Items.Count; id++)
                                                {
                                                    System.DateTime _dt = DateTime.Parse(cboProgressionFile.Items[id].ToString());
                                                    if (_dt < dt)
                                                        dt = _dt;
                                                }
                                            // The earliest time is turned back into text and
                                            // matched exactly against the items. This finds it
                                            // because the items were added with the same ToString
                                            // formatting.
                                            int index = indexOfMatchingString(dt.ToString(), cboProgressionFile);
                                            if (index > -1)
                                            {
                                                cboProgressionFile.SelectedIndex = index;
                                                string msg = "Combobox has selected the earliest proofreading progress made ";
                                                msg += "on title '" + title + "'";
                                                statusLabel.Text = msg;
                                                // If no entry has this title and time, the helper
                                                // returns a new object dated 1 Jan 1800 instead of
                                                // null, so PM is never null here.
                                                ProgressMade PM = progressInListWithThisDateTimeAndTitle(dt, title, _listProgMade);
                                                string _wordsThisSession = string.Format(
                                                    "{0:#,##0.##}", PM.WordsProofedThisSession);
                                                lblTotalSessions.Text = @"Total proofread" + Environment.NewLine;
                                                // The session count is the number of distinct
                                                // timestamp items, so files sharing one timestamp
                                                // count as a single session.
                                                this.lblTotalSessions.Text += @"sessions: " + cboProgressionFile.Items.Count.ToString();
                                                string _wordsp = string.Format("{0:#,##0.##}", wordsProofed);
                                                lblTotWrdAllSess.Text = @"Total words proofed across" + Environment.NewLine;
                                                lblTotWrdAllSess.Text += @"all sessions: " + _wordsp;
                                                string titleMatches = @"Title matches: ";
                                                titleMatches += iTitles.ToString() + Environment.NewLine;
                                                titleMatches += "Title non-matches: " + iNonMatches.ToString();
                                                // The proofed total and the book length are read
                                                // back from the label text written just above, not
                                                // taken from wordsProofed and the book length
                                                // variable directly.
                                                int totWrdsProofed = extractTrailingNumberFromLabelText(lblTotWrdAllSess);
                                                int bookWordsLength = extractTrailingNumberFromLabelText(lblBookLength);

                                                // Let's use the ToComplete class to find the three primary values
                                                toComplete.BookLength = bookWordsLength;
                                                toComplete.WordsProofed = totWrdsProofed;
                                                // The words still needed are the difference, e.g. a
                                                // 40,000-word book with 32,500 proofed leaves 7,500.
                                                toComplete.StillNeeded = toComplete.BookLength - toComplete.WordsProofed;
                                                // ===================================
                                                // Now, we sample the work done and compute a percentage,
                                                // so we can say how close we are to being done!
                                                // =================================================

                                                if (totWrdsProofed < 1)
                                                {
                                                    lblPercentDone.Text = "Percent done: 0.00 %";
                                                }
                                                else
                                                {
                                                    // The cutoff is recomputed with the same three
                                                    // tiers, this time from the book length read back
                                                    // out of the label.
                                                    cutoff = 5000;
                                                    if (bookWordsLength < 30000)
                                                        cutoff = 2500;
                                                    if (bookWordsLength < 15000)
                                                        cutoff = 1000;
                                                    if (totWrdsProofed < bookWordsLength)
                                                    {
                                                        // decimal.Divide keeps the fraction that integer
                                                        // division would drop. For 32,500 of 40,000 it gives
                                                        // 0.8125, shown as 81.25 after two decimal places
                                                        // from DecimalPlaceNoRounding.
                                                        double percentDone = (double)(100M * decimal.Divide(totWrdsProofed, bookWordsLength));
                                                        // The complete checkbox is enabled only when the
                                                        // remaining words are within the cutoff. For a
                                                        // 40,000-word book (cutoff 5000), 36,000 proofed
                                                        // leaves 4,000 and enables it, while 34,000 leaves
                                                        // 6,000 and disables it.
                                                        if (bookWordsLength - totWrdsProofed <= cutoff)
                                                            chkComplete.Enabled = true;
                                                        else
                                                            chkComplete.Enabled = false;
                                                        string pDone = DecimalPlaceNoRounding(percentDone, 2) + " %";
                                                        this.lblPercentDone.Text = "Percent done: " + pDone;
                                                    }
                                                    else if (totWrdsProofed == bookWordsLength)
                                                    {
                                                        // An exact match shows 100% and rewrites the total
                                                        // with the book length. When the proofed words
                                                        // exceed the length, neither branch runs, and the
                                                        // percent label and checkbox keep their earlier
                                                        // state.
                                                        this.lblPercentDone.Text = "Percent done: 100.00 %";
                                                        _wordsp = string.Format("{0:#,##0.##}", bookWordsLength);
                                                        lblTotWrdAllSess.Text = @"Total words proofed across" + Environment.NewLine;
                                                        lblTotWrdAllSess.Text += @"all sessions: " + _wordsp;
                                                    }
                                                }
                                                System.DateTime dtTitleDueDate = FindDueDateForTitle(title);
                                                // A due date still in the future gives a rate or
                                                // hours figure. A due date now or past falls to the
                                                // else branch, which reports overdue or completed.
                                                if (dtTitleDueDate > System.DateTime.Now)
                                                {
                                                    // 2) If this title has a due date in the future
                                                    System.TimeSpan tsa = dtTitleDueDate - System.DateTime.Now;
                                                    if (tsa.TotalDays >= 1)
                                                    {
                                                        // make calculation to find out how many words/day need to be done
                                                        int wordsNeeded = bookWordsLength - totWrdsProofed;
                                                        // The remaining words are spread over the exact
                                                        // fractional days left. For example, 7,500 words
                                                        // with 2.5 days left needs 3,000 words a day.
                                                        double wordsPerDayNeeded = (double)decimal.Divide(wordsNeeded, (decimal)tsa.TotalDays);
                                                        string formattedPerDayResult = string.Format("{0:#,##0.##}",
                                                                                                     wordsPerDayNeeded);
                                                        lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                                        lblWorkRate.Text += formattedPerDayResult + @" words/day";
                                                    }
                                                    else
                                                    {
                                                        // find out how many hours remain until the due date
                                                        double hrsRemain = tsa.TotalHours;
                                                        string formatted = string.Format("{0:#,##0.##}",
                                                                                    hrsRemain);
                                                        lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                                        lblWorkRate.Text += @"Hrs remaining: " + formatted;
                                                    }
                                                    int lengthRounded = extractTrailingNumberFromLabelText(lblBookLength);
                                                    int proofedRounded = extractTrailingNumberFromLabelText(lblTotWrdAllSess);
                                                    // The offer to open a matching document is made only
                                                    // while the title is still unfinished by the label
                                                    // figures.
                                                    if (proofedRounded < lengthRounded)
                                                        // Check for document closely matching title, offer to open it if found
                                                        checkForWordProcessorDocumentMatchingTitle(title);
                                                }
                                                else
                                                {
                                                    // 3) But if this title is more than a day past due or
                                                    // an hour past due, for example...
                                                    int totalBookWords = getTotalWordsForThisTitle(title);
                                                    int totalProofReadForThisTitle = extractTrailingNumberFromLabelText(lblTotWrdAllSess);
                                                    if (dtTitleDueDate < System.DateTime.Now && totalProofReadForThisTitle < totalBookWords)
                                                    {
                                                        // A title past due with words outstanding is shown
                                                        // as overdue only if its project file does not
                                                        // already mark it completed.
                                                        if (!ProjectFileShowsTitleAsCompletedProject(title))
                                                        {
                                                            lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                                            lblWorkRate.Text += @"overdue since " + dtTitleDueDate.ToShortDateString();
                                                        }

                                                    }
                                                    else if (totalProofReadForThisTitle == totalBookWords)
                                                    {
                                                        // So the proofreading progress tallies as complete.
                                                        System.DateTime dtTitleCompleted = FindCompletionDateForTitle(title);
                                                        lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                                        lblWorkRate.Text += @"Completed " + dtTitleCompleted.ToShortDateString();
                                                        lblPercentDone.Text = "Percent done: 100.00 %";
                                                        string _wordsTheTitle = string.Format("{0:#,##0.##}", bookWordsLength);
                                                        lblTotWrdAllSess.Text = @"Total proofed all sessions:" + Environment.NewLine;
                                                        lblTotWrdAllSess.Text += _wordsTheTitle + @" words";
                                                    }
                                                } // end of else statement in file-found block of code...
                                            }
                                        }
                                }
                                // This check runs after every path through the block above,
                                // including a sort that changed the count. A project file marked
                                // completed therefore overrides the total, percent and work-rate
                                // labels with the full book length and the recorded completion
                                // date.
                                if (ProjectFileShowsTitleAsCompletedProject(title) == true)
                                {
                                    string _wordsTheTitle = string.Format("{0:#,##0.##}", totalWordsInTitleFromComboBox);
                                    lblTotWrdAllSess.Text = @"Total words proofed across" + Environment.NewLine;
                                    lblTotWrdAllSess.Text += @"all sessions: " + _wordsTheTitle;
                                    this.lblPercentDone.Text = "Percent done: 100.00 %";

                                    lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                    lblWorkRate.Text += @"Completed " + FindCompletionDateForTitle(title).ToShortDateString();
                                }
                            }
                            else
                            {
                                // This path runs when the scan found no matching session; the
                                // labels were already zeroed above, and only due-date and
                                // completion handling remain.
                                MessageBox.Show(@"No proofreading sessions data for this title", title);
                                System.DateTime dtTitleDueDate = FindDueDateForTitle(title);
                                if (dtTitleDueDate < System.DateTime.Now)
                                {
                                    // Overdue titles are split by whether the project is already
                                    // recorded as completed. Only unfinished ones are reported as
                                    // overdue and may get the offer to mark them done.
                                    if (ThisProjectIsAlreadyCompleted(title) == false)
                                    {

                                        lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                        lblWorkRate.Text += @"Title is overdue";
                                        // Now, if the title that turns up missing proofreading sessions INITIATE
                                        // proofreading date is better than 6 months ago, we better OFFER to 
                                        // mark it as done...
                                        System.DateTime initiateDate = FindInitiationDateForTitle(title);
                                        System.TimeSpan timeSinceInitiation = System.DateTime.Now - initiateDate;
                                        // 183 days is the six-month threshold from the initiation
                                        // date; an overdue title initiated more recently gets only
                                        // the overdue text.
                                        if (timeSinceInitiation.TotalDays > 183)
                                        {
                                            string msgAlaCarte = @"It's been more than six months since title '" + title + @"' was initiated. ";
                                            msgAlaCarte += @"Yet, no proofreading sessions' data was found for this title. Should ";
                                            msgAlaCarte += @"""Talvovio"" mark this project as completed?";
                                            // Button2 (No) is the default, so pressing Enter
                                            // declines marking the project finished.
                                            DialogResult result =
                                            MessageBox.Show(msgAlaCarte,
                                                            @"Complete project?",
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button2);
                                            if (result == DialogResult.Yes)
                                            {
                                                // user wants this complete
                                                markThisTitleFinished(title);
                                                // then file that completed date!
                                                System.DateTime dtTitleCompleted = FindCompletionDateForTitle(title);
                                                lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                                lblWorkRate.Text += @"Completed " + dtTitleCompleted.ToShortDateString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                        lblWorkRate.Text += @"Completed " + ThisProjectCompletionDate(title).ToShortDateString();
                                    }

                                }
                                // As in the branch with sessions, a project file marked completed
                                // replaces the labels with the full book length and its completion
                                // date.
                                if (ProjectFileShowsTitleAsCompletedProject(title) == true)
                                {
                                    string _wordsTheTitle = string.Format("{0:#,##0.##}", totalWordsInTitleFromComboBox);
                                    lblTotWrdAllSess.Text = @"Total words proofed across" + Environment.NewLine;
                                    lblTotWrdAllSess.Text += @"all sessions: " + _wordsTheTitle;
                                    this.lblPercentDone.Text = "Percent done: 100.00 %";

                                    lblWorkRate.Text = @"Work rate needed:" + Environment.NewLine;
                                    lblWorkRate.Text += @"Completed " + FindCompletionDateForTitle(title).ToShortDateString();
                                }
                                // With no session data, the search for a matching document runs
                                // for every title, whether or not it is overdue or completed.
                                checkForWordProcessorDocumentMatchingTitle(title);
                            }
                        }
                        #endregion
                    }
                    #endregion
                } // end of if the progression directory exists...
                this.Cursor = Cursors.Default;
            }
            // This runs whatever was selected. The counter goes back to 1 and takes focus, and
            // selecting its first character lets the next keystroke replace that 1.
            numWordsThisSession.Value = 1;
            this.numWordsThisSession.Focus();
            this.numWordsThisSession.Select(0, 1);
        }

        private void checkForWordProcessorDocumentMatchingTitle(string title)
        {
            /* Let's check for a WordProcessingDocument file that may be a match for this title!
             * The notesDir directory contains copies of MSWord documents and/or
             * OpenOffice Writer documents.
             * The names of the files should always be written with the first word
             * of the corresponding title of the proofreading project which' progress we
             * are asserting here... so search that directory for a word doc of that type,
             * and if you find it ask the user whether to open that file. */
            // First of all, is there a notesDir?
            if (System.IO.Directory.Exists(notesDir))
            {
                string msg = "Now we'll peruse Notes directory for docs that might match our title...";
                msg += "Here is the full path of the directory Talvovio will search:";
                msg += Environment.NewLine + Environment.NewLine + notesDir;
                System.IO.DirectoryInfo dirNotes = new System.IO.DirectoryInfo(notesDir);
                // Only the top level of the Notes directory is listed, and the "*.*" pattern
                // includes every file regardless of extension.
                System.IO.FileInfo[] fileArrayNotesdocs = dirNotes.GetFiles("*.*");
                if (fileArrayNotesdocs.Length > 0)
                {
                    // Interesting. We found Notes files in the directory, I guess..
                    int iOfficeDocs = MSWordAndOpenOfficeDocsFoundInDirectory(notesDir);
                    if (iOfficeDocs > 0)
                    {
                        msg = @"Our 'Notes' directory contains " + fileArrayNotesdocs.Length.ToString() + " ";
                        msg += @"file(s), of which " + iOfficeDocs.ToString() + " could be a ";
                        msg += "match for title '" + title + "'...";
                        // Now, just how close is the word in each file with the title?
                        foreach (System.IO.FileInfo fInfo in fileArrayNotesdocs)
                        {
                            string fileWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fInfo.FullName);
                            string firstWordOfFile = getFirstWordTrimmedAndLowercased(fileWithoutExtension);
                            string firstWordOfTitle = getFirstWordTrimmedAndLowercased(title);
                            string fileWithFileExtension = Path.GetFileName(fInfo.FullName);
                            // A file is a candidate when the first word of its name, without
                            // extension, equals the first word of the title, both as returned by
                            // getFirstWordTrimmedAndLowercased.
                            if (firstWordOfTitle == firstWordOfFile)
                            {
                                // 101916, don't just show word processor file link,
                                // get consent first...
                                System.DateTime dtDueDateForTitle = RetrieveDueDateOfTitle(title);
                                msg = "Possible word processor document match for title '";
                                msg += title + "':" + Environment.NewLine + Environment.NewLine + fileWithFileExtension;
                                msg = "\"Talvovio\" found a word processor file that may match ";
                                msg += "the selected title. Would you like to open document '";
                                msg += fileWithFileExtension + "' for the proofreading project due ";
                                msg += dtDueDateForTitle.ToShortDateString() + "?";
                                // The mouse pointer is moved to a fixed offset of 593 by 430
                                // pixels from the form's top-left corner before the question
                                // appears.
                                Cursor.Position = new Point(this.Left + 593, this.Top + 430);
                                DialogResult result =
                                MessageBox.Show(msg,
                                                "Open document?",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2);
                                // Declining leaves the loop free to ask about the next file whose
                                // first word also matches.
                                if (result == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // Process.Start is given the document's full path so the
                                        // system opens the file itself rather than a named
                                        // program.
                                        System.Diagnostics.Process.Start(fInfo.FullName);
                                    }
                                    catch (Exception bummer)
                                    {
                                        MessageBox.Show(bummer.Message);
                                        // If opening fails, the error is shown and the search goes
                                        // on to the next file. A successful open returns, so at
                                        // most one document is opened per call.
                                        continue;
                                    }
                                    return;
                                }
                            }
                            else
                            {
                                msg = "First word of title '" + title + @"' is '";
                                msg += firstWordOfTitle + "', but first word of filename '";
                                msg += fileWithFileExtension + @"' is '";
                                msg += firstWordOfFile + @"'";
                            }
                        }
                    }
                }
            }
        }   // end of method checkForWordProcessorDocumentMatchingTitle

        /// <summary>
        /// The eighth line of each project file (index 7) is overwritten, so every project file
        /// must have at least eight lines. Example: WordsProofed 52,000 with TotalWordsInBook
        /// 50,000 rewrites that line as "WordsProofed^50000".
        /// </summary>
        private void ifAnyProjectFileWordsProofedIsGreaterThanTotalWordsInBookThenCorrect()
        {
            /*
            A given project's progress may be exaggerated in that the words
            proofed is higher than the total words in book.
            
            This code will go into every project file in the projects directory. If any
            project file has a wordsProofed higher than its corresponding totalWordsInBook
            value, we change the wordsProofed value to match the totalWordsInBook, so no more
            exaggerated displays of project wordsProofed to totalWordsInBook value!
             */
            if (System.IO.Directory.Exists(projectsDir))
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(projectsDir);
                System.IO.FileInfo[] fileArray = dir.GetFiles("*.txt");
                foreach (System.IO.FileInfo sourceFile in fileArray)
                {
                    // parse all linesData in a file into the ProofreadProject object
                    string[] linesData = new string[8];
                    linesData = System.IO.File.ReadAllLines(sourceFile.FullName);
                    ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(linesData);
                    if (pp.WordsProofed > pp.TotalWordsInBook)
                    {
                        // Reassign the exaggerated WordsProofed value!
                        linesData[7] = @"WordsProofed^" + pp.TotalWordsInBook.ToString();
                        // Only files whose proofed count exceeded the book length are written
                        // back; every other line is kept as read.
                        System.IO.File.WriteAllLines(sourceFile.FullName, linesData);
                    }
                }
            }
        }   // end of void ifAnyProjectFileWordsProofedIsGreaterThanTotalWordsInBookThenCorrect
        /// <summary>
        /// Every project file is parsed only to get its title. The reconciling helper then locates
        /// the file again by that title and reads it a second time.
        /// </summary>
        private void ensureAllProjectFilesHoldUpdatedWordsProofedData()
        {
            if (System.IO.Directory.Exists(projectsDir))
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(projectsDir);
                System.IO.FileInfo[] fileArray = dir.GetFiles("*.txt");
                foreach (System.IO.FileInfo sourceFile in fileArray)
                {
                    // parse all linesData in a file into the ProofreadProject object
                    string[] linesData = new string[8];
                    linesData = System.IO.File.ReadAllLines(sourceFile.FullName);
                    ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(linesData);
                    // OK, now laser in on each project file and see if the wordsProofed value
                    // has been updated with the correct value...
                    ensureProjectFileContainsUpToDateValueForWordsProofed(pp.Title);
                }
            }
        }

        /// <summary>
        /// The stored count is only ever raised, never lowered. It changes when it is below the
        /// progress-file sum, the book length is positive, and that sum is still below the book
        /// length. Example: stored 10,000, sum 12,000, book 50,000 updates to 12,000, while a sum
        /// of 50,000 leaves the file unchanged.
        /// </summary>
        private void ensureProjectFileContainsUpToDateValueForWordsProofed(string _title)
        {
            // we've already got a method for finding the filepath for project files...
            string fileToOpen = findProjectFileWithThisTitle(_title);
            // find out totalWordsProofed in all progress files for this title...
            int totalWordsInProgressFiles = totalWordsProofreadInTitlePerProgressFiles(_title);
            string[] linesData = new string[8];
            linesData = System.IO.File.ReadAllLines(fileToOpen);
            ProofreadProject pp = ParseEightLinesOfProjectFileIntoProofreadObject(linesData);
            if ( pp.WordsProofed < totalWordsInProgressFiles 
                && pp.TotalWordsInBook > 0 
                && totalWordsInProgressFiles < pp.TotalWordsInBook)     // added the latter on 08/25/10, so we DON'T
                // have any chance of messing up a 100% complete project!!
                updateProjectFileWithThisWordsProofedTotal(fileToOpen, totalWordsInProgressFiles);
        }

        /// <summary>
        /// Only the eighth line is replaced, with "WordsProofed^" followed by the count, so the
        /// file must already have at least eight lines.
        /// </summary>
        private void updateProjectFileWithThisWordsProofedTotal(string _filepath, int _words)
        {
            string[] linesData = new string[8];
            linesData = System.IO.File.ReadAllLines(_filepath);
            linesData[7] = @"WordsProofed^" + _words.ToString();
            System.IO.File.WriteAllLines(_filepath, linesData);
        }

        /// <summary>
        /// Each file gives at most one count. If a file has several "proofed" or "in title" lines,
        /// the last of each wins. A blank line makes array[0] throw, and nothing here catches it.
        /// </summary>
        private int totalWordsProofreadInTitlePerProgressFiles(string _title)
        {
            int runningTotalOfWordsProofed = 0;
            if (System.IO.Directory.Exists(progsDir))
            {
                System.IO.DirectoryInfo dirProg = new System.IO.DirectoryInfo(progsDir);
                System.IO.FileInfo[] fileArrayProgress = dirProg.GetFiles("*.txt", SearchOption.AllDirectories);
                char[] delim = new char[] { ':' };
                foreach (System.IO.FileInfo sourceFile in fileArrayProgress)
                {
                    string[] linesProgressFile = new string[3];
                    linesProgressFile = System.IO.File.ReadAllLines(sourceFile.FullName);

                    string extractedTitle = string.Empty;
                    int proofedInArray = 0;
                    // OK, go ahead and compare this proofed value which lies at
                    // lineItem array[01].
                    foreach (string lineItem in linesProgressFile)
                    {
                        // Splitting into at most two pieces keeps any colons inside a title as
                        // part of that title.
                        string[] array = lineItem.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (array[0] == "proofed")
                            proofedInArray = int.Parse(array[1]);
                        if (array[0] == "in title")
                            extractedTitle = array[1];
                    }

                    // As in the title handler, titles are compared ignoring case and surrounding
                    // spaces, so the total here agrees with the one shown on screen.
                    if (extractedTitle.Trim().ToLower() == _title.Trim().ToLower())
                        runningTotalOfWordsProofed += proofedInArray;
                }
            }
            return runningTotalOfWordsProofed;
        }   // end of method totalWordsProofreadInTitlePerProgressFiles

        private System.DateTime RetrieveDueDateOfTitle(string _title)
        {
            // The returned value is the due date in the project object read for the title.
            System.DateTime dtDueDateForTitle = fauxCompletionDate;   // set equal to top field
            ProofreadProject pp = RetrieveProofreadProjectObjectDataFromFile(_title);
            dtDueDateForTitle = pp.DueDateForProject;
            return dtDueDateForTitle;
        }

        private int progressFilesShowThisTotalWordsProofedForTitle(string _title)
        {
            /* We must be vigilant here: because this method begets the mistake of
             * summing wordsProofed double or even triple to past true value in some cases,
             * we gotta be on the look for/lookout for these exaggerating summed values!
             * How? Well, obviously, one way is to look at the word that says "PROOFED"
             * in a title progression file!! */
            int runningTotalOfWordsProofed = 0;
            if (System.IO.Directory.Exists(progsDir))
            {
                System.IO.DirectoryInfo dirProg = new System.IO.DirectoryInfo(progsDir);
                System.IO.FileInfo[] fileArrayProgress = dirProg.GetFiles("*.txt", SearchOption.AllDirectories);
                char[] delim = new char[] { ':' };
                foreach (System.IO.FileInfo sourceFile in fileArrayProgress)
                {
                    string[] linesProgressFile = new string[3];
                    linesProgressFile = System.IO.File.ReadAllLines(sourceFile.FullName);
                    // proofedInArray holds the file's "proofed" count until its matching title
                    // line adds it to the total.
                    int proofedInArray = 0;
                    // The title must match exactly, including case and spaces, unlike the trimmed,
                    // lowercased comparison in the other sum. A file with several matching title
                    // lines adds its count once per such line.
                    foreach (string lineItem in linesProgressFile)
                    {
                        string[] array = lineItem.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (array[0] == "proofed")
                            proofedInArray = int.Parse(array[1]);
                        if ((array[0] == "in title" && array[1] == _title))
                            runningTotalOfWordsProofed += proofedInArray;
                    }
                }
            }
            return runningTotalOfWordsProofed;
        }

        /// <summary>
        /// The first entry with an exact title match and an equal timestamp is returned. Otherwise
        /// a new entry dated 1 Jan 1800 midnight is returned as the not-found marker, so the result
        /// is never null.
        /// </summary>
        private ProgressMade progressInListWithThisDateTimeAndTitle(System.DateTime dt, string title, List<ProgressMade> _list)
        {
            ProgressMade _progMade = new ProgressMade();
            foreach (ProgressMade _pm in _list)
            {
                if (_pm.Title == title && _pm.DateAndTimeProgressOccurred == dt)
                {
                    _progMade = _pm;
                    return _progMade;
                }
            }
            _progMade.DateAndTimeProgressOccurred = System.DateTime.Parse("1/1/1800 12:00:00 AM");
            return _progMade;
        }

        /// <summary>
        /// A linear search compares each item's text by ordinal equality and stops at the first
        /// hit; it returns -1 when nothing matches or the combobox is empty.
        /// </summary>
        private int indexOfMatchingString(string toMatch, ComboBox cbo)
        {
            int indexOfMatch = -1;
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                string strLoop = cbo.Items[i].ToString();
                if (strLoop == toMatch)
                {
                    indexOfMatch = i;
                    break;
                }
            }
            return indexOfMatch;
        }

        private void ToolStripAddClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Update stats in middle of GUI panels, relating first to the cboProgressionFile, 
        /// which should contain future items matching the timestamp for file names where
        /// session info is recorded during proofreading operations...
        /// </summary>
        private void CboProgressionFileSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A negative index, as after Items.Clear in the title handler, leaves the labels
            // untouched.
            if (cboProgressionFile.SelectedIndex >= 0)
            {
                // The session count is the number of distinct timestamp items in the combobox, not
                // a count of files on disk.
                int totalProgs = cboProgressionFile.Items.Count;
                string totPrgs = string.Format("{0:#,##0.##}", totalProgs);
                lblTotalSessions.Text = @"Total progress sessions:" + Environment.NewLine;
                this.lblTotalSessions.Text += totPrgs;

                string theItem = cboProgressionFile.Items[cboProgressionFile.SelectedIndex].ToString();

                // now figure out date for directory...
                char[] delims = new char[] { ' ' };
                // The item text is split on spaces into date, time and, under a 12-hour culture,
                // an AM/PM marker; the date piece gives the year, month and day folders.
                string[] result = theItem.Split(delims, StringSplitOptions.RemoveEmptyEntries);
                System.DateTime dt = System.DateTime.Parse(result[0]);
                // The folder path is Progress\year\month\day. The second path below uses the same
                // order.
                int year = dt.Year;
                int month = dt.Month;
                int day = dt.Day;
                // The time piece has its colons turned into underscores and is then split, so
                // "4:05:09" gives hrs 4, mins 5 and secs 9.
                string[] result2 = theItem.Split(delims, StringSplitOptions.RemoveEmptyEntries);
                result2[1] = result2[1].Replace(":", "_");
                delims = new char[] { '_' };
                string[] result3 = result2[1].Split(delims, StringSplitOptions.RemoveEmptyEntries);
                int hrs = int.Parse(result3[0]);
                int mins = int.Parse(result3[1]);
                int secs = int.Parse(result3[2]);
                // This first candidate path uses unpadded numbers, e.g. "4_5_9.txt", and the hour
                // exactly as shown in the item text.
                string progressFilepath = @".\Resources\Progress\" + year.ToString() + @"\"
                                          + month.ToString() + @"\" + day.ToString() + @"\";
                progressFilepath += hrs.ToString() + "_" + mins.ToString() + "_" + secs.ToString() + ".txt";
                if (theItem.EndsWith("PM"))
                {
                    if (hrs < 12)
                        result2[1] = result2[1].Replace(hrs.ToString(), (hrs + 12).ToString());
                }
                else
                {
                    // but when hours is < 10 in AM, we need to make hour values 2 chars wide...
                    if (hrs.ToString().Length < 2)
                    {
                        string hour = "0" + hrs.ToString();
                        result2[1] = result2[1].Replace(hrs.ToString(), hour);
                    }
                }

                string progressDirFile = @".\Resources\Progress\" + year.ToString() + @"\" + month.ToString() + @"\" + day.ToString() + @"\";
                // again, making all these fools into strings...
                string _hrs = string.Empty;
                string _mins = string.Empty;
                string _secs = string.Empty;
                if (hrs.ToString().Length < 2)
                    _hrs = "0" + hrs.ToString();
                else
                    _hrs = hrs.ToString();
                if (mins.ToString().Length < 2)
                    _mins = "0" + mins.ToString();
                else
                    _mins = mins.ToString();
                if (secs.ToString().Length < 2)
                    _secs = "0" + secs.ToString();
                else
                    _secs = secs.ToString();

                // The second candidate pads each part to two digits, e.g. "04_05_09.txt", under
                // the same year\month\day folder.
                progressDirFile += _hrs + "_" + _mins + "_" + _secs + ".txt";

                string[] linesInFile = new string[3];
                // The unpadded path is tried first, then the padded one; if neither exists the
                // handler returns without reading anything.
                if (System.IO.File.Exists(progressFilepath))
                    linesInFile = System.IO.File.ReadAllLines(progressFilepath);
                else if (System.IO.File.Exists(progressDirFile))
                    linesInFile = System.IO.File.ReadAllLines(progressDirFile);
                else
                    return;

                delims = new char[] { ':' };
                foreach (string lineItem in linesInFile)
                {
                    string[] array = lineItem.Split(delims, StringSplitOptions.RemoveEmptyEntries);
                    if (array[0] == "proofed")
                    {
                        string _proofed = string.Format("{0:#,##0.##}", int.Parse(array[1]));
                    }
                }
            }
        }

        private void updateLabelsOnProgressPanel(System.DateTime dt, string title)
        {
            // The session's data comes from findProgressFileData for this time and title.
            ProgressMade progressObj = findProgressFileData(dt, title);
            string report = "We will now search for a progress file containing title '" + title + "' and DateTime of ";
            report += "proofreading session recording '" + dt.ToString() + "'...";
            report = "We found a progress file containing the title and timestamp we need:" + Environment.NewLine;
            report += progressObj.Filepath + Environment.NewLine;
            report += progressObj.Title + Environment.NewLine;
            report += progressObj.DateAndTimeProgressOccurred.ToString() + Environment.NewLine;
            report += progressObj.WordsProofedThisSession.ToString() + " words proofed";
            string _words = string.Format("{0:#,##0.##}", progressObj.WordsProofedThisSession);
            this.lblTotalSessions.Text = @"Total progress sessions:" + Environment.NewLine;
            // The session label is set from the number of paths returned for the title, not from
            // the combobox item count used by the other handlers.
            List<string> progressFilePaths = ListFilesForAllProgressSessionsForTitle(title);
            this.lblTotalSessions.Text += progressFilePaths.Count.ToString();
        }
    }
}
