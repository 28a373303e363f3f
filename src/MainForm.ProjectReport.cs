/*
 * Builds the transactions-by-customer panel and a plain-text report for one proofreading project,
 * reading caret-separated "Key^value" text files from the projects, customers, transactions and
 * progress folders. GenerateReportFromProjectFile is the hub: it loads the project with
 * RetrieveProofreadProjectObjectDataFromFile and judges it with
 * CompletionIsIndicatedByWordsProofedAndCompDate and SecondsProjectIsOverdue. It then looks for
 * progress data under a name built by createFilenameForProgressionsOnProject and ends with the
 * summary from ReportNumTransTotalAmountForThisTitle. The folder scans shown here re-read the disk
 * on each call, so nothing is cached between calls. Generating a report also sets the shared field
 * dueDateOfExistingUnfinishedProject as a side effect.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Talvovio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Lays out the panel for viewing transactions by customer and fills its customer picker
        /// from the Name lines of the customer files. The header text is reset on every call before
        /// counts or warnings are appended, so calling it again does not stack text.
        /// </summary>
        private void setPropertiesForViewTransByCustomerPanel()
        {
            // The panel spans the form's width and sits 24 pixels down, leaving 75 pixels of the
            // form's height uncovered; an alpha of zero makes its background fully transparent.
            this.pnlNewViewTransByCustomer.Width = this.Width;
            this.pnlNewViewTransByCustomer.Top = 24;
            this.pnlNewViewTransByCustomer.Left = 0;
            this.pnlNewViewTransByCustomer.Height = this.Height - 75;
            this.pnlNewViewTransByCustomer.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.lblNewViewTransByCustHeader.BackColor = this.pnlNewViewTransByCustomer.BackColor;
            this.lblNewViewTransByCustHeader.AutoSize = true;

            this.lblNewViewTransByCustHeader.Font = new Font("Courier New", 11, FontStyle.Bold);
            this.lblNewViewTransByCustHeader.ForeColor = Color.White;
            this.lblNewViewTransByCustHeader.Text = "View Transactions by customer ";

            this.lblSelectCustToViewTrans.Font = new Font("Courier New", 9, FontStyle.Bold);
            this.lblSelectCustToViewTrans.ForeColor = Color.White;

            this.lblSelectCustToViewTrans.BackColor = this.lblNewViewTransByCustHeader.BackColor;
            this.lblSelectCustToViewTrans.AutoSize = true;

            // Controls stack vertically with 15-pixel gaps: the picker below the prompt label, and
            // the group box below the picker.
            this.cboTransByCustomers.Left = this.lblNewViewTransByCustHeader.Left;
            this.cboTransByCustomers.Top = this.lblSelectCustToViewTrans.Top + this.lblSelectCustToViewTrans.Height + 15;

            this.gbTransactionsOfSelectedCustomer.Font = new Font("Courier New", 14, FontStyle.Bold);
            this.gbTransactionsOfSelectedCustomer.Left = this.cboTransByCustomers.Left;
            this.gbTransactionsOfSelectedCustomer.Top = this.cboTransByCustomers.Top + this.cboTransByCustomers.Height + 15;
            this.gbTransactionsOfSelectedCustomer.Size = new System.Drawing.Size(970, 290);
            // The transaction group is hidden here whichever branch runs below; this method never
            // shows it.
            this.gbTransactionsOfSelectedCustomer.Visible = false;

            lbxTransByCust.Size = new System.Drawing.Size(475, 175);
            lbxTransByCust.Font = new Font("Courier New", 11, FontStyle.Bold);
            lbxTransByCust.SelectedIndex = -1;    // no selection

            // Both counts must be above zero before the combo box is filled and the picker shown;
            // if either is zero the picker and the transaction group are hidden and the header says
            // why.
            int numTransOnFile = transactionsOnFile();
            int numCustOnFile = customersOnFile();
            if (numTransOnFile > 0 && numCustOnFile > 0)
            {
                this.cboTransByCustomers.Visible = true;
                this.lblSelectCustToViewTrans.Visible = true;
                // Example header: "View Transactions by customer (Transactions on file: 3;
                // Customers on file: 2)".
                lblNewViewTransByCustHeader.Text += "(Transactions on file: " + numTransOnFile.ToString() + "; ";
                lblNewViewTransByCustHeader.Text += "Customers on file: " + numCustOnFile.ToString() + ")";

                // Every .txt file in customersDir is read, and the names gathered are the values
                // of lines keyed Name, so a file with two Name lines contributes both.
                DirectoryInfo d = new DirectoryInfo(customersDir);
                FileInfo[] files = d.GetFiles("*.txt");

                cboTransByCustomers.Items.Clear();    // reset
                foreach (FileInfo file in files)
                {
                    string[] oneFile = new string[5];
                    oneFile = File.ReadAllLines(file.FullName);

                    char[] caretChar = { '^' };

                    foreach (string line in oneFile)
                    {
                        // Only lines holding a caret but not ending in one are split, so "Name^"
                        // with no value is skipped. A line "Name^A^B" yields A, as only the second
                        // part is used.
                        if (!line.EndsWith("^") && line.Contains("^"))
                        {
                            string[] lineParts = line.Split(caretChar, StringSplitOptions.RemoveEmptyEntries);

                            if (lineParts[0] == "Name")
                            {
                                // Names already in the picker are not added again, so a name on
                                // file for two customers appears once.
                                if (!cboTransByCustomers.Items.Contains(lineParts[1]))
                                {
                                    cboTransByCustomers.Items.Add(lineParts[1]);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The two checks are independent: with neither transactions nor customers on file,
                // both apology sentences are appended.
                if (numTransOnFile < 1)
                {
                    lblNewViewTransByCustHeader.Text += "(Sorry, there currently are no transactions on file.)";
                }
                if (numCustOnFile < 1)
                {
                    lblNewViewTransByCustHeader.Text += "(Sorry, there are no customers on file.)";
                }
                this.cboTransByCustomers.Visible = false;
                this.lblSelectCustToViewTrans.Visible = false;
                this.gbTransactionsOfSelectedCustomer.Visible = false;
            }
        }

        /// <summary>
        /// For comparing a datetime to what the system says it's right now
        /// </summary>
        private bool LaterThanRightNow(DateTime _dt)
        {
            bool toRet = false;

            // The comparison is strict, so a date equal to the local clock's current time gives
            // false.
            if (_dt > DateTime.Now)
            {
                toRet = true;
            }

            return toRet;
        }

        /// <summary>
        /// The pattern of file names are BOOKTITLE_CUSTOMERS_PROOFREADERS.txt; therefore, 
        /// to determine what specific transaction and project files to access, we can 
        /// isolate each word in each element and instead use the first letters.  Thus 
        /// the file name is somewhat short but also descriptive.
        /// </summary>
        private string createFilenameForProgressionsOnProject(string _projTitle)
        {
            // _projTitle is likely lowercase already, but ict must be because i'll 
            // be manually creating these txt files, before user ever has a chance 
            // to create one... which, those would follow this file naming pattern 
            // automatically; but if a file is manually created, or the file title 
            // is different due to being from an earlier version of the Talvovio app, 
            // the new/fresh file needs to automatically follow the later convention
            // so it can be found more readily
            string toRet = string.Empty;
            // Worked example: the title "The Long (Road) Home" becomes "the long road home" and
            // then "tlrh". A two-word customer name and a two-word proofreader name add two
            // initials each, giving a name such as "tlrh_ab_cd.txt".
            char[] cs = { ' ' };
            // The title is kept as given because the project lookups compare titles exactly, case
            // included, so the lowered copy would not match.
            string titleAsFiled = _projTitle;

            // Parentheses are stripped before splitting, so "(Road)" still yields r rather than a
            // parenthesis.
            _projTitle = _projTitle.ToLower();
            _projTitle = _projTitle.Replace("(", "");
            _projTitle = _projTitle.Replace(")", "");

            // Only spaces separate words. RemoveEmptyEntries drops the empty strings that doubled
            // spaces leave, so every word has at least one character for Substring.
            string[] bookTitle = _projTitle.Split(cs, StringSplitOptions.RemoveEmptyEntries);

            foreach (string word in bookTitle)
            {
                toRet += word.Substring(0, 1).ToLower();
            }

            toRet += "_";

            // The author and proofreader lookups get the title as filed, so they match its
            // project file's Title line.
            string[] authorNames = retrieveAuthorNameForBookTitle(titleAsFiled).Split(cs, StringSplitOptions.RemoveEmptyEntries);

            // When no project file matches, the lookup returns an empty string, the split yields
            // no names, and the segment between underscores stays empty, as in "tlrh__.txt".
            foreach (string name in authorNames)
            {
                toRet += name.Substring(0, 1).ToLower();
            }

            toRet += "_";

            string[] proofreaderNames = retrieveProofreaderForBookTitle(titleAsFiled).Split(cs, StringSplitOptions.RemoveEmptyEntries);

            foreach (string name in proofreaderNames)
            {
                toRet += name.Substring(0, 1).ToLower();
            }

            toRet += ".txt";

            return toRet;
        }

        /// <summary>
        /// Scans project files in the order GetFiles returns them and returns the proofreader from
        /// the first file whose title matches exactly, case included. It reads fixed line positions
        /// rather than keys, unlike RetrieveProofreadProjectObjectDataFromFile.
        /// </summary>
        private string retrieveProofreaderForBookTitle(string _projTitle)
        {
            string toRet = string.Empty;
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo d = new DirectoryInfo(projectsDir);
                FileInfo[] files = d.GetFiles("*.txt");

                char[] caretChar = { '^' };

                foreach (FileInfo file in files)
                {
                    string[] oneFile = new string[8];

                    // read in the file
                    oneFile = File.ReadAllLines(file.FullName);

                    // Line 0 of a project file holds the proofreader and line 5 the title; a file
                    // with fewer than six lines, or a title line with no value, throws here. When
                    // no title matches, an empty string is returned.
                    string[] allProofreader = oneFile[0].Split(caretChar, StringSplitOptions.None);
                    string[] allTitle = oneFile[5].Split(caretChar, StringSplitOptions.RemoveEmptyEntries);

                    // The proofreader line is split with None, so "Proofreader^" gives an empty
                    // string at index 1 instead of an exception; the title split drops empties
                    // instead.
                    if (allTitle[1] == _projTitle)
                    {
                        toRet = allProofreader[1];
                        return toRet;
                    }
                }
            }

            return toRet;
        }

        /// <summary>
        /// Same scan as the proofreader lookup, but it returns the value of the Customer line;
        /// createFilenameForProgressionsOnProject uses it for the middle segment of the progress
        /// file name.
        /// </summary>
        private string retrieveAuthorNameForBookTitle(string _projTitle)
        {
            string toRet = string.Empty;
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo d = new DirectoryInfo(projectsDir);
                FileInfo[] files = d.GetFiles("*.txt");

                char[] caretChar = { '^' };

                foreach (FileInfo file in files)
                {
                    string[] oneFile = new string[8];

                    // read in the file
                    oneFile = File.ReadAllLines(file.FullName);

                    // Line 1 of a project file holds the customer; as with the proofreader lookup,
                    // with no match an empty string is returned.
                    string[] allCustomer = oneFile[1].Split(caretChar, StringSplitOptions.None);
                    string[] allTitle = oneFile[5].Split(caretChar, StringSplitOptions.RemoveEmptyEntries);

                    // A match returns at once, so a title present in two project files yields the
                    // customer from whichever file GetFiles lists first.
                    if (allTitle[1] == _projTitle)
                    {
                        toRet = allCustomer[1];
                        return toRet;
                    }
                }
            }

            return toRet;
        }

        // ideally, due to inconsistency between how user is intended to enter 
        // word count, these would be the primary two conditions for determining 
        // a project is complete:  WordsProofed == TotalWordsInBook && 
        // the project Completion date (most recent) does not equal the faux 
        // date 2222/2/2 and hour 2:02 (because if completiondate == fauxdate, 
        // then it's unfinished)
        private bool CompletionIsIndicatedByWordsProofedAndCompDate(ProofreadProject _pp)
        {
            bool toRet = false;
            // All three must hold: every word proofed, a completion date other than the
            // placeholder, and that date already past. A project with zero total and zero proofed
            // words passes the word test.
            if (_pp.WordsProofed == _pp.TotalWordsInBook &&
                _pp.CompletionDate != fauxCompletionDate &&
                _pp.CompletionDate < DateTime.Now)
            {
                return true;
            }

            return toRet;
        }

        /// <summary>
        /// Returns how many whole seconds the completion date falls after the due date; the cast to
        /// long drops any fraction. Example: due at midnight on one day and completed at 6 AM the
        /// next gives 30 hours, or 108000 seconds. Equal dates take neither branch and give zero.
        /// </summary>
        private long SecondsProjectIsOverdue(ProofreadProject _pp)
        {
            long numSecondsOverdue = 0;

            // The result is zero when the completion date is on or before the due date; an
            // unfinished project keeps the placeholder date 1/1/1800, earlier than any due date,
            // and so never counts as overdue here.
            if (_pp.DueDateForProject < _pp.CompletionDate)
            {
                // project overdue, as due date is earlier than completion date
                numSecondsOverdue = (long)(_pp.CompletionDate - _pp.DueDateForProject).TotalSeconds;
            }
            else if (_pp.DueDateForProject > _pp.CompletionDate)
            {
                numSecondsOverdue = 0;    // it's not overdue & may be unfinished
            }

            return numSecondsOverdue;
        }

        /// <summary>
        /// Sentences are appended in a fixed order: initiation, the on-time or overdue outcome, a
        /// future-completion warning, missing progress data, then the transaction summary. Each
        /// part is skipped when its condition fails, so the report can be the summary alone.
        /// </summary>
        private string GenerateReportFromProjectFile(string projTitle)
        {
            // project file ".\Resources\Projects\ProjectTitle.txt" 8 lines, e.g.
            //    Proofreader^Proofreader Name
            //    Customer^Customer Name
            //    InitiationDate^10/13/2015 12:00:00 AM
            //    DueDate^10/15/2015 12:00:00 AM
            //    CompletionDate^1/1/1800 12:00:00 AM
            //    Title^Book Title
            //    TotalWords^2000
            //    WordsProofed^250

            // one could exceed the 140-character limit pretty easily, hence (600) begats (600)
            StringBuilder projectReport = new StringBuilder(600);

            // If no project file's title matches, the returned object carries the values read from
            // the last file scanned, or its values as constructed when the folder is missing or
            // empty.
            ProofreadProject pp = RetrieveProofreadProjectObjectDataFromFile(projTitle);

            // The initiation sentence appears only when an InitiationDate value was read;
            // otherwise the date keeps the placeholder fauxCompletionDate.
            if (pp.InitiationDate != fauxCompletionDate)
            {
                projectReport.Append("A proofreading project for title \"" + pp.Title + "\" was initiated on ");
                projectReport.Append(pp.InitiationDate.ToShortDateString() + ". ");
            }

            // dueDateOfExistingUnfinishedProject is shared form state. It gets the real due date
            // only for a project that is neither complete nor overdue, and the placeholder
            // otherwise, each time a report is generated.
            if (!CompletionIsIndicatedByWordsProofedAndCompDate(pp) &&
                SecondsProjectIsOverdue(pp) == 0)
            {
                dueDateOfExistingUnfinishedProject = pp.DueDateForProject;
            }
            else
            {
                dueDateOfExistingUnfinishedProject = fauxCompletionDate;
            }

            // Example: due at noon and completed at midnight the same day leaves 43200 seconds,
            // which falls in the hours band and prints "12" hours early. The format shows at most
            // two decimals, so 129600 seconds prints "1.5" days.
            if (CompletionIsIndicatedByWordsProofedAndCompDate(pp) && SecondsProjectIsOverdue(pp) == 0)
            {
                projectReport.Append("The project was completed, within the allotted time, on ");
                // The completion date is appended in DateTime's default form, date and time, using
                // the current culture.
                projectReport.Append(pp.CompletionDate + ". ");
                
                // which was 'x' s/hs/ds before DueDateForProject?
                TimeSpan ts = pp.DueDateForProject - pp.CompletionDate;
                double numSeconds = ts.TotalSeconds;

                // A project finished exactly on its due date prints no "early" sentence.
                if (numSeconds >= 86400)
                {
                    double numDays = (double)(numSeconds / 86400);
                    string numDays_formatted = string.Format("{0:#,##0.##}", numDays);
                    projectReport.Append("In fact, you finished ");
                    projectReport.Append(numDays_formatted);
                    projectReport.Append(" day(s) early. ");
                }
                else if (numSeconds >= 3600 && numSeconds < 86400)
                {
                    double numHrs = (double)(numSeconds / 3600);
                    string numHrs_formatted = string.Format("{0:#,##0.##}", numHrs);
                    projectReport.Append("In fact, you finished ");
                    projectReport.Append(numHrs_formatted);
                    projectReport.Append(" hour(s) early. ");
                }
                else if (numSeconds >= 60 && numSeconds < 3600)
                {
                    double numMins = (double)(numSeconds / 60.0);
                    string numMins_formatted = string.Format("{0:#,##0.##}", numMins );
                    projectReport.Append("In fact, you finished ");
                    projectReport.Append(numMins_formatted);
                    projectReport.Append(" minute(s) early. ");
                }
                else if (numSeconds > 0 && numSeconds < 60)
                {
                    double numSecs = (double)numSeconds;
                    string numSecs_formatted = string.Format("{0:#,##0.##}", numSecs );
                    projectReport.Append("In fact, you finished ");
                    projectReport.Append(numSecs_formatted);
                    projectReport.Append(" seconds early. ");
                }
            }
            else if (SecondsProjectIsOverdue(pp) > 0)
            {
                if (CompletionIsIndicatedByWordsProofedAndCompDate(pp))
                {
                    projectReport.Append("Though completed, the project was overdue by ");

                    // display whether 'x' s/hs/ds
                    if (SecondsProjectIsOverdue(pp) >= 86400)
                    {
                        double numDays = SecondsProjectIsOverdue(pp) / 86400.0;
                        string numDays_formatted = string.Format("{0:#,##0.##}", numDays);
                        projectReport.Append(numDays_formatted + " days. ");
                    }
                    else if (SecondsProjectIsOverdue(pp) >= 3600 && SecondsProjectIsOverdue(pp) < 86400)
                    {
                        double numHrs = SecondsProjectIsOverdue(pp) / 3600.0;
                        string numHrs_formatted = string.Format("{0:#,##0.##}", numHrs);
                        projectReport.Append(numHrs_formatted + " hours. ");
                    }
                    else if (SecondsProjectIsOverdue(pp) >= 60 && SecondsProjectIsOverdue(pp) < 3600)
                    {
                        double numMins = SecondsProjectIsOverdue(pp) / 60.0;
                        string numMins_formatted = string.Format("{0:#,##0.##}", numMins);
                        projectReport.Append(numMins_formatted + " minutes. ");
                    }
                    else
                    {
                        string numSeconds = string.Format("{0:#,##0}", SecondsProjectIsOverdue(pp));
                        projectReport.Append(numSeconds + " seconds. ");
                    }
                }
                else
                {
                    // This covers a completion date past the due date while the completion test
                    // fails, for example when words remain unproofed or the completion date is
                    // still in the future.
                    projectReport.Append("The project remains uncompleted and is overdue. ");
                }
            }

            // This warning does not depend on the branches above, so a future completion date
            // after the due date prints both the overdue sentence and this one.
            if (pp.WordsProofed == pp.TotalWordsInBook &&
                LaterThanRightNow(pp.CompletionDate))
            {
                projectReport.Append("Oddly, although data on file indicates you've proofed all words in this title, the ");
                projectReport.Append("completion date lies in the future. You may need to edit that date. ");
            }

            // The progress file name is built from the title's initials plus the author and
            // proofreader initials found in the project files. Sessions logged for the title under
            // Progress\year\month\day count as progress data too.
            string filePath = @".\Resources\Progress\" + createFilenameForProgressionsOnProject(projTitle);

            // Progress data counts as missing only when neither the named file nor any session
            // file for the title is found.
            if (!thereMightBeProgressionFileOfThisPattern(filePath) && ListFilesForAllProgressSessionsForTitle(projTitle).Count < 1)
            {
                projectReport.Append("There isn't any proofreading progress data for this title");

                // This reads the form's completion-date box rather than pp, so the wording follows
                // whatever that box shows when the report is made.
                if (this.txtCompleteDateOfSelectedProject.Text != "not finished")
                {
                    projectReport.Append(", possibly indicating that ");
                    projectReport.Append("this particular project was completed before you began using \"Talvovio\". Either that, or ");
                    projectReport.Append("you haven't given \"Talvovio\" data regarding your proofreading sessions for this title. ");
                }
                else
                {
                    projectReport.Append(", but it hasn't been completed. ");
                }
            }

            /////////////////////////////////////////////////////////////////////////////////////
            // 'x' transactions (sum: $y.xz) of title
            projectReport.Append(ReportNumTransTotalAmountForThisTitle(projTitle));

            // Formatting the builder with {0} yields its accumulated text.
            return string.Format("{0}", projectReport);
        }

        private Proofreader ParseFiveLinesOfProofreaderFileIntoProofreaderObject(string[] _fiveLines)
        {
            Proofreader pr = new Proofreader("", "", "", "", "");

            char[] cs = { '^' };
            string[] components = _fiveLines[0].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pr.Name = components[1];

            components = _fiveLines[1].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pr.Email = components[1];

            components = _fiveLines[2].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pr.Website = components[1];

            components = _fiveLines[3].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pr.FB = components[1];

            components = _fiveLines[4].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pr.Phone = components[1];

            return pr;
        }

        /// <summary>
        /// Parses a transaction file by fixed line position into a transaction built with
        /// placeholder values, each of which is then overwritten. At least eight lines, each with a
        /// value after its caret, are required, or an index exception is thrown.
        /// </summary>
        private ProofreadTransaction ParseEightLinesOfTransactionFileIntoTransactionObject(string[] _eightLines)
        {
            Proofreader pr = new Proofreader("", "", "", "", "");
            Customer cust = new Customer("", "", "", "", "");
            ProofreadTransaction pt = new ProofreadTransaction(pr, cust, TypeOfTransaction.PaymentByCustomer,
                0, 0, "", DateTime.Now, ThePaymentTypes.PayPal);

            char[] cs = { '^' };
            string[] components = _eightLines[0].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.TransProofreader.Name = components[1];

            components = _eightLines[1].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.TransCustomer.Name = components[1];

            components = _eightLines[2].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            TypeOfTransaction typeTran = TypeOfTransaction.PaymentByCustomer;
            // Only the exact text RefundByProofreader, case included, makes a refund; any other
            // value is read as a customer payment.
            if (components[1] == "RefundByProofreader")
            {
                typeTran = TypeOfTransaction.RefundByProofreader;
            }
            pt.TransType = typeTran;

            components = _eightLines[3].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            // Amounts and the date go through int.Parse and DateTime.Parse, which throw on text
            // they cannot read; the date is parsed with the current culture.
            pt.TransAmountDollars = int.Parse(components[1]);

            components = _eightLines[4].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.TransAmountCents = int.Parse(components[1]);

            components = _eightLines[5].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.Title = components[1];

            components = _eightLines[6].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.TransactionDate = DateTime.Parse(components[1]);

            components = _eightLines[7].Split(cs, StringSplitOptions.RemoveEmptyEntries);
            pt.PaymentType = GetPaymentTypeBasedOnStringDescriptor(components[1]);

            return pt;
        }

        private ThePaymentTypes GetPaymentTypeBasedOnStringDescriptor(string descriptor)
        {
            ThePaymentTypes toRet = ThePaymentTypes.PayPal;

            // Lowering the descriptor first makes matching ignore case, so "CreditCard" and
            // "creditcard" both give CreditCard.
            switch (descriptor.ToLower())
            {
                case "bitcoin":
                    toRet = ThePaymentTypes.Bitcoin;
                    break;
                case "cash":
                    toRet = ThePaymentTypes.Cash;
                    break;
                case "cashierscheck":
                    toRet = ThePaymentTypes.CashiersCheck;
                    break;
                case "creditcard":
                    toRet = ThePaymentTypes.CreditCard;
                    break;
                case "debitcard":
                    toRet = ThePaymentTypes.DebitCard;
                    break;
                case "free":
                    toRet = ThePaymentTypes.Free;
                    break;
                case "moneyorder":
                    toRet = ThePaymentTypes.MoneyOrder;
                    break;
                case "paypal":
                    toRet = ThePaymentTypes.PayPal;
                    break;
                case "personalcheck":
                    toRet = ThePaymentTypes.PersonalCheck;
                    break;
                case "wiretransfer":
                    toRet = ThePaymentTypes.WireTransfer;
                    break;
                default:    // unknown descriptors keep the PayPal default
                    break;
            }

            return toRet;
        }

        /// <summary>
        /// Reads and parses every transaction file in transDir and keeps those whose title equals
        /// the given one exactly. One malformed file throws and stops the whole summary.
        /// </summary>
        private string ReportNumTransTotalAmountForThisTitle(string _projTitle)
        {
            string toRet = "Proofreading project \"" + _projTitle + "\" has ";
            int numTrans = 0;
            string firstTransAmount = string.Empty;
            string secondTransAmount = string.Empty;
            int allTransTotalCents = 0;

            if (Directory.Exists(transDir))
            {
                DirectoryInfo d = new DirectoryInfo(transDir);
                FileInfo[] files = d.GetFiles("*.txt");

                foreach (FileInfo file in files)
                {
                    string[] oneFile = new string[8];

                    // read in the file
                    oneFile = File.ReadAllLines(file.FullName);

                    ProofreadTransaction p = ParseEightLinesOfTransactionFileIntoTransactionObject(oneFile);

                    if (p.Title == _projTitle)
                    {
                        numTrans++;
                        // Amounts are summed in cents whatever the transaction type, so refunds
                        // add to the total as payments do. Example: 5.07, 12.50 and 3.00 give 507
                        // + 1250 + 300 = 2057 cents.
                        allTransTotalCents += 100 * p.TransAmountDollars + p.TransAmountCents;

                        if (numTrans == 1)
                        {
                            // Cents always take two digits, so 5 dollars and 7 cents reads "5.07".
                            firstTransAmount = p.TransAmountDollars.ToString() + "." + p.TransAmountCents.ToString("00");
                            if (firstTransAmount.EndsWith("."))
                            {
                                firstTransAmount += ".00";
                            }
                        }

                        if (numTrans == 2)
                        {
                            secondTransAmount = p.TransAmountDollars.ToString() + "." + p.TransAmountCents.ToString("00");
                        }
                    }
                }
            }

            // The first two matching transactions are named; three or more are counted and summed.
            // With none, no count or amount is added after "has ".
            if (numTrans == 1)
            {
                toRet += "one transaction: $" + firstTransAmount + ". ";
            }
            if (numTrans == 2)
            {
                toRet += "two transactions: $" + firstTransAmount + " and $" + secondTransAmount + ". ";
            }
            if (numTrans > 2)
            {
                toRet += numTrans.ToString() + " transactions (sum: $" + GetDollarsAndCentsRepresentationOfTotalCents(allTransTotalCents) + "). ";
            }

            return toRet;
        }

        /// <summary>
        /// Resolves the given relative path against the current working directory. It returns true
        /// once any .txt file directly inside progsDir has a full path containing it; subfolders
        /// are not searched, and a missing folder gives false.
        /// </summary>
        private bool thereMightBeProgressionFileOfThisPattern(string _file)
        {
            bool toRet = false;
            if (Directory.Exists(progsDir))
            {
                DirectoryInfo d = new DirectoryInfo(progsDir);
                FileInfo[] files = d.GetFiles("*.txt");
                foreach (FileInfo file in files)
                {
                    if (file.FullName.Contains(Path.GetFullPath(_file)))
                    {
                        return true;
                    }
                }
            }

            return toRet;
        }

        /// <summary>
        /// Reads project files by key rather than position, so line order within a file does not
        /// matter and unknown keys are ignored. The first file whose Title equals the argument
        /// exactly is returned.
        /// </summary>
        private ProofreadProject RetrieveProofreadProjectObjectDataFromFile(string _projTitle)
        {
            ProofreadProject p = new ProofreadProject();

            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo d = new DirectoryInfo(projectsDir);
                FileInfo[] files = d.GetFiles("*.txt");

                // "Title^Book Title"
                char[] caretChar = { '^' };

                foreach (FileInfo file in files)
                {

                    // Placeholders are reset for each file so values from one file do not carry
                    // into the next; a key absent from a file leaves its placeholder.
                    p.ProofreaderName = "proofer";
                    p.CustomerName = "custer";
                    p.InitiationDate = fauxCompletionDate;
                    p.DueDateForProject = fauxCompletionDate;
                    p.CompletionDate = fauxCompletionDate;
                    p.Title = "title";
                    p.TotalWordsInBook = 0;
                    p.WordsProofed = 0;

                    // 8 lines of data per file
                    string[] oneFile = new string[8];

                    // read in the file
                    oneFile = File.ReadAllLines(file.FullName);

                    foreach (string line in oneFile)
                    {
                        // Project lines are written "Key^value", as "CompletionDate^1/1/1800
                        // 12:00:00 AM"; a line ending in a caret has no value and is skipped.
                        if (!line.EndsWith("^") && line.Contains("^"))
                        {
                            // "Title^Book Title"
                            string[] lineParts = line.Split(caretChar, StringSplitOptions.RemoveEmptyEntries);
                            // When a key appears twice in a file, the later line wins, and a value
                            // containing a further caret keeps only its first part.
                            if (lineParts[0] == "Proofreader")
                            {
                                p.ProofreaderName = lineParts[1];
                            }
                            if (lineParts[0] == "Customer")
                            {
                                p.CustomerName = lineParts[1];
                            }
                            if (lineParts[0] == "InitiationDate")
                            {
                                // Date and number values are parsed without checks, so an
                                // unreadable value throws and ends the search.
                                p.InitiationDate = DateTime.Parse(lineParts[1]);
                            }
                            if (lineParts[0] == "DueDate")
                            {
                                p.DueDateForProject = DateTime.Parse(lineParts[1]);
                            }
                            if (lineParts[0] == "CompletionDate")
                            {
                                p.CompletionDate = DateTime.Parse(lineParts[1]);
                            }
                            if (lineParts[0] == "Title")
                            {
                                p.Title = lineParts[1];
                            }
                            if (lineParts[0] == "TotalWords")
                            {
                                p.TotalWordsInBook = int.Parse(lineParts[1]);
                            }
                            if (lineParts[0] == "WordsProofed")
                            {
                                p.WordsProofed = int.Parse(lineParts[1]);
                            }
                        }
                    }
                    if (p.Title == _projTitle)
                    {
                        return p;
                    }
                }
            }

            return p;
        }
    }
}
