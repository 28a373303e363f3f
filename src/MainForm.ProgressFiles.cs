/*
 * Reads and updates plain-text progress and project files for proofreading sessions. Each progress
 * file holds "key:value" lines, chiefly "proofed" (the words done in a session) and "in title"
 * (the book's title). Its path has the form ...\Progress\<year>\<month>\<day>\<hh>_<mm>_<ss>.txt,
 * which parseProgressFileFullPathToDateTime turns back into a DateTime. The scanning methods
 * search progsDir or one day's folder, split each line at its first colon, and then find one
 * session, total the words for a title, or find a same-day session with a matching word count.
 * markThisTitleFinished rewrites a project file as caret-separated lines.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Talvovio
{
    public partial class MainForm : Form
    {
        #region Convenience routines
        /// <summary>
        /// Walks every .txt file under progsDir, subfolders included, and returns the first session
        /// whose title equals _title and whose path-derived time equals _dt, with Filepath set to
        /// that file. One ProgressMade object is reused for every file, so when nothing matches,
        /// the result carries the fields of the last file read and Filepath is not set here.
        /// </summary>
        private ProgressMade findProgressFileData(DateTime _dt, string _title)
        {
            ProgressMade progress = new ProgressMade();

            if (Directory.Exists(progsDir))
            {
                DirectoryInfo d = new DirectoryInfo(progsDir);
                FileInfo[] prog_files = d.GetFiles("*.txt", SearchOption.AllDirectories);
                char[] delim = { ':' };

                foreach (FileInfo progress_file in prog_files)
                {
                    string extracted_date_and_time = extractDateTimePortionFromProgressFilePath(progress_file.FullName);
                    progress.DateAndTimeProgressOccurred = buildFullDateTimeFromExtractedString(extracted_date_and_time);
                    progress.Title = null;
                    string[] this_file_contents = File.ReadAllLines(progress_file.FullName);
                    foreach (string line in this_file_contents)
                    {
                        // Only the first ':' separates, so a title may hold colons of its own.
                        string[] split_line = line.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                        // A blank line leaves the split array empty and is passed over.
                        if (split_line.Length < 1)
                            continue;
                        if (split_line[0] == "proofed")
                        {
                            // Int32.Parse throws FormatException if the text after the colon is
                            // not a whole number, and nothing here catches it.
                            progress.WordsProofedThisSession = Int32.Parse(split_line[1]);
                        }
                        if (split_line[0] == "in title")
                        {
                            // The stored title includes everything after the first colon, any
                            // leading space too, so the comparison with _title is exact and
                            // case-sensitive.
                            progress.Title = split_line[1];
                        }
                        // The match is tested after every line, so it can succeed as soon as both
                        // fields are set. Each file starts with no title, so only its own title
                        // can match.
                        if (progress.Title == _title && progress.DateAndTimeProgressOccurred == _dt)
                        {
                            progress.Filepath = progress_file.FullName;
                            return progress; // found it - done!
                        }
                    }
                }
            }
            return progress;
        }
        /// <summary>
        /// Totals the words of every progress file under progsDir whose "in title" value equals
        /// _title exactly. Each file contributes the last "proofed" value read, so two matching
        /// files with 120 and 80 give 200.
        /// </summary>
        private Int32 getTotalWordsSessionsForTitle(string _title)
        {
            Int32 total_words_sessions_this_title = 0;
            Int32 words = 0; // sessions can be of zero words
            string this_title = string.Empty;
            if (Directory.Exists(progsDir))
            {
                DirectoryInfo d = new DirectoryInfo(progsDir);
                FileInfo[] prog_files = d.GetFiles("*.txt", SearchOption.AllDirectories);
                char[] delim = { ':' };

                foreach (FileInfo progress_file in prog_files)
                {
                    string[] this_file_contents = new string[3];
                    this_file_contents = File.ReadAllLines(progress_file.FullName);
                    foreach (string line in this_file_contents)
                    {
                        string[] split_line = line.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                        // A blank line is passed over.
                        if (split_line.Length < 1)
                            continue;
                        if (split_line[0] == "proofed")
                        {
                            words = Int32.Parse(split_line[1]);
                        }
                        if (split_line[0] == "in title")
                        {
                            this_title = split_line[1];
                        }
                    }
                    // The title is compared once per file, after all of its lines are read, so the
                    // order of the two lines inside a file does not matter here.
                    if (_title == this_title)
                    {
                        total_words_sessions_this_title += words;
                    }

                }// foreach file
            }
            return total_words_sessions_this_title;
        }

        /// <summary>
        /// Reports whether Int32.Parse accepts p, and the exception is caught only to return false.
        /// It is called below with single characters, for which only the digits 0 to 9 return true.
        /// </summary>
        private bool isAnInteger(string p)
        {
            bool rv = false;
            try
            {
                Int32.Parse(p);
                rv = true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
            return rv;
        }
        /// <summary>
        /// Gathers every digit anywhere in the trimmed label text, in order, and parses them as one
        /// number, so "Session 3 of 12" gives 312. Returns -1 when the text has no digits, and
        /// Int32.Parse throws OverflowException if the digits exceed Int32.MaxValue.
        /// </summary>
        private Int32 extractTrailingNumberFromLabelText(Label _label)
        {
            Int32 rv = -1;
            string txt = _label.Text.Trim();
            string num_str = string.Empty;
            char[] a = txt.ToCharArray();

            foreach (char b in a)
            {
                if (isAnInteger(b.ToString()))
                {
                    num_str += b.ToString();
                }
            }
            if (num_str.Length > 0)
            {
                rv = Int32.Parse(num_str);
            }

            return rv;
        }

        /// <summary>
        /// Looks only in the relative folder for _dt's day. Returns the path of a file there whose
        /// "in title" equals _title while the most recently read "proofed" value equals _words, or
        /// an empty string if there is none. A later match overwrites an earlier one, so the last
        /// matching file in enumeration order wins.
        /// </summary>
        private string anotherSameDaySessionHavingIdenticalWordsProofed(string _title, Int32 _words, DateTime _dt)
        {
            string rv = string.Empty;
            string stryr = _dt.Year.ToString();
            string strmo = _dt.Month.ToString();
            string strdt = _dt.Day.ToString();
            // Year, month and day are not zero-padded, so a day of 9 gives the folder "9", not
            // "09". The path is relative to the process's current directory.
            string progdir = ".\\Resources\\Progress\\" + stryr + "\\" + strmo + "\\" + strdt + "\\";
            if (Directory.Exists(progdir))
            {
                DirectoryInfo d = new DirectoryInfo(progdir);
                FileInfo[] prog_files = d.GetFiles("*.txt");
                char[] delim = { ':' };
                Int32 words = 0;
                foreach (FileInfo progress_file in prog_files)
                {
                    string[] this_file_contents = new string[3];
                    this_file_contents = File.ReadAllLines(progress_file.FullName);
                    foreach (string line in this_file_contents)
                    {

                        string[] split_line = line.Split(delim, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (split_line[0] == "proofed")
                        {
                            words = Int32.Parse(split_line[1]);
                        }
                        // words is set only by a "proofed" line, so that line must come before "in
                        // title" within a file for the pairing to be that file's own.
                        if (split_line[0] == "in title" && split_line[1] == _title && words == _words) // (fragile) since could be looking at from previous sessions on this same date....
                        {
                            rv = progress_file.FullName;
                        }

                    }
                }

            }
            return rv;
        }
        private DateTime parseProgressFileFullPathToDateTime(string _full)
        {
            DateTime rv = fauxCompletionDate;
            // Forward slashes become backslashes so a single delimiter splits the path. Removing
            // ".txt" leaves the last element as the bare time.
            _full = _full.Replace('/', '\\');
            char[] delimiters = { '\\' };
            if (_full.EndsWith(".txt"))
            {
                _full = _full.Substring(0, _full.Length - 4);
            }
            string[] elements = _full.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            string debugger = _full + Environment.NewLine + Environment.NewLine;
                debugger += "has " + (elements.GetUpperBound(0) + 1).ToString() + " parts, and 'Progress' is contained in ";
            debugger += "element " ;
            // The four elements after "Progress" are read as year, month, day and time, in that
            // order.
            Int32 elem_containing_word_position = getIndexOfElementContainingWord("Progress",elements);
            debugger += elem_containing_word_position.ToString();
            Int32 year = Int32.Parse(elements[elem_containing_word_position+1]); 
            Int32 month = Int32.Parse(elements[elem_containing_word_position+2]); 
            Int32 day = Int32.Parse(elements[elem_containing_word_position+3]);
            char[] time_delim = { '_' };
            string[] hr_min_sec = elements[elem_containing_word_position+4].Split(time_delim, StringSplitOptions.RemoveEmptyEntries);
            Int32 hour = Int32.Parse(hr_min_sec[0]);
            debugger += ", year is " + year.ToString() + " month is " + month.ToString() + ", day is " + day.ToString() + ", and ";
            string ampm = "AM";
            // The hour stays in 24-hour form and "PM" is appended for 12 and above, so "14_30_05"
            // yields "14:30:05 PM".
            if (hour > 11)
            {
                ampm = "PM";
            }
            string time = hr_min_sec[0] + ":" + hr_min_sec[1] + ":" + hr_min_sec[2] + " " + ampm;
               
            debugger += "time of day is " + time;
            // The month comes first, and the string is read month-first whatever the current
            // culture.
            string s_date = month + "/" + day + "/" + year + " " + time;
            rv = DateTime.Parse(s_date, System.Globalization.CultureInfo.InvariantCulture);
            return rv;
        }
        /// <summary>
        /// Exact, case-sensitive search that returns -1 when the word is absent. Later matches
        /// overwrite earlier ones, so the highest index wins. The loop stops before the last
        /// element, which is never compared.
        /// </summary>
        private Int32 getIndexOfElementContainingWord(string _word, string[] containingArray)
        {
            Int32 rv = -1;
            for (int i=0; i < containingArray.GetUpperBound(0);i++)
            {
                if (containingArray[i] == _word)
                {
                    rv = i;
                }
            }
            return rv;
        }
        /// <summary>
        /// Marks a title's project complete by rewriting its project file as eight "Key^value"
        /// lines, in a fixed order, from the parsed project. CompletionDate becomes the current
        /// time, and WordsProofed is set equal to TotalWords.
        /// </summary>
        private void markThisTitleFinished(string _title)
        {

            string project_file = findProjectFileWithThisTitle(_title);
            string[] proj_contents = new string[8];
            // The new string[8] is replaced by the array ReadAllLines returns. A file shorter than
            // eight lines makes the assignments below throw, and any lines past the eighth are
            // written back unchanged.
            proj_contents = File.ReadAllLines(project_file);
            ProofreadProject p = ParseEightLinesOfProjectFileIntoProofreadObject(proj_contents);
            proj_contents[0] = "Proofreader^" + p.ProofreaderName;
            proj_contents[1] = "Customer^" + p.CustomerName;
            proj_contents[2] = "InitiationDate^" + p.InitiationDate.ToString();
            proj_contents[3] = "DueDate^" + p.DueDateForProject.ToString();
            // DateTime.ToString formats the time in the current culture.
            proj_contents[4] = "CompletionDate^" + DateTime.Now.ToString();
            proj_contents[5] = "Title^" + p.Title;
            proj_contents[6] = "TotalWords^" + p.TotalWordsInBook.ToString();
            proj_contents[7] = "WordsProofed^" + p.TotalWordsInBook.ToString();

            File.WriteAllLines(project_file, proj_contents);

        }
        #endregion
    }
}
