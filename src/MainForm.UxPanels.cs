/*
 * Switches the main window between its panels and runs the periodic timer work. showOnlyThisPanel
 * makes one named panel visible and resets state shared with the rest of the form:
 * cnt_panel_purpose, the window title and the due date behind the status-bar countdown. Two
 * helpers empty the proofreader and customer textboxes and clear the on-file proofreader view.
 * TimerTick hides confirmation pictures 1500 ms after lastShowingOfPicUpdated, rebuilds the
 * proofreader listbox when its count differs from the files, and appends the days until the
 * selected project is due. It also refreshes the status label on every tenth tick.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Talvovio {
    partial class MainForm : Form {

    //=====================================================================================
        // Shows the requested panel and hides all the others
        private void showOnlyThisPanel(string p) {
            // These resets run for every name passed in, even one not handled by the switch; an
            // unknown name changes no panel's visibility.
            cnt_panel_purpose                   = -1;
            this.Text                           = APP_TITLE;
            // fauxCompletionDate marks that no project is chosen. TimerTick only shows the
            // due-date countdown when this field differs from it.
            dueDateOfExistingUnfinishedProject  = fauxCompletionDate;

            switch(p) {
                // Each case sets all eight panels explicitly, so a panel shown before never stays
                // visible beside the new one.
                case "customer":
                    pnlModifyDueDate.Visible            = false;
                    pnlNewCustomer.Visible              = true;
                    pnlNewProgress.Visible              = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "modify due date":
                    pnlModifyDueDate.Visible            = true;
                    pnlNewCustomer.Visible              = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "proofreader":
                    pnlNewProofreader.Visible           = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewProject.Visible               = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "project":
                    pnlNewProject.Visible               = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "progress":
                    pnlNewProgress.Visible              = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "transaction":
                    pnlNewTransaction.Visible           = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "viewTransByCustomer":
                    pnlNewViewTransByCustomer.Visible   = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewTransaction.Visible           = false;
                    pnlTotalMoneyEarned.Visible         = false;
                    break;

                case "totalMoneyEarned":
                    pnlTotalMoneyEarned.Visible         = true;
                    pnlModifyDueDate.Visible            = false;
                    pnlNewProofreader.Visible           = false;
                    pnlNewProject.Visible               = false;
                    pnlNewProgress.Visible              = false;
                    pnlNewCustomer.Visible              = false;
                    pnlNewTransaction.Visible           = false;
                    pnlNewViewTransByCustomer.Visible   = false;
                    break;
            }
        }

    //=====================================================================================
        // Empties the entry and on-file textboxes of the proofreader and customer panels
        private void clearAllProofreaderDataTextboxes() {
            txtProoferName.Text             = string.Empty;
            txtProoferEmail.Text            = string.Empty;
            txtProoferWebsite.Text          = string.Empty;
            txtProoferFB.Text               = string.Empty;
            txtProoferPhone.Text            = string.Empty;
            txtFiledProoferName.Text        = string.Empty;
            txtFiledProoferEmail.Text       = string.Empty;
            txtFiledProoferWebsite.Text     = string.Empty;
            txtFiledProoferFB.Text          = string.Empty;
            txtFiledProoferPhone.Text       = string.Empty;
            txtCustomerName.Text            = string.Empty;
            txtCustomerEmail.Text           = string.Empty;
            txtCustomerWebsite.Text         = string.Empty;
            txtCustomerFB.Text              = string.Empty;
            txtCustomerPhone.Text           = string.Empty;
            txtFiledCusterName.Text         = string.Empty;
            txtFiledCusterEmail.Text        = string.Empty;
            txtFiledCusterWebsite.Text      = string.Empty;
            txtFiledCusterFB.Text           = string.Empty;
            txtFiledCusterPhone.Text        = string.Empty;
        }

    //=====================================================================================
        private void hideOnFileProofreaderAndDeselectListbox() {
            // Hiding the group box, emptying its textboxes and setting SelectedIndex to -1 leaves
            // no proofreader selected or displayed.
            gbSelectedProofer.Visible       = false;
            txtFiledProoferName.Text        = string.Empty;
            txtFiledProoferEmail.Text       = string.Empty;
            txtFiledProoferWebsite.Text     = string.Empty;
            txtFiledProoferFB.Text          = string.Empty;
            txtFiledProoferPhone.Text       = string.Empty;
            lbxProofers.SelectedIndex       = -1;
        }

    //=====================================================================================
        // Hides the eye candy pictures after a short while, keeps the proofreader listbox
        // in step with the files, and refreshes the status label
        private void TimerTick(object sender, EventArgs e) {
            // Counts ticks for the status refresh at the end, which runs on every tenth tick.
            _tmrTicks++;

            // If either picture is visible, both are hidden once 1500 ms have passed since
            // lastShowingOfPicUpdated. Until then the check simply repeats on each tick.
            if(picUpdated.Visible || picCustUpdated.Visible) {
                if((DateTime.Now - lastShowingOfPicUpdated).TotalMilliseconds >= 1500.0) {
                    picUpdated.Visible      = false;
                    picCustUpdated.Visible  = false;
                }
            }

            // pbTransCreated is timed from the same shared timestamp, so its 1500 ms counts from
            // whenever lastShowingOfPicUpdated was last set.
            if(pnlNewTransaction.Visible && pbTransCreated.Visible) {
                if((DateTime.Now - lastShowingOfPicUpdated).TotalMilliseconds >= 1500.0) {
                    pbTransCreated.Visible  = false;
                }
            }

            if(pnlNewCustomer.Visible && picCustUpdated.Visible) {
                if((DateTime.Now - lastShowingOfPicUpdated).TotalMilliseconds >= 1500.0) {
                    picCustUpdated.Visible  = false;
                }
            }

            // presentNewProjectPanel shows picAddTrans without setting lastShowingOfPicUpdated, so
            // the picture goes on the first tick at which that stamp is already 1500 ms old.
            if(pnlNewProject.Visible && picAddTrans.Visible) {
                if((DateTime.Now - lastShowingOfPicUpdated).TotalMilliseconds >= 1500.0) {
                    picAddTrans.Visible         = false;
                    // Hiding the help picture also brings up the existing-projects group box.
                    gbExistingProjects.Visible  = true;
                }
            }

            // Adds 100 on each tick, which equals elapsed milliseconds only if the timer interval
            // is 100 ms. Once it passes 9,999,999 the counter starts again from 0.
            millisecondsElapsedSinceComparedProofreaderCntToListboxCount += 100;
            if(millisecondsElapsedSinceComparedProofreaderCntToListboxCount > 9999999) {
                millisecondsElapsedSinceComparedProofreaderCntToListboxCount = 0;
            }

            // every two seconds compare the proofreader files with the listbox
            if(millisecondsElapsedSinceComparedProofreaderCntToListboxCount % 2000 == 0 && pnlNewProofreader.Visible) {
                int proofreaderCnt  = proofreadersOnFile();
                int listboxCnt      = lbxProofers.Items.Count;

                // The listbox is rebuilt only when the two counts differ. With no files the counts
                // are 0 and 1, because the message item counts, so the list is rebuilt with that
                // message on each check.
                if(proofreaderCnt != listboxCnt) {
                    lbxProofers.Items.Clear();

                    if(proofreaderCnt > 0) {
                        DirectoryInfo proofDirInfo = new DirectoryInfo(proofersDir);
                        FileInfo[] fiArray = proofDirInfo.GetFiles("*.txt");
                        string[] sContent;
                        char[] sDelimiter;
                        string[] sParts;

                        foreach(FileInfo file in fiArray) {
                            sContent   = File.ReadAllLines(file.FullName);
                            sDelimiter = new char[] { '^' };

                            foreach(string str in sContent) {
                                // Lines are split on '^' with empty pieces dropped, and a first
                                // piece of "Name" gives the listed name in sParts[1]; a blank
                                // line or a name line with no value is passed over.
                                sParts = str.Split(sDelimiter, StringSplitOptions.RemoveEmptyEntries);
                                if(sParts.Length > 1 && sParts[0] == "Name") {
                                    lbxProofers.Items.Add(sParts[1]);
                                }
                            }
                        }
                    } else {
                        lbxProofers.Items.Add("No proofreaders on file...");
                    }
                    // Refreshes the label above the list after each rebuild.
                    updateProofreaderListboxLabel();
                }
            }

            if(pnlNewProject.Visible && dueDateOfExistingUnfinishedProject != fauxCompletionDate) {
                // updateStatusLabel runs first, so the countdown below is added to fresh text on
                // every tick instead of piling up.
                updateStatusLabel();
                // The countdown is added only while the window title is longer than APP_TITLE,
                // which showOnlyThisPanel resets the title to.
                if(this.Text.Length > APP_TITLE.Length) {
                    statusLabel.Text += "; Till selected project is due: ";
                    TimeSpan tillDue   = dueDateOfExistingUnfinishedProject - DateTime.Now;
                    // TotalDays is fractional and goes negative once the due date has passed. The
                    // format adds thousands separators and up to four decimals, so 1234.56789
                    // shows as "1,234.5679" and -2.5 as "-2.5" under a culture using those
                    // separators.
                    string daysTillDue = string.Format("{0:#,##0.####}", tillDue.TotalDays);
                    statusLabel.Text  += daysTillDue + " days";
                }
            }

            // On every tenth tick, which is one second at a 100 ms interval, the status label is
            // rebuilt and the words-proofed figure appended, then the tick count starts again.
            if(_tmrTicks == 10) {
                updateStatusLabel();
                AddWordsProofedThisYearToEndOfStatusLabel();
                _tmrTicks = 0;
            }
        }
    }
}
