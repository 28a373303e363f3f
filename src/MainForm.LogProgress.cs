/*
 * Records one proofreading session for the title chosen in the combo box, after checking it
 * against the title's project file and the sum of its earlier session files. The click handler
 * reads the project file, reopens it with a placeholder completion date when sessions fall short,
 * and refuses to save on a finished project, an overflowing word count, a future time or a
 * rejected duplicate. It writes a three-line progress file under a year/month/day folder and then
 * updates the session combo, the totals, percent done, the work-rate labels and the status label.
 * The listing method finds a title's progress files by matching their "in title" line, and the
 * remaining members show a placeholder panel, refresh the status label and prefill the word count.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using System.Linq;
#endregion

namespace Talvovio
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Validates one session entry, writes its progress file and refreshes every summary label.
        /// Each refusal shows a message and returns before anything is written, apart from the
        /// project-file rewrite done while reading the file.
        /// </summary>
        private void BtnLogProgressClick(object sender, EventArgs e)
        {
            // Takes the text of the selected item, so a title must be selected before the button
            // is used.
            String title = cboTitleMakingProgress.Items[cboTitleMakingProgress.SelectedIndex].ToString();
            if (ProjectFileShowsTitleAsCompletedProject(title))
            {
                String warning = "You cannot add proofreading progress data for '" + title + "' because the title's project file ";
                warning += "indicates that this title's proofreading work has been completed.";
                MessageBox.Show(warning, "Progress not logged...");
                return;
            }
            // Book length and the words already logged for this title; the later checks compare
            // these two numbers with each other and with the new session.
            int totalWordsForThisTitle = this.getTotalWordsForThisTitle(title);
            int totalWordsForSessions = this.getTotalWordsSessionsForTitle(title);           
            

            String yearIndex;
            String monthIndex, dayIndex;
            bool completionDateIsFauxValue = false;
            // The session count shown in the label feeds only the wording of the overflow message.
            int numberOfSessions = extractTrailingNumberFromLabelText(lblTotalSessions);

            String projctFile = this.findProjectFileWithThisTitle(title);
            String [] fileLines = File.ReadAllLines(projctFile);           

            yearIndex = this.dtProgSession.Value.Year.ToString();

            monthIndex = this.dtProgSession.Value.Month.ToString();

            dayIndex = this.dtProgSession.Value.Day.ToString();           

            char [] delimit = { '^' };
            String[] words;

            DateTime tempCompletionDat = DateTime.Now;
            // Parsed once from the lines as read, so any rewrite made in the loop below takes its
            // field values from this object.
            ProofreadProject proj = ParseEightLinesOfProjectFileIntoProofreadObject(fileLines);

            // Project lines are '^'-separated key/value pairs. completionDateIsFauxValue being
            // true means the file holds fauxCompletionDate, meaning the project is not finished.
            foreach (String line in fileLines)
            {
                words = line.Split(delimit, StringSplitOptions.RemoveEmptyEntries);

                if (words [0] == "CompletionDate")
                {
                    tempCompletionDat = DateTime.Parse(words [1]);

                    if (tempCompletionDat == fauxCompletionDate)
                        completionDateIsFauxValue = true;
                    else
                    {
                        if (tempCompletionDat < DateTime.Now)
                            completionDateIsFauxValue = false;
                    }
                }

                // A real completion date while sessions still fall short of the book length is
                // turned back into the placeholder. The file is rebuilt as eight tagged lines from
                // proj, and the flag is set so later checks treat the project as unfinished.
                if (words [0] == "CompletionDate" && totalWordsForSessions < totalWordsForThisTitle)
                {
                    DateTime _compDate = DateTime.Parse(words [1]);
                    if (_compDate != fauxCompletionDate)
                    {
                        String [] newFileLines       = new String [8];
                        newFileLines [0] = "Proofreader^" + proj.ProofreaderName;
                        newFileLines [1] = "Customer^" + proj.CustomerName;
                        newFileLines [2] = "InitiationDate^" + proj.InitiationDate.ToString();
                        newFileLines [3] = "DueDate^" + proj.DueDateForProject.ToString();
                        newFileLines [4] = "CompletionDate^" + fauxCompletionDate.ToString();
                        completionDateIsFauxValue = true;

                        newFileLines [5] = "Title^" + proj.Title;
                        newFileLines [6] = "TotalWords^" + proj.TotalWordsInBook;
                        newFileLines [7] = "WordsProofed^" + proj.WordsProofed;

                        File.WriteAllLines(projctFile, newFileLines);
                    }
                }
            }

            // Relative to the working directory, one folder per session date, e.g.
            // Resources\Progress\YYYY\M\D\ with unpadded month and day.
            String currDirectory = ".\\Resources\\Progress\\" + yearIndex + "\\" + monthIndex + "\\" + dayIndex + "\\";

            if (!Directory.Exists(currDirectory))            
                Directory.CreateDirectory(currDirectory);       

            // Derives an H_MM_SS.txt name from the time picker on the 24-hour clock, whatever the
            // culture, e.g. 2:05:09 PM becomes "14_05_09.txt".
            String destination = this.dtProgTime.Value.ToString("H_mm_ss") + ".txt";  // we avoid using ":" for file names so folder can be placed on the clipboard

            String msg = "Logging progress on '" + title + "' to...";
            msg += Environment.NewLine;
            msg += Environment.NewLine;
            msg += "Book length: " + String.Format("{0:#,##0.##}", totalWordsForThisTitle) + " words; proofed thus far: " + String.Format("{0:#,##0.##}", totalWordsForSessions) + " words";
            msg += Environment.NewLine;
            msg += Environment.NewLine;
            msg += "Full Path: " + currDirectory + destination;

            // Placeholder date but all words already logged: the project file and the session
            // files disagree, so nothing is saved.
            if (completionDateIsFauxValue && totalWordsForSessions == totalWordsForThisTitle)
            {
                msg = "Problem: the project file for title '" + title + "' indicates that this proofreading project was NOT completed ";
                msg += tempCompletionDat.ToString() + ". However, summing the words proofed for each existing proofreading session for this title, ";
                msg += "indicates that all " + String.Format ("{0:#,##0.##}", totalWordsForThisTitle) + " words have been proofed.";

                System.Windows.Forms.MessageBox.Show(msg, "Proofreading progress not logged");
                return;
            }
            // A warning only; execution continues to the remaining checks.
            if (!completionDateIsFauxValue && totalWordsForSessions < totalWordsForThisTitle)
            {
                msg = "The project file for title '" + title + "' indicates that this proofreading project IS complete. ";
                msg += "However, the words-proofed across all existing proofreading sessions do not sum to the title's total ";
                msg += "words-length. It may be some or all of the proofreading sessions' progress data is missing. You may ";
                msg += "not have that data or, if you do, may not yet have imported it into \"Talvovio\".";

                System.Windows.Forms.MessageBox.Show(msg, "Please note");
            }

            // Rejects a session that would push the total past the book length, e.g. book 10,000,
            // logged 9,500, session 800 gives an overflow of 300.
            if ((int)this.numWordsThisSession.Value + totalWordsForSessions > totalWordsForThisTitle) 
            {
                int overFlow = (int)this.numWordsThisSession.Value + totalWordsForSessions - totalWordsForThisTitle;
                String strOverflow = String.Format("{0:#,##0.##}", overFlow);
                msg = "The current value in the 'Words proofed this session' number control, when added to the total words ";
                if (numberOfSessions >= 1)
                    msg += "already proofed across " + numberOfSessions + " session(s), would exceed ";
                else
                    msg += "proofread already (zero, in this case), would exceed ";
                msg += " the book length of title '" + title + "' by " + strOverflow + " word(s).";
                System.Windows.Forms.MessageBox.Show(msg, "Proofreading progress not logged");
                return;
            }

            // Project marked complete and every word already logged: there is nothing left to
            // record.
            if (!completionDateIsFauxValue && totalWordsForSessions == totalWordsForThisTitle)
            {
                msg = "Per this title's project file and data collected from its associated proofreading session progress files, ";
                msg += "proofreading for this title has already been completed.";
                System.Windows.Forms.MessageBox.Show(msg, "Proofreading progress not logged");
                return;
            }

            // Returns a path or an empty string. The prompt appears only when that file exists and
            // its path parses to something other than fauxCompletionDate, and "No", the default
            // button, cancels the save.
            String pathToDuplicateOfIdenticalSessionProofedNumber =
                this.anotherSameDaySessionHavingIdenticalWordsProofed(title, (int)this.numWordsThisSession.Value, this.dtProgSession.Value);
            if (pathToDuplicateOfIdenticalSessionProofedNumber.Trim().Length > 0 && System.IO.File.Exists(pathToDuplicateOfIdenticalSessionProofedNumber))
            {
                msg = "An existing proofreading session progress file with the same month/day/year — ";
                msg += Path.GetFileName(pathToDuplicateOfIdenticalSessionProofedNumber);
                msg += " — has an identical number of words proofed — ";
                String tidy = String.Format("{0:#,##0.##}", (int)this.numWordsThisSession.Value);
                msg += tidy + " words. ";

                DateTime timesOfPastProgress = parseProgressFileFullPathToDateTime(pathToDuplicateOfIdenticalSessionProofedNumber);
                if (timesOfPastProgress != fauxCompletionDate)
                {
                    msg += "If you're certain you wan't to save this current progress data anyway, click \"Yes\".";

                    DialogResult result = MessageBox.Show(msg, "Save progress",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.No)
                        return;
                } 
            }

            // A 2-second tolerance lets a picker set to "now" pass while rejecting any real future
            // time.
            String hold = this.dtProgSession.Value.ToString();
            DateTime dateTime = DateTime.Parse(hold);

            if (dateTime > System.DateTime.Now.AddSeconds(2)) 
            {
                msg = "Please modify date and time of day so they don't represent a time in the future.";
                MessageBox.Show(msg, "Proofreading progress not logged...");
                return;
            }           

            msg = title + System.Environment.NewLine;
            msg += this.dtProgTime.Value + System.Environment.NewLine;
            msg += "words proofed this session: " + this.numWordsThisSession.Value.ToString() + System.Environment.NewLine;
            msg += "status: ";
            if (completionDateIsFauxValue)
                msg += "incomplete" + System.Environment.NewLine;
            else
                msg += "completed" + System.Environment.NewLine;

            msg += "previous words proofed: " + totalWordsForSessions.ToString() + System.Environment.NewLine;

            int sum = totalWordsForSessions + (int)this.numWordsThisSession.Value;
            String pretty = String.Format("{0:#,##0.##}", sum);
            msg += "new words proofed will be: " + pretty + System.Environment.NewLine;

            // Progress file format, read back by ListFilesForAllProgressSessionsForTitle:
            // "proofed:N", "in title:Title", "new daily words needed:R".
            String[] lines = new String [3];
            lines[0] = "proofed:" + this.numWordsThisSession.Value.ToString();

            String tidyTitle = string.Empty;
            char[] space = { ' ' };
            // Each word of the title is passed through capitalize and repeated spaces collapse to
            // one. The title stored in the file, and given to the later lookups, is this tidied
            // form.
            String[] titleWords = title.Split(space, StringSplitOptions.RemoveEmptyEntries);
            foreach (String titleWord in titleWords)
                tidyTitle += capitalize(titleWord) + " ";
            title = tidyTitle.Trim();

            lines[1] = "in title:" + title;

            // This session finishes the book, so the needed rate is zero and the title is marked
            // finished at once.
            if (totalWordsForSessions + (int)this.numWordsThisSession.Value >= totalWordsForThisTitle)
            {
                lines [2] = "new daily words needed:0.00";
                this.markThisTitleFinished(title);
            }
            else if (proj.DueDateForProject > DateTime.Now)
            {
                // Days are counted from the session's date and time, not from now. For example,
                // 6,000 words left over 12.5 days gives 480 words/day, and 4,000 of 10,000 words
                // gives 40.00% finished.
                TimeSpan duration = proj.DueDateForProject - dateTime;
                double durInD = duration.TotalDays;
                String durInDstr = DecimalPlaceNoRounding(durInD, 2);
                durInDstr = String.Format("{0:#,##0.##}", durInD);
                msg = "Total time remaining before deadline: " + durInDstr + " days...";
                int wordCount = totalWordsForThisTitle - sum;
                String prettyWordCount = String.Format("{0:#,##0.##}", wordCount);
                msg += " Words still to be proofed: " + prettyWordCount + ". ";
                decimal newDayRate = decimal.Divide(wordCount, (decimal)durInD);
                String v = DecimalPlaceNoRounding((double)newDayRate, 2);
                decimal percentComplete = decimal.Divide(sum, totalWordsForThisTitle);
                String percentDone = DecimalPlaceNoRounding((double)(100 * percentComplete), 2);
                this.statusLabel.Text = title + ": " + percentDone + "% finished";
                lines[2] = "new daily words needed:" + v;
                msg += "Progress file was successfully created. Proofreading for title '" + title + "' is now ";
                msg += percentDone + "% finished. To meet deadline due date of " + proj.DueDateForProject.ToShortDateString() + ", ";
                msg += "you'll need to average " + v + " words daily between now and the due date. ";
            }
            else
            {
                // Past the due date, no rate is computed; the message gives days overdue and the
                // percent done.
                TimeSpan tsDue = DateTime.Now - proj.DueDateForProject;
                double dueDays = tsDue.TotalDays;
                String prettyDue = DecimalPlaceNoRounding(dueDays, 2);
                prettyDue = String.Format("{0:#,##0.##}", dueDays);
                msg = "Currently overdue by: " + prettyDue + " days...";
                decimal percentComplete = decimal.Divide(sum, totalWordsForThisTitle);
                String percentDone = DecimalPlaceNoRounding((double)(100 * percentComplete), 2);
                msg += "Progress file was successfully created. Proofreading for title '" + title + "' is now ";
                msg += percentDone + "% finished." + System.Environment.NewLine;
                lines[2] = "new daily words needed:0.00";
                this.statusLabel.Text = title + ": " + percentDone + "% finished";
            }

            try
            {
                // The picker is reset to now and the file name is taken from it on the 24-hour
                // clock that the readers expect, e.g. "15_05_09.txt", so the saved name reflects
                // the moment of saving rather than the time entered. The check, the write and the
                // session combo all use this one name.
                this.dtProgTime.Value = DateTime.Now;
                destination = this.dtProgTime.Value.ToString("H_mm_ss") + ".txt";

                String url = currDirectory + destination;

                // Two sessions saved in the same second would share a name, so the second one is
                // refused instead of overwriting the first.
                if (File.Exists(url)) // File needs to be unique!
                {
                    MessageBox.Show("Can't save because '" + destination + "' already exists.");
                    return; // Warns user that the time of day is exactly the same as a pre-existing progress session's
                }
                File.WriteAllLines(url, lines);

                this.updateStatusLabel();

                // Turns the new file's path back into a DateTime, adds it to the session combo and
                // selects it, so the combo holds one entry per session.
                String dateTimeExtracted = this.extractDateTimePortionFromProgressFilePath(url);
                DateTime loggedDateTime = this.buildFullDateTimeFromExtractedString(dateTimeExtracted);
                cboProgressionFile.Items.Add(loggedDateTime.ToString());
                int idx = this.indexOfMatchingString(loggedDateTime.ToString(), cboProgressionFile);
                this.cboProgressionFile.SelectedIndex = idx;

                msg += "DateTime progress was logged = " + loggedDateTime.ToString() + System.Environment.NewLine;

                // Adds the session to the total shown in the label rather than recounting the
                // files.
                int currWordTotForTitle = extractTrailingNumberFromLabelText(this.lblTotWrdAllSess);
                currWordTotForTitle += (int)this.numWordsThisSession.Value;
                String prettyWordCount = String.Format("{0:#,##0.##}", currWordTotForTitle);            
                this.lblTotWrdAllSess.Text = "Total proofed all sessions:" + System.Environment.NewLine + prettyWordCount + " words";

                // The session count is taken from the combo items, which now include the new
                // entry.
                int sessions = this.cboProgressionFile.Items.Count;
                String prettySessions = String.Format("{0:#,##0.##}", sessions);
                this.lblTotalSessions.Text = "Total progress sessions:" + System.Environment.NewLine;
                this.lblTotalSessions.Text += prettySessions;

                /* now do the calculations necessary for the work rate and percent complete labels*/                
                TimeSpan durLeft = proj.DueDateForProject - dateTime;
                double daysLeft = durLeft.TotalDays;
                int remainingWordCount = totalWordsForThisTitle - sum;
                decimal averageRate = decimal.Divide(remainingWordCount, (decimal)daysLeft);
                String _averageRate = DecimalPlaceNoRounding((double)averageRate, 2);
                decimal newPercentComplete = decimal.Divide(sum, totalWordsForThisTitle);
                String _newPercentComplete = DecimalPlaceNoRounding((double)(100 * newPercentComplete), 2);
                this.lblPercentDone.Text = "Percent done: " + _newPercentComplete + " %";

                // The work-rate label uses the book-length and total-proofed numbers parsed from
                // the labels. Words left are divided by the days from the session time to the due
                // date. With less than a day left it shows the remaining hours instead.
                DateTime dueDate = FindDueDateForTitle(title);
                int wordsProofedAllSessions = extractTrailingNumberFromLabelText(lblTotWrdAllSess);
                int bookLength = extractTrailingNumberFromLabelText(lblBookLength);
                if (dueDate > DateTime.Now)
                {
                    TimeSpan daysDifferential = dueDate - DateTime.Now;
                    if (daysDifferential.TotalDays >= 1)
                    {
                        int wordDelta = bookLength - wordsProofedAllSessions;
                        double wordsPerDay = (double)decimal.Divide(wordDelta, (decimal)durLeft.TotalDays);
                        String _wordsPerDay = String.Format("{0:#,##0.##}", wordsPerDay);
                        this.lblWorkRate.Text = "Work rate needed:" + Environment.NewLine + _wordsPerDay + " words/day";
                    }                                        
                    else
                    {
                        double hrs = durLeft.TotalHours;
                        String _hrsRemaining = String.Format("{0:#,##0.##}", hrs);
                        this.lblWorkRate.Text = "Work rate needed:" + Environment.NewLine;
                        this.lblWorkRate.Text += "Hrs remaining: " + _hrsRemaining;
                    }
                }
                else if (dueDate < DateTime.Now)
                {
                    if (totalWordsForSessions < totalWordsForThisTitle)
                    {
                        this.lblWorkRate.Text = "Work rate needed:" + Environment.NewLine;
                        this.lblWorkRate.Text += "overdue since " + dueDate.ToShortDateString();
                    }
                }

                bool showMotivationMsg = false;
                msg += "Save path: " + currDirectory + System.Environment.NewLine;

                // A percent beginning with 100 appears in the message only from the due-date or
                // overdue branches, and it triggers markThisTitleFinished after the dialog is
                // closed.
                if (msg.Contains("is now 100"))
                    showMotivationMsg = true;


                MessageBox.Show(msg, "Proofreading session data was successfully recorded");

                // Appends the yearly total once; its "proofed in" text marks that it is already
                // there.
                if (!statusLabel.Text.Contains("proofed in"))
                    AddWordsProofedThisYearToEndOfStatusLabel();

                if(showMotivationMsg)
                    markThisTitleFinished(title);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "Error creating progress file");
            }
        }

        /// <summary>
        /// Searches every .txt file under progsDir and its subfolders and returns those whose "in
        /// title" line equals _title exactly, letter case included. Progress lines are split at
        /// their first ':', so a stored title may hold colons of its own. An absent folder gives an
        /// empty list.
        /// </summary>
        private List<String> ListFilesForAllProgressSessionsForTitle(String _title)
        {
            List<String> lstPaths = new List<String>();
            if (Directory.Exists(progsDir))
            {
                DirectoryInfo DirInfo = new DirectoryInfo(progsDir);
                FileInfo[] fiArray = DirInfo.GetFiles("*.txt", SearchOption.AllDirectories);// AllDirectories - include all subdirs                
            
                char[] splitter = { ':' };

                foreach (FileInfo fi in fiArray)
                {
                    string[] lines = new string[3];
                    lines = File.ReadAllLines(fi.FullName);

                    // get progress file lines
                    foreach(String line in lines)
                    {
                        String[] defs = line.Split(splitter, 2, StringSplitOptions.RemoveEmptyEntries);
                        // A file is added once for each matching line it contains.
                        if (defs[0] == "in title" && defs [1] == _title)
                            lstPaths.Add(fi.FullName);
                    }
                }             
            }
            return lstPaths;
        }

        /// <summary>
        /// Shows only the modify-due-date panel, sized to the form minus margins, with a zero-alpha
        /// background and a header saying the feature is not available.
        /// </summary>
        private void presentModifyProjDataPanel()
        {
            showOnlyThisPanel("modify due date");
            pnlModifyDueDate.BorderStyle = BorderStyle.FixedSingle;
            pnlModifyDueDate.Location = new Point(4, 29);
            pnlModifyDueDate.Size = new Size(Width - 14, Height - 82);
            pnlModifyDueDate.BackColor = Color.FromArgb(0, 0, 0, 0); //transparent
            lblModProjHeader.Font = new Font("Courier New", 14F, FontStyle.Bold);
            lblModProjHeader.Text = "Modify Project Data..." + Environment.NewLine + Environment.NewLine;
            lblModProjHeader.Text += "    this functionality not yet implemented in \"Talvovio\"...";
            lblModProjHeader.Location = new Point(2, 2);
            lblModProjHeader.ForeColor = Color.White;
            pnlModifyDueDate.Controls.Add(lblModProjHeader);
            lblModProjHeader.Visible = true;
        }
        
        /// <summary>
        /// Clears the splash screen first so the panel is not hidden behind it.
        /// </summary>
        void ToolStripMenuItemModDueDateClick(object sender, EventArgs e)
        {
            replaceSplashScreenIfShowing();
            presentModifyProjDataPanel();
        }

        void ViewToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.updateStatusLabel();
        }

        /// <summary>
        /// The 5,000 limit is tested against toComplete.StillNeeded, the words still lacking. When
        /// the test passes, the session box is filled with them; otherwise only a message is shown.
        /// </summary>
        void ChkCompleteCheckedChanged(object sender, EventArgs e)
        {
            if (toComplete.StillNeeded <= 5000)
                this.numWordsThisSession.Value = toComplete.StillNeeded;
            else
            {
                String msg = "Sorry. You still lack more than 5,000 words to complete this proofread project.";
                System.Windows.Forms.MessageBox.Show(msg, "Maybe next proofread session you can finish the job...");
            }
        }

        /// <summary>
        /// Disposes the designer's components container, when it exists, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
