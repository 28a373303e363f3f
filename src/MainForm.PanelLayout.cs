/*
 * Lays out the form's full-window panels for transactions, projects, proofreaders and progress,
 * and fills their lists from text files on disk. Most panels are pinned at (0,35), as wide as the
 * form and 86 pixels shorter than it. Many controls take their Top or Left from a control placed
 * just before them, so the order of assignments decides the final layout. Customer and proofreader
 * names come from scanning the *.txt files in customersDir and proofersDir for lines split on '^'
 * whose first field is "Name". The present methods call showOnlyThisPanel, run the matching
 * setProperties method, then refill lists and status text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Talvovio
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Runs in two stages. It first hides the four selection controls and writes the heading.
		/// If customersOnFile or proofreadersOnFile returns less than one, it adds an instruction,
		/// shows a hint picture when the image file exists, and returns. Otherwise it positions and
		/// fills every control from the customer list down to the create button.
		/// </summary>
		private void setPropertiesForTransactionPanel()
		{
		// These are hidden before the on-file checks so that an early return leaves no empty
		// selection lists showing.
		lblCustTrans.Visible = false;
			lblProofTrans.Visible = false;
			lbxCustTrans.Visible = false;
			lbxProofTrans.Visible = false;

			pnlNewTransaction.Width = this.Width;
			pnlNewTransaction.Height = this.Height - 86;
			pnlNewTransaction.Location = new Point(0,35);
			// An alpha of zero makes the panel background fully transparent.
			pnlNewTransaction.BackColor = Color.FromArgb(0,0,0,0);

			lblNewTransaction.BackColor = Color.FromArgb(0,0,0,0);
			lblNewTransaction.ForeColor = Color.White;
			lblNewTransaction.AutoSize = true;
			lblNewTransaction.Font = new Font("Courier New",12, FontStyle.Bold);
			// Text is assigned here, not appended, so each call starts from a fresh heading. The
			// two blank lines leave room for the messages appended below.
			lblNewTransaction.Text = "Create a transaction..." + Environment.NewLine + Environment.NewLine;
			lblNewTransaction.Location = new Point(5,5);


			// check whether there's at least one customer on file...

		if(customersOnFile() < 1)
		{
		lblNewTransaction.Text += "     You must have at least one customer on file before you can create a transaction." + Environment.NewLine;
				lblNewTransaction.Text += "     Create a customer file using 'File→New Customer' on the menustrip:";

				// The path is relative, so it resolves against the process's current directory. If
				// the image is missing, only the text message is shown.
				string pngFileName = ".\\Resources\\Images\\newCust.png";
				if( File.Exists(pngFileName) == true )
				{
					PictureBox pb = new PictureBox();
					pb.Size = new Size(163,111);
					pb.Image = Image.FromFile(pngFileName);
					pnlNewTransaction.Controls.Add(pb);
					pb.Left = 65;
					// Top plus Height is the label's bottom edge, so the picture sits 25 pixels
					// below the appended instructions.
					pb.Top = lblNewTransaction.Top + lblNewTransaction.Height + 25;
				}

				// Returning here skips the proofreader check and all later layout, so the
				// selection controls stay hidden as set at the top.
				return;
			}


// check whether there's at least one proofreader on file...
		if(proofreadersOnFile() < 1)
		{
		// Reached only when at least one customer is on file, so the two messages never appear
		// together.
		lblNewTransaction.Text += "     You must have at least one proofreader on file before you can create a transaction." + Environment.NewLine;
				lblNewTransaction.Text += "     Create a proofreader file using 'File→New Proofreader' on the menustrip:";

				string pngFileNameP = ".\\Resources\\Images\\newProof.png";
				if( File.Exists(pngFileNameP) == true )
				{
					PictureBox pbP = new PictureBox();
					pbP.Size = new Size(163,88);
					pbP.Image = Image.FromFile(pngFileNameP);
					pnlNewTransaction.Controls.Add(pbP);
					pbP.Left = 65;
					pbP.Top = lblNewTransaction.Top + lblNewTransaction.Height + 25;
				}

				return;
			}


		lblCustTrans.Visible = true;
		lblCustTrans.Font = new Font("Courier New",11,FontStyle.Bold);
		lblCustTrans.BackColor = Color.FromArgb(0,0,0,0);
		lblCustTrans.ForeColor = Color.White;
		lblCustTrans.AutoSize = true;
		lblCustTrans.Text = "Please select customer for this transaction:";
		lblCustTrans.Left = 40;
		lblCustTrans.Top = 55;

		lbxCustTrans.Left = 450;
		lbxCustTrans.Width = 272;
		lbxCustTrans.Height = 75;
		lbxCustTrans.Font = lblCustTrans.Font;
		// The list box sits 15 pixels above its label: with the label at 55, the box spans 40 to
		// 115.
		lbxCustTrans.Top = lblCustTrans.Top - 15;
		lbxCustTrans.Visible = true;
		lbxCustTrans.Items.Clear();


		lblProofTrans.Visible = true;
		lblProofTrans.Font = lblCustTrans.Font;
		lblProofTrans.BackColor = lblCustTrans.BackColor;
		lblProofTrans.ForeColor = lblCustTrans.ForeColor;
		lblProofTrans.AutoSize = true;
		lblProofTrans.Text = "Please select proofreader for this transaction:";
		lblProofTrans.Left = 12;
		// This continues the chain from the customer list. With the box at 40 and height 75, the
		// label lands at 40+75+30 = 145, and the proofreader box below lands at 130.
		lblProofTrans.Top = lbxCustTrans.Top + lbxCustTrans.Height + 30;

		lbxProofTrans.Left = 450;
		lbxProofTrans.Top = lblProofTrans.Top - 15;
		lbxProofTrans.Width = 272;
		lbxProofTrans.Height = 75;
		lbxProofTrans.Font = lbxCustTrans.Font;
		lbxProofTrans.Visible = true;
		lbxProofTrans.Items.Clear();


			int nNumCusts = customersOnFile();
			lbxCustTrans.Items.Clear();
			if( nNumCusts > 0)
			{
				// grab customers from file system, adding to lbxCustTrans...
				DirectoryInfo di = new DirectoryInfo(customersDir);
				// Every line of every file is split on '^' with empty pieces dropped.
				// "Name^^Sample" therefore yields ["Name","Sample"], and a name containing '^'
				// keeps only its first piece. Each matching line adds one entry, so a file with
				// two name lines adds two names.
				FileInfo[] allfiles = di.GetFiles("*.txt");

				foreach(FileInfo fi in allfiles )
				{
					string[] arrayOfCustStrings = new string[5];
					arrayOfCustStrings = File.ReadAllLines(fi.FullName);

					char[] delim = new char[] { '^' };
					foreach(string custString in arrayOfCustStrings)
					{
						string[] custData = custString.Split(delim, StringSplitOptions.RemoveEmptyEntries);

						// A blank line or a name line with no value is passed over.
						if( custData.Length > 1 && custData[0] == "Name" )
						{
							lbxCustTrans.Items.Add(custData[1]);
						}
					}
				}
				// With -1 no customer starts out selected, so the user must pick one.
				lbxCustTrans.SelectedIndex = -1;
			}
			else
			{
				lbxCustTrans.Items.Add("No customers on file...");
			}


			int nNumProofs = proofreadersOnFile();
			lbxProofTrans.Items.Clear();
			if( nNumProofs > 0)
			{
				// grab proofreaders from file system, adding to lbxProofTrans...
				DirectoryInfo di = new DirectoryInfo(proofersDir);
				FileInfo[] allfiles = di.GetFiles("*.txt");

				foreach(FileInfo fi in allfiles )
				{
					string[] arrayOfProofStrings = new string[5];
					arrayOfProofStrings = File.ReadAllLines(fi.FullName);

					char[] delim = new char[] { '^' };
					foreach(string proofString in arrayOfProofStrings)
					{
						string[] proofData = proofString.Split(delim, StringSplitOptions.RemoveEmptyEntries);
						if( proofData.Length > 1 && proofData[0] == "Name" )
						{
							lbxProofTrans.Items.Add(proofData[1]);
						}
					}
				}
			}
			else
			{
				lbxProofTrans.Items.Add("No proofreaders on file...");
			}


			gbTransType.Left = lbxProofTrans.Left;
			// The group box continues the chain: 130+75+15 = 220 with the proofreader box at 130.
			gbTransType.Top = lbxProofTrans.Top + lbxProofTrans.Height + 15;
			gbTransType.Font = new Font("Courier New",9,FontStyle.Regular);
			gbTransType.Height = 75;

			rdoCustPayment.Font = lbxProofTrans.Font;
			rdoProofRefund.Font = rdoCustPayment.Font;
			// Each rebuild resets the choice to the customer-payment radio button.
			rdoCustPayment.Checked = true; // default selection = trasaction from customer

			// Clearing first keeps repeated calls from listing the payment types twice.
			cboPaymentType.Items.Clear();
			cboPaymentType.AutoSize = true;
			cboPaymentType.Items.Add("PayPal");
			cboPaymentType.Items.Add("Bitcoin");
			cboPaymentType.Items.Add("Personal Check");
			cboPaymentType.Items.Add("Cash");
			cboPaymentType.Items.Add("Credit Card");
			cboPaymentType.Items.Add("Debit Card");
			cboPaymentType.Items.Add("Cashier's Check");
			cboPaymentType.Items.Add("Money Order");
			cboPaymentType.Items.Add("Free");
			cboPaymentType.Items.Add("Wire Transfer");
			// Turning on Sorted reorders the items already added, so the indexes below refer to
			// alphabetical order, not insertion order.
			cboPaymentType.Sorted = true;
			cboPaymentType.Font = lbxProofTrans.Font;
			// After sorting, the list runs Bitcoin, Cash, Cashier's Check, Credit Card, Debit
			// Card, Free, Money Order, PayPal, Personal Check, Wire Transfer, so index 7
			// preselects PayPal.
			cboPaymentType.SelectedIndex = 7;

			gbPaymentType.Left = lbxProofTrans.Left;
			gbPaymentType.Width = gbTransType.Width;
			// The box continues the chain: with gbTransType at 220 and height 75, it starts at 310
			// and is 70 tall.
			gbPaymentType.Top = gbTransType.Top + gbTransType.Height + 15;
			gbPaymentType.Font = gbTransType.Font;
			gbPaymentType.Text = "Choose Payment Type...";
			gbPaymentType.ForeColor = gbTransType.ForeColor;
			gbPaymentType.Height = gbTransType.Height - 5;


			lblTitle.Font = lblProofTrans.Font;
			lblTitle.ForeColor = Color.White;
			lblTitle.AutoSize = true;
			lblTitle.Left = 234;
			// 310+70+30 puts the title label at 410. The text box beside it starts 2 pixels
			// higher, at 408.
			lblTitle.Top = gbPaymentType.Top + gbPaymentType.Height + 30;

			txtTitleToBeProofed.Font = cboPaymentType.Font;
			txtTitleToBeProofed.Width = 400;
			txtTitleToBeProofed.Left = lbxProofTrans.Left;
			txtTitleToBeProofed.Top = lblTitle.Top - 2;

			lblTransactionAmount.Font = txtTitleToBeProofed.Font;
			lblTransactionAmount.Left = 225;
			lblTransactionAmount.AutoSize = true;
			lblTransactionAmount.ForeColor = Color.White;
			lblTransactionAmount.Top = txtTitleToBeProofed.Top + txtTitleToBeProofed.Height + 15;


			lblTransactionDate.Font = txtTitleToBeProofed.Font;
			lblTransactionDate.Left = lblTransactionAmount.Left + 53;
			lblTransactionDate.AutoSize = true;
			lblTransactionDate.ForeColor = Color.White;
			lblTransactionDate.Top = lblTransactionAmount.Top + lblTransactionAmount.Height + 25;


			// With dollars capped at 5000 and cents at 99, the largest amount that can be entered
			// is 5000.99.
			numUpDownDollars.Minimum = 0;
			numUpDownDollars.Maximum = 5000;
			numUpDownDollars.Left = lbxProofTrans.Left;
			numUpDownDollars.Top = lblTransactionAmount.Top;

			// The dollars spinner, the "and" label, the cents spinner and the cents label run left
			// to right, each starting at the previous control's right edge.
			lblDollarsAnd.Left = numUpDownDollars.Left + numUpDownDollars.Width + 1;
			lblDollarsAnd.Top = numUpDownDollars.Top + 2;

			numUpDownCents.Left = lblDollarsAnd.Left + lblDollarsAnd.Width;
			numUpDownCents.Top = numUpDownDollars.Top;

			lblCents.Left = numUpDownCents.Left + numUpDownCents.Width;
			lblCents.Top = lblDollarsAnd.Top - 1;

			numUpDownCents.Minimum = 0;
			numUpDownCents.Maximum = 99;

			dtTransactionDate.Left = numUpDownDollars.Left;
			dtTransactionDate.Top = lblTransactionDate.Top;
			dtTransactionDate.Font = numUpDownDollars.Font;
			// The date can range from the start of 1900 up to today, so future transaction dates
			// cannot be picked.
			dtTransactionDate.MaxDate = DateTime.Today;
			dtTransactionDate.MinDate = new DateTime(1900,1,1);

			btnCreateTransaction.Top = dtTransactionDate.Top + dtTransactionDate.Height + 25;
			// This centres the button under the date picker. A 200-wide picker and a 100-wide
			// button give an offset of (200-100)/2 = 50.
			btnCreateTransaction.Left = dtTransactionDate.Left + (dtTransactionDate.Width - btnCreateTransaction.Width) / 2;
			btnCreateTransaction.Height = cboPaymentType.Height;
		}
		
		
		/// <summary>
		/// Clears the status text and styles and sizes the project panel. The due-date label and
		/// picker take their Left from lblInitTransForProj and cboTitleOfTrans, which this method
		/// does not move, so those must already be placed.
		/// </summary>
		private void setPropertiesForProjectPanel()
		{
			statusLabel.Text = string.Empty;

			pnlNewProject.BackColor = Color.FromArgb(0,0,0,0);
			pnlNewProject.BorderStyle = BorderStyle.None;

			lblNewProject.BackColor = pnlNewProject.BackColor;
			lblNewProject.AutoSize = true;
			lblNewProject.Text = "Create a new project..." + Environment.NewLine + Environment.NewLine;
			// The heading ends in four line breaks, leaving blank space under it.
			lblNewProject.Text += Environment.NewLine + Environment.NewLine;
			lblNewProject.ForeColor = Color.White;

			pnlNewProject.Location = new Point(0,35);
			pnlNewProject.Width = this.Width;
			pnlNewProject.Height = this.Height - 86;

			lblDueDateForProject.AutoSize = true;
			lblDueDateForProject.Left = lblInitTransForProj.Left + 8;

			dtDueDateOfProject.Font = new Font("Courier New",10,FontStyle.Bold);
			dtDueDateOfProject.Width = 280;
			dtDueDateOfProject.Left = cboTitleOfTrans.Left - 8;

			lblInitiatingTransaction.BackColor = Color.FromArgb(0,0,0,0);
			lblInitiatingTransaction.AutoSize = true;
			lblInitiatingTransaction.Font = dtDueDateOfProject.Font;
			lblInitiatingTransaction.ForeColor = lblNewProject.ForeColor;
			lblInitiatingTransaction.Text = "Initial transaction data:";
		}
		
		
		/// <summary>
		/// Order matters here. Controls are hidden, the panel is switched and laid out, and then
		/// the controls are revealed. Only after that is the proofreader list rebuilt from disk,
		/// the labels and status refreshed, and the name box given focus.
		/// </summary>
		private void presentNewProofreaderPanel()
		{
			makeControlsOnProofreaderPanelVisible("proofreader",false);  // hide controls before switching panels--looks better
			showOnlyThisPanel("proofreader");  // hides other panels, shows this one
			setPropertiesForProofreaderPanel();
			makeControlsOnProofreaderPanelVisible("proofreader",true);  // show controls, revealing panel
			
			// always present the available proofreaders on file...
			int numProofers = proofreadersOnFile();
			// The list is cleared before refilling, so reopening the panel does not duplicate
			// names. The parsing matches the transaction panel's scan.
			lbxProofers.Items.Clear();
			if( numProofers > 0)
			{
				//grab proofreaders from file system, adding to lbxProofers...
				DirectoryInfo di = new DirectoryInfo(proofersDir);
				FileInfo[] allfiles = di.GetFiles("*.txt");
				
				foreach(FileInfo fi in allfiles )
				{
					string[] arrayOfProofStrings = new string[5];
					arrayOfProofStrings = File.ReadAllLines(fi.FullName);

					char[] delim = new char[] { '^' };
					foreach(string proofString in arrayOfProofStrings)
					{
						// A blank line or a name line with no value is passed over.
						string[] proofData = proofString.Split(delim, StringSplitOptions.RemoveEmptyEntries);
						if( proofData.Length > 1 && proofData[0] == "Name" )
						{
							lbxProofers.Items.Add(proofData[1]);
						}
					}
				}
				// The first name read is preselected.
				lbxProofers.SelectedIndex = 0;
			}
			else
			{
				lbxProofers.Items.Add("No proofreaders on file...");
			}
			
			
			updateProofreaderListboxLabel();
			updateStatusLabel();
			
			// Focus goes to the name entry box, so typing can begin at once.
			txtProoferName.Focus();
			
			gbSelectedProofer.Visible = false; // do not show this until a filed proofreader has been selected from the lbxProofers listbox
		}
		
		
		/// <summary>
		/// Swaps the splash background for the main background and re-centres the form. Clearing
		/// blnSplashShowing makes every later call do nothing.
		/// </summary>
		private void replaceSplashScreenIfShowing()
		{
			if( blnSplashShowing == true)
			{
				// This path is relative to the current directory, like the other image paths.
				this.BackgroundImage = Image.FromFile(".\\Resources\\Images\\talvovioBg.jpg");
				CenterToScreen();
				blnSplashShowing = false;
			}
		}
		
		
		/// <summary>
		/// Resets the progress panel's three combo boxes, sizes and styles the panel, and then sets
		/// prompt texts. It refills the proofreader combo with one entry per proofreader file and
		/// builds the multi-line note about the cutoff word count.
		/// </summary>
		private void setPropertiesForProgressPanel()
		{
			cboProofreaderMakingProgress.SelectedIndex = -1; // this is what fires the SelectedIndexChanged event
			// Selections are reset before the items are cleared, for both the title and the file
			// combo boxes.
			cboTitleMakingProgress.SelectedIndex = -1;
			cboTitleMakingProgress.Items.Clear();
			cboProgressionFile.SelectedIndex = -1;
			cboProgressionFile.Items.Clear();


			pnlNewProgress.BackColor = Color.FromArgb(0,0,0,0);
			pnlNewProgress.BorderStyle = BorderStyle.None;

			lblNewProgress.BackColor = pnlNewProgress.BackColor;
			lblNewProgress.AutoSize = true;
			lblNewProgress.BackColor = pnlNewProgress.BackColor;
			lblNewProgress.ForeColor = Color.White;

			pnlNewProgress.Location = new Point(0,35);
			pnlNewProgress.Width = this.Width;
			pnlNewProgress.Height = this.Height - 86;

			// This default status text is overwritten just below when no project is on file or
			// none is selected.
			statusLabel.Text = "Record proofreading progress...";
			lblNewProgress.Text = "Record proofreading progress...";

			gbAddProgress.Width = 625;
			gbAddProgress.Height = 280;

			dtProgTime.Visible = false;

			btnLogProgress.ForeColor = Color.Black;

			// The prompts are replaced when projectsOnFile returns less than one or
			// selectedProject is empty. Either condition alone is enough.
			if( projectsOnFile() < 1 || selectedProject == string.Empty)
			{
				statusLabel.Text = "No project is currently selected for which progress can be recorded...";

				lblNewProgress.Text = "Please select the proofreader and title for this progress update...";

				lblTitleMakingProgress.Text = "◄ Please select a proofreader to the left, first...";
			}


			cboProofreaderMakingProgress.Items.Clear();

			// A missing proofreaders folder only changes the label, leaving the combo box empty
			// after the clear above.
			if( !Directory.Exists(proofersDir) )
			{
				lblProofreaderMakingProgress.Text = "Sorry, no proofreaders are on file...";
			}
			else
			{
				DirectoryInfo di = new DirectoryInfo(proofersDir);
				FileInfo[] allfiles = di.GetFiles("*.txt");

				foreach(FileInfo fi in allfiles )
				{
					// The shared name reader finds the "Name^..." line wherever it stands in the file.
					cboProofreaderMakingProgress.Items.Add(getProoferNameFromProofreaderFile(fi.FullName));
				}
			}


			// The group box is 30 pixels narrower than the panel. It starts 45 pixels left of the
			// proofreader combo and 25 pixels below its bottom.
			gbProgress.Size = new Size(pnlNewProgress.Width - 30, 450);
			gbProgress.Location = new Point(cboProofreaderMakingProgress.Left - 45,
			                                cboProofreaderMakingProgress.Top + cboProofreaderMakingProgress.Height + 25);

			gbCompleteAtNextLog.Size = new Size(252,320);
			// The cutoff gets thousands separators and at most two decimals: 1500 becomes "1,500"
			// and 1234.567 becomes "1,234.57", with separators following the current culture.
			string cutoffString = string.Format("{0:#,##0.##}",cutoff);
			// The note is split into short lines so that it fits the 252-pixel-wide group box.
			lblCompleteAtNextLog.Text = "If you lack " + cutoffString +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "words or fewer" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "in order to complete the" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "current proofread, you may" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "click the checkbox to" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "set the current project's" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "'percent done' to " +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "100% the next time you " +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "click the 'Log progress'" +
				Environment.NewLine;
			lblCompleteAtNextLog.Text += "button.";

			// The checkbox starts disabled each time this panel is laid out.
			chkComplete.Enabled = false;
		}
		
		
		/// <summary>
		/// Makes all eight main panels invisible.
		/// </summary>
		private void hideAllPanels()
		{
			pnlNewCustomer.Visible = false;
			pnlNewProofreader.Visible = false;
			pnlNewProject.Visible = false;
			pnlNewProgress.Visible = false;
			pnlNewTransaction.Visible = false;
			pnlNewViewTransByCustomer.Visible = false;
			pnlTotalMoneyEarned.Visible = false;
			pnlModifyDueDate.Visible = false;
		}
		
		
		/// <summary>
		/// Lays out the new-proofreader form on the left and the filed-proofreader details on the
		/// right. Entry boxes are width1+90 = 410 pixels wide. Name, email and phone accept width2
		/// = 27 characters, and website and Facebook accept 2*27 = 54. Entry rows sit 25 pixels
		/// apart, at tops 75 through 175.
		/// </summary>
		private void setPropertiesForProofreaderPanel()
		{
			int width1 = 320;
			int width2 = 27;

			int leftMarginOnRightSide = 80;


			// The filed-data labels share an 80-pixel width, and their text boxes start at 90,
			// just right of them.
			lblFiledProoferName.Width = leftMarginOnRightSide;
			lblFiledProoferEmail.Width = leftMarginOnRightSide;
			lblFiledProoferWebsite.Width = leftMarginOnRightSide;
			lblFiledProoferFB.Width = leftMarginOnRightSide;
			lblFiledProoferPhone.Width = leftMarginOnRightSide;


			pnlNewProofreader.BackColor = Color.FromArgb(0,0,0,0);
			pnlNewProofreader.BorderStyle = BorderStyle.None;

			lblNewProofreader.BackColor = pnlNewProofreader.BackColor;
			lblNewProofreader.AutoSize = true;
			lblNewProofreader.Text = "Create a new proofreader...";
			lblNewProofreader.ForeColor = Color.White;

			// Unlike the other panels, this one is offset 5 pixels and made 20 pixels narrower
			// than the form.
			pnlNewProofreader.Location = new Point(5,35);
			pnlNewProofreader.Width = this.Width - 20;
			pnlNewProofreader.Height = this.Height - 86;

			lblProoferName.Font = lblNewProofreader.Font;
			// Right-aligned label text ends next to the entry box, which starts 10 pixels past the
			// label's right edge.
			lblProoferName.TextAlign = ContentAlignment.MiddleRight;
			lblProoferName.Location = new Point(10,75);
			lblProoferName.ForeColor = Color.White;
			
			txtProoferName.Font = lblProoferName.Font;
			txtProoferName.Left = lblProoferName.Left + lblProoferName.Width + 10;
			txtProoferName.Top = lblProoferName.Top;
			txtProoferName.Height = lblProoferName.Height;
			txtProoferName.MaxLength = width2;
			txtProoferName.Width = width1 + 90;

			lblProoferEmail.Font = lblNewProofreader.Font;
			lblProoferEmail.TextAlign = ContentAlignment.MiddleRight;
			lblProoferEmail.Location = new Point(10,100);
			lblProoferEmail.ForeColor = Color.White;
			
			txtProoferEmail.Font = lblProoferEmail.Font;
			txtProoferEmail.Left = lblProoferEmail.Left + lblProoferEmail.Width + 10;
			txtProoferEmail.Top = lblProoferEmail.Top;
			txtProoferEmail.Height = lblProoferEmail.Height;
			txtProoferEmail.MaxLength = width2;
			txtProoferEmail.Width = width1 + 90;

			lblProoferWebsite.Font = lblNewProofreader.Font;
			lblProoferWebsite.TextAlign = ContentAlignment.MiddleRight;
			lblProoferWebsite.Location = new Point(10,125);
			lblProoferWebsite.ForeColor = Color.White;
			
			txtProoferWebsite.Font = lblProoferWebsite.Font;
			txtProoferWebsite.Left = lblProoferWebsite.Left + lblProoferWebsite.Width + 10;
			txtProoferWebsite.Top = lblProoferWebsite.Top;
			txtProoferWebsite.Height = lblProoferWebsite.Height;
			txtProoferWebsite.MaxLength = 2*width2;
			txtProoferWebsite.Width = width1 + 90;


			lblProoferFB.Font = lblNewProofreader.Font;
			lblProoferFB.TextAlign = ContentAlignment.MiddleRight;
			lblProoferFB.Location = new Point(10,150);
			lblProoferFB.ForeColor = Color.White;
			
			txtProoferFB.Font = lblProoferFB.Font;
			txtProoferFB.Left = lblProoferFB.Left + lblProoferFB.Width + 10;
			txtProoferFB.Top = lblProoferFB.Top;
			txtProoferFB.Height = lblProoferFB.Height;
			txtProoferFB.MaxLength = 2*width2;
			txtProoferFB.Width = width1 + 90;


			lblProoferPhone.Font = lblNewProofreader.Font;
			lblProoferPhone.TextAlign = ContentAlignment.MiddleRight;
			lblProoferPhone.Location = new Point(10,175);
			lblProoferPhone.ForeColor = Color.White;
			
			txtProoferPhone.Font = lblProoferPhone.Font;
			txtProoferPhone.Left = lblProoferPhone.Left + lblProoferPhone.Width + 10;
			txtProoferPhone.Top = lblProoferPhone.Top;
			txtProoferPhone.Height = lblProoferPhone.Height;
			txtProoferPhone.MaxLength = width2;
			txtProoferPhone.Width = width1 + 90;


			lblRequired.Left = txtProoferPhone.Left + 10;
			lblRequired.Top = txtProoferPhone.Top + txtProoferPhone.Height + 10;
			lblRequired.Font = new Font("Courier New", 10, FontStyle.Italic);
			lblRequired.AutoSize = true;


			// The asterisk is added to the panel in code and placed 5 pixels right of the name
			// box's right edge.
			Label lblRequiredAsterix = new Label();
			lblRequiredAsterix.Text = "*";
			lblRequiredAsterix.Font = new Font("Courier New",12,FontStyle.Bold);
			lblRequiredAsterix.ForeColor = Color.White;
			pnlNewProofreader.Controls.Add(lblRequiredAsterix);
			lblRequiredAsterix.Left = txtProoferName.Left + txtProoferName.Width + 5;
			lblRequiredAsterix.Top = txtProoferName.Top;


			Label lblRequiredAsterix2 = new Label();
			lblRequiredAsterix2.Text = "*";
			lblRequiredAsterix2.Font = new Font("Courier New",12,FontStyle.Bold);
			lblRequiredAsterix2.ForeColor = Color.White;
			pnlNewProofreader.Controls.Add(lblRequiredAsterix2);
			// The second asterisk sits 15 pixels left of the required-fields note, next to its
			// text.
			lblRequiredAsterix2.Left = lblRequired.Left - 15;
			lblRequiredAsterix2.Top = lblRequired.Top;


			btnCreateProofer.Left = txtProoferPhone.Left + 100;
			btnCreateProofer.Font = txtProoferPhone.Font;
			btnCreateProofer.AutoSize = true;
			btnCreateProofer.Top = lblRequired.Top + lblRequired.Height + 10;
			// Removing the handler before adding it keeps exactly one Click handler attached, even
			// though this layout runs each time the panel is shown.
			btnCreateProofer.Click -= new EventHandler(btnCreateProofer_Click);
			btnCreateProofer.Click += new EventHandler(btnCreateProofer_Click);
			


			lblProofersExisting.Font = lblNewProofreader.Font;
			// The existing-proofreader label starts two thirds of the way across the panel. A
			// 900-pixel panel gives 900 - 900/3 = 600, with integer division.
			lblProofersExisting.Left = pnlNewProofreader.Width - pnlNewProofreader.Width/3;
			lblProofersExisting.Top = 200;
			lblProofersExisting.AutoSize = true;
			lblProofersExisting.ForeColor = Color.White;
			

			lbxProofers.Font = lblNewProofreader.Font;
			lbxProofers.Width = 180;
			lbxProofers.Height = 100;
			lbxProofers.Left = lblProofersExisting.Left;
			lbxProofers.Top = lblProofersExisting.Top + lblProofersExisting.Height + 50;
			// This later assignment overrides the 180 set above, so the list ends up 250 pixels
			// wide.
			lbxProofers.Width = 250;


			lblFiledProoferName.Left = 0;

			txtFiledProoferName.Width = width1;
			txtFiledProoferName.Left = 90;
			txtFiledProoferName.Top = 40;

			lblFiledProoferEmail.Left = 0;

			txtFiledProoferEmail.Width = width1;
			txtFiledProoferEmail.Left = 90;
			txtFiledProoferEmail.Top = 65;

			lblFiledProoferWebsite.Left = 0;

			txtFiledProoferWebsite.Width = width1;
			txtFiledProoferWebsite.MaxLength = 2*width2;
			txtFiledProoferWebsite.Left = 90;
			txtFiledProoferWebsite.Top = 90;


			lblFiledProoferFB.Left = 0;

			txtFiledProoferFB.Width = width1;
			txtFiledProoferFB.MaxLength = 2*width2;
			txtFiledProoferFB.Left = 90;
			txtFiledProoferFB.Top = 115;


			lblFiledProoferPhone.Left = 0;

			txtFiledProoferPhone.Width = width1;
			txtFiledProoferPhone.Left = 90;
			txtFiledProoferPhone.Top = 140;


			gbSelectedProofer.Size = new Size(540,200);
			// The details box is 230 pixels left of the list and 15 pixels below its bottom edge.
			gbSelectedProofer.Left = lbxProofers.Left - 230;
			gbSelectedProofer.Top = lbxProofers.Top + lbxProofers.Height + 15;
			gbSelectedProofer.ForeColor = Color.White;
			gbSelectedProofer.Text = "Here's the on-file data for the selected proofreader...";

			// Each update button sits 5 pixels right of its text box, at 90+320+5 = 415, and
			// matches the box's height and top.
			btnUpdateFiledProoferEmail.Left = txtFiledProoferEmail.Left + txtFiledProoferEmail.Width + 5;
			btnUpdateFiledProoferEmail.Width = 120;
			btnUpdateFiledProoferEmail.Height = txtFiledProoferEmail.Height;
			btnUpdateFiledProoferEmail.Top = txtFiledProoferEmail.Top;
			btnUpdateFiledProoferEmail.ForeColor = Color.Black;

			btnUpdateFiledProoferWebsite.Left = txtFiledProoferWebsite.Left + txtFiledProoferWebsite.Width + 5;
			btnUpdateFiledProoferWebsite.Width = 120;
			btnUpdateFiledProoferWebsite.Height = txtFiledProoferWebsite.Height;
			btnUpdateFiledProoferWebsite.Top = txtFiledProoferWebsite.Top;
			btnUpdateFiledProoferWebsite.ForeColor = Color.Black;

			btnUpdateFiledProoferFB.Left = txtFiledProoferFB.Left + txtFiledProoferFB.Width + 5;
			btnUpdateFiledProoferFB.Width = 120;
			btnUpdateFiledProoferFB.Height = txtFiledProoferFB.Height;
			btnUpdateFiledProoferFB.Top = txtFiledProoferFB.Top;
			btnUpdateFiledProoferFB.ForeColor = Color.Black;

			btnUpdateFiledProoferPhone.Left = txtFiledProoferPhone.Left + txtFiledProoferPhone.Width + 5;
			btnUpdateFiledProoferPhone.Width = 120;
			btnUpdateFiledProoferPhone.Height = txtFiledProoferPhone.Height;
			btnUpdateFiledProoferPhone.Top = txtFiledProoferPhone.Top;
			btnUpdateFiledProoferPhone.ForeColor = Color.Black;
			
			// The status text is set last, replacing whatever the previous panel left there.
			statusLabel.Text = "Create a new proofreader...";
		}
		
		
		/// <summary>
		/// Switches to the progress panel, moves the mouse pointer, and then lays the panel out.
		/// </summary>
		private void presentNewProgressPanel()
		{
			// clean up and position...
			showOnlyThisPanel("progress");  // hides all other panels, shows this one...
			// The form's Left and Top are screen coordinates, so this puts the pointer 400 pixels
			// right of and 180 pixels below the form's top-left corner.
			Cursor.Position = new Point(this.Left + 400,this.Top + 180);
			
			setPropertiesForProgressPanel();
		}
		
		
		/// <summary>
		/// Shows the view-by-customer panel first, then applies its layout.
		/// </summary>
		private void presentNewViewTransByCustomerPanel()
		{
			showOnlyThisPanel("viewTransByCustomer");  // hides all other panels, shows this one...
			setPropertiesForViewTransByCustomerPanel();
		}
	}
}
