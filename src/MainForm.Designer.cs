namespace Talvovio
{
	partial class MainForm
	{
		/// <summary>
		/// Creates every control of the form, puts it in its panel or group box and wires its handlers.
		/// Positions and sizes that the panel layout methods set at run time are only starting values here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProofreaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemModDueDate = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.transactionToProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.progressUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transactionsByCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.totalMoneyEarnedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.totalWordsProofedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.individualProofreaderEarningsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.pnlNewCustomer = new System.Windows.Forms.Panel();
			this.pnlNewProofreader = new System.Windows.Forms.Panel();
			this.pnlNewProject = new System.Windows.Forms.Panel();
			this.pnlNewProgress = new System.Windows.Forms.Panel();
			this.pnlNewTransaction = new System.Windows.Forms.Panel();
			this.pnlNewViewTransByCustomer = new System.Windows.Forms.Panel();
			this.pnlTotalMoneyEarned = new System.Windows.Forms.Panel();
			this.pnlModifyDueDate = new System.Windows.Forms.Panel();
			this.lblNewCustomer = new System.Windows.Forms.Label();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.lblCustomerEmail = new System.Windows.Forms.Label();
			this.lblCustomerWebsite = new System.Windows.Forms.Label();
			this.lblCustomerFB = new System.Windows.Forms.Label();
			this.lblCustomerPhone = new System.Windows.Forms.Label();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.txtCustomerEmail = new System.Windows.Forms.TextBox();
			this.txtCustomerWebsite = new System.Windows.Forms.TextBox();
			this.txtCustomerFB = new System.Windows.Forms.TextBox();
			this.txtCustomerPhone = new System.Windows.Forms.TextBox();
			this.btnCreateCuster = new System.Windows.Forms.Button();
			this.lblCustersExisting = new System.Windows.Forms.Label();
			this.lbxCusters = new System.Windows.Forms.ListBox();
			this.gbSelectedCuster = new System.Windows.Forms.GroupBox();
			this.picCustUpdated = new System.Windows.Forms.PictureBox();
			this.lblFiledCusterName = new System.Windows.Forms.Label();
			this.lblFiledCusterEmail = new System.Windows.Forms.Label();
			this.lblFiledCusterWebsite = new System.Windows.Forms.Label();
			this.lblFiledCusterFB = new System.Windows.Forms.Label();
			this.lblFiledCusterPhone = new System.Windows.Forms.Label();
			this.txtFiledCusterName = new System.Windows.Forms.TextBox();
			this.txtFiledCusterEmail = new System.Windows.Forms.TextBox();
			this.txtFiledCusterWebsite = new System.Windows.Forms.TextBox();
			this.txtFiledCusterFB = new System.Windows.Forms.TextBox();
			this.txtFiledCusterPhone = new System.Windows.Forms.TextBox();
			this.btnUpdateFiledCusterEmail = new System.Windows.Forms.Button();
			this.btnUpdateFiledCusterWebsite = new System.Windows.Forms.Button();
			this.btnUpdateFiledCusterFB = new System.Windows.Forms.Button();
			this.btnUpdateFiledCusterPhone = new System.Windows.Forms.Button();
			this.lblNewProofreader = new System.Windows.Forms.Label();
			this.lblProoferName = new System.Windows.Forms.Label();
			this.lblProoferEmail = new System.Windows.Forms.Label();
			this.lblProoferWebsite = new System.Windows.Forms.Label();
			this.lblProoferFB = new System.Windows.Forms.Label();
			this.lblProoferPhone = new System.Windows.Forms.Label();
			this.txtProoferName = new System.Windows.Forms.TextBox();
			this.txtProoferEmail = new System.Windows.Forms.TextBox();
			this.txtProoferWebsite = new System.Windows.Forms.TextBox();
			this.txtProoferFB = new System.Windows.Forms.TextBox();
			this.txtProoferPhone = new System.Windows.Forms.TextBox();
			this.lblRequired = new System.Windows.Forms.Label();
			this.btnCreateProofer = new System.Windows.Forms.Button();
			this.lblProofersExisting = new System.Windows.Forms.Label();
			this.lbxProofers = new System.Windows.Forms.ListBox();
			this.gbSelectedProofer = new System.Windows.Forms.GroupBox();
			this.picUpdated = new System.Windows.Forms.PictureBox();
			this.lblFiledProoferName = new System.Windows.Forms.Label();
			this.lblFiledProoferEmail = new System.Windows.Forms.Label();
			this.lblFiledProoferWebsite = new System.Windows.Forms.Label();
			this.lblFiledProoferFB = new System.Windows.Forms.Label();
			this.lblFiledProoferPhone = new System.Windows.Forms.Label();
			this.txtFiledProoferName = new System.Windows.Forms.TextBox();
			this.txtFiledProoferEmail = new System.Windows.Forms.TextBox();
			this.txtFiledProoferWebsite = new System.Windows.Forms.TextBox();
			this.txtFiledProoferFB = new System.Windows.Forms.TextBox();
			this.txtFiledProoferPhone = new System.Windows.Forms.TextBox();
			this.btnUpdateFiledProoferEmail = new System.Windows.Forms.Button();
			this.btnUpdateFiledProoferWebsite = new System.Windows.Forms.Button();
			this.btnUpdateFiledProoferFB = new System.Windows.Forms.Button();
			this.btnUpdateFiledProoferPhone = new System.Windows.Forms.Button();
			this.lblNewTransaction = new System.Windows.Forms.Label();
			this.lblCustTrans = new System.Windows.Forms.Label();
			this.lbxCustTrans = new System.Windows.Forms.ListBox();
			this.lblProofTrans = new System.Windows.Forms.Label();
			this.lbxProofTrans = new System.Windows.Forms.ListBox();
			this.gbTransType = new System.Windows.Forms.GroupBox();
			this.rdoCustPayment = new System.Windows.Forms.RadioButton();
			this.rdoProofRefund = new System.Windows.Forms.RadioButton();
			this.gbPaymentType = new System.Windows.Forms.GroupBox();
			this.cboPaymentType = new System.Windows.Forms.ComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitleToBeProofed = new System.Windows.Forms.TextBox();
			this.lblTransactionAmount = new System.Windows.Forms.Label();
			this.numUpDownDollars = new System.Windows.Forms.NumericUpDown();
			this.lblDollarsAnd = new System.Windows.Forms.Label();
			this.numUpDownCents = new System.Windows.Forms.NumericUpDown();
			this.lblCents = new System.Windows.Forms.Label();
			this.lblTransactionDate = new System.Windows.Forms.Label();
			this.dtTransactionDate = new System.Windows.Forms.DateTimePicker();
			this.btnCreateTransaction = new System.Windows.Forms.Button();
			this.pbTransCreated = new System.Windows.Forms.PictureBox();
			this.lblNewProject = new System.Windows.Forms.Label();
			this.lblProoferForProj = new System.Windows.Forms.Label();
			this.cboProoferForProj = new System.Windows.Forms.ComboBox();
			this.lblCusterForProj = new System.Windows.Forms.Label();
			this.cboCusterForProj = new System.Windows.Forms.ComboBox();
			this.lblInitTransForProj = new System.Windows.Forms.Label();
			this.txtInitTransForProject = new System.Windows.Forms.TextBox();
			this.lblTitleOfTrans = new System.Windows.Forms.Label();
			this.cboTitleOfTrans = new System.Windows.Forms.ComboBox();
			this.lblDueDateForProject = new System.Windows.Forms.Label();
			this.dtDueDateOfProject = new System.Windows.Forms.DateTimePicker();
			this.lblTotalWordsForProject = new System.Windows.Forms.Label();
			this.numUpDownTotalWords = new System.Windows.Forms.NumericUpDown();
			this.lblInitiatingTransaction = new System.Windows.Forms.Label();
			this.btnSaveNewProject = new System.Windows.Forms.Button();
			this.picAddTrans = new System.Windows.Forms.PictureBox();
			this.gbExistingProjects = new System.Windows.Forms.GroupBox();
			this.lblSelectExistingProject = new System.Windows.Forms.Label();
			this.cboProjectTitle = new System.Windows.Forms.ComboBox();
			this.lblProoferOfSelectedProject = new System.Windows.Forms.Label();
			this.txtProoferOfSelectedProject = new System.Windows.Forms.TextBox();
			this.lblCusterOfSelectedProject = new System.Windows.Forms.Label();
			this.txtCusterOfSelectedProject = new System.Windows.Forms.TextBox();
			this.lblInitDateOfSelectedProject = new System.Windows.Forms.Label();
			this.txtInitDateofSelectedProject = new System.Windows.Forms.TextBox();
			this.lblDueDateOfSelectedProject = new System.Windows.Forms.Label();
			this.txtDueDateOfSelectedProject = new System.Windows.Forms.TextBox();
			this.lblCompleteDateOfSelectedProject = new System.Windows.Forms.Label();
			this.txtCompleteDateOfSelectedProject = new System.Windows.Forms.TextBox();
			this.lblTotalWordsOfSelectedProject = new System.Windows.Forms.Label();
			this.txtTotalWordsOfSelectedProject = new System.Windows.Forms.TextBox();
			this.lblProofedOfSelectedProject = new System.Windows.Forms.Label();
			this.txtProofedOfSelectedProject = new System.Windows.Forms.TextBox();
			this.txtReport = new System.Windows.Forms.TextBox();
			this.lblNewProgress = new System.Windows.Forms.Label();
			this.lblProofreaderMakingProgress = new System.Windows.Forms.Label();
			this.cboProofreaderMakingProgress = new System.Windows.Forms.ComboBox();
			this.lblTitleMakingProgress = new System.Windows.Forms.Label();
			this.cboTitleMakingProgress = new System.Windows.Forms.ComboBox();
			this.gbProgress = new System.Windows.Forms.GroupBox();
			this.lblSelectedProgress = new System.Windows.Forms.Label();
			this.cboProgressionFile = new System.Windows.Forms.ComboBox();
			this.lblBookLength = new System.Windows.Forms.Label();
			this.lblTotalSessions = new System.Windows.Forms.Label();
			this.lblTotWrdAllSess = new System.Windows.Forms.Label();
			this.lblWorkRate = new System.Windows.Forms.Label();
			this.lblPercentDone = new System.Windows.Forms.Label();
			this.gbAddProgress = new System.Windows.Forms.GroupBox();
			this.gbCompleteAtNextLog = new System.Windows.Forms.GroupBox();
			this.lblSetDateTimeSession = new System.Windows.Forms.Label();
			this.dtProgSession = new System.Windows.Forms.DateTimePicker();
			this.lblWordsProofedProgSess = new System.Windows.Forms.Label();
			this.numWordsThisSession = new System.Windows.Forms.NumericUpDown();
			this.dtProgTime = new System.Windows.Forms.DateTimePicker();
			this.btnLogProgress = new System.Windows.Forms.Button();
			this.lblCompleteAtNextLog = new System.Windows.Forms.Label();
			this.chkComplete = new System.Windows.Forms.CheckBox();
			this.lblNewViewTransByCustHeader = new System.Windows.Forms.Label();
			this.lblSelectCustToViewTrans = new System.Windows.Forms.Label();
			this.cboTransByCustomers = new System.Windows.Forms.ComboBox();
			this.gbTransactionsOfSelectedCustomer = new System.Windows.Forms.GroupBox();
			this.lblNumTransThisCustomer = new System.Windows.Forms.Label();
			this.lbxTransByCust = new System.Windows.Forms.ListBox();
			this.lblLbxPurpose = new System.Windows.Forms.Label();
			this.lblProoferThisTrans = new System.Windows.Forms.Label();
			this.lblTransTypeThisTrans = new System.Windows.Forms.Label();
			this.lblBookTitleThisTrans = new System.Windows.Forms.Label();
			this.lblAmountThisTrans = new System.Windows.Forms.Label();
			this.lblPymtTypeThisTransaction = new System.Windows.Forms.Label();
			this.lblDateThisTransaction = new System.Windows.Forms.Label();
			this.lblFileThisTransaction = new System.Windows.Forms.Label();
			this.cboProoferWordsProofed = new System.Windows.Forms.ComboBox();
			this.lblFilesParsed = new System.Windows.Forms.Label();
			this.lblCentered = new System.Windows.Forms.Label();
			this.lblModProjHeader = new System.Windows.Forms.Label();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.pnlNewCustomer.SuspendLayout();
			this.pnlNewProofreader.SuspendLayout();
			this.pnlNewProject.SuspendLayout();
			this.pnlNewProgress.SuspendLayout();
			this.pnlNewTransaction.SuspendLayout();
			this.pnlNewViewTransByCustomer.SuspendLayout();
			this.pnlTotalMoneyEarned.SuspendLayout();
			this.pnlModifyDueDate.SuspendLayout();
			this.gbSelectedCuster.SuspendLayout();
			this.gbSelectedProofer.SuspendLayout();
			this.gbTransType.SuspendLayout();
			this.gbPaymentType.SuspendLayout();
			this.gbExistingProjects.SuspendLayout();
			this.gbProgress.SuspendLayout();
			this.gbAddProgress.SuspendLayout();
			this.gbCompleteAtNextLog.SuspendLayout();
			this.gbTransactionsOfSelectedCustomer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCustUpdated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picUpdated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownDollars)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownCents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTransCreated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownTotalWords)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAddTrans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWordsThisSession)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.toolStripAdd,
				this.viewToolStripMenuItem,
				this.aboutToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(994, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectToolStripMenuItem,
				this.newCustomerToolStripMenuItem,
				this.newProofreaderToolStripMenuItem,
				this.toolStripMenuItemModDueDate,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "File";
			this.fileToolStripMenuItem.Click += new System.EventHandler(this.FileToolStripMenuItemClick);
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			this.newProjectToolStripMenuItem.Text = "New Project";
			this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.NewProjectToolStripMenuItemClick);
			// 
			// newCustomerToolStripMenuItem
			// 
			this.newCustomerToolStripMenuItem.Name = "newCustomerToolStripMenuItem";
			this.newCustomerToolStripMenuItem.Text = "New Customer";
			this.newCustomerToolStripMenuItem.Click += new System.EventHandler(this.NewCustomerToolStripMenuItemClick);
			// 
			// newProofreaderToolStripMenuItem
			// 
			this.newProofreaderToolStripMenuItem.Name = "newProofreaderToolStripMenuItem";
			this.newProofreaderToolStripMenuItem.Text = "New Proofreader";
			this.newProofreaderToolStripMenuItem.Click += new System.EventHandler(this.NewProofreaderToolStripMenuItemClick);
			// 
			// toolStripMenuItemModDueDate
			// 
			this.toolStripMenuItemModDueDate.Name = "toolStripMenuItemModDueDate";
			this.toolStripMenuItemModDueDate.Text = "Modify Project Data";
			this.toolStripMenuItemModDueDate.Click += new System.EventHandler(this.ToolStripMenuItemModDueDateClick);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
			// 
			// toolStripAdd
			// 
			this.toolStripAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.transactionToProjectToolStripMenuItem,
				this.progressUpdateToolStripMenuItem});
			this.toolStripAdd.Name = "toolStripAdd";
			this.toolStripAdd.Text = "Add";
			this.toolStripAdd.Click += new System.EventHandler(this.ToolStripAddClick);
			// 
			// transactionToProjectToolStripMenuItem
			// 
			this.transactionToProjectToolStripMenuItem.Name = "transactionToProjectToolStripMenuItem";
			this.transactionToProjectToolStripMenuItem.Text = "Transaction";
			this.transactionToProjectToolStripMenuItem.Click += new System.EventHandler(this.TransactionToProjectToolStripMenuItemClick);
			// 
			// progressUpdateToolStripMenuItem
			// 
			this.progressUpdateToolStripMenuItem.Name = "progressUpdateToolStripMenuItem";
			this.progressUpdateToolStripMenuItem.Text = "Progress Update";
			this.progressUpdateToolStripMenuItem.Click += new System.EventHandler(this.ProgressUpdateToolStripMenuItemClick);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.transactionsByCustomerToolStripMenuItem,
				this.totalMoneyEarnedToolStripMenuItem,
				this.totalWordsProofedToolStripMenuItem,
				this.individualProofreaderEarningsToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.Click += new System.EventHandler(this.ViewToolStripMenuItemClick);
			// 
			// transactionsByCustomerToolStripMenuItem
			// 
			this.transactionsByCustomerToolStripMenuItem.Name = "transactionsByCustomerToolStripMenuItem";
			this.transactionsByCustomerToolStripMenuItem.Text = "Transactions by Customer";
			this.transactionsByCustomerToolStripMenuItem.Click += new System.EventHandler(this.TransactionsByCustomerToolStripMenuItemClick);
			// 
			// totalMoneyEarnedToolStripMenuItem
			// 
			this.totalMoneyEarnedToolStripMenuItem.Name = "totalMoneyEarnedToolStripMenuItem";
			this.totalMoneyEarnedToolStripMenuItem.Text = "Total Money Earned";
			this.totalMoneyEarnedToolStripMenuItem.Click += new System.EventHandler(this.TotalMoneyEarnedToolStripMenuItemClick);
			// 
			// totalWordsProofedToolStripMenuItem
			// 
			this.totalWordsProofedToolStripMenuItem.Name = "totalWordsProofedToolStripMenuItem";
			this.totalWordsProofedToolStripMenuItem.Text = "Total Words Proofed";
			this.totalWordsProofedToolStripMenuItem.Click += new System.EventHandler(this.TotalWordsProofedToolStripMenuItemClick);
			// 
			// individualProofreaderEarningsToolStripMenuItem
			// 
			this.individualProofreaderEarningsToolStripMenuItem.Name = "individualProofreaderEarningsToolStripMenuItem";
			this.individualProofreaderEarningsToolStripMenuItem.Text = "Individual Proofreader Earnings";
			this.individualProofreaderEarningsToolStripMenuItem.Click += new System.EventHandler(this.IndividualProofreaderEarningsToolStripMenuItemClick);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 639);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(994, 22);
			this.statusStrip.TabIndex = 1;
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.TimerTick);
			// 
			// pnlNewCustomer
			// 
			this.pnlNewCustomer.Controls.Add(this.lblNewCustomer);
			this.pnlNewCustomer.Controls.Add(this.lblCustomerName);
			this.pnlNewCustomer.Controls.Add(this.lblCustomerEmail);
			this.pnlNewCustomer.Controls.Add(this.lblCustomerWebsite);
			this.pnlNewCustomer.Controls.Add(this.lblCustomerFB);
			this.pnlNewCustomer.Controls.Add(this.lblCustomerPhone);
			this.pnlNewCustomer.Controls.Add(this.txtCustomerName);
			this.pnlNewCustomer.Controls.Add(this.txtCustomerEmail);
			this.pnlNewCustomer.Controls.Add(this.txtCustomerWebsite);
			this.pnlNewCustomer.Controls.Add(this.txtCustomerFB);
			this.pnlNewCustomer.Controls.Add(this.txtCustomerPhone);
			this.pnlNewCustomer.Controls.Add(this.btnCreateCuster);
			this.pnlNewCustomer.Controls.Add(this.lblCustersExisting);
			this.pnlNewCustomer.Controls.Add(this.lbxCusters);
			this.pnlNewCustomer.Controls.Add(this.gbSelectedCuster);
			this.pnlNewCustomer.Controls.Add(this.picCustUpdated);
			this.pnlNewCustomer.Location = new System.Drawing.Point(0, 35);
			this.pnlNewCustomer.Name = "pnlNewCustomer";
			this.pnlNewCustomer.Size = new System.Drawing.Size(994, 614);
			this.pnlNewCustomer.TabIndex = 0;
			this.pnlNewCustomer.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlNewCustomerPaint);
			// 
			// pnlNewProofreader
			// 
			this.pnlNewProofreader.Controls.Add(this.lblNewProofreader);
			this.pnlNewProofreader.Controls.Add(this.lblProoferName);
			this.pnlNewProofreader.Controls.Add(this.lblProoferEmail);
			this.pnlNewProofreader.Controls.Add(this.lblProoferWebsite);
			this.pnlNewProofreader.Controls.Add(this.lblProoferFB);
			this.pnlNewProofreader.Controls.Add(this.lblProoferPhone);
			this.pnlNewProofreader.Controls.Add(this.txtProoferName);
			this.pnlNewProofreader.Controls.Add(this.txtProoferEmail);
			this.pnlNewProofreader.Controls.Add(this.txtProoferWebsite);
			this.pnlNewProofreader.Controls.Add(this.txtProoferFB);
			this.pnlNewProofreader.Controls.Add(this.txtProoferPhone);
			this.pnlNewProofreader.Controls.Add(this.lblRequired);
			this.pnlNewProofreader.Controls.Add(this.btnCreateProofer);
			this.pnlNewProofreader.Controls.Add(this.lblProofersExisting);
			this.pnlNewProofreader.Controls.Add(this.lbxProofers);
			this.pnlNewProofreader.Controls.Add(this.gbSelectedProofer);
			this.pnlNewProofreader.Controls.Add(this.picUpdated);
			this.pnlNewProofreader.Location = new System.Drawing.Point(0, 35);
			this.pnlNewProofreader.Name = "pnlNewProofreader";
			this.pnlNewProofreader.Size = new System.Drawing.Size(994, 614);
			this.pnlNewProofreader.TabIndex = 1;
			this.pnlNewProofreader.Enter += new System.EventHandler(this.PnlNewProofreaderEnter);
			// 
			// pnlNewProject
			// 
			this.pnlNewProject.Controls.Add(this.lblNewProject);
			this.pnlNewProject.Controls.Add(this.lblProoferForProj);
			this.pnlNewProject.Controls.Add(this.cboProoferForProj);
			this.pnlNewProject.Controls.Add(this.lblCusterForProj);
			this.pnlNewProject.Controls.Add(this.cboCusterForProj);
			this.pnlNewProject.Controls.Add(this.lblInitTransForProj);
			this.pnlNewProject.Controls.Add(this.txtInitTransForProject);
			this.pnlNewProject.Controls.Add(this.lblTitleOfTrans);
			this.pnlNewProject.Controls.Add(this.cboTitleOfTrans);
			this.pnlNewProject.Controls.Add(this.lblDueDateForProject);
			this.pnlNewProject.Controls.Add(this.dtDueDateOfProject);
			this.pnlNewProject.Controls.Add(this.lblTotalWordsForProject);
			this.pnlNewProject.Controls.Add(this.numUpDownTotalWords);
			this.pnlNewProject.Controls.Add(this.lblInitiatingTransaction);
			this.pnlNewProject.Controls.Add(this.btnSaveNewProject);
			this.pnlNewProject.Controls.Add(this.picAddTrans);
			this.pnlNewProject.Controls.Add(this.gbExistingProjects);
			this.pnlNewProject.Location = new System.Drawing.Point(0, 35);
			this.pnlNewProject.Name = "pnlNewProject";
			this.pnlNewProject.Size = new System.Drawing.Size(994, 614);
			this.pnlNewProject.TabIndex = 2;
			this.pnlNewProject.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlNewProjectPaint);
			// 
			// pnlNewProgress
			// 
			this.pnlNewProgress.Controls.Add(this.lblNewProgress);
			this.pnlNewProgress.Controls.Add(this.lblProofreaderMakingProgress);
			this.pnlNewProgress.Controls.Add(this.cboProofreaderMakingProgress);
			this.pnlNewProgress.Controls.Add(this.lblTitleMakingProgress);
			this.pnlNewProgress.Controls.Add(this.cboTitleMakingProgress);
			this.pnlNewProgress.Controls.Add(this.gbProgress);
			this.pnlNewProgress.Location = new System.Drawing.Point(0, 35);
			this.pnlNewProgress.Name = "pnlNewProgress";
			this.pnlNewProgress.Size = new System.Drawing.Size(994, 614);
			this.pnlNewProgress.TabIndex = 3;
			// 
			// pnlNewTransaction
			// 
			this.pnlNewTransaction.Controls.Add(this.lblNewTransaction);
			this.pnlNewTransaction.Controls.Add(this.lblCustTrans);
			this.pnlNewTransaction.Controls.Add(this.lbxCustTrans);
			this.pnlNewTransaction.Controls.Add(this.lblProofTrans);
			this.pnlNewTransaction.Controls.Add(this.lbxProofTrans);
			this.pnlNewTransaction.Controls.Add(this.gbTransType);
			this.pnlNewTransaction.Controls.Add(this.gbPaymentType);
			this.pnlNewTransaction.Controls.Add(this.lblTitle);
			this.pnlNewTransaction.Controls.Add(this.txtTitleToBeProofed);
			this.pnlNewTransaction.Controls.Add(this.lblTransactionAmount);
			this.pnlNewTransaction.Controls.Add(this.numUpDownDollars);
			this.pnlNewTransaction.Controls.Add(this.lblDollarsAnd);
			this.pnlNewTransaction.Controls.Add(this.numUpDownCents);
			this.pnlNewTransaction.Controls.Add(this.lblCents);
			this.pnlNewTransaction.Controls.Add(this.lblTransactionDate);
			this.pnlNewTransaction.Controls.Add(this.dtTransactionDate);
			this.pnlNewTransaction.Controls.Add(this.btnCreateTransaction);
			this.pnlNewTransaction.Controls.Add(this.pbTransCreated);
			this.pnlNewTransaction.Location = new System.Drawing.Point(0, 35);
			this.pnlNewTransaction.Name = "pnlNewTransaction";
			this.pnlNewTransaction.Size = new System.Drawing.Size(994, 614);
			this.pnlNewTransaction.TabIndex = 4;
			// 
			// pnlNewViewTransByCustomer
			// 
			this.pnlNewViewTransByCustomer.Controls.Add(this.lblNewViewTransByCustHeader);
			this.pnlNewViewTransByCustomer.Controls.Add(this.lblSelectCustToViewTrans);
			this.pnlNewViewTransByCustomer.Controls.Add(this.cboTransByCustomers);
			this.pnlNewViewTransByCustomer.Controls.Add(this.gbTransactionsOfSelectedCustomer);
			this.pnlNewViewTransByCustomer.Location = new System.Drawing.Point(0, 35);
			this.pnlNewViewTransByCustomer.Name = "pnlNewViewTransByCustomer";
			this.pnlNewViewTransByCustomer.Size = new System.Drawing.Size(994, 614);
			this.pnlNewViewTransByCustomer.TabIndex = 5;
			this.pnlNewViewTransByCustomer.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlNewViewTransByCustomerPaint);
			// 
			// pnlTotalMoneyEarned
			// 
			this.pnlTotalMoneyEarned.Controls.Add(this.cboProoferWordsProofed);
			this.pnlTotalMoneyEarned.Controls.Add(this.lblFilesParsed);
			this.pnlTotalMoneyEarned.Controls.Add(this.lblCentered);
			this.pnlTotalMoneyEarned.Location = new System.Drawing.Point(0, 35);
			this.pnlTotalMoneyEarned.Name = "pnlTotalMoneyEarned";
			this.pnlTotalMoneyEarned.Size = new System.Drawing.Size(994, 614);
			this.pnlTotalMoneyEarned.TabIndex = 6;
			// 
			// pnlModifyDueDate
			// 
			this.pnlModifyDueDate.Location = new System.Drawing.Point(0, 35);
			this.pnlModifyDueDate.Name = "pnlModifyDueDate";
			this.pnlModifyDueDate.Size = new System.Drawing.Size(994, 614);
			this.pnlModifyDueDate.TabIndex = 7;
			// 
			// lblNewCustomer
			// 
			this.lblNewCustomer.Location = new System.Drawing.Point(5, 5);
			this.lblNewCustomer.Name = "lblNewCustomer";
			this.lblNewCustomer.Size = new System.Drawing.Size(250, 17);
			this.lblNewCustomer.TabIndex = 0;
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Location = new System.Drawing.Point(10, 60);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.Size = new System.Drawing.Size(140, 24);
			this.lblCustomerName.TabIndex = 1;
			this.lblCustomerName.Text = "Name:";
			this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerEmail
			// 
			this.lblCustomerEmail.Location = new System.Drawing.Point(10, 90);
			this.lblCustomerEmail.Name = "lblCustomerEmail";
			this.lblCustomerEmail.Size = new System.Drawing.Size(140, 24);
			this.lblCustomerEmail.TabIndex = 2;
			this.lblCustomerEmail.Text = "Email:";
			this.lblCustomerEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerWebsite
			// 
			this.lblCustomerWebsite.Location = new System.Drawing.Point(10, 120);
			this.lblCustomerWebsite.Name = "lblCustomerWebsite";
			this.lblCustomerWebsite.Size = new System.Drawing.Size(140, 24);
			this.lblCustomerWebsite.TabIndex = 3;
			this.lblCustomerWebsite.Text = "Website:";
			this.lblCustomerWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerFB
			// 
			this.lblCustomerFB.Location = new System.Drawing.Point(10, 150);
			this.lblCustomerFB.Name = "lblCustomerFB";
			this.lblCustomerFB.Size = new System.Drawing.Size(140, 24);
			this.lblCustomerFB.TabIndex = 4;
			this.lblCustomerFB.Text = "Facebook:";
			this.lblCustomerFB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerPhone
			// 
			this.lblCustomerPhone.Location = new System.Drawing.Point(10, 180);
			this.lblCustomerPhone.Name = "lblCustomerPhone";
			this.lblCustomerPhone.Size = new System.Drawing.Size(140, 24);
			this.lblCustomerPhone.TabIndex = 5;
			this.lblCustomerPhone.Text = "Phone:";
			this.lblCustomerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCustomerName
			// 
			this.txtCustomerName.Location = new System.Drawing.Point(150, 60);
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.Size = new System.Drawing.Size(320, 24);
			this.txtCustomerName.TabIndex = 6;
			this.txtCustomerName.Enter += new System.EventHandler(this.TxtCustomerNameEnter);
			this.txtCustomerName.Leave += new System.EventHandler(this.TxtCustomerNameLeave);
			// 
			// txtCustomerEmail
			// 
			this.txtCustomerEmail.Location = new System.Drawing.Point(150, 90);
			this.txtCustomerEmail.Name = "txtCustomerEmail";
			this.txtCustomerEmail.Size = new System.Drawing.Size(320, 24);
			this.txtCustomerEmail.TabIndex = 7;
			this.txtCustomerEmail.Enter += new System.EventHandler(this.TxtCustomerEmailEnter);
			// 
			// txtCustomerWebsite
			// 
			this.txtCustomerWebsite.Location = new System.Drawing.Point(150, 120);
			this.txtCustomerWebsite.Name = "txtCustomerWebsite";
			this.txtCustomerWebsite.Size = new System.Drawing.Size(320, 24);
			this.txtCustomerWebsite.TabIndex = 8;
			this.txtCustomerWebsite.Enter += new System.EventHandler(this.TxtCustomerWebsiteEnter);
			// 
			// txtCustomerFB
			// 
			this.txtCustomerFB.Location = new System.Drawing.Point(150, 150);
			this.txtCustomerFB.Name = "txtCustomerFB";
			this.txtCustomerFB.Size = new System.Drawing.Size(320, 24);
			this.txtCustomerFB.TabIndex = 9;
			this.txtCustomerFB.Enter += new System.EventHandler(this.TxtCustomerFBEnter);
			// 
			// txtCustomerPhone
			// 
			this.txtCustomerPhone.Location = new System.Drawing.Point(150, 180);
			this.txtCustomerPhone.Name = "txtCustomerPhone";
			this.txtCustomerPhone.Size = new System.Drawing.Size(320, 24);
			this.txtCustomerPhone.TabIndex = 10;
			this.txtCustomerPhone.Enter += new System.EventHandler(this.TxtCustomerPhoneEnter);
			// 
			// btnCreateCuster
			// 
			this.btnCreateCuster.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateCuster.Location = new System.Drawing.Point(225, 215);
			this.btnCreateCuster.Name = "btnCreateCuster";
			this.btnCreateCuster.Size = new System.Drawing.Size(170, 30);
			this.btnCreateCuster.TabIndex = 11;
			this.btnCreateCuster.Text = "Create customer";
			this.btnCreateCuster.UseVisualStyleBackColor = true;
			this.btnCreateCuster.Click += new System.EventHandler(this.BtnCreateCusterClick);
			// 
			// lblCustersExisting
			// 
			this.lblCustersExisting.Location = new System.Drawing.Point(575, 200);
			this.lblCustersExisting.Name = "lblCustersExisting";
			this.lblCustersExisting.Size = new System.Drawing.Size(300, 51);
			this.lblCustersExisting.TabIndex = 12;
			// 
			// lbxCusters
			// 
			this.lbxCusters.FormattingEnabled = true;
			this.lbxCusters.Location = new System.Drawing.Point(575, 286);
			this.lbxCusters.Name = "lbxCusters";
			this.lbxCusters.Size = new System.Drawing.Size(300, 75);
			this.lbxCusters.Sorted = true;
			this.lbxCusters.TabIndex = 13;
			this.lbxCusters.SelectedIndexChanged += new System.EventHandler(this.LbxCustersSelectedIndexChanged);
			// 
			// gbSelectedCuster
			// 
			this.gbSelectedCuster.Controls.Add(this.lblFiledCusterName);
			this.gbSelectedCuster.Controls.Add(this.lblFiledCusterEmail);
			this.gbSelectedCuster.Controls.Add(this.lblFiledCusterWebsite);
			this.gbSelectedCuster.Controls.Add(this.lblFiledCusterFB);
			this.gbSelectedCuster.Controls.Add(this.lblFiledCusterPhone);
			this.gbSelectedCuster.Controls.Add(this.txtFiledCusterName);
			this.gbSelectedCuster.Controls.Add(this.txtFiledCusterEmail);
			this.gbSelectedCuster.Controls.Add(this.txtFiledCusterWebsite);
			this.gbSelectedCuster.Controls.Add(this.txtFiledCusterFB);
			this.gbSelectedCuster.Controls.Add(this.txtFiledCusterPhone);
			this.gbSelectedCuster.Controls.Add(this.btnUpdateFiledCusterEmail);
			this.gbSelectedCuster.Controls.Add(this.btnUpdateFiledCusterWebsite);
			this.gbSelectedCuster.Controls.Add(this.btnUpdateFiledCusterFB);
			this.gbSelectedCuster.Controls.Add(this.btnUpdateFiledCusterPhone);
			this.gbSelectedCuster.Location = new System.Drawing.Point(375, 376);
			this.gbSelectedCuster.Name = "gbSelectedCuster";
			this.gbSelectedCuster.Size = new System.Drawing.Size(580, 230);
			this.gbSelectedCuster.TabIndex = 14;
			// 
			// picCustUpdated
			// 
			this.picCustUpdated.Location = new System.Drawing.Point(60, 290);
			this.picCustUpdated.Name = "picCustUpdated";
			this.picCustUpdated.Size = new System.Drawing.Size(225, 225);
			this.picCustUpdated.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picCustUpdated.TabIndex = 15;
			this.picCustUpdated.TabStop = false;
			this.picCustUpdated.Visible = false;
			// 
			// lblFiledCusterName
			// 
			this.lblFiledCusterName.Location = new System.Drawing.Point(5, 30);
			this.lblFiledCusterName.Name = "lblFiledCusterName";
			this.lblFiledCusterName.Size = new System.Drawing.Size(80, 22);
			this.lblFiledCusterName.TabIndex = 0;
			this.lblFiledCusterName.Text = "Name:";
			this.lblFiledCusterName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledCusterEmail
			// 
			this.lblFiledCusterEmail.Location = new System.Drawing.Point(5, 65);
			this.lblFiledCusterEmail.Name = "lblFiledCusterEmail";
			this.lblFiledCusterEmail.Size = new System.Drawing.Size(80, 22);
			this.lblFiledCusterEmail.TabIndex = 1;
			this.lblFiledCusterEmail.Text = "Email:";
			this.lblFiledCusterEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFiledCusterEmail.Click += new System.EventHandler(this.LblFiledCusterEmailClick);
			// 
			// lblFiledCusterWebsite
			// 
			this.lblFiledCusterWebsite.Location = new System.Drawing.Point(5, 100);
			this.lblFiledCusterWebsite.Name = "lblFiledCusterWebsite";
			this.lblFiledCusterWebsite.Size = new System.Drawing.Size(80, 22);
			this.lblFiledCusterWebsite.TabIndex = 2;
			this.lblFiledCusterWebsite.Text = "Website:";
			this.lblFiledCusterWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledCusterFB
			// 
			this.lblFiledCusterFB.Location = new System.Drawing.Point(5, 135);
			this.lblFiledCusterFB.Name = "lblFiledCusterFB";
			this.lblFiledCusterFB.Size = new System.Drawing.Size(80, 22);
			this.lblFiledCusterFB.TabIndex = 3;
			this.lblFiledCusterFB.Text = "FB:";
			this.lblFiledCusterFB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledCusterPhone
			// 
			this.lblFiledCusterPhone.Location = new System.Drawing.Point(5, 170);
			this.lblFiledCusterPhone.Name = "lblFiledCusterPhone";
			this.lblFiledCusterPhone.Size = new System.Drawing.Size(80, 22);
			this.lblFiledCusterPhone.TabIndex = 4;
			this.lblFiledCusterPhone.Text = "Phone:";
			this.lblFiledCusterPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFiledCusterName
			// 
			this.txtFiledCusterName.Location = new System.Drawing.Point(90, 30);
			this.txtFiledCusterName.Name = "txtFiledCusterName";
			this.txtFiledCusterName.Size = new System.Drawing.Size(320, 22);
			this.txtFiledCusterName.TabIndex = 5;
			// 
			// txtFiledCusterEmail
			// 
			this.txtFiledCusterEmail.Location = new System.Drawing.Point(90, 65);
			this.txtFiledCusterEmail.Name = "txtFiledCusterEmail";
			this.txtFiledCusterEmail.Size = new System.Drawing.Size(320, 22);
			this.txtFiledCusterEmail.TabIndex = 6;
			// 
			// txtFiledCusterWebsite
			// 
			this.txtFiledCusterWebsite.Location = new System.Drawing.Point(90, 100);
			this.txtFiledCusterWebsite.Name = "txtFiledCusterWebsite";
			this.txtFiledCusterWebsite.Size = new System.Drawing.Size(320, 22);
			this.txtFiledCusterWebsite.TabIndex = 7;
			// 
			// txtFiledCusterFB
			// 
			this.txtFiledCusterFB.Location = new System.Drawing.Point(90, 135);
			this.txtFiledCusterFB.Name = "txtFiledCusterFB";
			this.txtFiledCusterFB.Size = new System.Drawing.Size(320, 22);
			this.txtFiledCusterFB.TabIndex = 8;
			// 
			// txtFiledCusterPhone
			// 
			this.txtFiledCusterPhone.Location = new System.Drawing.Point(90, 170);
			this.txtFiledCusterPhone.Name = "txtFiledCusterPhone";
			this.txtFiledCusterPhone.Size = new System.Drawing.Size(320, 22);
			this.txtFiledCusterPhone.TabIndex = 9;
			// 
			// btnUpdateFiledCusterEmail
			// 
			this.btnUpdateFiledCusterEmail.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledCusterEmail.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledCusterEmail.Location = new System.Drawing.Point(415, 65);
			this.btnUpdateFiledCusterEmail.Name = "btnUpdateFiledCusterEmail";
			this.btnUpdateFiledCusterEmail.Size = new System.Drawing.Size(120, 22);
			this.btnUpdateFiledCusterEmail.TabIndex = 10;
			this.btnUpdateFiledCusterEmail.Text = "Update email";
			this.btnUpdateFiledCusterEmail.UseVisualStyleBackColor = true;
			this.btnUpdateFiledCusterEmail.Click += new System.EventHandler(this.BtnUpdateFiledCusterEmailClick);
			// 
			// btnUpdateFiledCusterWebsite
			// 
			this.btnUpdateFiledCusterWebsite.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledCusterWebsite.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledCusterWebsite.Location = new System.Drawing.Point(415, 100);
			this.btnUpdateFiledCusterWebsite.Name = "btnUpdateFiledCusterWebsite";
			this.btnUpdateFiledCusterWebsite.Size = new System.Drawing.Size(120, 22);
			this.btnUpdateFiledCusterWebsite.TabIndex = 11;
			this.btnUpdateFiledCusterWebsite.Text = "Update website";
			this.btnUpdateFiledCusterWebsite.UseVisualStyleBackColor = true;
			this.btnUpdateFiledCusterWebsite.Click += new System.EventHandler(this.BtnUpdateFiledCusterWebsiteClick);
			// 
			// btnUpdateFiledCusterFB
			// 
			this.btnUpdateFiledCusterFB.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledCusterFB.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledCusterFB.Location = new System.Drawing.Point(415, 135);
			this.btnUpdateFiledCusterFB.Name = "btnUpdateFiledCusterFB";
			this.btnUpdateFiledCusterFB.Size = new System.Drawing.Size(120, 22);
			this.btnUpdateFiledCusterFB.TabIndex = 12;
			this.btnUpdateFiledCusterFB.Text = "Update FB";
			this.btnUpdateFiledCusterFB.UseVisualStyleBackColor = true;
			this.btnUpdateFiledCusterFB.Click += new System.EventHandler(this.BtnUpdateFiledCusterFBClick);
			// 
			// btnUpdateFiledCusterPhone
			// 
			this.btnUpdateFiledCusterPhone.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledCusterPhone.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledCusterPhone.Location = new System.Drawing.Point(415, 170);
			this.btnUpdateFiledCusterPhone.Name = "btnUpdateFiledCusterPhone";
			this.btnUpdateFiledCusterPhone.Size = new System.Drawing.Size(120, 22);
			this.btnUpdateFiledCusterPhone.TabIndex = 13;
			this.btnUpdateFiledCusterPhone.Text = "Update phone";
			this.btnUpdateFiledCusterPhone.UseVisualStyleBackColor = true;
			this.btnUpdateFiledCusterPhone.Click += new System.EventHandler(this.BtnUpdateFiledCusterPhoneClick);
			// 
			// lblNewProofreader
			// 
			this.lblNewProofreader.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNewProofreader.Location = new System.Drawing.Point(5, 10);
			this.lblNewProofreader.Name = "lblNewProofreader";
			this.lblNewProofreader.Size = new System.Drawing.Size(250, 17);
			this.lblNewProofreader.TabIndex = 0;
			// 
			// lblProoferName
			// 
			this.lblProoferName.Location = new System.Drawing.Point(10, 75);
			this.lblProoferName.Name = "lblProoferName";
			this.lblProoferName.Size = new System.Drawing.Size(90, 23);
			this.lblProoferName.TabIndex = 1;
			this.lblProoferName.Text = "Name:";
			// 
			// lblProoferEmail
			// 
			this.lblProoferEmail.Location = new System.Drawing.Point(10, 100);
			this.lblProoferEmail.Name = "lblProoferEmail";
			this.lblProoferEmail.Size = new System.Drawing.Size(90, 23);
			this.lblProoferEmail.TabIndex = 2;
			this.lblProoferEmail.Text = "Email:";
			// 
			// lblProoferWebsite
			// 
			this.lblProoferWebsite.Location = new System.Drawing.Point(10, 125);
			this.lblProoferWebsite.Name = "lblProoferWebsite";
			this.lblProoferWebsite.Size = new System.Drawing.Size(90, 23);
			this.lblProoferWebsite.TabIndex = 3;
			this.lblProoferWebsite.Text = "Website:";
			// 
			// lblProoferFB
			// 
			this.lblProoferFB.Location = new System.Drawing.Point(10, 150);
			this.lblProoferFB.Name = "lblProoferFB";
			this.lblProoferFB.Size = new System.Drawing.Size(90, 23);
			this.lblProoferFB.TabIndex = 4;
			this.lblProoferFB.Text = "Facebook:";
			// 
			// lblProoferPhone
			// 
			this.lblProoferPhone.Location = new System.Drawing.Point(10, 175);
			this.lblProoferPhone.Name = "lblProoferPhone";
			this.lblProoferPhone.Size = new System.Drawing.Size(90, 23);
			this.lblProoferPhone.TabIndex = 5;
			this.lblProoferPhone.Text = "Phone:";
			// 
			// txtProoferName
			// 
			this.txtProoferName.Location = new System.Drawing.Point(110, 75);
			this.txtProoferName.Name = "txtProoferName";
			this.txtProoferName.Size = new System.Drawing.Size(410, 23);
			this.txtProoferName.TabIndex = 6;
			this.txtProoferName.Enter += new System.EventHandler(this.TxtProoferNameEnter);
			this.txtProoferName.Leave += new System.EventHandler(this.TxtProoferNameLeave);
			// 
			// txtProoferEmail
			// 
			this.txtProoferEmail.Location = new System.Drawing.Point(110, 100);
			this.txtProoferEmail.Name = "txtProoferEmail";
			this.txtProoferEmail.Size = new System.Drawing.Size(410, 23);
			this.txtProoferEmail.TabIndex = 7;
			this.txtProoferEmail.Enter += new System.EventHandler(this.TxtProoferEmailEnter);
			// 
			// txtProoferWebsite
			// 
			this.txtProoferWebsite.Location = new System.Drawing.Point(110, 125);
			this.txtProoferWebsite.Name = "txtProoferWebsite";
			this.txtProoferWebsite.Size = new System.Drawing.Size(410, 23);
			this.txtProoferWebsite.TabIndex = 8;
			this.txtProoferWebsite.Enter += new System.EventHandler(this.TxtProoferWebsiteEnter);
			// 
			// txtProoferFB
			// 
			this.txtProoferFB.Location = new System.Drawing.Point(110, 150);
			this.txtProoferFB.Name = "txtProoferFB";
			this.txtProoferFB.Size = new System.Drawing.Size(410, 23);
			this.txtProoferFB.TabIndex = 9;
			this.txtProoferFB.Enter += new System.EventHandler(this.TxtProoferFBEnter);
			// 
			// txtProoferPhone
			// 
			this.txtProoferPhone.Location = new System.Drawing.Point(110, 175);
			this.txtProoferPhone.Name = "txtProoferPhone";
			this.txtProoferPhone.Size = new System.Drawing.Size(410, 23);
			this.txtProoferPhone.TabIndex = 10;
			this.txtProoferPhone.Enter += new System.EventHandler(this.TxtProoferPhoneEnter);
			// 
			// lblRequired
			// 
			this.lblRequired.ForeColor = System.Drawing.Color.White;
			this.lblRequired.Location = new System.Drawing.Point(120, 210);
			this.lblRequired.Name = "lblRequired";
			this.lblRequired.Size = new System.Drawing.Size(120, 17);
			this.lblRequired.TabIndex = 11;
			this.lblRequired.Text = "Required field";
			// 
			// btnCreateProofer
			// 
			this.btnCreateProofer.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateProofer.Location = new System.Drawing.Point(210, 235);
			this.btnCreateProofer.Name = "btnCreateProofer";
			this.btnCreateProofer.Size = new System.Drawing.Size(170, 30);
			this.btnCreateProofer.TabIndex = 12;
			this.btnCreateProofer.Text = "Create proofreader";
			this.btnCreateProofer.UseVisualStyleBackColor = true;
			// 
			// lblProofersExisting
			// 
			this.lblProofersExisting.Location = new System.Drawing.Point(654, 200);
			this.lblProofersExisting.Name = "lblProofersExisting";
			this.lblProofersExisting.Size = new System.Drawing.Size(300, 51);
			this.lblProofersExisting.TabIndex = 13;
			// 
			// lbxProofers
			// 
			this.lbxProofers.FormattingEnabled = true;
			this.lbxProofers.Location = new System.Drawing.Point(654, 301);
			this.lbxProofers.Name = "lbxProofers";
			this.lbxProofers.Size = new System.Drawing.Size(250, 100);
			this.lbxProofers.TabIndex = 14;
			this.lbxProofers.SelectedIndexChanged += new System.EventHandler(this.LbxProofersSelectedIndexChanged);
			this.lbxProofers.Enter += new System.EventHandler(this.LbxProofersEnter);
			// 
			// gbSelectedProofer
			// 
			this.gbSelectedProofer.Controls.Add(this.lblFiledProoferName);
			this.gbSelectedProofer.Controls.Add(this.lblFiledProoferEmail);
			this.gbSelectedProofer.Controls.Add(this.lblFiledProoferWebsite);
			this.gbSelectedProofer.Controls.Add(this.lblFiledProoferFB);
			this.gbSelectedProofer.Controls.Add(this.lblFiledProoferPhone);
			this.gbSelectedProofer.Controls.Add(this.txtFiledProoferName);
			this.gbSelectedProofer.Controls.Add(this.txtFiledProoferEmail);
			this.gbSelectedProofer.Controls.Add(this.txtFiledProoferWebsite);
			this.gbSelectedProofer.Controls.Add(this.txtFiledProoferFB);
			this.gbSelectedProofer.Controls.Add(this.txtFiledProoferPhone);
			this.gbSelectedProofer.Controls.Add(this.btnUpdateFiledProoferEmail);
			this.gbSelectedProofer.Controls.Add(this.btnUpdateFiledProoferWebsite);
			this.gbSelectedProofer.Controls.Add(this.btnUpdateFiledProoferFB);
			this.gbSelectedProofer.Controls.Add(this.btnUpdateFiledProoferPhone);
			this.gbSelectedProofer.Location = new System.Drawing.Point(424, 416);
			this.gbSelectedProofer.Name = "gbSelectedProofer";
			this.gbSelectedProofer.Size = new System.Drawing.Size(540, 200);
			this.gbSelectedProofer.TabIndex = 15;
			// 
			// picUpdated
			// 
			this.picUpdated.Location = new System.Drawing.Point(150, 430);
			this.picUpdated.Name = "picUpdated";
			this.picUpdated.Size = new System.Drawing.Size(150, 150);
			this.picUpdated.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picUpdated.TabIndex = 16;
			this.picUpdated.TabStop = false;
			this.picUpdated.Visible = false;
			// 
			// lblFiledProoferName
			// 
			this.lblFiledProoferName.Location = new System.Drawing.Point(0, 40);
			this.lblFiledProoferName.Name = "lblFiledProoferName";
			this.lblFiledProoferName.Size = new System.Drawing.Size(80, 22);
			this.lblFiledProoferName.TabIndex = 0;
			this.lblFiledProoferName.Text = "Name:";
			this.lblFiledProoferName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledProoferEmail
			// 
			this.lblFiledProoferEmail.Location = new System.Drawing.Point(0, 65);
			this.lblFiledProoferEmail.Name = "lblFiledProoferEmail";
			this.lblFiledProoferEmail.Size = new System.Drawing.Size(80, 22);
			this.lblFiledProoferEmail.TabIndex = 1;
			this.lblFiledProoferEmail.Text = "Email:";
			this.lblFiledProoferEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledProoferWebsite
			// 
			this.lblFiledProoferWebsite.Location = new System.Drawing.Point(0, 90);
			this.lblFiledProoferWebsite.Name = "lblFiledProoferWebsite";
			this.lblFiledProoferWebsite.Size = new System.Drawing.Size(80, 22);
			this.lblFiledProoferWebsite.TabIndex = 2;
			this.lblFiledProoferWebsite.Text = "Website:";
			this.lblFiledProoferWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledProoferFB
			// 
			this.lblFiledProoferFB.Location = new System.Drawing.Point(0, 115);
			this.lblFiledProoferFB.Name = "lblFiledProoferFB";
			this.lblFiledProoferFB.Size = new System.Drawing.Size(80, 22);
			this.lblFiledProoferFB.TabIndex = 3;
			this.lblFiledProoferFB.Text = "FB:";
			this.lblFiledProoferFB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFiledProoferPhone
			// 
			this.lblFiledProoferPhone.Location = new System.Drawing.Point(0, 140);
			this.lblFiledProoferPhone.Name = "lblFiledProoferPhone";
			this.lblFiledProoferPhone.Size = new System.Drawing.Size(80, 22);
			this.lblFiledProoferPhone.TabIndex = 4;
			this.lblFiledProoferPhone.Text = "Phone:";
			this.lblFiledProoferPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFiledProoferName
			// 
			this.txtFiledProoferName.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFiledProoferName.Location = new System.Drawing.Point(90, 40);
			this.txtFiledProoferName.Name = "txtFiledProoferName";
			this.txtFiledProoferName.Size = new System.Drawing.Size(320, 22);
			this.txtFiledProoferName.TabIndex = 5;
			// 
			// txtFiledProoferEmail
			// 
			this.txtFiledProoferEmail.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFiledProoferEmail.Location = new System.Drawing.Point(90, 65);
			this.txtFiledProoferEmail.Name = "txtFiledProoferEmail";
			this.txtFiledProoferEmail.Size = new System.Drawing.Size(320, 22);
			this.txtFiledProoferEmail.TabIndex = 6;
			// 
			// txtFiledProoferWebsite
			// 
			this.txtFiledProoferWebsite.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFiledProoferWebsite.Location = new System.Drawing.Point(90, 90);
			this.txtFiledProoferWebsite.Name = "txtFiledProoferWebsite";
			this.txtFiledProoferWebsite.Size = new System.Drawing.Size(320, 22);
			this.txtFiledProoferWebsite.TabIndex = 7;
			// 
			// txtFiledProoferFB
			// 
			this.txtFiledProoferFB.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFiledProoferFB.Location = new System.Drawing.Point(90, 115);
			this.txtFiledProoferFB.Name = "txtFiledProoferFB";
			this.txtFiledProoferFB.Size = new System.Drawing.Size(320, 22);
			this.txtFiledProoferFB.TabIndex = 8;
			// 
			// txtFiledProoferPhone
			// 
			this.txtFiledProoferPhone.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFiledProoferPhone.Location = new System.Drawing.Point(90, 140);
			this.txtFiledProoferPhone.Name = "txtFiledProoferPhone";
			this.txtFiledProoferPhone.Size = new System.Drawing.Size(320, 22);
			this.txtFiledProoferPhone.TabIndex = 9;
			// 
			// btnUpdateFiledProoferEmail
			// 
			this.btnUpdateFiledProoferEmail.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledProoferEmail.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledProoferEmail.Location = new System.Drawing.Point(415, 65);
			this.btnUpdateFiledProoferEmail.Name = "btnUpdateFiledProoferEmail";
			this.btnUpdateFiledProoferEmail.Size = new System.Drawing.Size(120, 20);
			this.btnUpdateFiledProoferEmail.TabIndex = 10;
			this.btnUpdateFiledProoferEmail.Text = "Update email";
			this.btnUpdateFiledProoferEmail.UseVisualStyleBackColor = true;
			this.btnUpdateFiledProoferEmail.Click += new System.EventHandler(this.BtnUpdateFiledProoferEmailClick);
			// 
			// btnUpdateFiledProoferWebsite
			// 
			this.btnUpdateFiledProoferWebsite.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledProoferWebsite.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledProoferWebsite.Location = new System.Drawing.Point(415, 90);
			this.btnUpdateFiledProoferWebsite.Name = "btnUpdateFiledProoferWebsite";
			this.btnUpdateFiledProoferWebsite.Size = new System.Drawing.Size(120, 20);
			this.btnUpdateFiledProoferWebsite.TabIndex = 11;
			this.btnUpdateFiledProoferWebsite.Text = "Update website";
			this.btnUpdateFiledProoferWebsite.UseVisualStyleBackColor = true;
			this.btnUpdateFiledProoferWebsite.Click += new System.EventHandler(this.BtnUpdateFiledProoferWebsiteClick);
			// 
			// btnUpdateFiledProoferFB
			// 
			this.btnUpdateFiledProoferFB.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledProoferFB.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledProoferFB.Location = new System.Drawing.Point(415, 115);
			this.btnUpdateFiledProoferFB.Name = "btnUpdateFiledProoferFB";
			this.btnUpdateFiledProoferFB.Size = new System.Drawing.Size(120, 20);
			this.btnUpdateFiledProoferFB.TabIndex = 12;
			this.btnUpdateFiledProoferFB.Text = "Update FB";
			this.btnUpdateFiledProoferFB.UseVisualStyleBackColor = true;
			this.btnUpdateFiledProoferFB.Click += new System.EventHandler(this.BtnUpdateFiledProoferFBClick);
			// 
			// btnUpdateFiledProoferPhone
			// 
			this.btnUpdateFiledProoferPhone.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateFiledProoferPhone.ForeColor = System.Drawing.Color.Black;
			this.btnUpdateFiledProoferPhone.Location = new System.Drawing.Point(415, 140);
			this.btnUpdateFiledProoferPhone.Name = "btnUpdateFiledProoferPhone";
			this.btnUpdateFiledProoferPhone.Size = new System.Drawing.Size(120, 20);
			this.btnUpdateFiledProoferPhone.TabIndex = 13;
			this.btnUpdateFiledProoferPhone.Text = "Update phone";
			this.btnUpdateFiledProoferPhone.UseVisualStyleBackColor = true;
			this.btnUpdateFiledProoferPhone.Click += new System.EventHandler(this.BtnUpdateFiledProoferPhoneClick);
			// 
			// lblNewTransaction
			// 
			this.lblNewTransaction.Location = new System.Drawing.Point(5, 5);
			this.lblNewTransaction.Name = "lblNewTransaction";
			this.lblNewTransaction.Size = new System.Drawing.Size(250, 17);
			this.lblNewTransaction.TabIndex = 0;
			// 
			// lblCustTrans
			// 
			this.lblCustTrans.Location = new System.Drawing.Point(40, 55);
			this.lblCustTrans.Name = "lblCustTrans";
			this.lblCustTrans.Size = new System.Drawing.Size(400, 17);
			this.lblCustTrans.TabIndex = 1;
			// 
			// lbxCustTrans
			// 
			this.lbxCustTrans.FormattingEnabled = true;
			this.lbxCustTrans.Location = new System.Drawing.Point(450, 40);
			this.lbxCustTrans.Name = "lbxCustTrans";
			this.lbxCustTrans.Size = new System.Drawing.Size(272, 75);
			this.lbxCustTrans.TabIndex = 2;
			// 
			// lblProofTrans
			// 
			this.lblProofTrans.Location = new System.Drawing.Point(12, 145);
			this.lblProofTrans.Name = "lblProofTrans";
			this.lblProofTrans.Size = new System.Drawing.Size(430, 17);
			this.lblProofTrans.TabIndex = 3;
			// 
			// lbxProofTrans
			// 
			this.lbxProofTrans.FormattingEnabled = true;
			this.lbxProofTrans.Location = new System.Drawing.Point(450, 130);
			this.lbxProofTrans.Name = "lbxProofTrans";
			this.lbxProofTrans.Size = new System.Drawing.Size(272, 75);
			this.lbxProofTrans.TabIndex = 4;
			// 
			// gbTransType
			// 
			this.gbTransType.Controls.Add(this.rdoCustPayment);
			this.gbTransType.Controls.Add(this.rdoProofRefund);
			this.gbTransType.ForeColor = System.Drawing.Color.White;
			this.gbTransType.Location = new System.Drawing.Point(450, 220);
			this.gbTransType.Name = "gbTransType";
			this.gbTransType.Size = new System.Drawing.Size(300, 75);
			this.gbTransType.TabIndex = 5;
			this.gbTransType.Text = "Choose Transaction Type...";
			// 
			// rdoCustPayment
			// 
			this.rdoCustPayment.Location = new System.Drawing.Point(10, 20);
			this.rdoCustPayment.Name = "rdoCustPayment";
			this.rdoCustPayment.Size = new System.Drawing.Size(280, 24);
			this.rdoCustPayment.TabIndex = 0;
			this.rdoCustPayment.TabStop = true;
			this.rdoCustPayment.Text = "Payment by customer";
			this.rdoCustPayment.UseVisualStyleBackColor = true;
			// 
			// rdoProofRefund
			// 
			this.rdoProofRefund.Location = new System.Drawing.Point(10, 45);
			this.rdoProofRefund.Name = "rdoProofRefund";
			this.rdoProofRefund.Size = new System.Drawing.Size(280, 24);
			this.rdoProofRefund.TabIndex = 1;
			this.rdoProofRefund.Text = "Refund by proofreader";
			this.rdoProofRefund.UseVisualStyleBackColor = true;
			this.rdoProofRefund.CheckedChanged += new System.EventHandler(this.RdoProofRefundCheckedChanged);
			// 
			// gbPaymentType
			// 
			this.gbPaymentType.Controls.Add(this.cboPaymentType);
			this.gbPaymentType.Location = new System.Drawing.Point(450, 310);
			this.gbPaymentType.Name = "gbPaymentType";
			this.gbPaymentType.Size = new System.Drawing.Size(300, 70);
			this.gbPaymentType.TabIndex = 6;
			// 
			// cboPaymentType
			// 
			this.cboPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPaymentType.FormattingEnabled = true;
			this.cboPaymentType.Location = new System.Drawing.Point(10, 30);
			this.cboPaymentType.Name = "cboPaymentType";
			this.cboPaymentType.Size = new System.Drawing.Size(250, 21);
			this.cboPaymentType.TabIndex = 0;
			this.cboPaymentType.SelectedIndexChanged += new System.EventHandler(this.CboPaymentTypeSelectedIndexChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(234, 410);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(200, 17);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "Title to be proofread:";
			// 
			// txtTitleToBeProofed
			// 
			this.txtTitleToBeProofed.Location = new System.Drawing.Point(450, 408);
			this.txtTitleToBeProofed.Name = "txtTitleToBeProofed";
			this.txtTitleToBeProofed.Size = new System.Drawing.Size(400, 22);
			this.txtTitleToBeProofed.TabIndex = 8;
			this.txtTitleToBeProofed.Enter += new System.EventHandler(this.TxtTitleToBeProofedEnter);
			this.txtTitleToBeProofed.Leave += new System.EventHandler(this.TxtTitleToBeProofedLeave);
			// 
			// lblTransactionAmount
			// 
			this.lblTransactionAmount.Location = new System.Drawing.Point(225, 447);
			this.lblTransactionAmount.Name = "lblTransactionAmount";
			this.lblTransactionAmount.Size = new System.Drawing.Size(200, 17);
			this.lblTransactionAmount.TabIndex = 9;
			this.lblTransactionAmount.Text = "Transaction amount:";
			// 
			// numUpDownDollars
			// 
			this.numUpDownDollars.Location = new System.Drawing.Point(450, 447);
			this.numUpDownDollars.Name = "numUpDownDollars";
			this.numUpDownDollars.Size = new System.Drawing.Size(80, 20);
			this.numUpDownDollars.TabIndex = 10;
			this.numUpDownDollars.Enter += new System.EventHandler(this.NumUpDownDollarsEnter);
			// 
			// lblDollarsAnd
			// 
			this.lblDollarsAnd.AutoSize = true;
			this.lblDollarsAnd.ForeColor = System.Drawing.Color.White;
			this.lblDollarsAnd.Location = new System.Drawing.Point(531, 449);
			this.lblDollarsAnd.Name = "lblDollarsAnd";
			this.lblDollarsAnd.Size = new System.Drawing.Size(70, 15);
			this.lblDollarsAnd.TabIndex = 11;
			this.lblDollarsAnd.Text = "dollars and";
			// 
			// numUpDownCents
			// 
			this.numUpDownCents.Location = new System.Drawing.Point(600, 447);
			this.numUpDownCents.Name = "numUpDownCents";
			this.numUpDownCents.Size = new System.Drawing.Size(50, 20);
			this.numUpDownCents.TabIndex = 12;
			this.numUpDownCents.Enter += new System.EventHandler(this.NumUpDownCentsEnter);
			// 
			// lblCents
			// 
			this.lblCents.AutoSize = true;
			this.lblCents.ForeColor = System.Drawing.Color.White;
			this.lblCents.Location = new System.Drawing.Point(650, 448);
			this.lblCents.Name = "lblCents";
			this.lblCents.Size = new System.Drawing.Size(40, 15);
			this.lblCents.TabIndex = 13;
			this.lblCents.Text = "cents";
			// 
			// lblTransactionDate
			// 
			this.lblTransactionDate.Location = new System.Drawing.Point(278, 490);
			this.lblTransactionDate.Name = "lblTransactionDate";
			this.lblTransactionDate.Size = new System.Drawing.Size(170, 17);
			this.lblTransactionDate.TabIndex = 14;
			this.lblTransactionDate.Text = "Transaction date:";
			// 
			// dtTransactionDate
			// 
			this.dtTransactionDate.Location = new System.Drawing.Point(450, 490);
			this.dtTransactionDate.Name = "dtTransactionDate";
			this.dtTransactionDate.Size = new System.Drawing.Size(260, 20);
			this.dtTransactionDate.TabIndex = 15;
			this.dtTransactionDate.Leave += new System.EventHandler(this.DtTransactionDateLeave);
			// 
			// btnCreateTransaction
			// 
			this.btnCreateTransaction.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateTransaction.Location = new System.Drawing.Point(470, 535);
			this.btnCreateTransaction.Name = "btnCreateTransaction";
			this.btnCreateTransaction.Size = new System.Drawing.Size(160, 25);
			this.btnCreateTransaction.TabIndex = 16;
			this.btnCreateTransaction.Text = "Create transaction";
			this.btnCreateTransaction.UseVisualStyleBackColor = true;
			this.btnCreateTransaction.Click += new System.EventHandler(this.BtnCreateTransactionClick);
			// 
			// pbTransCreated
			// 
			this.pbTransCreated.Location = new System.Drawing.Point(737, 40);
			this.pbTransCreated.Name = "pbTransCreated";
			this.pbTransCreated.Size = new System.Drawing.Size(225, 225);
			this.pbTransCreated.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbTransCreated.TabIndex = 17;
			this.pbTransCreated.TabStop = false;
			this.pbTransCreated.Visible = false;
			// 
			// lblNewProject
			// 
			this.lblNewProject.Location = new System.Drawing.Point(5, 5);
			this.lblNewProject.Name = "lblNewProject";
			this.lblNewProject.Size = new System.Drawing.Size(250, 13);
			this.lblNewProject.TabIndex = 0;
			// 
			// lblProoferForProj
			// 
			this.lblProoferForProj.AutoSize = true;
			this.lblProoferForProj.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProoferForProj.Location = new System.Drawing.Point(5, 25);
			this.lblProoferForProj.Name = "lblProoferForProj";
			this.lblProoferForProj.Size = new System.Drawing.Size(120, 17);
			this.lblProoferForProj.TabIndex = 1;
			this.lblProoferForProj.Text = "Proofreader:";
			// 
			// cboProoferForProj
			// 
			this.cboProoferForProj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProoferForProj.FormattingEnabled = true;
			this.cboProoferForProj.Location = new System.Drawing.Point(320, 25);
			this.cboProoferForProj.Name = "cboProoferForProj";
			this.cboProoferForProj.Size = new System.Drawing.Size(275, 21);
			this.cboProoferForProj.TabIndex = 2;
			this.cboProoferForProj.SelectedIndexChanged += new System.EventHandler(this.CboProoferForProjSelectedIndexChanged);
			// 
			// lblCusterForProj
			// 
			this.lblCusterForProj.AutoSize = true;
			this.lblCusterForProj.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCusterForProj.Location = new System.Drawing.Point(42, 50);
			this.lblCusterForProj.Name = "lblCusterForProj";
			this.lblCusterForProj.Size = new System.Drawing.Size(90, 17);
			this.lblCusterForProj.TabIndex = 3;
			this.lblCusterForProj.Text = "Customer:";
			// 
			// cboCusterForProj
			// 
			this.cboCusterForProj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCusterForProj.FormattingEnabled = true;
			this.cboCusterForProj.Location = new System.Drawing.Point(320, 50);
			this.cboCusterForProj.Name = "cboCusterForProj";
			this.cboCusterForProj.Size = new System.Drawing.Size(275, 21);
			this.cboCusterForProj.TabIndex = 4;
			this.cboCusterForProj.SelectedIndexChanged += new System.EventHandler(this.CboCusterForProjSelectedIndexChanged);
			// 
			// lblInitTransForProj
			// 
			this.lblInitTransForProj.AutoSize = true;
			this.lblInitTransForProj.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInitTransForProj.Location = new System.Drawing.Point(104, 75);
			this.lblInitTransForProj.Name = "lblInitTransForProj";
			this.lblInitTransForProj.Size = new System.Drawing.Size(210, 17);
			this.lblInitTransForProj.TabIndex = 5;
			this.lblInitTransForProj.Text = "Initiating transaction:";
			// 
			// txtInitTransForProject
			// 
			this.txtInitTransForProject.Location = new System.Drawing.Point(320, 75);
			this.txtInitTransForProject.Name = "txtInitTransForProject";
			this.txtInitTransForProject.ReadOnly = true;
			this.txtInitTransForProject.Size = new System.Drawing.Size(275, 20);
			this.txtInitTransForProject.TabIndex = 6;
			this.txtInitTransForProject.TextChanged += new System.EventHandler(this.TxtInitTransForProjectTextChanged);
			// 
			// lblTitleOfTrans
			// 
			this.lblTitleOfTrans.AutoSize = true;
			this.lblTitleOfTrans.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitleOfTrans.Location = new System.Drawing.Point(180, 100);
			this.lblTitleOfTrans.Name = "lblTitleOfTrans";
			this.lblTitleOfTrans.Size = new System.Drawing.Size(60, 17);
			this.lblTitleOfTrans.TabIndex = 7;
			this.lblTitleOfTrans.Text = "Title:";
			this.lblTitleOfTrans.Click += new System.EventHandler(this.LblTitleOfTransClick);
			// 
			// cboTitleOfTrans
			// 
			this.cboTitleOfTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTitleOfTrans.FormattingEnabled = true;
			this.cboTitleOfTrans.Location = new System.Drawing.Point(320, 98);
			this.cboTitleOfTrans.Name = "cboTitleOfTrans";
			this.cboTitleOfTrans.Size = new System.Drawing.Size(605, 21);
			this.cboTitleOfTrans.TabIndex = 8;
			this.cboTitleOfTrans.SelectedIndexChanged += new System.EventHandler(this.CboTitleOfTransSelectedIndexChanged);
			// 
			// lblDueDateForProject
			// 
			this.lblDueDateForProject.AutoSize = true;
			this.lblDueDateForProject.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDueDateForProject.Location = new System.Drawing.Point(136, 125);
			this.lblDueDateForProject.Name = "lblDueDateForProject";
			this.lblDueDateForProject.Size = new System.Drawing.Size(90, 17);
			this.lblDueDateForProject.TabIndex = 9;
			this.lblDueDateForProject.Text = "Due date:";
			// 
			// dtDueDateOfProject
			// 
			this.dtDueDateOfProject.Location = new System.Drawing.Point(320, 122);
			this.dtDueDateOfProject.Name = "dtDueDateOfProject";
			this.dtDueDateOfProject.Size = new System.Drawing.Size(280, 20);
			this.dtDueDateOfProject.TabIndex = 10;
			this.dtDueDateOfProject.ValueChanged += new System.EventHandler(this.DtDueDateOfProjectValueChanged);
			// 
			// lblTotalWordsForProject
			// 
			this.lblTotalWordsForProject.AutoSize = true;
			this.lblTotalWordsForProject.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalWordsForProject.Location = new System.Drawing.Point(120, 150);
			this.lblTotalWordsForProject.Name = "lblTotalWordsForProject";
			this.lblTotalWordsForProject.Size = new System.Drawing.Size(110, 17);
			this.lblTotalWordsForProject.TabIndex = 11;
			this.lblTotalWordsForProject.Text = "Total words:";
			// 
			// numUpDownTotalWords
			// 
			this.numUpDownTotalWords.Location = new System.Drawing.Point(320, 150);
			this.numUpDownTotalWords.Maximum = new decimal(new int[] {999999, 0, 0, 0});
			this.numUpDownTotalWords.Name = "numUpDownTotalWords";
			this.numUpDownTotalWords.Size = new System.Drawing.Size(120, 20);
			this.numUpDownTotalWords.TabIndex = 12;
			this.numUpDownTotalWords.ValueChanged += new System.EventHandler(this.NumUpDownTotalWordsValueChanged);
			// 
			// lblInitiatingTransaction
			// 
			this.lblInitiatingTransaction.Location = new System.Drawing.Point(125, 190);
			this.lblInitiatingTransaction.Name = "lblInitiatingTransaction";
			this.lblInitiatingTransaction.Size = new System.Drawing.Size(400, 17);
			this.lblInitiatingTransaction.TabIndex = 13;
			this.lblInitiatingTransaction.Visible = false;
			// 
			// btnSaveNewProject
			// 
			this.btnSaveNewProject.BackColor = System.Drawing.SystemColors.Control;
			this.btnSaveNewProject.Location = new System.Drawing.Point(320, 240);
			this.btnSaveNewProject.Name = "btnSaveNewProject";
			this.btnSaveNewProject.Size = new System.Drawing.Size(160, 28);
			this.btnSaveNewProject.TabIndex = 14;
			this.btnSaveNewProject.Text = "Save new project";
			this.btnSaveNewProject.UseVisualStyleBackColor = true;
			this.btnSaveNewProject.Click += new System.EventHandler(this.BtnSaveNewProjectClick);
			// 
			// picAddTrans
			// 
			this.picAddTrans.Location = new System.Drawing.Point(65, 100);
			this.picAddTrans.Name = "picAddTrans";
			this.picAddTrans.Size = new System.Drawing.Size(225, 225);
			this.picAddTrans.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picAddTrans.TabIndex = 15;
			this.picAddTrans.TabStop = false;
			this.picAddTrans.Visible = false;
			// 
			// gbExistingProjects
			// 
			this.gbExistingProjects.Controls.Add(this.lblSelectExistingProject);
			this.gbExistingProjects.Controls.Add(this.cboProjectTitle);
			this.gbExistingProjects.Controls.Add(this.lblProoferOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtProoferOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblCusterOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtCusterOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblInitDateOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtInitDateofSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblDueDateOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtDueDateOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblCompleteDateOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtCompleteDateOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblTotalWordsOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtTotalWordsOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.lblProofedOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtProofedOfSelectedProject);
			this.gbExistingProjects.Controls.Add(this.txtReport);
			this.gbExistingProjects.Location = new System.Drawing.Point(50, 315);
			this.gbExistingProjects.Name = "gbExistingProjects";
			this.gbExistingProjects.Size = new System.Drawing.Size(930, 280);
			this.gbExistingProjects.TabIndex = 16;
			// 
			// lblSelectExistingProject
			// 
			this.lblSelectExistingProject.AutoSize = true;
			this.lblSelectExistingProject.Location = new System.Drawing.Point(10, 30);
			this.lblSelectExistingProject.Name = "lblSelectExistingProject";
			this.lblSelectExistingProject.Size = new System.Drawing.Size(170, 17);
			this.lblSelectExistingProject.TabIndex = 0;
			this.lblSelectExistingProject.Text = "Select a project:";
			// 
			// cboProjectTitle
			// 
			this.cboProjectTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectTitle.FormattingEnabled = true;
			this.cboProjectTitle.Location = new System.Drawing.Point(185, 30);
			this.cboProjectTitle.Name = "cboProjectTitle";
			this.cboProjectTitle.Size = new System.Drawing.Size(605, 21);
			this.cboProjectTitle.TabIndex = 1;
			this.cboProjectTitle.SelectedIndexChanged += new System.EventHandler(this.cboProjectTitleSelectedIndexChanged);
			// 
			// lblProoferOfSelectedProject
			// 
			this.lblProoferOfSelectedProject.AutoSize = true;
			this.lblProoferOfSelectedProject.Location = new System.Drawing.Point(28, 70);
			this.lblProoferOfSelectedProject.Name = "lblProoferOfSelectedProject";
			this.lblProoferOfSelectedProject.Size = new System.Drawing.Size(120, 17);
			this.lblProoferOfSelectedProject.TabIndex = 2;
			this.lblProoferOfSelectedProject.Text = "Proofreader:";
			// 
			// txtProoferOfSelectedProject
			// 
			this.txtProoferOfSelectedProject.Location = new System.Drawing.Point(140, 70);
			this.txtProoferOfSelectedProject.Name = "txtProoferOfSelectedProject";
			this.txtProoferOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtProoferOfSelectedProject.TabIndex = 3;
			// 
			// lblCusterOfSelectedProject
			// 
			this.lblCusterOfSelectedProject.Location = new System.Drawing.Point(50, 100);
			this.lblCusterOfSelectedProject.Name = "lblCusterOfSelectedProject";
			this.lblCusterOfSelectedProject.Size = new System.Drawing.Size(90, 17);
			this.lblCusterOfSelectedProject.TabIndex = 4;
			// 
			// txtCusterOfSelectedProject
			// 
			this.txtCusterOfSelectedProject.Location = new System.Drawing.Point(140, 100);
			this.txtCusterOfSelectedProject.Name = "txtCusterOfSelectedProject";
			this.txtCusterOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtCusterOfSelectedProject.TabIndex = 5;
			// 
			// lblInitDateOfSelectedProject
			// 
			this.lblInitDateOfSelectedProject.Location = new System.Drawing.Point(3, 130);
			this.lblInitDateOfSelectedProject.Name = "lblInitDateOfSelectedProject";
			this.lblInitDateOfSelectedProject.Size = new System.Drawing.Size(140, 17);
			this.lblInitDateOfSelectedProject.TabIndex = 6;
			// 
			// txtInitDateofSelectedProject
			// 
			this.txtInitDateofSelectedProject.Location = new System.Drawing.Point(140, 130);
			this.txtInitDateofSelectedProject.Name = "txtInitDateofSelectedProject";
			this.txtInitDateofSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtInitDateofSelectedProject.TabIndex = 7;
			// 
			// lblDueDateOfSelectedProject
			// 
			this.lblDueDateOfSelectedProject.Location = new System.Drawing.Point(50, 160);
			this.lblDueDateOfSelectedProject.Name = "lblDueDateOfSelectedProject";
			this.lblDueDateOfSelectedProject.Size = new System.Drawing.Size(90, 17);
			this.lblDueDateOfSelectedProject.TabIndex = 8;
			// 
			// txtDueDateOfSelectedProject
			// 
			this.txtDueDateOfSelectedProject.Location = new System.Drawing.Point(140, 160);
			this.txtDueDateOfSelectedProject.Name = "txtDueDateOfSelectedProject";
			this.txtDueDateOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtDueDateOfSelectedProject.TabIndex = 9;
			// 
			// lblCompleteDateOfSelectedProject
			// 
			this.lblCompleteDateOfSelectedProject.Location = new System.Drawing.Point(30, 190);
			this.lblCompleteDateOfSelectedProject.Name = "lblCompleteDateOfSelectedProject";
			this.lblCompleteDateOfSelectedProject.Size = new System.Drawing.Size(110, 22);
			this.lblCompleteDateOfSelectedProject.TabIndex = 10;
			// 
			// txtCompleteDateOfSelectedProject
			// 
			this.txtCompleteDateOfSelectedProject.Location = new System.Drawing.Point(140, 190);
			this.txtCompleteDateOfSelectedProject.Name = "txtCompleteDateOfSelectedProject";
			this.txtCompleteDateOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtCompleteDateOfSelectedProject.TabIndex = 11;
			// 
			// lblTotalWordsOfSelectedProject
			// 
			this.lblTotalWordsOfSelectedProject.Location = new System.Drawing.Point(20, 216);
			this.lblTotalWordsOfSelectedProject.Name = "lblTotalWordsOfSelectedProject";
			this.lblTotalWordsOfSelectedProject.Size = new System.Drawing.Size(120, 17);
			this.lblTotalWordsOfSelectedProject.TabIndex = 12;
			// 
			// txtTotalWordsOfSelectedProject
			// 
			this.txtTotalWordsOfSelectedProject.Location = new System.Drawing.Point(140, 216);
			this.txtTotalWordsOfSelectedProject.Name = "txtTotalWordsOfSelectedProject";
			this.txtTotalWordsOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtTotalWordsOfSelectedProject.TabIndex = 13;
			// 
			// lblProofedOfSelectedProject
			// 
			this.lblProofedOfSelectedProject.Location = new System.Drawing.Point(5, 246);
			this.lblProofedOfSelectedProject.Name = "lblProofedOfSelectedProject";
			this.lblProofedOfSelectedProject.Size = new System.Drawing.Size(130, 17);
			this.lblProofedOfSelectedProject.TabIndex = 14;
			// 
			// txtProofedOfSelectedProject
			// 
			this.txtProofedOfSelectedProject.Location = new System.Drawing.Point(140, 246);
			this.txtProofedOfSelectedProject.Name = "txtProofedOfSelectedProject";
			this.txtProofedOfSelectedProject.Size = new System.Drawing.Size(240, 22);
			this.txtProofedOfSelectedProject.TabIndex = 15;
			// 
			// txtReport
			// 
			this.txtReport.Location = new System.Drawing.Point(480, 60);
			this.txtReport.Name = "txtReport";
			this.txtReport.Size = new System.Drawing.Size(378, 205);
			this.txtReport.TabIndex = 16;
			// 
			// lblNewProgress
			// 
			this.lblNewProgress.Location = new System.Drawing.Point(5, 5);
			this.lblNewProgress.Name = "lblNewProgress";
			this.lblNewProgress.Size = new System.Drawing.Size(250, 13);
			this.lblNewProgress.TabIndex = 0;
			// 
			// lblProofreaderMakingProgress
			// 
			this.lblProofreaderMakingProgress.AutoSize = true;
			this.lblProofreaderMakingProgress.ForeColor = System.Drawing.Color.White;
			this.lblProofreaderMakingProgress.Location = new System.Drawing.Point(60, 40);
			this.lblProofreaderMakingProgress.Name = "lblProofreaderMakingProgress";
			this.lblProofreaderMakingProgress.Size = new System.Drawing.Size(220, 15);
			this.lblProofreaderMakingProgress.TabIndex = 1;
			this.lblProofreaderMakingProgress.Text = "Proofreader making progress:";
			// 
			// cboProofreaderMakingProgress
			// 
			this.cboProofreaderMakingProgress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProofreaderMakingProgress.FormattingEnabled = true;
			this.cboProofreaderMakingProgress.Location = new System.Drawing.Point(60, 60);
			this.cboProofreaderMakingProgress.Name = "cboProofreaderMakingProgress";
			this.cboProofreaderMakingProgress.Size = new System.Drawing.Size(200, 21);
			this.cboProofreaderMakingProgress.TabIndex = 2;
			this.cboProofreaderMakingProgress.SelectedIndexChanged += new System.EventHandler(this.CboProofreaderMakingProgressSelectedIndexChanged);
			// 
			// lblTitleMakingProgress
			// 
			this.lblTitleMakingProgress.AutoSize = true;
			this.lblTitleMakingProgress.ForeColor = System.Drawing.Color.White;
			this.lblTitleMakingProgress.Location = new System.Drawing.Point(290, 40);
			this.lblTitleMakingProgress.Name = "lblTitleMakingProgress";
			this.lblTitleMakingProgress.Size = new System.Drawing.Size(300, 15);
			this.lblTitleMakingProgress.TabIndex = 3;
			this.lblTitleMakingProgress.Text = "Title making progress:";
			// 
			// cboTitleMakingProgress
			// 
			this.cboTitleMakingProgress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTitleMakingProgress.FormattingEnabled = true;
			this.cboTitleMakingProgress.Location = new System.Drawing.Point(290, 60);
			this.cboTitleMakingProgress.Name = "cboTitleMakingProgress";
			this.cboTitleMakingProgress.Size = new System.Drawing.Size(400, 21);
			this.cboTitleMakingProgress.TabIndex = 4;
			this.cboTitleMakingProgress.SelectedIndexChanged += new System.EventHandler(this.CboTitleMakingProgressSelectedIndexChanged);
			// 
			// gbProgress
			// 
			this.gbProgress.Controls.Add(this.lblSelectedProgress);
			this.gbProgress.Controls.Add(this.cboProgressionFile);
			this.gbProgress.Controls.Add(this.lblBookLength);
			this.gbProgress.Controls.Add(this.lblTotalSessions);
			this.gbProgress.Controls.Add(this.lblTotWrdAllSess);
			this.gbProgress.Controls.Add(this.lblWorkRate);
			this.gbProgress.Controls.Add(this.lblPercentDone);
			this.gbProgress.Controls.Add(this.gbAddProgress);
			this.gbProgress.Controls.Add(this.gbCompleteAtNextLog);
			this.gbProgress.ForeColor = System.Drawing.Color.White;
			this.gbProgress.Location = new System.Drawing.Point(15, 106);
			this.gbProgress.Name = "gbProgress";
			this.gbProgress.Size = new System.Drawing.Size(964, 450);
			this.gbProgress.TabIndex = 5;
			this.gbProgress.Text = "Proofreading progress...";
			// 
			// lblSelectedProgress
			// 
			this.lblSelectedProgress.AutoSize = true;
			this.lblSelectedProgress.Location = new System.Drawing.Point(10, 25);
			this.lblSelectedProgress.Name = "lblSelectedProgress";
			this.lblSelectedProgress.Size = new System.Drawing.Size(120, 15);
			this.lblSelectedProgress.TabIndex = 0;
			this.lblSelectedProgress.Text = "Logged sessions:";
			// 
			// cboProgressionFile
			// 
			this.cboProgressionFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProgressionFile.FormattingEnabled = true;
			this.cboProgressionFile.Location = new System.Drawing.Point(130, 22);
			this.cboProgressionFile.Name = "cboProgressionFile";
			this.cboProgressionFile.Size = new System.Drawing.Size(250, 21);
			this.cboProgressionFile.TabIndex = 1;
			this.cboProgressionFile.SelectedIndexChanged += new System.EventHandler(this.CboProgressionFileSelectedIndexChanged);
			// 
			// lblBookLength
			// 
			this.lblBookLength.AutoSize = true;
			this.lblBookLength.Location = new System.Drawing.Point(10, 60);
			this.lblBookLength.Name = "lblBookLength";
			this.lblBookLength.Size = new System.Drawing.Size(120, 30);
			this.lblBookLength.TabIndex = 2;
			this.lblBookLength.Text = "Book length:\r\n0 words";
			// 
			// lblTotalSessions
			// 
			this.lblTotalSessions.AutoSize = true;
			this.lblTotalSessions.Location = new System.Drawing.Point(180, 60);
			this.lblTotalSessions.Name = "lblTotalSessions";
			this.lblTotalSessions.Size = new System.Drawing.Size(120, 30);
			this.lblTotalSessions.TabIndex = 3;
			this.lblTotalSessions.Text = "Total proofread\r\nsessions: 0";
			// 
			// lblTotWrdAllSess
			// 
			this.lblTotWrdAllSess.AutoSize = true;
			this.lblTotWrdAllSess.Location = new System.Drawing.Point(350, 60);
			this.lblTotWrdAllSess.Name = "lblTotWrdAllSess";
			this.lblTotWrdAllSess.Size = new System.Drawing.Size(160, 30);
			this.lblTotWrdAllSess.TabIndex = 4;
			this.lblTotWrdAllSess.Text = "Total words proofed across\r\nall sessions: 0";
			// 
			// lblWorkRate
			// 
			this.lblWorkRate.AutoSize = true;
			this.lblWorkRate.Location = new System.Drawing.Point(560, 60);
			this.lblWorkRate.Name = "lblWorkRate";
			this.lblWorkRate.Size = new System.Drawing.Size(120, 30);
			this.lblWorkRate.TabIndex = 5;
			this.lblWorkRate.Text = "Work rate needed:\r\n";
			// 
			// lblPercentDone
			// 
			this.lblPercentDone.AutoSize = true;
			this.lblPercentDone.Location = new System.Drawing.Point(10, 110);
			this.lblPercentDone.Name = "lblPercentDone";
			this.lblPercentDone.Size = new System.Drawing.Size(120, 15);
			this.lblPercentDone.TabIndex = 6;
			this.lblPercentDone.Text = "Percent done: 0.00 %";
			// 
			// gbAddProgress
			// 
			this.gbAddProgress.Controls.Add(this.lblSetDateTimeSession);
			this.gbAddProgress.Controls.Add(this.dtProgSession);
			this.gbAddProgress.Controls.Add(this.lblWordsProofedProgSess);
			this.gbAddProgress.Controls.Add(this.numWordsThisSession);
			this.gbAddProgress.Controls.Add(this.dtProgTime);
			this.gbAddProgress.Controls.Add(this.btnLogProgress);
			this.gbAddProgress.Location = new System.Drawing.Point(10, 150);
			this.gbAddProgress.Name = "gbAddProgress";
			this.gbAddProgress.Size = new System.Drawing.Size(625, 280);
			this.gbAddProgress.TabIndex = 7;
			this.gbAddProgress.Text = "Log additional proofreading progress...";
			// 
			// gbCompleteAtNextLog
			// 
			this.gbCompleteAtNextLog.Controls.Add(this.lblCompleteAtNextLog);
			this.gbCompleteAtNextLog.Controls.Add(this.chkComplete);
			this.gbCompleteAtNextLog.Location = new System.Drawing.Point(700, 20);
			this.gbCompleteAtNextLog.Name = "gbCompleteAtNextLog";
			this.gbCompleteAtNextLog.Size = new System.Drawing.Size(252, 320);
			this.gbCompleteAtNextLog.TabIndex = 8;
			this.gbCompleteAtNextLog.Text = "Complete at next log...";
			// 
			// lblSetDateTimeSession
			// 
			this.lblSetDateTimeSession.AutoSize = true;
			this.lblSetDateTimeSession.Location = new System.Drawing.Point(15, 33);
			this.lblSetDateTimeSession.Name = "lblSetDateTimeSession";
			this.lblSetDateTimeSession.Size = new System.Drawing.Size(180, 15);
			this.lblSetDateTimeSession.TabIndex = 0;
			this.lblSetDateTimeSession.Text = "Date and time of session:";
			// 
			// dtProgSession
			// 
			this.dtProgSession.CustomFormat = "MM/dd/yyyy hh:mm tt";
			this.dtProgSession.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtProgSession.Location = new System.Drawing.Point(200, 30);
			this.dtProgSession.Name = "dtProgSession";
			this.dtProgSession.Size = new System.Drawing.Size(250, 20);
			this.dtProgSession.TabIndex = 1;
			// 
			// lblWordsProofedProgSess
			// 
			this.lblWordsProofedProgSess.AutoSize = true;
			this.lblWordsProofedProgSess.Location = new System.Drawing.Point(15, 73);
			this.lblWordsProofedProgSess.Name = "lblWordsProofedProgSess";
			this.lblWordsProofedProgSess.Size = new System.Drawing.Size(180, 15);
			this.lblWordsProofedProgSess.TabIndex = 2;
			this.lblWordsProofedProgSess.Text = "Words proofed this session";
			// 
			// numWordsThisSession
			// 
			this.numWordsThisSession.Location = new System.Drawing.Point(200, 70);
			this.numWordsThisSession.Maximum = new decimal(new int[] {10000000, 0, 0, 0});
			this.numWordsThisSession.Name = "numWordsThisSession";
			this.numWordsThisSession.Size = new System.Drawing.Size(120, 20);
			this.numWordsThisSession.TabIndex = 3;
			// 
			// dtProgTime
			// 
			this.dtProgTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtProgTime.Location = new System.Drawing.Point(200, 110);
			this.dtProgTime.Name = "dtProgTime";
			this.dtProgTime.Size = new System.Drawing.Size(250, 20);
			this.dtProgTime.TabIndex = 4;
			// 
			// btnLogProgress
			// 
			this.btnLogProgress.BackColor = System.Drawing.SystemColors.Control;
			this.btnLogProgress.ForeColor = System.Drawing.Color.Black;
			this.btnLogProgress.Location = new System.Drawing.Point(200, 150);
			this.btnLogProgress.Name = "btnLogProgress";
			this.btnLogProgress.Size = new System.Drawing.Size(120, 28);
			this.btnLogProgress.TabIndex = 5;
			this.btnLogProgress.Text = "Log progress";
			this.btnLogProgress.UseVisualStyleBackColor = true;
			this.btnLogProgress.Click += new System.EventHandler(this.BtnLogProgressClick);
			// 
			// lblCompleteAtNextLog
			// 
			this.lblCompleteAtNextLog.AutoSize = true;
			this.lblCompleteAtNextLog.Location = new System.Drawing.Point(10, 25);
			this.lblCompleteAtNextLog.Name = "lblCompleteAtNextLog";
			this.lblCompleteAtNextLog.Size = new System.Drawing.Size(200, 150);
			this.lblCompleteAtNextLog.TabIndex = 0;
			// 
			// chkComplete
			// 
			this.chkComplete.Location = new System.Drawing.Point(10, 230);
			this.chkComplete.Name = "chkComplete";
			this.chkComplete.Size = new System.Drawing.Size(230, 24);
			this.chkComplete.TabIndex = 1;
			this.chkComplete.Text = "Complete at next log";
			this.chkComplete.UseVisualStyleBackColor = true;
			this.chkComplete.CheckedChanged += new System.EventHandler(this.ChkCompleteCheckedChanged);
			// 
			// lblNewViewTransByCustHeader
			// 
			this.lblNewViewTransByCustHeader.Location = new System.Drawing.Point(10, 10);
			this.lblNewViewTransByCustHeader.Name = "lblNewViewTransByCustHeader";
			this.lblNewViewTransByCustHeader.Size = new System.Drawing.Size(300, 17);
			this.lblNewViewTransByCustHeader.TabIndex = 0;
			// 
			// lblSelectCustToViewTrans
			// 
			this.lblSelectCustToViewTrans.Location = new System.Drawing.Point(10, 40);
			this.lblSelectCustToViewTrans.Name = "lblSelectCustToViewTrans";
			this.lblSelectCustToViewTrans.Size = new System.Drawing.Size(300, 15);
			this.lblSelectCustToViewTrans.TabIndex = 1;
			this.lblSelectCustToViewTrans.Text = "Select a customer to view his or her transactions:";
			// 
			// cboTransByCustomers
			// 
			this.cboTransByCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTransByCustomers.FormattingEnabled = true;
			this.cboTransByCustomers.Location = new System.Drawing.Point(10, 70);
			this.cboTransByCustomers.Name = "cboTransByCustomers";
			this.cboTransByCustomers.Size = new System.Drawing.Size(300, 21);
			this.cboTransByCustomers.TabIndex = 2;
			this.cboTransByCustomers.SelectedIndexChanged += new System.EventHandler(this.CboTransByCustomersSelectedIndexChanged);
			// 
			// gbTransactionsOfSelectedCustomer
			// 
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblNumTransThisCustomer);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lbxTransByCust);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblLbxPurpose);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblProoferThisTrans);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblTransTypeThisTrans);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblBookTitleThisTrans);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblAmountThisTrans);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblPymtTypeThisTransaction);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblDateThisTransaction);
			this.gbTransactionsOfSelectedCustomer.Controls.Add(this.lblFileThisTransaction);
			this.gbTransactionsOfSelectedCustomer.ForeColor = System.Drawing.Color.White;
			this.gbTransactionsOfSelectedCustomer.Location = new System.Drawing.Point(10, 110);
			this.gbTransactionsOfSelectedCustomer.Name = "gbTransactionsOfSelectedCustomer";
			this.gbTransactionsOfSelectedCustomer.Size = new System.Drawing.Size(970, 290);
			this.gbTransactionsOfSelectedCustomer.TabIndex = 3;
			// 
			// lblNumTransThisCustomer
			// 
			this.lblNumTransThisCustomer.Location = new System.Drawing.Point(10, 30);
			this.lblNumTransThisCustomer.Name = "lblNumTransThisCustomer";
			this.lblNumTransThisCustomer.Size = new System.Drawing.Size(400, 17);
			this.lblNumTransThisCustomer.TabIndex = 0;
			// 
			// lbxTransByCust
			// 
			this.lbxTransByCust.ForeColor = System.Drawing.Color.Black;
			this.lbxTransByCust.FormattingEnabled = true;
			this.lbxTransByCust.Location = new System.Drawing.Point(10, 60);
			this.lbxTransByCust.Name = "lbxTransByCust";
			this.lbxTransByCust.Size = new System.Drawing.Size(475, 175);
			this.lbxTransByCust.TabIndex = 1;
			this.lbxTransByCust.SelectedIndexChanged += new System.EventHandler(this.LbxTransByCustSelectedIndexChanged);
			// 
			// lblLbxPurpose
			// 
			this.lblLbxPurpose.Location = new System.Drawing.Point(10, 240);
			this.lblLbxPurpose.Name = "lblLbxPurpose";
			this.lblLbxPurpose.Size = new System.Drawing.Size(200, 30);
			this.lblLbxPurpose.TabIndex = 2;
			// 
			// lblProoferThisTrans
			// 
			this.lblProoferThisTrans.ForeColor = System.Drawing.Color.White;
			this.lblProoferThisTrans.Location = new System.Drawing.Point(490, 60);
			this.lblProoferThisTrans.Name = "lblProoferThisTrans";
			this.lblProoferThisTrans.Size = new System.Drawing.Size(470, 22);
			this.lblProoferThisTrans.TabIndex = 3;
			// 
			// lblTransTypeThisTrans
			// 
			this.lblTransTypeThisTrans.ForeColor = System.Drawing.Color.White;
			this.lblTransTypeThisTrans.Location = new System.Drawing.Point(490, 87);
			this.lblTransTypeThisTrans.Name = "lblTransTypeThisTrans";
			this.lblTransTypeThisTrans.Size = new System.Drawing.Size(470, 22);
			this.lblTransTypeThisTrans.TabIndex = 4;
			this.lblTransTypeThisTrans.Click += new System.EventHandler(this.LblTransTypeThisTransClick);
			// 
			// lblBookTitleThisTrans
			// 
			this.lblBookTitleThisTrans.ForeColor = System.Drawing.Color.White;
			this.lblBookTitleThisTrans.Location = new System.Drawing.Point(490, 114);
			this.lblBookTitleThisTrans.Name = "lblBookTitleThisTrans";
			this.lblBookTitleThisTrans.Size = new System.Drawing.Size(470, 22);
			this.lblBookTitleThisTrans.TabIndex = 5;
			// 
			// lblAmountThisTrans
			// 
			this.lblAmountThisTrans.ForeColor = System.Drawing.Color.White;
			this.lblAmountThisTrans.Location = new System.Drawing.Point(490, 141);
			this.lblAmountThisTrans.Name = "lblAmountThisTrans";
			this.lblAmountThisTrans.Size = new System.Drawing.Size(470, 22);
			this.lblAmountThisTrans.TabIndex = 6;
			// 
			// lblPymtTypeThisTransaction
			// 
			this.lblPymtTypeThisTransaction.ForeColor = System.Drawing.Color.White;
			this.lblPymtTypeThisTransaction.Location = new System.Drawing.Point(490, 168);
			this.lblPymtTypeThisTransaction.Name = "lblPymtTypeThisTransaction";
			this.lblPymtTypeThisTransaction.Size = new System.Drawing.Size(470, 22);
			this.lblPymtTypeThisTransaction.TabIndex = 7;
			// 
			// lblDateThisTransaction
			// 
			this.lblDateThisTransaction.ForeColor = System.Drawing.Color.White;
			this.lblDateThisTransaction.Location = new System.Drawing.Point(490, 195);
			this.lblDateThisTransaction.Name = "lblDateThisTransaction";
			this.lblDateThisTransaction.Size = new System.Drawing.Size(470, 22);
			this.lblDateThisTransaction.TabIndex = 8;
			// 
			// lblFileThisTransaction
			// 
			this.lblFileThisTransaction.ForeColor = System.Drawing.Color.White;
			this.lblFileThisTransaction.Location = new System.Drawing.Point(247, 240);
			this.lblFileThisTransaction.Name = "lblFileThisTransaction";
			this.lblFileThisTransaction.Size = new System.Drawing.Size(470, 22);
			this.lblFileThisTransaction.TabIndex = 9;
			// 
			// cboProoferWordsProofed
			// 
			this.cboProoferWordsProofed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProoferWordsProofed.FormattingEnabled = true;
			this.cboProoferWordsProofed.Location = new System.Drawing.Point(10, 10);
			this.cboProoferWordsProofed.Name = "cboProoferWordsProofed";
			this.cboProoferWordsProofed.Size = new System.Drawing.Size(225, 21);
			this.cboProoferWordsProofed.TabIndex = 0;
			this.cboProoferWordsProofed.SelectedIndexChanged += new System.EventHandler(this.CboProoferWordsProofedSelectedIndexChanged);
			// 
			// lblFilesParsed
			// 
			this.lblFilesParsed.AutoSize = true;
			this.lblFilesParsed.ForeColor = System.Drawing.Color.White;
			this.lblFilesParsed.Location = new System.Drawing.Point(10, 45);
			this.lblFilesParsed.Name = "lblFilesParsed";
			this.lblFilesParsed.Size = new System.Drawing.Size(300, 22);
			this.lblFilesParsed.TabIndex = 1;
			// 
			// lblCentered
			// 
			this.lblCentered.AutoSize = true;
			this.lblCentered.ForeColor = System.Drawing.Color.White;
			this.lblCentered.Location = new System.Drawing.Point(470, 320);
			this.lblCentered.Name = "lblCentered";
			this.lblCentered.Size = new System.Drawing.Size(0, 13);
			this.lblCentered.TabIndex = 2;
			// 
			// lblModProjHeader
			// 
			this.lblModProjHeader.AutoSize = true;
			this.lblModProjHeader.Location = new System.Drawing.Point(2, 2);
			this.lblModProjHeader.Name = "lblModProjHeader";
			this.lblModProjHeader.Size = new System.Drawing.Size(0, 13);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(994, 661);
			this.Controls.Add(this.pnlNewCustomer);
			this.Controls.Add(this.pnlNewProofreader);
			this.Controls.Add(this.pnlNewProject);
			this.Controls.Add(this.pnlNewProgress);
			this.Controls.Add(this.pnlNewTransaction);
			this.Controls.Add(this.pnlNewViewTransByCustomer);
			this.Controls.Add(this.pnlTotalMoneyEarned);
			this.Controls.Add(this.pnlModifyDueDate);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.Text = "Talvovio";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainFormMouseMove);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.pnlNewCustomer.ResumeLayout(false);
			this.pnlNewCustomer.PerformLayout();
			this.pnlNewProofreader.ResumeLayout(false);
			this.pnlNewProofreader.PerformLayout();
			this.pnlNewProject.ResumeLayout(false);
			this.pnlNewProject.PerformLayout();
			this.pnlNewProgress.ResumeLayout(false);
			this.pnlNewProgress.PerformLayout();
			this.pnlNewTransaction.ResumeLayout(false);
			this.pnlNewTransaction.PerformLayout();
			this.pnlNewViewTransByCustomer.ResumeLayout(false);
			this.pnlNewViewTransByCustomer.PerformLayout();
			this.pnlTotalMoneyEarned.ResumeLayout(false);
			this.pnlTotalMoneyEarned.PerformLayout();
			this.pnlModifyDueDate.ResumeLayout(false);
			this.pnlModifyDueDate.PerformLayout();
			this.gbSelectedCuster.ResumeLayout(false);
			this.gbSelectedProofer.ResumeLayout(false);
			this.gbTransType.ResumeLayout(false);
			this.gbPaymentType.ResumeLayout(false);
			this.gbExistingProjects.ResumeLayout(false);
			this.gbExistingProjects.PerformLayout();
			this.gbProgress.ResumeLayout(false);
			this.gbProgress.PerformLayout();
			this.gbAddProgress.ResumeLayout(false);
			this.gbAddProgress.PerformLayout();
			this.gbCompleteAtNextLog.ResumeLayout(false);
			this.gbCompleteAtNextLog.PerformLayout();
			this.gbTransactionsOfSelectedCustomer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picCustUpdated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picUpdated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownDollars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownCents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTransCreated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownTotalWords)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAddTrans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWordsThisSession)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
