using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;


namespace Talvovio
{
    public partial class MainForm : Form
    {
        #region eventmethods
        //
        // capitalize proposed name of new customer before adding this new name to listbox
        void TxtCustomerNameLeave(object sender, EventArgs e)
        {
            // capitalize proposed name of new customer before adding this new name to listbox
            string wholename = txtCustomerName.Text.Trim();
            // A name with spaces has each word capitalised and the gaps between words reduced to
            // one space; a single word is passed to capitalize untrimmed.
            if(wholename.Contains(" "))
            {
                // split into individual words
                // then capitalize each word
                char[] delimiter = new char[1];
                delimiter[0] = ' ';
                string[] capsfirstword = wholename.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                string nametostore = string.Empty;
                foreach(string name in capsfirstword)
                {
                    nametostore = nametostore + capitalize(name) + " ";
                }
                txtCustomerName.Text = nametostore.Trim();
            }
            else
            {
                txtCustomerName.Text = capitalize(txtCustomerName.Text);
            }

            // now we need to make sure the new name doesn't already appear
            // in the lists of names we have in the listbox
            string potcustname = txtCustomerName.Text.Trim().ToLower();
            // lbxCusters
            for(int i = 0; i < lbxCusters.Items.Count; i++)
            {
                string tempcusterstr = lbxCusters.Items[i].ToString().Trim().ToLower();
                // if we get a match, and we have attempted to save a NEW customer...
                if((potcustname == tempcusterstr) && (pnlNewCustomer.Visible == true))
                {
                    MessageBox.Show("Sorry, that customer's name is already in use...", "Oops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // select the txtbox
                    txtCustomerName.Focus();
                    // Focus and text selection are set once for each matching list entry.
                    txtCustomerName.SelectAll();
                }
            }
        }

        void MainFormMouseMove(object sender, MouseEventArgs e)
        {
            if(blnSplashShowing==true)
            {
                // The first mouse move while the splash is showing puts the background in its
                // place; clearing the flag keeps later moves from loading it again.
                this.BackgroundImage = Image.FromFile(@".\Resources\Images\talvovioBg.jpg");
                blnSplashShowing = false;
            }
        }

        void TxtProoferNameLeave(object sender, EventArgs e)
        {
            // capitalize proposed name of new proofer before adding this new name to listbox
            string wholename = txtProoferName.Text.Trim();
            if(wholename.Contains(" "))
            {
                // split into individual words
                // then capitalize each word
                char[] delimiter = new char[1];
                delimiter[0] = ' ';
                string[] capsfirstword = wholename.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                string nametostore = string.Empty;
                foreach(string name in capsfirstword)
                {
                    nametostore = nametostore + capitalize(name) + " ";
                }
                txtProoferName.Text = nametostore.Trim();
            }
            else
            {
                txtProoferName.Text = capitalize(txtProoferName.Text);
            }

            // now we need to make sure the new name doesn't already appear
            // in the lists of names we have in the listbox
            string potprfname = txtProoferName.Text.Trim().ToLower();
            // lbxProofers
            for(int i = 0; i < lbxProofers.Items.Count; i++)
            {
                string prflbxstr = lbxProofers.Items[i].ToString().Trim().ToLower();
                // Unlike the customer check, this warns whatever panel is visible.
                if(potprfname == prflbxstr)
                {
                    MessageBox.Show("Sorry, that proofreader's name is already in use...", "Oops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // select the txtbox
                    txtProoferName.Focus();
                    txtProoferName.SelectAll();
                }
            }
        }

        void TxtProoferNameEnter(object sender, EventArgs e)
        {
            hideOnFileProofreaderAndDeselectListbox();
        }
        void TxtProoferEmailEnter(object sender, EventArgs e)
        {
            hideOnFileProofreaderAndDeselectListbox();
        }
        void TxtProoferWebsiteEnter(object sender, EventArgs e)
        {
            hideOnFileProofreaderAndDeselectListbox();
        }
        void TxtProoferPhoneEnter(object sender, EventArgs e)
        {
            hideOnFileProofreaderAndDeselectListbox();
        }

        void TxtProoferFBEnter(object sender, EventArgs e)
        {
            hideOnFileProofreaderAndDeselectListbox();
        }

         void LbxProofersEnter(object sender, EventArgs e)
        {
            // getting rid of old text when listbox is clicked...
            txtProoferName.Text = string.Empty;
            txtProoferEmail.Text = string.Empty;
            txtProoferWebsite.Text = string.Empty;
            txtProoferFB.Text = string.Empty;
            txtProoferPhone.Text = string.Empty;
        }

        void PnlNewProofreaderEnter(object sender, EventArgs e)
        {
        }
        void TxtCustomerNameEnter(object sender, EventArgs e)
        {
            gbSelectedCuster.Visible = false;
            // Clearing the selection makes the list ready for a new entry and hides the panel for
            // the customer on file.
            lbxCusters.SelectedIndex = -1;
        }
        void TxtCustomerEmailEnter(object sender, EventArgs e)
        {
            gbSelectedCuster.Visible = false;
            lbxCusters.SelectedIndex = -1;
        }
        void TxtCustomerWebsiteEnter(object sender, EventArgs e)
        {
            gbSelectedCuster.Visible = false;
            lbxCusters.SelectedIndex = -1;
        }
        void TxtCustomerFBEnter(object sender, EventArgs e)
        {
            gbSelectedCuster.Visible = false;
            lbxCusters.SelectedIndex = -1;
        }
        void TxtCustomerPhoneEnter(object sender, EventArgs e)
        {
            gbSelectedCuster.Visible = false;
            lbxCusters.SelectedIndex = -1;
        }

        void LbxCustersSelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lbxCusters.SelectedIndex;
            // -1 means nothing is selected, which happens when a customer text box takes focus.
            if(index > -1)
            {
                gbSelectedCuster.Visible = true;
                string custer = lbxCusters.Items[index].ToString();

                // method in MainForm.cs
                clearAllProofreaderDataTextboxes();

                // method in MainForm.cs
                readDataFromProofreaderFileIntoProofreaderPanelGroupbox(custer);
                // now lbx should show names alphabetically again
                lbxCusters.Sorted = true;
            }
        }

        void LblFiledCusterEmailClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the characters in reverse order; a string with surrogate pairs or combining
        /// marks is reversed by char, not by visible letter.
        /// </summary>
        string ReverseString(string p)
        {
            char[] letters = p.ToCharArray();
            Array.Reverse(letters);
            p = new string(letters);
            return p;
        }
        /// <summary>
        /// Returns null in every case shown, so callers have to handle null.
        /// </summary>
        ProofreadProject TheProofreadProjectReferencingThisTransaction(ProofreadTransaction _pt)
        {
            ProofreadProject pp = null;
            int numOfProjects = projectsOnFile();
            if(numOfProjects < 1)
            {
                return pp;
            }

            return pp;
        }

        // #### ProofreadTransaction comparison tests ####
        bool AnExistingTransFileMatchesAllExceptTransDateAndAmount(ProofreadTransaction _pt)
        {
            bool answer = false;

            // we need to check through all the transaction fileinfos in /transactions directory
            // and find out if there's one which has all of the relevant data from '_pt'
            // except the transaction date and the amount

            DirectoryInfo di = new DirectoryInfo(transDir);
            // Get a reference to each file in that directory.
            FileInfo[] fiArr = di.GetFiles("*.txt");

            foreach(FileInfo fi in fiArr)
            {
                bool ptProofreaderCorrect = false;
                bool ptCustomerCorrect = false;
                bool ptTypeCorrect = false;
                bool ptDollarsCorrect = false;
                bool ptCentsCorrect = false;
                bool ptTitleCorrect = false;
                bool ptTransDateCorrect = false;
                bool ptPayTypeCorrect = false;
                // The array is replaced by ReadAllLines, so the file can have any number of lines.
                string[] lines = new string[8];

                // now read all data into lines array
                lines = File.ReadAllLines(fi.FullName);

                foreach(string line in lines)
                {
                    // don't try to read from / write to a line that doesn't exist!
                    if(line.Contains("^") && !line.EndsWith("^"))
                    {
                        char[] delimiter = new char[1];
                        delimiter[0] = '^';
                        string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        // Proofreader
                        if(linearray[0] == "Proofreader" && linearray[1] == _pt.TransProofreader.Name)
                        {
                            ptProofreaderCorrect = true;
                        }

                        // Customer
                        if(linearray[0] == "Customer" && linearray[1] == _pt.TransCustomer.Name)
                        {
                            ptCustomerCorrect = true;
                        }

                        // TransactionType
                        // ### critical - first we need to check if transaction type is paymentbycustomer!
                        if(linearray[0] == "TransactionType" && linearray[1] == "PaymentByCustomer" && rdoCustPayment.Checked == true)
                        {
                            ptTypeCorrect = true;
                        }

                        // Dollars
                        if(linearray[0] == "Dollars")
                        {
                            // decimal.Parse throws on a value that is not a number, and the caller
                            // has to handle that.
                            decimal numdollars = decimal.Parse(linearray[1]);
                            if(numdollars == numUpDownDollars.Value)
                            {
                                ptDollarsCorrect = true;
                            }
                        }

                        // Cents
                        if(linearray[0] == "Cents")
                        {
                            decimal numcents = decimal.Parse(linearray[1]);
                            if(numcents == numUpDownCents.Value)
                            {
                                ptCentsCorrect = true;
                            }
                        }

                        // Title
                        if(linearray[0] == "Title" && linearray[1] == txtTitleToBeProofed.Text)
                        {
                            ptTitleCorrect = true;
                        }

                        // TransactionDate
                        if(linearray[0] == "TransactionDate")
                        {
                            // read in date on file and compare to date on the form
                            // just compare dates, don't need to know times
                            DateTime datequestioned = dtTransactionDate.Value;
                            //
                            string questioneddate = datequestioned.ToShortDateString();
                            //
                            string filereaddate = DateTime.Parse(linearray[1]).ToShortDateString();

                            if(questioneddate == filereaddate)
                            {
                                ptTransDateCorrect = true;
                            }
                        }
 
                        // PaymentType
                        string paymentTypeOfParameter = _pt.PaymentType.ToString();
                        if(linearray[0] == "PaymentType" && linearray[1] == paymentTypeOfParameter)
                        {
                            ptPayTypeCorrect = true;
                        }
                    }
                    // now check the current pieces of data we have in memory here
                    // against those in 'pt', allowing for a different
                    // transaction date and amount
                    if(ptProofreaderCorrect)
                    {
                        if(ptCustomerCorrect)
                        {
                            if(ptTypeCorrect)
                            {
                                if(ptTitleCorrect)
                                {
                                    // PaymentType
                                    if(ptPayTypeCorrect)
                                    {
                                        // but no matching transaction date
                                        if(!ptTransDateCorrect)
                                        {
                                            if(!ptDollarsCorrect)
                                            {
                                                if(!ptCentsCorrect)
                                                {
                                                    answer = true; // we've found a file with mostly the same info as 'pt'
                                                    return answer;
                                                }   
                                            }
                                        }
                                        // this file matches date or amount too; go on to the next file
                                        break;
                                    }
                                }
                            }
                         }
                    }

                } // loop foreach line in file

            } // loop foreach fileinfo gathered from directory
             
            // we did not find a file with the same data as the 'ProofreadTransaction' parameter
            return answer;
        }

        bool AnExistingTransFileDiffersOnlyByTransactionDate(ProofreadTransaction _pt)
        {
            bool answer = false;

            // we need to check through all the transaction fileinfos in /transactions directory
            // and find out if there's one which has all of the relevant data from '_pt'
            // except the transaction date

            DirectoryInfo di = new DirectoryInfo(transDir);
            // Get a reference to each file in that directory.
            FileInfo[] fiArr = di.GetFiles("*.txt");

            foreach(FileInfo fi in fiArr)
            {
                bool ptProofreaderCorrect = false;
                bool ptCustomerCorrect = false;
                bool ptTypeCorrect = false;
                bool ptDollarsCorrect = false;
                bool ptCentsCorrect = false;
                bool ptTitleCorrect = false;
                bool ptTransDateCorrect = false;
                bool ptPayTypeCorrect = false;
                string[] lines = new string[8];

                // now read all data into lines array
                lines = File.ReadAllLines(fi.FullName);

                // Same scan as the method above; only the final condition is different.
                foreach(string line in lines)
                {
                    // don't try to read from / write to a line that doesn't exist!
                    if(line.Contains("^") && !line.EndsWith("^"))
                    {
                        char[] delimiter = new char[1];
                        delimiter[0] = '^';
                        string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        // Proofreader
                        if(linearray[0] == "Proofreader" && linearray[1] == _pt.TransProofreader.Name)
                        {
                            ptProofreaderCorrect = true;
                        }

                        // Customer
                        if(linearray[0] == "Customer" && linearray[1] == _pt.TransCustomer.Name)
                        {
                            ptCustomerCorrect = true;
                        }

                        // TransactionType
                        // ### critical - first we need to check if transaction type is paymentbycustomer!
                        if(linearray[0] == "TransactionType" && linearray[1] == "PaymentByCustomer" && rdoCustPayment.Checked == true)
                        {
                            ptTypeCorrect = true;
                        }

                        // Dollars
                        if(linearray[0] == "Dollars")
                        {
                            decimal numdollars = decimal.Parse(linearray[1]);
                            if(numdollars == numUpDownDollars.Value)
                            {
                                ptDollarsCorrect = true;
                            }
                        }

                        // Cents
                        if(linearray[0] == "Cents")
                        {
                            decimal numcents = decimal.Parse(linearray[1]);
                            if(numcents == numUpDownCents.Value)
                            {
                                ptCentsCorrect = true;
                            }
                        }

                        // Title
                        if(linearray[0] == "Title" && linearray[1] == txtTitleToBeProofed.Text)
                        {
                            ptTitleCorrect = true;
                        }

                        // TransactionDate
                        if(linearray[0] == "TransactionDate")
                        {
                            // read in date on file and compare to date on the form
                            // just compare dates, don't need to know times
                            DateTime datequestioned = dtTransactionDate.Value;
                            //
                            string questioneddate = datequestioned.ToShortDateString();
                            //
                            string filereaddate = DateTime.Parse(linearray[1]).ToShortDateString();

                            if(questioneddate == filereaddate)
                            {
                                ptTransDateCorrect = true;
                            }
                        }
 
                        // PaymentType
                        string paymentTypeOfParameter = _pt.PaymentType.ToString();
                        if(linearray[0] == "PaymentType" && linearray[1] == paymentTypeOfParameter)
                        {
                            ptPayTypeCorrect = true;
                        }
                    }
                    if(ptProofreaderCorrect)
                    {
                        if(ptCustomerCorrect)
                        {
                            if(ptTypeCorrect)
                            {
                                if(ptTitleCorrect)
                                {
                                    if(ptDollarsCorrect)
                                    {
                                        if(ptCentsCorrect)
                                        {
                                            // PaymentType
                                            if(ptPayTypeCorrect)
                                            {
                                                // but no matching transaction date
                                                if(!ptTransDateCorrect)
                                                {
                                                    // if so, we can finally mark 'answer' as true!
                                                    answer = true;
                                                    return answer;
                                                }   
                                                // the date matches too; go on to the next file
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                         }
                    }

                } // loop foreach line in file

            } // loop foreach fileinfo gathered from directory
             
            // we did not find a file with the same data as the 'ProofreadTransaction' parameter
            return answer;
        }

        bool AnExistingTransFileContainsThisTransactionData(ProofreadTransaction _pt)
        {
            bool answer = false;

            // we need to check through all the transaction fileinfos in /transactions directory
            // and find out if there's one which has all of the relevant data from '_pt'

            DirectoryInfo di = new DirectoryInfo(transDir);
            // Get a reference to each file in that directory.
            FileInfo[] fiArr = di.GetFiles("*.txt");

            foreach(FileInfo fi in fiArr)
            {
                bool ptProofreaderCorrect = false;
                bool ptCustomerCorrect = false;
                bool ptTypeCorrect = false;
                bool ptDollarsCorrect = false;
                bool ptCentsCorrect = false;
                bool ptTitleCorrect = false;
                bool ptTransDateCorrect = false;
                bool ptPayTypeCorrect = false;
                string[] lines = new string[8];

                // now read all data into lines array
                lines = File.ReadAllLines(fi.FullName);

                // Same scan again; here every field has to match, date included.
                foreach(string line in lines)
                {
                    // don't try to read from / write to a line that doesn't exist!
                    if(line.Contains("^") && !line.EndsWith("^"))
                    {
                        char[] delimiter = new char[1];
                        delimiter[0] = '^';
                        string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        // Proofreader
                        if(linearray[0] == "Proofreader" && linearray[1] == _pt.TransProofreader.Name)
                        {
                            ptProofreaderCorrect = true;
                        }

                        // Customer
                        if(linearray[0] == "Customer" && linearray[1] == _pt.TransCustomer.Name)
                        {
                            ptCustomerCorrect = true;
                        }

                        // TransactionType
                        // ### critical - first we need to check if transaction type is paymentbycustomer!
                        if(linearray[0] == "TransactionType" && linearray[1] == "PaymentByCustomer" && rdoCustPayment.Checked == true)
                        {
                            ptTypeCorrect = true;
                        }

                        // Dollars
                        if(linearray[0] == "Dollars")
                        {
                            decimal numdollars = decimal.Parse(linearray[1]);
                            if(numdollars == numUpDownDollars.Value)
                            {
                                ptDollarsCorrect = true;
                            }
                        }

                        // Cents
                        if(linearray[0] == "Cents")
                        {
                            decimal numcents = decimal.Parse(linearray[1]);
                            if(numcents == numUpDownCents.Value)
                            {
                                ptCentsCorrect = true;
                            }
                        }

                        // Title
                        if(linearray[0] == "Title" && linearray[1] == txtTitleToBeProofed.Text)
                        {
                            ptTitleCorrect = true;
                        }

                        // TransactionDate
                        if(linearray[0] == "TransactionDate")
                        {
                            // read in date on file and compare to date on the form
                            // just compare dates, don't need to know times
                            DateTime datequestioned = dtTransactionDate.Value;
                            //
                            string questioneddate = datequestioned.ToShortDateString();
                            //
                            string filereaddate = DateTime.Parse(linearray[1]).ToShortDateString();

                            if(questioneddate == filereaddate)
                            {
                                ptTransDateCorrect = true;
                            }
                        }
 
                        // PaymentType
                        string paymentTypeOfParameter = _pt.PaymentType.ToString();
                        if(linearray[0] == "PaymentType" && linearray[1] == paymentTypeOfParameter)
                        {
                            ptPayTypeCorrect = true;
                        }
                    }
                    if(ptProofreaderCorrect)
                    {
                        if(ptCustomerCorrect)
                        {
                            if(ptTypeCorrect)
                            {
                                if(ptTitleCorrect)
                                {
                                    if(ptDollarsCorrect)
                                    {
                                        if(ptCentsCorrect)
                                        {
                                            // PaymentType
                                            if(ptPayTypeCorrect)
                                            {
                                                // Without a matching date the loop carries on over
                                                // later lines and files rather than stopping.
                                                if(ptTransDateCorrect)
                                                {
                                                    // if so, we can finally mark 'answer' as true!
                                                    answer = true;
                                                    return answer;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                         }
                    }

                } // loop foreach line in file

            } // loop foreach fileinfo gathered from directory
             
            // we did not find a file with the same data as the 'ProofreadTransaction' parameter
            return answer;
        }

        void WriteProofreadTransactionToFile(ProofreadTransaction _pt)
        {
            // The name has proofreader, customer, date and time to the minute, so a second
            // transaction for the same pair in the same minute finds the file already there and is
            // not written.
            string mainportionoffilename = @".\Resources\Transactions\" + ObtainCandidateFilenameForProofreaderTransaction(_pt);
            string fullfilenametouse = mainportionoffilename + ".txt";

            // check to make sure the file doesn't exist
            if(!File.Exists(fullfilenametouse))
            {
                try
                {
                    // The key order matches the readers, which use the text before '^' as the key;
                    // a name or title with '^' in it would split into extra fields when read back.
                    string[] lines =
                    {
                        "Proofreader^" + _pt.TransProofreader.Name,
                        "Customer^" + _pt.TransCustomer.Name,
                        "TransactionType^" + _pt.TransType.ToString(),
                        "Dollars^" + _pt.TransAmountDollars.ToString(),
                        "Cents^" + _pt.TransAmountCents.ToString(),
                        "Title^" + _pt.Title,
                        "TransactionDate^" + _pt.TransactionDate.ToShortDateString(),
                        "PaymentType^" + _pt.PaymentType.ToString()
                    };

                    // write lines to file using System.IO !
                    File.WriteAllLines(fullfilenametouse, lines);

                    // show new transaction created
                    string transCreatedImageFilename = @".\Resources\Images\transCreated.png";
                    // The picture is optional; if the image is not there, the transaction is still
                    // written and only the status label is updated.
                    if(File.Exists(transCreatedImageFilename))
                    {
                        // need to create a picture that displays new transaction
                        pbTransCreated.Size = new Size(225, 225);
                        pnlNewTransaction.Controls.Add(pbTransCreated);
                        pbTransCreated.Left = lbxCustTrans.Left + lbxCustTrans.Width + 15;
                        pbTransCreated.Top = lbxCustTrans.Top;
                        // add ol pic
                        pbTransCreated.Image = Image.FromFile(transCreatedImageFilename);
                        pbTransCreated.Visible = true;
                        // lastShowingOfPicUpdated set here
                        lastShowingOfPicUpdated = DateTime.Now;
                    }

                    //
                    // show updated status label
                    updateStatusLabel();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error in WriteProofreadTransactionToFile()");
                }
            }
            else
            {
                string alert = "Problem: couldn't write transaction to file due to file already existing.";
                alert += Environment.NewLine + Environment.NewLine;
                alert += fullfilenametouse;
                MessageBox.Show(alert, "Error in WriteProofreadTransactionToFile()");
            }
        }

        string ObtainCandidateFilenameForProofreaderTransaction(ProofreadTransaction _pt)
        {
            // start processing string that should be unique to this proofreader's project
            string uniquetimedatefilename = GetProofreaderPortionOfTransactionFilename(_pt) + "_";
            uniquetimedatefilename += GetCustomerPortionOfTransactionFilename(_pt) + "_";
            // add date
            uniquetimedatefilename += DateTime.Now.ToShortDateString().Replace('/', '_') + "_";
            // add time
            string nowtime = DateTime.Now.ToShortTimeString().Replace(':', '_');
            nowtime = nowtime.Replace(' ', '_');
            uniquetimedatefilename += nowtime;
            // just to be safe, let's get rid of any residual " "
            uniquetimedatefilename = uniquetimedatefilename.Replace(" ", "");
            return uniquetimedatefilename;
        }

        string GetProofreaderPortionOfTransactionFilename(ProofreadTransaction _pt)
        {
            string filenamePortion = string.Empty;
            // grab proofreader's whole name in lowercase
            Proofreader prf = _pt.TransProofreader;
            string proofrname = prf.Name;
            // A substring over the full length is the whole name, so this only makes it lowercase.
            filenamePortion = proofrname.Substring(0, proofrname.Length).ToLower();
            return filenamePortion;
        }

        string GetCustomerPortionOfTransactionFilename(ProofreadTransaction _pt)
        {
            string filenamePortion = string.Empty;

            Proofreader prf = _pt.TransProofreader;

            // grab customer's whole name in lowercase
            Customer cstr = _pt.TransCustomer;
            string custrname = cstr.Name;
            filenamePortion = custrname.Substring(0, custrname.Length).ToLower();

            return filenamePortion;
        }

        void MsgBoxCustomerObjectValues(Customer c)
        {
            // The builder is capped at 800 characters, and Append throws if the text grows beyond
            // that, for example with very long fields.
            StringBuilder sb = new StringBuilder(400, 800);
            sb.AppendLine("The following customer data was read in from file:");
            sb.AppendLine("");
            sb.Append("Name: ");
            sb.Append(c.Name);
            sb.AppendLine();

            sb.Append("Email: ");
            // "{blank}" is how the file marks a field with no value; those fields are shown with a
            // placeholder text.
            if(c.Email != @"{blank}")
            {
                sb.Append(c.Email);
            }
            else
            {
                sb.Append("[no email address]");
            }
            sb.AppendLine();

            sb.Append("Website: ");
            if(c.Website != @"{blank}")
            {
                sb.Append(c.Website);
            }
            else
            {
                sb.Append("[no website]");
            }
            sb.AppendLine();

            sb.Append("Facebook: ");
            if(c.FB != @"{blank}")
            {
                sb.Append(c.FB);
            }
            else
            {
                sb.Append("[no FB page]");
            }
            sb.AppendLine();

            sb.Append("Phone: ");
            if(c.Phone != @"{blank}")
            {
                string tstr = c.Phone;
                // Formats a bare ten digit number as 3-3-4 digits, for example 5551234567 becomes
                // 555-123-4567; other lengths, or numbers that already have dashes, are shown as
                // they are.
                if(tstr.Length == 10 && !tstr.Contains("-"))
                {
                    tstr = c.Phone.Substring(0, 3) + "-" + c.Phone.Substring(3, 3) + "-" + c.Phone.Substring(6, 4);
                    // Also writes the formatted number back into the passed object, so the
                    // caller's object changes.
                    c.Phone = tstr;
                }
                sb.Append(c.Phone);
            }
            else
            {
                sb.Append("[no phone number]");
            }
            sb.AppendLine();

            MessageBox.Show(sb.ToString(), "Showing customer data read from file");
        }

        void MsgBoxProofreaderObjectValues(Proofreader p)
        {
            StringBuilder sb = new StringBuilder(400, 800);
            sb.AppendLine("The following proofreader data was read in from file:");
            sb.AppendLine("");
            sb.Append("Name: ");
            sb.Append(p.Name);
            sb.AppendLine();

            sb.Append("Email: ");
            if(p.Email != @"{blank}")
            {
                sb.Append(p.Email);
            }
            else
            {
                sb.Append("[no email address]");
            }
            sb.AppendLine();

            sb.Append("Website: ");
            if(p.Website != @"{blank}")
            {
                sb.Append(p.Website);
            }
            else
            {
                sb.Append("[no website]");
            }
            sb.AppendLine();

            sb.Append("Facebook: ");
            if(p.FB != @"{blank}")
            {
                sb.Append(p.FB);
            }
            else
            {
                sb.Append("[no FB page]");
            }
            sb.AppendLine();

            sb.Append("Phone: ");
            if(p.Phone != @"{blank}")
            {
                string tstr = p.Phone;
                if(tstr.Length == 10 && !tstr.Contains("-"))
                {
                    tstr = p.Phone.Substring(0, 3) + "-" + p.Phone.Substring(3, 3) + "-" + p.Phone.Substring(6, 4);
                    p.Phone = tstr;
                }
                sb.Append(p.Phone);
            }
            else
            {
                sb.Append("[no phone number]");
            }
            sb.AppendLine();

            MessageBox.Show(sb.ToString(), "Showing proofreader data read from file");
        }

        Customer RetrieveCustomerObjectDataFromFile(string name)
        {
            // Fields not found in the file stay empty strings, and the object is returned even
            // when the file is missing.
            Customer rvcustomer = new Customer(@"", @"", @"", @"", @"");
            // converting reference to filename to common pattern
            string extractedCustFilename = convertProofreaderNameToLowercaseWithoutSpaces(name);

            // full path-and-filename = @".\Resources\Customers\" + lowercase name without spaces + ".txt"
            string readinCusterfilename = @".\Resources\Customers\" + extractedCustFilename + ".txt";

            // next we read the data in from the customer file into a Customer object
            if(File.Exists(readinCusterfilename))
            {
                string[] lines = new string[5];

                // now read all data into lines array
                lines = File.ReadAllLines(readinCusterfilename);

                foreach(string line in lines)
                {
                    char[] delimiter = new char[1];
                    delimiter[0] = '^';
                    // Every line must have a key and a value; a line with no value has one entry
                    // and makes linearray[1] throw. A blank line is passed over.
                    string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    if(linearray.Length < 1)
                        continue;

                    // name
                    if(linearray[0] == "Name")
                    {
                        rvcustomer.Name = linearray[1];
                    }

                    // email
                    if(linearray[0] == "Email")
                    {
                        rvcustomer.Email = linearray[1];
                    }

                    // website
                    if(linearray[0] == "Website")
                    {
                        rvcustomer.Website = linearray[1];
                    }

                    // fb
                    if(linearray[0] == "FB")
                    {
                        rvcustomer.FB = linearray[1];
                    }

                    // phone
                    if(linearray[0] == "Phone")
                    {
                        rvcustomer.Phone = linearray[1];
                    }
                } // loop foreach line in file
            } // end of found-file branch
            else
            {
                MessageBox.Show("Couldn't find file: " + readinCusterfilename);
            }
            return rvcustomer;
        }

        Proofreader RetrieveProofreaderObjectDataFromFile(string name)
        {
            // Unlike the customer reader, a missing file gives no message and only returns the
            // empty object.
            Proofreader rvproofreader = new Proofreader(@"", @"", @"", @"", @"");
            // converting reference to filename to common pattern

            string extractedProFilename = convertProofreaderNameToLowercaseWithoutSpaces(name);
            // full path-and-filename = @".\Resources\Proofreaders\" + lowercase name without spaces + ".txt"
            string readinProfilename = @".\Resources\Proofreaders\" + extractedProFilename + ".txt";

            // next we read the data in from the proofreader file into a Proofreader object
            if(File.Exists(readinProfilename))
            {
                string[] lines = new string[5];

                // now read all data into lines array
                lines = File.ReadAllLines(readinProfilename);

                foreach(string line in lines)
                {
                    char[] delimiter = new char[1];
                    delimiter[0] = '^';
                    string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    // A blank line is passed over.
                    if(linearray.Length < 1)
                        continue;

                    // name
                    if(linearray[0] == "Name")
                    {
                        rvproofreader.Name = linearray[1];
                    }
                    // email
                    if(linearray[0] == "Email")
                    {
                        rvproofreader.Email = linearray[1];
                    }
                    // website
                    if(linearray[0] == "Website")
                    {
                        rvproofreader.Website = linearray[1];
                    }
                    // fb
                    if(linearray[0] == "FB")
                    {
                        rvproofreader.FB = linearray[1];
                    }
                    // phone
                    if(linearray[0] == "Phone")
                    {
                        rvproofreader.Phone = linearray[1];
                    }
                } // loop foreach line in file
            } // end of found-file branch

            return rvproofreader;
        }

        //
        void TxtTitleToBeProofedEnter(object sender, EventArgs e)
        {
            statusLabel.Text = "Words in title will be automatically capitalized...";
        }

        void TxtTitleToBeProofedLeave(object sender, EventArgs e)
        {
            updateStatusLabel();
            if(txtTitleToBeProofed.Text.Trim().Length > 0)
            {
                char[] delimiter = new char[1];
                delimiter[0] = ' ';
                // Splits on single spaces and drops the empty entries, so several spaces in a row
                // become one.
                string[] capsfirstword = txtTitleToBeProofed.Text.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                string nametostore = string.Empty;
                foreach(string name in capsfirstword)
                {
                    nametostore = nametostore + capitalize(name) + " ";
                }
                nametostore = nametostore.Trim();
                txtTitleToBeProofed.Text = nametostore;
            }
        }

        void CboPaymentTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // check this first - if 'Refund' was selected, we need to make sure no 'Free' elements are selectable
            if(rdoProofRefund.Checked == true)
            {
                string temppaytype = cboPaymentType.Items[cboPaymentType.SelectedIndex].ToString();
                if(temppaytype == "Free")
                {
                    string msg = @"You have designated this transaction type as a refund to a customer. Therefore, ";
                    msg += "the payment type cannot be \"Free\".";
                    MessageBox.Show(msg, "Choose a different payment type", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Falls back to item 7 of the combobox, so the list has to keep at least eight
                    // items and item 7 must not be "Free".
                    cboPaymentType.SelectedIndex = 7;
                }
            }
        }

        void RdoProofRefundCheckedChanged(object sender, EventArgs e)
        {
            // check this first - if 'Refund' was selected, we need to make sure no 'Free' elements are selectable
            if(rdoProofRefund.Checked == true)
            {
                string temppaytype = cboPaymentType.Items[cboPaymentType.SelectedIndex].ToString();
                if(temppaytype == "Free")
                {
                    string msg = @"The transaction type cannot be set to ""Refund"" while ""Payment Type"" is set to ""Free"". ";
                    msg += "The transaction type will now be changed to \"Payment by customer\".";
                    MessageBox.Show(msg, "Unable to set Refund", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Switching to customer payment fires this handler again with Refund
                    // unchecked, so it does not loop.
                    rdoCustPayment.Checked = true;
                }
            }
        }
         
        void populateTransTitleComboInProjPanel()
        {
            try
            {
                cboTitleOfTrans.Items.Clear();
                // get proofreader and author first...
                if(cboProoferForProj.SelectedIndex >= 0 && cboCusterForProj.SelectedIndex >= 0)
                {
                    // Reads both selections again on every call, because either combobox may have
                    // changed.
                    string prfstr = cboProoferForProj.Items[cboProoferForProj.SelectedIndex].ToString();
                    string clstr = cboCusterForProj.Items[cboCusterForProj.SelectedIndex].ToString();
                    string userSelTxt = "Proofreader: " + prfstr + Environment.NewLine;
                    userSelTxt += "Customer: " + clstr + Environment.NewLine;

                    if(prfstr.Length < 1 || clstr.Length < 1)
                    {
                        return;
                    }

                    string strOne = convertProofreaderNameToLowercaseWithoutSpaces(prfstr);
                    string strTwo = convertProofreaderNameToLowercaseWithoutSpaces(clstr);

                    string substrOne = strOne.Substring(0, strOne.Length);
                    string substrTwo = strTwo.Substring(0, strTwo.Length);
                    // The prefix is proofreader then customer joined by "_", matching the first
                    // part of the names built by ObtainCandidateFilenameForProofreaderTransaction.
                    // StartsWith can also match a longer proofreader or customer name that begins
                    // with the same letters.
                    string filenamePrefix = substrOne + "_" + substrTwo;

                    // we then search the /Resources/Transactions/ folder for filenames starting with the main portion
                    // we've extracted above, using a foreach loop over a DirectoryInfo...
                    DirectoryInfo di = new DirectoryInfo(transDir);
                    // Get a reference to each file in that directory.
                    FileInfo[] fiArr = di.GetFiles("*.txt");

                    string errmsg = "Now we're going to look through all the transaction files. We're looking for those ";
                    errmsg += "filenames that start with the following string we concatenated from our proofreader and author ";
                    errmsg += "names: '" + filenamePrefix + "'";
           
                    // counter for manual bounds checking in case match for initial char array
                    // is not found in all the filenames in /Resources/Transactions folder.
                    int fcount = 0;
                    int retainedFiles = 0;
                    foreach(FileInfo fi in fiArr)
                    {
                        bool isCustomerPayment = false;
                        string filteredfilename = fi.FullName;

                        string errmsg2 = "Filename portion: '" + Path.GetFileName(filteredfilename) + "'" + Environment.NewLine;
                        errmsg2 += "initial_chars to test against: '" + filenamePrefix + "'";

                        // Only files with this prefix are read; retainedFiles counts them so an
                        // empty result can be told apart from an empty folder.
                        if(Path.GetFileName(filteredfilename).StartsWith(filenamePrefix))
                        {
                            string[] lines = new string[8];
                            lines = File.ReadAllLines(filteredfilename);

                            // increment retained filename counter
                            retainedFiles++;

                            // now read all data into lines array
                            foreach(string line in lines)
                            {
                                // don't try to read from / write to a line that doesn't exist!
                                if(line.Contains("^") && !line.EndsWith("^"))
                                {
                                    char[] delimiter = new char[1];
                                    delimiter[0] = '^';
                                    string[] linearray = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                                    // TransactionType
                                    // let's first check for Customer payment files
                                    if(linearray[0] == "TransactionType" && linearray[1] == "PaymentByCustomer")
                                    {
                                        isCustomerPayment = true;
                                    }

                                    // Title
                                    if(linearray[0] == "Title")
                                    {
                                        if(isCustomerPayment == true)
                                        {
                                            // if it's not already there, add it
                                            if(!cboTitleOfTrans.Items.Contains(linearray[1]))
                                            {
                                                cboTitleOfTrans.Items.Add(linearray[1]);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // increment fcount
                        fcount++;
                    }

                    // no matching transaction files found
                    if(fcount == fiArr.Length && retainedFiles < 1)
                    {
                        // adjusted errmsg
                        errmsg = "We looked through all " + fiArr.Length.ToString() + " transaction files but didn't ";
                        errmsg += "find the one we need.";
                        MessageBox.Show(errmsg, "method populateTransTitleComboInProjPanel()");

                        // reset customer combobox to -1
                        cboCusterForProj.SelectedIndex = -1;

                        // clear out all selected text that's shown
                        txtInitTransForProject.Text = String.Empty;
                        cboTitleOfTrans.Items.Clear();
                        cboTitleOfTrans.SelectedText = String.Empty;
                        cboTitleOfTrans.SelectedItem = null;
                        numUpDownTotalWords.Value = 0;
                    }
                        // select something from combobox
                        if(cboTitleOfTrans != null  && cboTitleOfTrans.Items.Count > 0)
                        {
                            cboTitleOfTrans.SelectedIndex = 0;
                        }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Method populateTransTitleComboInProjPanel()");
            }
        }

        void PnlNewCustomerPaint(object sender, PaintEventArgs e)
        {

        }

        void CboProoferForProjSelectedIndexChanged(object sender, EventArgs e)
        {
            populateTransTitleComboInProjPanel();
        }

        void CboCusterForProjSelectedIndexChanged(object sender, EventArgs e)
        {
            populateTransTitleComboInProjPanel();
        }

        /// <summary>
        /// Runs whenever the selected title changes, including when the title list is cleared or
        /// refilled, so every combobox selection is checked before use.
        /// </summary>
        void CboTitleOfTransSelectedIndexChanged(object sender, EventArgs e)
        {
            // the initiating transaction label is filled in here, on change of
            // the selected title, so that it always reflects the current selection

            numUpDownTotalWords.Value = 0;

            // nothing to show while any of the comboboxes has no selection (e.g. while the titles are being cleared)
            if(cboProoferForProj.SelectedIndex < 0 || cboCusterForProj.SelectedIndex < 0 || cboTitleOfTrans.SelectedIndex < 0)
            {
                return;
            }

            string prfstr = cboProoferForProj.Items[cboProoferForProj.SelectedIndex].ToString();
            string clstr = cboCusterForProj.Items[cboCusterForProj.SelectedIndex].ToString();
            string prjstr = cboTitleOfTrans.Items[cboTitleOfTrans.SelectedIndex].ToString();
            //

            transConsideredForNewProject = RetrieveListOfTransactionsMatchingTheseParameters(prfstr, clstr, prjstr);
            // The list holds every transaction file whose proofreader, customer and title match
            // exactly, refunds included; the project starts from the earliest customer payment.
            ProofreadTransaction theEarliestPayment = pickEarliestCustomerPayment(transConsideredForNewProject);
            
            // does what it says on the tin
            txtInitTransForProject.Text = theEarliestPayment.TransactionDate.ToShortDateString();

            // new label on display
            lblInitiatingTransaction.Text = "Initial transaction: " + @"""" + theEarliestPayment.TransType.ToString() + @""" ";
            lblInitiatingTransaction.Text += "transaction occurred " + theEarliestPayment.TransactionDate.ToShortDateString();
            lblInitiatingTransaction.Text += Environment.NewLine;
            // Builds the amount from whole dollars and two cent digits; 2000 dollars and 5 cents
            // gives "$ 2,000.05".
            string paymentamount = "$ " + string.Format("{0:#,##0}", theEarliestPayment.TransAmountDollars) + ".";
            paymentamount += theEarliestPayment.TransAmountCents.ToString("00");
            lblInitiatingTransaction.Text += "Payment amount: " + paymentamount + "; ";
            lblInitiatingTransaction.Text += "Payment type: " + theEarliestPayment.PaymentType.ToString();

            // display all this in proper locations
            lblInitiatingTransaction.Left = 125;
            // Places the label 20 pixels under the total words label so the two never overlap
            // whatever height the label gets.
            lblInitiatingTransaction.Top = lblTotalWordsForProject.Top + lblTotalWordsForProject.Height + 20;
            lblInitiatingTransaction.Visible = true;

            // and move back save button...
            btnSaveNewProject.Left = (pnlNewProject.Width - btnSaveNewProject.Width) / 2 - 25;
            // The save button follows the label, which may now span two lines, so it has to be
            // moved after the label text is set.
            btnSaveNewProject.Top = lblInitiatingTransaction.Top + lblInitiatingTransaction.Height + 15;
        }

        List<ProofreadProject> RetrieveListOfOngoingProjects()
        {
            //
            List<ProofreadProject> rvlist = new List<ProofreadProject>();

            // we need to check through all the project files in /projects directory
            // and collect those which are not yet finished

            if(Directory.Exists(projectsDir))
            {
                 DirectoryInfo di = new DirectoryInfo(projectsDir);
                 // Get a reference to each file in that directory.
                 FileInfo[] fiArr = di.GetFiles("*.txt");

                 foreach(FileInfo fi in fiArr)
                 {
                     string[] lines = new string[8];

                     // now read all data into lines array
                     lines = File.ReadAllLines(fi.FullName);

                     // Every .txt file in the projects folder is parsed as a project file, so no
                     // other .txt files should be stored there.
                     ProofreadProject tempproject = ParseEightLinesOfProjectFileIntoProofreadObject(lines);

                     // this project is ongoing if
                     // it is not marked as complete (faux completion date)
                     // and the words proofed are fewer than the total words in the book
                     if(tempproject.CompletionDate == fauxCompletionDate &&
                        tempproject.WordsProofed < tempproject.TotalWordsInBook)
                     {
                         rvlist.Add(tempproject);
                     }
                 }
            }
            return rvlist;
        }

        List<ProofreadTransaction> RetrieveListOfTransactionsMatchingTheseParameters(string _proofer, string _custer, string _title)
        {
            //
            List<ProofreadTransaction> rvlist = new List<ProofreadTransaction>();

            // we need to check through all the transaction fileinfos in /transactions directory
            // and collect those matching the proofreader, customer and title

            DirectoryInfo di = new DirectoryInfo(transDir);
            // Get a reference to each file in that directory.
            FileInfo[] fiArr = di.GetFiles("*.txt");

            foreach(FileInfo fi in fiArr)
            {
                bool prformatch = false;
                bool custmatch = false;
                bool titlematch = false;

                // Each .txt file in the transactions folder is read as a transaction, so a file
                // with a different layout can end up in the result or throw.
                ProofreadTransaction tempTrans = RetrieveTransactionObjectDataFromFile(fi.FullName);

                // Names and title are compared exactly, including case and spacing, so the display
                // strings must match what was written to the file.
                if(tempTrans.TransProofreader.Name == _proofer)
                {
                    prformatch = true;
                }
                if(tempTrans.TransCustomer.Name == _custer)
                {
                    custmatch = true;
                }
                if(tempTrans.Title == _title)
                {
                    titlematch = true;
                }

                if(prformatch)
                {
                    if(custmatch)
                    {
                        if(titlematch)
                        {
                            rvlist.Add(tempTrans);
                        }
                    }
                }
            } // end of directory search-through

            return rvlist;
        }
        #endregion eventmethods

    } // endclass
} // end namespace
