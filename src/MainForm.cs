/*
 * Sets up the main window of a desktop app that works with files kept under a set of relative
 * Resources folders. The constructor builds the controls, and the Load handler hands all startup
 * work to one routine that hides the panels, fixes the window's size, style, title, icon and
 * splash background, then creates the storage folders and updates the status label. Another
 * routine renames transaction text files whose path holds a fixed fragment. A layout routine
 * places the new-customer panel by chaining each control's position off a neighbour, so labels
 * must have their final size before the text boxes and buttons after them are placed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Talvovio
{
    public partial class MainForm : Form
    {
        private const int MAX_TAG_LENGTH = 12;
        private const int MAX_NOTE_LENGTH = 1024;
        
        /// <summary>
        /// Used as the window title by whenMainFormLoads.
        /// </summary>
        private const string APP_TITLE = "\"Talvovio\" — the proofreader's app";
        /// <summary>
        /// Every path here is relative, so it resolves against the process's current working
        /// directory, which need not be the executable's folder when the app is started from
        /// elsewhere.
        /// </summary>
        private const string splashPath         = ".\\Resources\\Images\\splashbg.jpg";
        private const string iconPath           = ".\\Resources\\Images\\book.ico";
        private const string picUpdatedPath     = ".\\Resources\\Images\\updated.png";
        private const string picProofreaderSavedPath = ".\\Resources\\Images\\proofreaderCreated.png";
        
        /// <summary>
        /// Data folders under Resources, most of which ensurePathsExist creates at load when they
        /// are absent.
        /// </summary>
        private const string customersDir       = ".\\Resources\\Customers";
        private const string proofersDir        = ".\\Resources\\Proofreaders";
        private const string projectsDir        = ".\\Resources\\Projects";
        private const string progsDir           = ".\\Resources\\Progress";
        private const string errorsDir          = ".\\Resources\\ErrorLog";
        private const string notesDir           = ".\\Resources\\Notes";
        private const string helpDir            = ".\\Resources\\Help";
        private const string textsDir           = ".\\Resources\\Texts";
        private const string imagesDir          = ".\\Resources\\Images";
        private const string transDir           = ".\\Resources\\Transactions";
        private const string tempDir            = ".\\Resources\\Temp";
        
        /// <summary>
        /// 24 × 60 × 60 = 86,400 seconds.
        /// </summary>
        private const int SECONDS_IN_ONE_DAY    = 24 * 60 * 60;

        private System.Windows.Forms.Form about;
        /// <summary>
        /// Set to true at load whether or not the splash image file was found, so it records that
        /// the splash stage began, not that an image is on screen.
        /// </summary>
        private bool blnSplashShowing;
        /// <summary>
        /// Together with iMainFormTop, holds the form's screen position captured at load right
        /// after CenterToScreen.
        /// </summary>
        private int iMainFormLeft;
        private int iMainFormTop;
        /// <summary>
        /// Static, so one value is shared by every MainForm instance; it holds DateTime.MinValue
        /// until something assigns it.
        /// </summary>
        private static DateTime lastShowingOfPicUpdated;
        
        private int _tmrTicks;

        private int cutoff = 5000;

        private int millisecondsElapsedSinceComparedProofreaderCntToListboxCount;
        /// <summary>
        /// Starts at -1, which matches neither of the two purpose constants below.
        /// </summary>
        private int cnt_panel_purpose = -1;

        private const int USE_CNT_PANEL_FOR_WORDS_PROOFED   = 0;
        private const int USE_CNT_PANEL_FOR_DOLLARS_EARNED  = 1;

        /// <summary>
        /// Public and not initialised here, so it stays null until some code assigns a list.
        /// </summary>
        public List<TransactionPlusFilepath> tpf;
        /// <summary>
        /// Replaced by a new empty list at each load, dropping anything an earlier list held.
        /// </summary>
        public List<ProofreadTransaction> transConsideredForNewProject;
        /// <summary>
        /// Created together with the form, so it is not null once the constructor has run.
        /// </summary>
        private ToComplete toComplete = new ToComplete();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblWorkRate;
        private System.Windows.Forms.Label lblPercentDone;
        private System.Windows.Forms.GroupBox gbAddProgress;
        private System.Windows.Forms.Label lblBookLength;
        private System.Windows.Forms.Label lblTotWrdAllSess;
        private System.Windows.Forms.Label lblTotalSessions;
        private System.Windows.Forms.Label lblSelectedProgress;
        private System.Windows.Forms.ComboBox cboProgressionFile;
        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.ComboBox cboProofreaderMakingProgress;
        private System.Windows.Forms.Label lblProofreaderMakingProgress;
        private System.Windows.Forms.Label lblTitleMakingProgress;
        private System.Windows.Forms.ComboBox cboTitleMakingProgress;
        private System.Windows.Forms.ToolStripMenuItem individualProofreaderEarningsToolStripMenuItem;
        private System.Windows.Forms.TextBox txtTotalWordsOfSelectedProject;
        private System.Windows.Forms.TextBox txtProofedOfSelectedProject;
        private System.Windows.Forms.ComboBox cboProoferWordsProofed;
        private System.Windows.Forms.ToolStripMenuItem totalWordsProofedToolStripMenuItem;
        private System.Windows.Forms.Label lblTitleOfTrans;
        private System.Windows.Forms.TextBox txtInitTransForProject;
        private System.Windows.Forms.Label lblProofedOfSelectedProject;
        private System.Windows.Forms.Label lblDueDateOfSelectedProject;
        private System.Windows.Forms.TextBox txtDueDateOfSelectedProject;
        private System.Windows.Forms.TextBox txtInitDateofSelectedProject;
        private System.Windows.Forms.Label lblInitDateOfSelectedProject;
        private System.Windows.Forms.TextBox txtCusterOfSelectedProject;
        private System.Windows.Forms.Label lblCusterOfSelectedProject;
        private System.Windows.Forms.TextBox txtProoferOfSelectedProject;
        private System.Windows.Forms.Label lblProoferOfSelectedProject;
        private System.Windows.Forms.ComboBox cboProjectTitle;
        private System.Windows.Forms.Label lblSelectExistingProject;
        private System.Windows.Forms.GroupBox gbExistingProjects;
        private System.Windows.Forms.Button btnSaveNewProject;
        private System.Windows.Forms.Label lblInitiatingTransaction;
        private System.Windows.Forms.Label lblFilesParsed;
        private System.Windows.Forms.Panel pnlTotalMoneyEarned;
        private System.Windows.Forms.ToolStripMenuItem totalMoneyEarnedToolStripMenuItem;
        private System.Windows.Forms.Label lblFileThisTransaction;
        private System.Windows.Forms.Label lblDateThisTransaction;
        private System.Windows.Forms.Label lblPymtTypeThisTransaction;
        private System.Windows.Forms.Label lblAmountThisTrans;
        private System.Windows.Forms.Label lblBookTitleThisTrans;
        private System.Windows.Forms.Label lblTransTypeThisTrans;
        private System.Windows.Forms.Label lblProoferThisTrans;
        private System.Windows.Forms.Label lblLbxPurpose;
        private System.Windows.Forms.ListBox lbxTransByCust;
        private System.Windows.Forms.Label lblNumTransThisCustomer;
        private System.Windows.Forms.GroupBox gbTransactionsOfSelectedCustomer;
        private System.Windows.Forms.Label lblSelectCustToViewTrans;
        private System.Windows.Forms.ComboBox cboTransByCustomers;
        private System.Windows.Forms.Label lblNewViewTransByCustHeader;
        private System.Windows.Forms.Panel pnlNewViewTransByCustomer;
        private System.Windows.Forms.ToolStripMenuItem transactionsByCustomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ComboBox cboTitleOfTrans;
        private System.Windows.Forms.ComboBox cboProoferForProj;
        private System.Windows.Forms.Label lblProoferForProj;
        private System.Windows.Forms.Label lblCusterForProj;
        private System.Windows.Forms.ComboBox cboCusterForProj;
        private System.Windows.Forms.Label lblInitTransForProj;
        private System.Windows.Forms.PictureBox pbTransCreated;
        private System.Windows.Forms.Button btnCreateTransaction;
        private System.Windows.Forms.DateTimePicker dtTransactionDate;
        private System.Windows.Forms.NumericUpDown numUpDownDollars;
        private System.Windows.Forms.Label lblDollarsAnd;
        private System.Windows.Forms.NumericUpDown numUpDownCents;
        private System.Windows.Forms.Label lblCents;
        private System.Windows.Forms.Label lblTransactionAmount;
        private System.Windows.Forms.Label lblTransactionDate;
        private System.Windows.Forms.GroupBox gbPaymentType;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitleToBeProofed;
        private System.Windows.Forms.ComboBox cboPaymentType;
        private System.Windows.Forms.RadioButton rdoCustPayment;
        private System.Windows.Forms.RadioButton rdoProofRefund;
        private System.Windows.Forms.GroupBox gbTransType;
        private System.Windows.Forms.Label lblNewTransaction;
        private System.Windows.Forms.Panel pnlNewTransaction;
        private System.Windows.Forms.PictureBox picAddTrans;
        private System.Windows.Forms.ToolStripMenuItem transactionToProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem progressUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripAdd;
        private System.Windows.Forms.PictureBox picCustUpdated;
        private System.Windows.Forms.Button btnUpdateFiledCusterWebsite;
        private System.Windows.Forms.Button btnUpdateFiledCusterFB;
        private System.Windows.Forms.Button btnUpdateFiledCusterPhone;
        private System.Windows.Forms.TextBox txtFiledCusterFB;
        private System.Windows.Forms.TextBox txtFiledCusterPhone;
        private System.Windows.Forms.Button btnUpdateFiledCusterEmail;
        private System.Windows.Forms.TextBox txtFiledCusterWebsite;
        private System.Windows.Forms.Label lblFiledCusterName;
        private System.Windows.Forms.Label lblFiledCusterEmail;
        private System.Windows.Forms.Label lblFiledCusterWebsite;
        private System.Windows.Forms.Label lblFiledCusterFB;
        private System.Windows.Forms.Label lblFiledCusterPhone;
        private System.Windows.Forms.TextBox txtFiledCusterName;
        private System.Windows.Forms.TextBox txtFiledCusterEmail;
        private System.Windows.Forms.GroupBox gbSelectedCuster;
        private System.Windows.Forms.Label lblCustersExisting;
        private System.Windows.Forms.ListBox lbxCusters;
        private System.Windows.Forms.Button btnCreateCuster;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.TextBox txtCustomerEmail;
        private System.Windows.Forms.TextBox txtCustomerWebsite;
        private System.Windows.Forms.TextBox txtCustomerFB;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.Label lblCustomerEmail;
        private System.Windows.Forms.Label lblCustomerWebsite;
        private System.Windows.Forms.Label lblCustomerFB;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.Label lblCustomerName;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// directly but blocks the interface while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox picUpdated;
        private System.Windows.Forms.Button btnUpdateFiledProoferEmail;
        private System.Windows.Forms.Button btnUpdateFiledProoferWebsite;
        private System.Windows.Forms.Button btnUpdateFiledProoferFB;
        private System.Windows.Forms.Button btnUpdateFiledProoferPhone;
        private System.Windows.Forms.Label lblFiledProoferName;
        private System.Windows.Forms.Label lblFiledProoferEmail;
        private System.Windows.Forms.Label lblFiledProoferWebsite;
        private System.Windows.Forms.Label lblFiledProoferFB;
        private System.Windows.Forms.Label lblFiledProoferPhone;
        private System.Windows.Forms.TextBox txtFiledProoferName;
        private System.Windows.Forms.TextBox txtFiledProoferEmail;
        private System.Windows.Forms.TextBox txtFiledProoferWebsite;
        private System.Windows.Forms.TextBox txtFiledProoferFB;
        private System.Windows.Forms.TextBox txtFiledProoferPhone;
        private System.Windows.Forms.GroupBox gbSelectedProofer;
        private System.Windows.Forms.Label lblRequired;
        private System.Windows.Forms.Button btnCreateProofer;
        private System.Windows.Forms.TextBox txtProoferName;
        private System.Windows.Forms.TextBox txtProoferEmail;
        private System.Windows.Forms.TextBox txtProoferWebsite;
        private System.Windows.Forms.TextBox txtProoferFB;
        private System.Windows.Forms.TextBox txtProoferPhone;
        private System.Windows.Forms.Label lblProofersExisting;
        private System.Windows.Forms.ListBox lbxProofers;
        private System.Windows.Forms.Label lblProoferFB;
        private System.Windows.Forms.Label lblProoferPhone;
        private System.Windows.Forms.Label lblProoferEmail;
        private System.Windows.Forms.Label lblProoferWebsite;
        private System.Windows.Forms.Label lblProoferName;
        private System.Windows.Forms.Label lblNewProofreader;
        private System.Windows.Forms.Panel pnlNewProofreader;
        private System.Windows.Forms.ToolStripMenuItem newProofreaderToolStripMenuItem;
        private System.Windows.Forms.Label lblNewProgress;
        private System.Windows.Forms.Panel pnlNewProgress;
        private System.Windows.Forms.Label lblNewCustomer;
        private System.Windows.Forms.Panel pnlNewCustomer;
        private System.Windows.Forms.ToolStripMenuItem newCustomerToolStripMenuItem;
        private System.Windows.Forms.Label lblNewProject;
        private System.Windows.Forms.Panel pnlNewProject;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Label lblProofTrans;
        private System.Windows.Forms.Label lblCustTrans;
        private System.Windows.Forms.ListBox lbxProofTrans;
        private System.Windows.Forms.ListBox lbxCustTrans;
        private System.Windows.Forms.DateTimePicker dtDueDateOfProject;
        private System.Windows.Forms.Label lblDueDateForProject;
        private System.Windows.Forms.Label lblTotalWordsForProject;
        private System.Windows.Forms.NumericUpDown numUpDownTotalWords;
        private System.Windows.Forms.TextBox txtCompleteDateOfSelectedProject;
        private System.Windows.Forms.Label lblCompleteDateOfSelectedProject;
        private System.Windows.Forms.Label lblTotalWordsOfSelectedProject;
        private System.Windows.Forms.TextBox txtReport;
        private System.Windows.Forms.DateTimePicker dtProgSession;
        private System.Windows.Forms.DateTimePicker dtProgTime;
        private System.Windows.Forms.NumericUpDown numWordsThisSession;
        private System.Windows.Forms.Label lblWordsProofedProgSess;
        private System.Windows.Forms.Label lblSetDateTimeSession;
        private System.Windows.Forms.Button btnLogProgress;
        private System.Windows.Forms.Panel pnlModifyDueDate;
        private System.Windows.Forms.Label lblModProjHeader;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemModDueDate;
        private System.Windows.Forms.Label lblCentered;
        private System.Windows.Forms.GroupBox gbCompleteAtNextLog;
        private System.Windows.Forms.Label lblCompleteAtNextLog;
        private System.Windows.Forms.CheckBox chkComplete;

        
        /// <summary>
        /// Builds the controls only; the rest of setup waits for the Load event, by which time the
        /// window handle exists.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        } // end constructor

        /// <summary>
        /// Load handler that passes straight to whenMainFormLoads, so the order of startup steps is
        /// kept in one method.
        /// </summary>
        void MainFormLoad(object sender, EventArgs e)
        {
            whenMainFormLoads();
        } // end of method MainFormLoad()
        
        #region growth methods (methods added long after app was prototyped)

        /// <summary>
        /// Renames each .txt file in the transactions folder whose full path contains a fixed short
        /// fragment, replacing every occurrence of that fragment in the path with a longer one. It
        /// shows a notice first, does nothing when the folder is missing, and reports the first
        /// exception in a message box; files renamed before a failure stay renamed and the
        /// remaining files are not visited.
        /// </summary>
        private void ensureTransactionsShowProofreaderFullName() 
        {
			try 
			{
            	MessageBox.Show("We will now ensure...");
				if (Directory.Exists(transDir)) 
				{
					DirectoryInfo di = new DirectoryInfo(transDir);
					// GetFiles with only a pattern searches the top folder alone; files in
					// subfolders are not touched.
					FileInfo[] fiArr = di.GetFiles("*.txt");
					
					foreach(FileInfo fi in fiArr) 
					{
						// The test is on FullName, the whole path, not just the file's own name.
						if (fi.FullName.Contains("jdoe_")) 
						{
							string fi1 = fi.FullName;
							string fi2 = fi1.Replace("jdoe_", "johndoe_");
							// File.Move throws when a file with the new name already exists, which
							// jumps to the catch and stops the loop.
							File.Move(fi1, fi2);
						} // end if (fi.FullName.Contains("jdoe_")) 
					} // end foreach(FileInfo fi in fiArr) 
				} // end if (Directory.Exists(transDir)) 
			} // end try
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message, "method ensureTransactionsShowProofreaderFullName()");
			} // end catch(Exception ex) 
        } // end method ensureTransactionsShowProofreaderFullName() 
        
        /// <summary>
        /// Runs once at load; the order matters because the window is centred before its position
        /// is stored and before the mouse pointer is placed relative to it.
        /// </summary>
        private void whenMainFormLoads()
        {
            hideAllPanels();
             
            // The icon is optional: when the file is missing the form keeps its default icon. The
            // file is decoded as a bitmap and turned into an icon handle rather than read as an
            // .ico file.
            if (File.Exists(iconPath))
            {
                Bitmap b = new Bitmap(iconPath);
                IntPtr Hicon = b.GetHicon();
                Icon icon = Icon.FromHandle(Hicon);
                this.Icon = icon;
            } // end if (File.Exists(iconPath))

            // Double buffering cuts flicker when the full-window background image is repainted.
            DoubleBuffered = true;
            Size = new Size(1000,700);
            // A fixed border and no minimise or maximise buttons keep the window at 1000x700, a
            // size the panel layout reads back through this.Width and this.Height.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = APP_TITLE;
            // Centring comes before Left and Top are stored, so the saved values are the centred
            // position.
            CenterToScreen();

            iMainFormLeft = Left;
            iMainFormTop = Top;

            if (File.Exists(splashPath))
            {
                // Image.FromFile keeps the file open for as long as the image is in use, so the
                // splash file cannot be replaced while it is shown.
                this.BackgroundImage = Image.FromFile(splashPath);
            } // end if (File.Exists(splashPath))
            
            blnSplashShowing = true;
            
            // Strips a six-character "file:\" scheme from the front. For example,
            // "file:\C:\Apps\Talvovio" becomes "C:\Apps\Talvovio". Any other value is left unchanged.
            if (path.StartsWith("file:\\"))
            {
                path = path.Substring(6, path.Length - 6);
            } // end if (path.StartsWith("file:\\"))
            
            // Folders are created after the icon and splash checks; those checks just return false
            // when a folder is not there yet.
            ensurePathsExist();
            
            updateStatusLabel();
            
            transConsideredForNewProject = new List<ProofreadTransaction>();
            
            // Puts the mouse pointer 40 px right of and 35 px below the form's top-left corner,
            // using the centred position set above.
            Cursor.Position = new Point(this.Left + 40, this.Top + 35);
            
        } // end method whenMainFormLoads

        /// <summary>
        /// Creates ten Resources folders when absent; Directory.CreateDirectory also creates
        /// missing parents, so Resources itself need not exist first. A failure such as denied
        /// access is not caught here and goes back to the caller.
        /// </summary>
        private void ensurePathsExist()
        {
            createDirIfNonExistent(customersDir);
            createDirIfNonExistent(errorsDir);
            createDirIfNonExistent(helpDir);
            createDirIfNonExistent(notesDir);
            createDirIfNonExistent(projectsDir);
            createDirIfNonExistent(proofersDir);
            createDirIfNonExistent(textsDir);
            createDirIfNonExistent(imagesDir);
            createDirIfNonExistent(transDir);
            createDirIfNonExistent(tempDir);

        } // end method ensurePathsExist
        
        private void createDirIfNonExistent(string _dir)
        {
            // CreateDirectory does nothing when the folder is already there, so this check only
            // skips a needless call.
            if (! Directory.Exists(_dir))
            {
                Directory.CreateDirectory(_dir);
            } // end if (! Directory.Exists(_dir))
        } // end method createDirIfNonExistent
        
        private void exitApp()
        {
            // Ends every message loop and closes all forms; code after this call in the current
            // handler still runs until the handler returns.
            Application.Exit();
        } // end method exitApp()
        
        /// <summary>
        /// Lays out the create-customer panel and the existing-customers list with fixed sizes and
        /// offsets. Positions are computed from other controls' current Left, Width, Top and
        /// Height, so each control must be sized before the ones placed after it.
        /// </summary>
        private void setPropertiesForCustomerPanel()
        {
            // Shared width for every customer text box, plus the width of the update buttons
            // placed to the right of the on-file boxes.
            int iWidth              = 320;
            int iWidthUpdateButton  = 120;
            
            // properties for pnl
            pnlNewCustomer.BackColor = Color.FromArgb(0, 0, 0, 0); // fully transparent
            pnlNewCustomer.BorderStyle = BorderStyle.None;
            
            // properties for lbl top
            lblNewCustomer.BackColor = pnlNewProject.BackColor;
            lblNewCustomer.Font = new Font("Courier New", 11f, FontStyle.Bold);
            lblNewCustomer.ForeColor = Color.White;
            lblNewCustomer.AutoSize = true;
            lblNewCustomer.BackColor = pnlNewCustomer.BackColor;
            lblNewCustomer.Text = "Create a new customer...";
            lblNewCustomer.ForeColor = Color.White;
            
            // properties for five lbls inside the top panel
            lblCustomerName.BackColor = lblNewCustomer.BackColor;
            lblCustomerName.ForeColor = lblNewCustomer.ForeColor;
            lblCustomerName.Font = lblNewCustomer.Font;
            
            lblCustomerEmail.BackColor = lblNewCustomer.BackColor;
            lblCustomerEmail.ForeColor = lblNewCustomer.ForeColor;
            lblCustomerEmail.Font = lblNewCustomer.Font;
            
            lblCustomerWebsite.BackColor = lblNewCustomer.BackColor;
            lblCustomerWebsite.ForeColor = lblNewCustomer.ForeColor;
            lblCustomerWebsite.Font = lblNewCustomer.Font;
            
            lblCustomerFB.BackColor = lblNewCustomer.BackColor;
            lblCustomerFB.ForeColor = lblNewCustomer.ForeColor;
            lblCustomerFB.Font = lblNewCustomer.Font;
            
            lblCustomerPhone.BackColor = lblNewCustomer.BackColor;
            lblCustomerPhone.ForeColor = lblNewCustomer.ForeColor;
            lblCustomerPhone.Font = lblNewCustomer.Font;
            
            //..  ..  .. five new customer entry properties
            txtCustomerName.Width = iWidth;
            txtCustomerName.Font = new Font("Courier New", 11f, FontStyle.Regular);
            txtCustomerName.Left = lblCustomerName.Left + lblCustomerName.Width;
            txtCustomerEmail.Width = iWidth;            
            txtCustomerEmail.Font = txtCustomerName.Font;
            txtCustomerEmail.Left = lblCustomerEmail.Left + lblCustomerEmail.Width;
            
            txtCustomerWebsite.Width = iWidth;            
            txtCustomerWebsite.Font = txtCustomerName.Font;
            txtCustomerWebsite.Left = lblCustomerWebsite.Left + lblCustomerWebsite.Width;
            
            txtCustomerFB.Width = iWidth;            
            txtCustomerFB.Font = txtCustomerName.Font;
            txtCustomerFB.Left = lblCustomerFB.Left + lblCustomerFB.Width;
            
            txtCustomerPhone.Width = iWidth;            
            txtCustomerPhone.Font = txtCustomerName.Font;
            txtCustomerPhone.Left = lblCustomerPhone.Left + lblCustomerPhone.Width;

            btnCreateCuster.Font = new Font("Courier New", 11f, FontStyle.Bold);
            btnCreateCuster.AutoSize = true;
            // Centres the create button under the phone box: a box at Left 120 and Width 320 with
            // a 100-px button gives 120 + (320 − 100) / 2 = 230.
            btnCreateCuster.Left = txtCustomerPhone.Left + (txtCustomerPhone.Width - btnCreateCuster.Width) / 2;

            // begin customer selection & edit       
            
            txtFiledCusterName.Width = iWidth;            
            // The on-file boxes use a 10-point font, one size below the entry boxes above.
            txtFiledCusterName.Font = new Font("Courier New", 10f, FontStyle.Regular);
            
            txtFiledCusterEmail.Width = iWidth;            
            txtFiledCusterEmail.Font = txtFiledCusterName.Font;
            btnUpdateFiledCusterEmail.Width = iWidthUpdateButton;
            // Each update button sits 5 px to the right of its box and takes the box's height. For
            // example, a box at Left 100 and Width 320 puts its button at Left 425.
            btnUpdateFiledCusterEmail.Left = txtFiledCusterEmail.Left + txtFiledCusterEmail.Width + 5;
            btnUpdateFiledCusterEmail.Height = txtFiledCusterEmail.Height;
            
            txtFiledCusterWebsite.Width = iWidth;            
            txtFiledCusterWebsite.Font = txtFiledCusterName.Font;
            btnUpdateFiledCusterWebsite.Width = iWidthUpdateButton;
            btnUpdateFiledCusterWebsite.Left = txtFiledCusterWebsite.Left + txtFiledCusterWebsite.Width + 5;
            btnUpdateFiledCusterWebsite.Height = txtFiledCusterWebsite.Height;
            
            txtFiledCusterFB.Width = iWidth;            
            txtFiledCusterFB.Font = txtFiledCusterName.Font;
            btnUpdateFiledCusterFB.Width = iWidthUpdateButton;
            btnUpdateFiledCusterFB.Left = txtFiledCusterFB.Left + txtFiledCusterFB.Width + 5;
            btnUpdateFiledCusterFB.Height = txtFiledCusterFB.Height;
            
            txtFiledCusterPhone.Width = iWidth;            
            txtFiledCusterPhone.Font = txtFiledCusterName.Font;
            btnUpdateFiledCusterPhone.Width = iWidthUpdateButton;
            btnUpdateFiledCusterPhone.Left = txtFiledCusterPhone.Left + txtFiledCusterPhone.Width + 5;
            btnUpdateFiledCusterPhone.Height = txtFiledCusterPhone.Height;
            

            // properties for existing pros
            lblCustersExisting.Left = 575;
            lblCustersExisting.Top = 200;

            lblCustersExisting.Font = new Font("Courier New", 11f, FontStyle.Bold);
            lblCustersExisting.ForeColor = Color.White;
            lblCustersExisting.BackColor = Color.FromArgb(0, 0, 0, 0); // transparent
            lblCustersExisting.AutoSize = true;
            
            lbxCusters.Left = lblCustersExisting.Left;
            // The list lines up with the heading's left edge and starts 35 px below the heading's
            // bottom.
            lbxCusters.Top = lblCustersExisting.Top + lblCustersExisting.Height + 35;
            lbxCusters.Width = 300;
            lbxCusters.Font = lblCustersExisting.Font;
            // Called once the list has its place, font and width.
            updateCustomersListboxLabel();
            
            
            // The group box is 580 px wide and starts 200 px left of the list: with the list at
            // 575 it spans 375 to 955, inside the 1000-px window.
            gbSelectedCuster.Size = new Size(580, 230);
            gbSelectedCuster.Left = lbxCusters.Left - 200;
            gbSelectedCuster.Top = lbxCusters.Top + lbxCusters.Height + 15;
            gbSelectedCuster.ForeColor = Color.White;
            gbSelectedCuster.Text = "Here's the on-file data for the selected customer...";
            // Hidden here, so the on-file details are not shown when the panel is first laid out.
            gbSelectedCuster.Hide();


            // The panel starts 35 px from the top and takes the form's full width; its height is
            // the form's height less 86, so a 700-px form gives a 614-px panel.
            pnlNewCustomer.Location = new Point(0, 35);
            pnlNewCustomer.Width = this.Width;
            pnlNewCustomer.Height = this.Height - 86;
            
            statusLabel.Text = "Create a new customer...";
            
            // Focus only succeeds when the box can take focus, that is, when it and its parents
            // are visible and enabled; otherwise the call returns false and nothing changes.
            txtCustomerName.Focus();

        } // end method setPropertiesForCustomerPanel()

        #endregion growth methods
    } // end class MainForm
} // end namespace Talvovio
