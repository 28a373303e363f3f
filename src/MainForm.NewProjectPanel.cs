/******************************************************************************
 *  Purpose:    Show panel that serves as the front door for creating new projects
 *  
 *  When the user reaches the "project" panel the application searches the 
 *  file system to see if any customers, proofreaders or transactions are on file.
 *  
 *  If the the file system has proofreaders, customers, and transactions, the
 *  application creates elements in the "project" panel, including a combobox
 *  to display existing projects.
 * 
 *  The user selects an existing project from the combobox, and the project's
 *  proofreader, customer, start date, due date, and transaction information is
 *  then displayed in a groupbox that appears below the "project" panel.
*******************************************************************************/

using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace Talvovio {
// =========================== NEW PROJECT PANEL (START) ======================
    ///<summary>
    /// NEW PROJECT PANEL FUNCTIONS:
    ///<para> 01. presentNewProjectPanel</para>
    ///<para> 02. populateProjectTitlesComboboxInNewProjectPanel</para>
    ///<para> 03. populateCustomersComboInProjectPanel</para>
    ///<para> 04. populateProofersComboInProjectPanel</para>
    ///</summary>
    /// <returns>
    /// Nothing
    /// </returns>

    public partial class MainForm : Form {

        /// <summary>
        /// Prepares the project panel on every visit. It clears the pick lists and entry fields and
        /// shows only this panel. It then checks that proofreader, customer and transaction files
        /// exist, in that order. The first kind of record that is missing ends the method with a
        /// help message, so the layout and list filling further down only run when all three kinds
        /// are on disk.
        /// </summary>
        private void presentNewProjectPanel() {
            // A SelectedIndex of -1 leaves each combobox with nothing chosen, so no proofreader,
            // customer or title from an earlier visit carries into a new project.
            cboProoferForProj.SelectedIndex = -1;
            cboCusterForProj.SelectedIndex = -1;
            cboTitleOfTrans.SelectedIndex = -1;
            txtInitTransForProject.Text = string.Empty;
            numUpDownTotalWords.Value = 0;
            // showOnlyThisPanel also resets the window title to APP_TITLE and the due date to
            // fauxCompletionDate. Until a project is chosen again, TimerTick therefore adds no
            // due-date countdown to the status bar.
            showOnlyThisPanel("project");
            // Empties the transactions gathered for the previous project so they cannot become
            // part of the next one.
            transConsideredForNewProject.Clear();
            setPropertiesForProjectPanel();
            // Initial capacity is 250 and maximum capacity is 500, so appending past 500
            // characters throws. The longest message built below is two blank lines plus two text
            // lines, which stays well under that limit.
            StringBuilder sParts = new StringBuilder(250, 500);
            // The two blank lines push the help text below whatever lblNewProject already shows,
            // because the messages below are appended with += rather than replacing the label
            // text.
            sParts.AppendLine();
            sParts.AppendLine();
            
            // proofreadersOnFile creates the proofreaders folder when it is missing and returns 0,
            // so on a first run the method stops here.
            if (proofreadersOnFile() < 1) {
                sParts.AppendLine("     You must create a proofreader file before a project can be created.");
                sParts.AppendLine("     Use 'File→New Proofreader' on the menu strip.");
                lblNewProject.Text += sParts.ToString();
                // Unlike the customer and transaction branches, this one writes the status text
                // itself and places no picture.
                statusLabel.Text = "You need a proofreader file before a project can be created...";
                return;
            }
            if (customersOnFile() < 1) {
                sParts.AppendLine("     You must create a customer file before a project can be created.");
                sParts.AppendLine("     Use 'File→New Customer' on the menu strip.");
                lblNewProject.Text += sParts.ToString();
                // The status bar is refreshed before the picture is placed, and the method returns
                // without laying out the rest of the panel.
                updateStatusLabel();
                string newCustImageFilePath = @".\Resources\Images\newCust.png";
                // The picture sits 15 px below the bottom of the message label and 65 px in from
                // its left edge. It therefore follows the label however tall the appended text
                // makes it.
                picAddTrans.Top = lblNewProject.Top + lblNewProject.Height + 15;
                picAddTrans.Left = lblNewProject.Left + 65;
                // When the image file is absent, the picture box is hidden rather than left
                // showing whatever image it held before.
                if (File.Exists(newCustImageFilePath)) {
                    if (picAddTrans.Image != null) picAddTrans.Image.Dispose();
                    picAddTrans.Image = Image.FromFile(newCustImageFilePath);
                    picAddTrans.Visible = true;
                } else {
                    picAddTrans.Visible = false;
                }
                return; 
            }
            // transactionsOnFile counts only *.txt files, while the proofreader and customer
            // counts above include every file in their folders.
            if (transactionsOnFile() < 1) {
                sParts.AppendLine("     No transactions are on file. You have one or more customer and proofreader");
                sParts.AppendLine("     files, but a transaction file is missing. Use 'Add→Transaction' on the menu strip.");
                lblNewProject.Text += sParts.ToString();
                updateStatusLabel();
                // Same placement and fallback as the customer branch, but showing the
                // add-transaction picture.
                string transAddImageFilePath = @".\Resources\Images\addTrans.png";
                picAddTrans.Top = lblNewProject.Top + lblNewProject.Height + 15;
                picAddTrans.Left = lblNewProject.Left + 65;
                if (File.Exists(transAddImageFilePath)) {
                    if (picAddTrans.Image != null) picAddTrans.Image.Dispose();
                    picAddTrans.Image = Image.FromFile(transAddImageFilePath);
                    picAddTrans.Visible = true;
                } else {
                    picAddTrans.Visible = false;
                }
                return;
            }            

            //================================================================================
            // Proofreader, Customer and Transactions are on file, so let's add controls
            // to the project panel so that it can be used for selecting an existing project 
            // and creating new projects.
            //================================================================================
                updateStatusLabel();
                // Assigns rather than appends, so the whole label text is replaced by this prompt
                // once all three kinds of record are on file.
                lblNewProject.Text = "To create a project, please select the proofreader, customer, and the book title below...";

                // Set size and color for some commonly used elements in "project" panel
                    int generic_horiz_pos_for_project = 320;
                    int generic_width_for_project     = 275;

                // To the left of comboboxes we need labels that identify the project parts --
                // etched in letters: 1) proofreader name; 2) customer name; and 3) title of project
                    lblProoferForProj.AutoSize = true;                    
                    lblProoferForProj.ForeColor = Color.White;                    
                    // Each label row is placed under the one above by adding that label's Height
                    // plus an 8 px gap. AutoSize is set before Height is read, so the gap is
                    // measured from the label's fitted size.
                    lblProoferForProj.Top = 25;
                    lblProoferForProj.Left = lblNewProject.Left;
                    lblCusterForProj.AutoSize = true;
                    lblCusterForProj.ForeColor = Color.White;
                    lblCusterForProj.Top = lblProoferForProj.Top + lblProoferForProj.Height + 8;
                    lblCusterForProj.Left = 42;
                    lblInitTransForProj.AutoSize = true;                    
                    lblInitTransForProj.ForeColor = Color.White;                    
                    lblInitTransForProj.Top = lblCusterForProj.Top + lblCusterForProj.Height + 8;
                    lblInitTransForProj.Left = 104;
                    txtInitTransForProject.Left = generic_horiz_pos_for_project;
                    // The textbox copies its label's Top so both sit on the same row.
                    txtInitTransForProject.Top = lblInitTransForProj.Top;
                    // Borrowing the combobox font keeps the typed transaction text the same size
                    // as the pick lists around it.
                    txtInitTransForProject.Font = cboCusterForProj.Font;                    
                    txtInitTransForProject.Width = generic_width_for_project;                    
                    lblInitiatingTransaction.Visible = false;

                    // put combos in position using top of label for Y position
                    cboProoferForProj.Left = generic_horiz_pos_for_project;
                    // Each combobox copies the Top of its row's label, so the first three rows
                    // follow whatever heights the labels above ended up with.
                    cboProoferForProj.Top = lblProoferForProj.Top;
                    cboProoferForProj.Width = generic_width_for_project;
                    cboCusterForProj.Left = generic_horiz_pos_for_project;
                    cboCusterForProj.Top = lblCusterForProj.Top;
                    cboCusterForProj.Width = generic_width_for_project;

                    lblTitleOfTrans.Top = lblInitTransForProj.Top + lblInitTransForProj.Height + 8;
                    lblTitleOfTrans.ForeColor = Color.White;
                    lblTitleOfTrans.Left = 180;

                    lblDueDateForProject.ForeColor = Color.White;                                        
                    // This row uses only a 3 px gap, and the date picker is raised 3 px above its
                    // label's Top.
                    lblDueDateForProject.Top = lblTitleOfTrans.Top+lblTitleOfTrans.Height + 3;
                    lblDueDateForProject.Left = 136;
                    dtDueDateOfProject.Top = lblDueDateForProject.Top-3;
                    dtDueDateOfProject.Left = generic_horiz_pos_for_project;

                    // Word Count for project
                    lblTotalWordsForProject.AutoSize = true;
                    lblTotalWordsForProject.ForeColor = Color.White;
                    lblTotalWordsForProject.Left = 120;
                    // The word-count row sits 7 px under the due-date label, and
                    // numUpDownTotalWords copies this Top a few lines down.
                    lblTotalWordsForProject.Top = lblDueDateForProject.Top + lblDueDateForProject.Height + 7;

                    cboTitleOfTrans.Left = generic_horiz_pos_for_project;
                    cboTitleOfTrans.Top = lblTitleOfTrans.Top-2;
                    // The title combobox is 2.2 times the customer combobox width. With the 275 px
                    // set above, that is 605 px, so cboCusterForProj.Width must already be set
                    // when this line runs.
                    cboTitleOfTrans.Width = (int)(2.2 * cboCusterForProj.Width);

                    numUpDownTotalWords.Top = lblTotalWordsForProject.Top;
                    numUpDownTotalWords.Left = cboTitleOfTrans.Left;
                    // Caps the word count at 999,999. Value was set to 0 at the top of the method,
                    // which lies inside the allowed range.
                    numUpDownTotalWords.Maximum = 999999;

                // On lower portion of panel, add controls for already created projects
                    gbExistingProjects.Text = "Existing projects...";
                    // Controls inside the group box that do not set their own Font take this bold
                    // 12-point Courier New.
                    gbExistingProjects.Font = new System.Drawing.Font("Courier New", 12.0f,
                        FontStyle.Bold);
                    gbExistingProjects.Left = 50;
                    // The fixed position and the 930 × 280 px size put the existing-projects area
                    // below the entry rows.
                    gbExistingProjects.Top = 315;
                    gbExistingProjects.Size = new Size(930, 280);
                    gbExistingProjects.ForeColor = Color.White;

                    lblSelectExistingProject.AutoSize = true;
                    lblSelectExistingProject.Left = 10;
                    lblSelectExistingProject.Top = 30;
                    // The label's Font and AutoSize decide its Width, which the combobox placement
                    // below reads, so these must be set first.
                    lblSelectExistingProject.Font = lblProoferForProj.Font;

                    // Make the single select combobox for displaying existing projects
                    cboProjectTitle.Left = (lblSelectExistingProject.Left +
                        lblSelectExistingProject.Width) + 5;
                    cboProjectTitle.Top = lblSelectExistingProject.Top;
                    // Matches the 605 px width of cboTitleOfTrans.
                    cboProjectTitle.Width = cboTitleOfTrans.Width;

                // populate comboboxes in new project panel
                    cboProjectTitle.SelectedIndex = -1;

                    // The proofreader and customer lists are cleared and rebuilt from their
                    // folders. Project titles are added to whatever the title list already holds.
                    populateProofersComboInProjectPanel();
                    populateCustomersComboInProjectPanel();
                    populateProjectTitlesComboboxInNewProjectPanel();

                    // Hide the elements that display proofreader and customer data for
                    // the given project.
                    lblProoferOfSelectedProject.Visible = false;
                    // The selected-project labels and textboxes are laid out now but stay hidden
                    // until a project is picked. Each label goes 10 px under the one above, and
                    // each textbox copies its label's Top and the left edge of the textbox above.
                    lblProoferOfSelectedProject.AutoSize = true;
                    lblProoferOfSelectedProject.Font = lblSelectExistingProject.Font;

                    // The proofreader textbox starts 2 px right of its label and sets the left
                    // edge that every textbox below copies.
                    txtProoferOfSelectedProject.Left = (lblProoferOfSelectedProject.Left+
                        lblProoferOfSelectedProject.Width)+2;
                    txtProoferOfSelectedProject.Top = lblProoferOfSelectedProject.Top;
                    txtProoferOfSelectedProject.Visible = false;
                    txtProoferOfSelectedProject.Font = lblProoferOfSelectedProject.Font;

                    
                    lblCusterOfSelectedProject.Visible = false;
                    lblCusterOfSelectedProject.AutoSize = true;
                    lblCusterOfSelectedProject.Font = lblProoferOfSelectedProject.Font;
                    lblCusterOfSelectedProject.Text = "Customer:";
                    lblCusterOfSelectedProject.Left = lblProoferOfSelectedProject.Left+22;
                    lblCusterOfSelectedProject.Top = lblProoferOfSelectedProject.Top+
                        lblProoferOfSelectedProject.Height + 10;

                    txtCusterOfSelectedProject.Visible = false;
                    txtCusterOfSelectedProject.Left = txtProoferOfSelectedProject.Left;
                    txtCusterOfSelectedProject.Top = lblCusterOfSelectedProject.Top;
                    txtCusterOfSelectedProject.Font = txtProoferOfSelectedProject.Font;

                    
                    lblInitDateOfSelectedProject.Visible = false;
                    lblInitDateOfSelectedProject.AutoSize = true;
                    lblInitDateOfSelectedProject.Font = lblCusterOfSelectedProject.Font;
                    lblInitDateOfSelectedProject.Text = "Date Initiated:";
                    lblInitDateOfSelectedProject.Left = (lblProoferOfSelectedProject.Left - 25);
                    lblInitDateOfSelectedProject.Top = (lblCusterOfSelectedProject.Top + 
                        lblCusterOfSelectedProject.Height) + 10;

                    txtInitDateofSelectedProject.Visible = false;
                    txtInitDateofSelectedProject.Left = txtCusterOfSelectedProject.Left;
                    txtInitDateofSelectedProject.Font = txtCusterOfSelectedProject.Font;
                    txtInitDateofSelectedProject.Top = lblInitDateOfSelectedProject.Top;

                    lblDueDateOfSelectedProject.Visible = false;
                    lblDueDateOfSelectedProject.Left = lblCusterOfSelectedProject.Left;
                    lblDueDateOfSelectedProject.Top = lblInitDateOfSelectedProject.Top + 
                        lblInitDateOfSelectedProject.Height+10;
                    lblDueDateOfSelectedProject.Text = "Due Date:";
                    lblDueDateOfSelectedProject.Font = lblInitDateOfSelectedProject.Font;
                    lblDueDateOfSelectedProject.AutoSize = true;

                    txtDueDateOfSelectedProject.Visible = false;
                    txtDueDateOfSelectedProject.Left = txtInitDateofSelectedProject.Left;
                    txtDueDateOfSelectedProject.Top = lblDueDateOfSelectedProject.Top;
                    txtDueDateOfSelectedProject.Font = txtInitDateofSelectedProject.Font;

                    
                    lblCompleteDateOfSelectedProject.Visible = false;
                    lblCompleteDateOfSelectedProject.Left = lblDueDateOfSelectedProject.Left -20;
                    lblCompleteDateOfSelectedProject.Top = lblDueDateOfSelectedProject.Top + 
                        lblDueDateOfSelectedProject.Height + 10;
                    lblCompleteDateOfSelectedProject.Text = "Completion:";
                    lblCompleteDateOfSelectedProject.Font = lblDueDateOfSelectedProject.Font;
                    // With AutoSize false this label keeps its designer size even after the new
                    // text and font are applied.
                    lblCompleteDateOfSelectedProject.AutoSize = false;
                    
                    txtCompleteDateOfSelectedProject.Visible = false;
                    txtCompleteDateOfSelectedProject.Font = txtDueDateOfSelectedProject.Font;
                    txtCompleteDateOfSelectedProject.Top = lblCompleteDateOfSelectedProject.Top;
                    txtCompleteDateOfSelectedProject.Left = txtDueDateOfSelectedProject.Left;
                    txtCompleteDateOfSelectedProject.Width = txtDueDateOfSelectedProject.Width;

                    lblTotalWordsOfSelectedProject.Visible = false;
                    lblTotalWordsOfSelectedProject.Left = 20;
                    lblTotalWordsOfSelectedProject.Top = lblCompleteDateOfSelectedProject.Top+
                        lblCompleteDateOfSelectedProject.Height + 4;
                    lblTotalWordsOfSelectedProject.Text = "Total Words:";
                    lblTotalWordsOfSelectedProject.Font = lblCompleteDateOfSelectedProject.Font;
                    lblTotalWordsOfSelectedProject.AutoSize = true;

                    txtTotalWordsOfSelectedProject.Visible = false;
                    txtTotalWordsOfSelectedProject.Left = txtCompleteDateOfSelectedProject.Left;
                    txtTotalWordsOfSelectedProject.Top = lblTotalWordsOfSelectedProject.Top;
                    txtTotalWordsOfSelectedProject.Font = lblTotalWordsOfSelectedProject.Font;
                    // The total-words and words-proofed boxes are read-only, so these figures are
                    // only displayed here and cannot be typed over.
                    txtTotalWordsOfSelectedProject.ReadOnly = true;

                    lblProofedOfSelectedProject.Visible = false;
                    lblProofedOfSelectedProject.Left = 5;
                    lblProofedOfSelectedProject.Top = lblTotalWordsOfSelectedProject.Top +
                        lblTotalWordsOfSelectedProject.Height + 10;
                    lblProofedOfSelectedProject.Text = "Words Proofed:";
                    lblProofedOfSelectedProject.Font = lblTotalWordsOfSelectedProject.Font;
                    lblProofedOfSelectedProject.AutoSize = true;
                    
                    txtProofedOfSelectedProject.Visible = false;
                    txtProofedOfSelectedProject.Left = txtCompleteDateOfSelectedProject.Left;
                    txtProofedOfSelectedProject.Width = txtTotalWordsOfSelectedProject.Width;
                    txtProofedOfSelectedProject.Top = lblProofedOfSelectedProject.Top;
                    txtProofedOfSelectedProject.Font = txtTotalWordsOfSelectedProject.Font;
                    txtProofedOfSelectedProject.ReadOnly = true;

                    // parameters for report textbox that opens up when project has unresolved txns
                    txtReport.ReadOnly = true;
                    txtReport.Multiline = true;
                    txtReport.Left = (txtProoferOfSelectedProject.Left + 
                        txtProoferOfSelectedProject.Width) + 100;
                    txtReport.Top = 60;
                    txtReport.Size = new Size(378, 205);
                    txtReport.Visible = false;
                    txtReport.ScrollBars = ScrollBars.Vertical;
                    txtReport.Font = new System.Drawing.Font("Courier New", 9.0f,
                            FontStyle.Bold);

                btnSaveNewProject.Top = 200;
                btnSaveNewProject.Left = 300;

                // The last assignment to Left is the one that counts, so the save button lines up
                // with the entry column at x = 320, with its Top at 200.
                btnSaveNewProject.Left = generic_horiz_pos_for_project;
                // Centering runs after all positions and sizes are set.
                this.CenterToScreen();
        }

    //========================================================================
        // Make sure the title of the project combobox is listed in alpha order
        // Scan files in the projects directories and find the titles, then add them
        // to the combobox
        private void populateProjectTitlesComboboxInNewProjectPanel() {
            // Sorted makes the combobox keep its items in alphabetical order as titles are added.
            cboProjectTitle.Sorted = true;

            // projectsOnFile creates the projects folder when it is missing and returns 0, so
            // GetFiles below only runs on a folder that exists.
            if(projectsOnFile() > 0) {
                DirectoryInfo dirInfo = new DirectoryInfo(projectsDir);
                FileInfo[] fiArray = dirInfo.GetFiles("*.txt");
                string[] sContent;
                char[] sDelimiter;
                string[] sParts;
                string sTitle;

                foreach(FileInfo file in fiArray){
                    // Every line of every project file is read. Each line is split on '^' with
                    // empty pieces dropped, so "Title^Ab^" gives ["Title","Ab"] and sParts[1] is
                    // the title.
                    sContent = File.ReadAllLines(file.FullName);
                    sDelimiter = new char[] { '^' };

                    foreach(string str in sContent) {
                        sParts = str.Split(sDelimiter, StringSplitOptions.RemoveEmptyEntries);

                        // Only a line whose first piece is exactly "Title" and that has a value
                        // adds to the list; all other lines of the file, blank ones included, are
                        // passed over.
                        if(sParts.Length > 1 && sParts[0] == "Title") {
                            sTitle = sParts[1];

                            // The list is not cleared in this method, so this check is what stops
                            // a title showing twice, whether it comes from two project files or
                            // from an earlier visit.
                            if(!cboProjectTitle.Items.Contains(sTitle))
                                cboProjectTitle.Items.Add(sTitle);
                        }
                    }                   
                }
            }

        }

    //==================================================================================
    // Show the available customers in the combobox for new projects, and
    // for use in the transaction panel
        private void populateCustomersComboInProjectPanel() {
            // Cleared first so each visit rebuilds the list from the files on disk.
            cboCusterForProj.Items.Clear();
            DirectoryInfo proofDirInfo = new DirectoryInfo(customersDir);
            // Only *.txt files are listed here, while customersOnFile counts every file in the
            // folder.
            FileInfo[] fiArray = proofDirInfo.GetFiles("*.txt");
            string custer;

            foreach(FileInfo fileInfo in fiArray) {
                // The shared name reader is used on customer files too. It returns the text after
                // the first "Name" piece it finds, or an empty string when it finds none, and an
                // empty string is still added as an item.
                custer = getProoferNameFromProofreaderFile(fileInfo.FullName);
                cboCusterForProj.Items.Add(custer);
            }           
        }

    //========================================================================
        // Show the available proofreaders for selection in the combobox
        // for transactions and variety
        private void populateProofersComboInProjectPanel() {
            // Rebuilt from scratch on each call so the list matches the proofreaders folder.
            cboProoferForProj.Items.Clear();
            DirectoryInfo proofDirInfo = new DirectoryInfo(proofersDir);
            FileInfo[] fiArray = proofDirInfo.GetFiles("*.txt");
            string proofer;

            foreach(FileInfo fileInfo in fiArray) {
                // Each file gives one entry, in the order GetFiles returns them.
                proofer = getProoferNameFromProofreaderFile(fileInfo.FullName);
                cboProoferForProj.Items.Add(proofer);
            }
        }
    }
// ========================== NEW PROJECT PANEL (END) ========================
}
