/*
 * Reads and writes two kinds of plain-text records. Project files in projectsDir are eight
 * "Key^Value" lines, and progress files under progsDir and its subfolders are "key:value" lines.
 * Most methods list the *.txt files, read each one whole, turn it into a ProofreadProject or a
 * Progression through the two parse methods, and then filter, count or sum the results.
 * fauxCompletionDate is the shared marker for a date that has not been set. Nothing is cached, so
 * every call reads the disk again. CalcWordsInOngoingProjects also writes an updated project back
 * through saveDataToProjectFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Talvovio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Compares the title exactly and case-sensitively, and stops at the first match. Returns
        /// false when the folder is missing. A malformed project file throws from the parser before
        /// any later file is checked.
        /// </summary>
        bool ProjectAlreadyOnFile(string _projTitle)
        {
            bool retval = false;
            
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");
                       
                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProofProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);
                    
                    if (currProofProject.Title == _projTitle)
                    {
                        retval = true;
                        break;
                    }
                }
            }
            return retval;
        }
        
        private void LblTitleOfTransClick(object sender, EventArgs e)
        {
        }
        void TotalWordsProofedToolStripMenuItemClick(object sender, EventArgs e)
        {
            cnt_panel_purpose = 0;

            // The splash screen is replaced before the "wordsproofed" panel is shown. The cursor
            // is then placed 235 by 78 pixels from the form's top-left corner, in screen
            // coordinates.
            replaceSplashScreenIfShowing();
            PresentNewTotalMoneyEarnedPanel("wordsproofed");
            Cursor.Position = new Point(this.Left + 235, this.Top + 78);        //235, 78
        }
        /// <summary>
        /// Returns every project whose ProofreaderName equals _proofer exactly, in the order
        /// GetFiles lists the files. The list is empty if the folder is missing or nothing matches.
        /// </summary>
        private List<ProofreadProject> lstProjectsWithProofreaderSpecified(string _proofer)
        {
            List<ProofreadProject> retval = new List<ProofreadProject>();

            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProofProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);
                    
                    if (currProofProject.ProofreaderName == _proofer)
                        retval.Add(currProofProject);
                }
            }

            return retval;
        }
        /// <summary>
        /// Reads fields by position, not by key: only the text after the first '^' on each line is
        /// used, and the key before it is ignored. The dates and integers go through
        /// culture-dependent Parse, matching the ToString() calls in saveDataToProjectFile, so a
        /// file only reads back under a compatible culture.
        /// </summary>
        private ProofreadProject ParseEightLinesOfProjectFileIntoProofreadObject(string[] _eightLines)
        {
            ProofreadProject currProj = new ProofreadProject();
            char[] separator = { '^' };
            string[] parts;
            
            // The names and the title keep empty entries, so an empty value reads as an empty
            // string.
            parts = _eightLines[0].Split(separator, StringSplitOptions.None);
            currProj.ProofreaderName = parts[1];
            
            parts = _eightLines[1].Split(separator, StringSplitOptions.None);
            currProj.CustomerName = parts[1];
            
            // RemoveEmptyEntries lets "Key^^value" still put the value at index 1. An empty value,
            // as in "InitiationDate^", leaves a single part, and parts[1] throws.
            parts = _eightLines[2].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            currProj.InitiationDate = DateTime.Parse(parts[1]);
            
            parts = _eightLines[3].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            currProj.DueDateForProject = DateTime.Parse(parts[1]);
            
            parts = _eightLines[4].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            currProj.CompletionDate = DateTime.Parse(parts[1]);
            
            parts = _eightLines[5].Split(separator, StringSplitOptions.None);
            // Only the text between the first and second '^' is kept, so a title stored as "A^B"
            // reads back as "A".
            currProj.Title = parts[1];
            
            parts = _eightLines[6].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            currProj.TotalWordsInBook = int.Parse(parts[1]);
            
            parts = _eightLines[7].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            currProj.WordsProofed = int.Parse(parts[1]);

            return currProj;
        }

        /// <summary>
        /// Adds up the "proofed" counts of every progress file whose "in title" matches _title and
        /// returns them as a percentage of getTotalWordsForThisTitle. For example, 2500 proofed out
        /// of 10000 total gives 25.0. When the sum is 0 the result is 0 and no division happens. A
        /// positive sum with a total of 0 makes decimal.Divide throw DivideByZeroException.
        /// </summary>
        double PercentDoneCalculatedFromProgressFiles(string _title)
        {
            double retval = 0.0;
            int sum = 0;
            int total = getTotalWordsForThisTitle(_title);
            int ct = 0;
            int cnt = 0;
            string rSlt = string.Empty;
            List<string> lstPaths = new List<string>();

            if (Directory.Exists(progsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(progsDir);
                //Include subdirectories.
                FileInfo[] array = dirInfo.GetFiles("*.txt", SearchOption.AllDirectories);
                cnt = array.Length;
                char[] separator = { ':' };
                rSlt = "Now we'll use method PercentDoneCalculatedFromProgressFiles() to iterate over the " +
                    array.Length.ToString() + " progress file(s)...";
                foreach (FileInfo file in array)
                {
                    if (!lstPaths.Contains(file.FullName))
                    {
                        int iOfProgPerFile = 0;
                        string currPathTitle = string.Empty;

                        string[] strArray = new string[3];
                        strArray = File.ReadAllLines(file.FullName);
                        foreach (string str in strArray)
                        {
                            // Only the first ':' separates, so a title may hold colons of its own.
                            string[] parts = str.Split(separator, 2, StringSplitOptions.RemoveEmptyEntries);
                            // A blank line splits into an empty array, so parts[0] throws. A
                            // "proofed" line with no colon throws at parts[1], and other lines
                            // without a colon are ignored. If a key appears twice, the later line
                            // wins.
                            if (parts[0] == "proofed")
                                iOfProgPerFile = int.Parse(parts[1]);
                            if (parts[0] == "in title")
                                currPathTitle = parts[1];
                        }

                        // Trimming and lower-casing both sides means a value read as " Foo" from
                        // "in title: Foo" still matches "foo". int.Parse likewise accepts the
                        // leading space in "proofed: 500".
                        if (currPathTitle.Trim().ToLower() == _title.Trim().ToLower())
                        {
                            ct++;
                            sum += iOfProgPerFile;
                        }
                        lstPaths.Add(file.FullName);
                    }
                }
            }
            rSlt = "Out of " + cnt.ToString() + " progress files perused, " +
                ct.ToString() + " file(s) referenced title '" + _title + "', and " +
                "cumulatively showed this many words already proofed in that title: " + sum.ToString();

            // decimal.Divide keeps the fraction exact before the result is converted to double.
            if (sum > 0) retval = (double)(100M * decimal.Divide(sum, total));
            return retval;
        }

        /// <summary>
        /// Uses the first project whose title matches exactly and returns a phrase fragment about
        /// its due date. Returns an empty string if the folder is missing or no title matches. A
        /// due date equal to the current moment counts as "is due".
        /// </summary>
        private string getDescriptiveTextRegardingDueDate(string _title)
        {
            string retval = string.Empty;

            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProofProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);

                    if (currProofProject.Title == _title)
                    {
                        if (currProofProject.DueDateForProject == fauxCompletionDate)
                        {
                            retval = "has not been set";
                            break;
                        }
                        else if (currProofProject.DueDateForProject < DateTime.Now)
                        {
                            retval = "was due " + currProofProject.DueDateForProject.ToString();
                            break;
                        }
                        else
                        {
                            retval = "is due " + currProofProject.DueDateForProject.ToString();
                            break;
                        }
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Collects the distinct years of the transaction dates, in the order the files are first
        /// seen; the list is not sorted. Each file is parsed by
        /// ParseEightLinesOfTransactionFileIntoTransactionObject, so an unreadable file throws.
        /// </summary>
        private List<int> eachYearRepresentedInTransactions()
        {
            List<int> retval = new List<int>();

            if (Directory.Exists(transDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(transDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadTransaction currTransaction = ParseEightLinesOfTransactionFileIntoTransactionObject(strArray);
                    if (!retval.Contains(currTransaction.TransactionDate.Year))
                        retval.Add(currTransaction.TransactionDate.Year);
                }
            }
            return retval;
        }
        /// <summary>
        /// Merges two year sources without duplicates. One is the date held in each progress file's
        /// path, read through extractDateTimePortionFromProgressFilePath and
        /// buildFullDateTimeFromExtractedString. The other is each project's CompletionDate.
        /// Project years come first, then any new progress years. Year 1800 is left out of both,
        /// and the result is not sorted.
        /// </summary>
        private List<int> eachYearRepresentedInProjectsAndProgressions()
        {
            List<int> LstYearsProgdInProject = new List<int>();
            List<int> LstYearsProgdInProg = new List<int>();
            List<int> retval = new List<int>();

            if (Directory.Exists(progsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(progsDir);
                FileInfo[] progFileList = dirInfo.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in progFileList)
                {
                    string extractedFromFile = extractDateTimePortionFromProgressFilePath(file.FullName);
                    DateTime buildDate = buildFullDateTimeFromExtractedString	(extractedFromFile);
                    if (!LstYearsProgdInProg.Contains(buildDate.Year))
                        LstYearsProgdInProg.Add(buildDate.Year);
                }
            }
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);
                    if (!LstYearsProgdInProject.Contains(currProject.CompletionDate.Year))
                        LstYearsProgdInProject.Add(currProject.CompletionDate.Year);
                }
            }
            foreach (int yr in LstYearsProgdInProject)
            {
                if (!retval.Contains(yr))
                {
                    if (yr != 1800)
                    {
                        retval.Add(yr);
                    }
                }
            }
            foreach (int yr in LstYearsProgdInProg)
            {
                if (!retval.Contains(yr))
                {
                    if (yr != 1800)
                    {
                        retval.Add(yr);
                    }
                }
            }

            return retval;
        }
        private Progression ParseProgressFileIntoProgressionStruct(string _file)
        {
            // Progression is filled in on a local value. Words -1 and the placeholder Title and
            // RateNeeded stay in place when the file is missing or lacks that key.
            Progression retval = default(Progression);
            retval.Words = -1;
            retval.Title = "OogaBooga";
            retval.RateNeeded = "infinity";

            if (File.Exists(_file))
            {
                string[] strArry = new string[3];
                strArry = File.ReadAllLines(_file);
                char[] separator = { ':' };
                string[] parts;
                foreach (string line in strArry)
                {
                    // Only the first ':' separates, so a title may hold colons of its own.
                    parts = line.Split(separator, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (parts[0] == "proofed")
                        retval.Words = int.Parse(parts[1]);
                    if (parts[0] == "in title")
                        retval.Title = parts[1];
                    if (parts[0] == "new daily words needed")
                        retval.RateNeeded = parts[1];
                }
            }
            return retval;
        }
        /// <summary>
        /// Builds a relative folder path from the current year, which resolves against the
        /// process's working directory, not against progsDir. Sums only Words above zero, so files
        /// left at the -1 default add nothing.
        /// </summary>
        private int wordsProofedThisYearPerProgressionFilesData()
        {
            int retval = 0;
            int currentYear = DateTime.Now.Year;
            string currentYearSubFolder = ".\\Resources\\Progress\\" + currentYear.ToString();

            if (Directory.Exists(currentYearSubFolder))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(currentYearSubFolder);
                FileInfo[] progFileList = dirInfo.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in progFileList)
                {
                    Progression currFileProg = ParseProgressFileIntoProgressionStruct(file.FullName);
                    if (currFileProg.Words > 0)
                        retval += currFileProg.Words;
                }
            }
            return retval;
        }
        /// <summary>
        /// Counts a project as completed when its CompletionDate is not the marker, lies in the
        /// past, and its proofreader matches exactly. It adds the whole TotalWordsInBook, not
        /// WordsProofed.
        /// </summary>
        private int CalcTotalWordsInCompletedProjects(string proofer)
        {
            int retval = 0;
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);

                    if (currProject.CompletionDate != fauxCompletionDate &&
                        currProject.CompletionDate < DateTime.Now &&
                        currProject.ProofreaderName == proofer)
                    {
                        retval += currProject.TotalWordsInBook;
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Writes the eight lines in the same order the parser reads them and overwrites any
        /// existing file. The keys are written but never checked on reading. A name or title
        /// containing '^' or a line break will not read back unchanged.
        /// </summary>
        void saveDataToProjectFile(string _file, ProofreadProject _pp)
        {
            string[] rslt = new string[8];
            rslt[0] = "Proofreader^" + _pp.ProofreaderName;
            rslt[1] = "Customer^" + _pp.CustomerName;
            rslt[2] = "InitiationDate^" + _pp.InitiationDate.ToString();
            rslt[3] = "DueDate^" + _pp.DueDateForProject.ToString();
            rslt[4] = "CompletionDate^" + _pp.CompletionDate.ToString();
            rslt[5] = "Title^" + _pp.Title;
            rslt[6] = "TotalWords^" + _pp.TotalWordsInBook.ToString();
            rslt[7] = "WordsProofed^" + _pp.WordsProofed.ToString();

            File.WriteAllLines(_file, rslt);
        }

        /// <summary>
        /// Counts a project as ongoing when its CompletionDate is still the marker, WordsProofed is
        /// below TotalWordsInBook, and the proofreader matches exactly. Returns the sum of
        /// WordsProofed over those projects, after updating each from the progress files.
        /// </summary>
        private int CalcWordsInOngoingProjects(string proofer)
        {
            int retval = 0;
            if (Directory.Exists(projectsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] array = dirInfo.GetFiles("*.txt");

                foreach (FileInfo file in array)
                {
                    string[] strArray = new string[8];
                    strArray = File.ReadAllLines(file.FullName);
                    ProofreadProject currProject = ParseEightLinesOfProjectFileIntoProofreadObject(strArray);

                    if (currProject.CompletionDate == fauxCompletionDate &&
                        currProject.WordsProofed < currProject.TotalWordsInBook &&
                        currProject.ProofreaderName == proofer)
                    {
                        int tmpWrdsPrfd = CalcWordsProofedInGivenTitlePerDataInProgressFiles(currProject.Title);
                        // The progress-file total replaces the stored count only if it is larger
                        // and still below the book total. For example, with 3000 stored, 4500 from
                        // progress files and 10000 total, 4500 is saved and added to the result.
                        // If the progress total equals 10000, the stored 3000 is kept and added
                        // instead.
                        if ((tmpWrdsPrfd > currProject.WordsProofed) && (tmpWrdsPrfd < currProject.TotalWordsInBook))
                        {
                            currProject.WordsProofed = tmpWrdsPrfd;
                            // The project file is rewritten while the loop is still running, which
                            // is possible because GetFiles already returned the whole array.
                            saveDataToProjectFile(file.FullName, currProject);
                        }

                        retval += currProject.WordsProofed;
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Matches titles exactly and case-sensitively, unlike
        /// PercentDoneCalculatedFromProgressFiles, which trims and ignores case. A matching file
        /// with no "proofed" line keeps Words at -1 and lowers the sum by one.
        /// </summary>
        private int CalcWordsProofedInGivenTitlePerDataInProgressFiles(string _title)
        {
            int retval = 0;
            if (Directory.Exists(progsDir))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(progsDir);
                //Include subdirectories.
                FileInfo[] array = dirInfo.GetFiles("*.txt", SearchOption.AllDirectories);

                foreach (FileInfo file in array)
                {
                    Progression currProg = ParseProgressFileIntoProgressionStruct(file.FullName);
                    if (currProg.Title == _title)
                    {
                        retval += currProg.Words;
                    }
                }
            }
            return retval;
        }
    }
}
