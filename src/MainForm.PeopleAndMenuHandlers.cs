using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Talvovio
{
	public partial class MainForm : Form
	{
		///===>  BEGIN LOGICAL METHODS

        private void readDataFromProofreaderFileIntoProofreaderPanelGroupbox(string proofer_name)
        {
            // Selected index has changed, so retrieve the proofreader's filed data and present it.
            if (pnlNewProofreader.Visible)
            {
                // The file name is derived from the listbox text, so a display name that maps to
                // no file leaves the textboxes cleared and still shows the group box.
                string proofreaderFileName = convertProofreaderNameToLowercaseWithoutSpaces(proofer_name);
                string path = ".\\Resources\\Proofreaders\\" + proofreaderFileName + ".txt";
                Proofreader proofreaderObject = new Proofreader("", "", "", "", "");
                if (File.Exists(path))
                {
                    string[] filedDataLines = new string[5];
                    // ReadAllLines returns a new array sized to the file, so the five-element
                    // array above is replaced and any line count is accepted.
                    filedDataLines = File.ReadAllLines(path);
                    
                    // Parse lines into members
                    char[] charSeparators = new char[] {'^'};
                    foreach (string filedDataLine in filedDataLines)
                    {
                        // Because empty entries are removed, a value that itself contains '^'
                        // splits into more pieces and only the text before the second separator is
                        // kept.
                        string[] fieldNameValues = filedDataLine.Split(charSeparators, 
                                                                       StringSplitOptions.RemoveEmptyEntries);
                        // A blank line is passed over.
                        if (fieldNameValues.Length < 1)
                            continue;
                       // A line ending in the separator has no value after it, so it is skipped
                       // here and only a warning is shown; RemoveEmptyEntries would otherwise
                       // leave a single element and the [1] index below would throw.
                       if (!filedDataLine.EndsWith("^"))
                        {
                            // A line with no separator at all still gives one element, so
                            // fieldNameValues[1] in any matching case would throw; unknown field
                            // names fall through the switch and are ignored.
                            switch (fieldNameValues[0])
                            {
                                case "Name":
                                    proofreaderObject.Name = fieldNameValues[1];
                                    // "{blank}" is the on-file marker the update and create
                                    // methods write for an empty optional field; it is turned back
                                    // into an empty textbox here.
                                    if (proofreaderObject.Name == "{blank}")
                                        proofreaderObject.Name = string.Empty;
                                    txtFiledProoferName.Text = proofreaderObject.Name;
                                    break;

                                case "Email":
                                    proofreaderObject.Email = fieldNameValues[1];
                                    if (proofreaderObject.Email == "{blank}")
                                        proofreaderObject.Email = string.Empty;
                                    txtFiledProoferEmail.Text = proofreaderObject.Email;
                                    break;

                                case "Website":
                                    proofreaderObject.Website = fieldNameValues[1];
                                    if (proofreaderObject.Website == "{blank}")
                                        proofreaderObject.Website = string.Empty;
                                    txtFiledProoferWebsite.Text = proofreaderObject.Website;
                                    break;

                                case "FB":
                                    proofreaderObject.FB = fieldNameValues[1];
                                    if (proofreaderObject.FB == "{blank}")
                                        proofreaderObject.FB = string.Empty;
                                    txtFiledProoferFB.Text = proofreaderObject.FB;
                                    break;
                                
                                case "Phone":
                                    proofreaderObject.Phone = fieldNameValues[1];
                                    if (proofreaderObject.Phone == "{blank}")
                                        proofreaderObject.Phone = string.Empty;
                                    txtFiledProoferPhone.Text = proofreaderObject.Phone;
                                    break;
                            } // end switch
                        } // end if data line didn't end with separator
                        else
                        {
                            MessageBox.Show("Warning: data line ended with carat symbol in proofreader file.");
                        }
                    }   // end foreach line of file
                }   // end if file exists

                // Make that GroupBox containing said data visible, since it hosts labels and textboxes 
                // that pertain to the item just selected in the Proofreader listbox.
                gbSelectedProofer.Visible = true;
            }

            //
            // FYI, this method will be called in response to a selection change being
            // made in the Customer listbox UI element as well.
            //
            if (pnlNewCustomer.Visible)
            {
                // The customer branch reuses the proofreader name converter, so customer and
                // proofreader file names follow the same lowercase, no-spaces rule.
                string customerName = convertProofreaderNameToLowercaseWithoutSpaces(proofer_name);
                string path = ".\\Resources\\Customers\\" + customerName + ".txt";
                Customer customerObject = new Customer("", "", "", "", "");
                if (File.Exists(path))
                {
                    string[] filedDataLines = new string[5];
                    filedDataLines = File.ReadAllLines(path);
                    
                    // Parse lines into members
                    char[] charSeparators = new char[] {'^'};
                    foreach (string filedDataLine in filedDataLines)
                    {
                        string[] fieldNameValues = filedDataLine.Split(charSeparators, 
                                                                       StringSplitOptions.RemoveEmptyEntries);
                        // A blank line is passed over.
                        if (fieldNameValues.Length < 1)
                            continue;
                       if (!filedDataLine.EndsWith("^"))
                        {
                            switch (fieldNameValues[0])
                            {
                                case "Name":
                                    customerObject.Name = fieldNameValues[1];
                                    if (customerObject.Name == "{blank}")
                                        customerObject.Name = string.Empty;
                                    txtFiledCusterName.Text = customerObject.Name;
                                    break;

                                case "Email":
                                    customerObject.Email = fieldNameValues[1];
                                    if (customerObject.Email == "{blank}")
                                        customerObject.Email = string.Empty;
                                    txtFiledCusterEmail.Text = customerObject.Email;
                                    break;

                                case "Website":
                                    customerObject.Website = fieldNameValues[1];
                                    if (customerObject.Website == "{blank}")
                                        customerObject.Website = string.Empty;
                                    txtFiledCusterWebsite.Text = customerObject.Website;
                                    break;

                                case "FB":
                                    customerObject.FB = fieldNameValues[1];
                                    if (customerObject.FB == "{blank}")
                                        customerObject.FB = string.Empty;
                                    txtFiledCusterFB.Text = customerObject.FB;
                                    break;
                                
                                case "Phone":
                                    customerObject.Phone = fieldNameValues[1];
                                    if (customerObject.Phone == "{blank}")
                                        customerObject.Phone = string.Empty;
                                    txtFiledCusterPhone.Text = customerObject.Phone;
                                    break;
                            } // end switch
                        } // end if data line didn't end with separator
                        else
                        {
                            // This text is shown for customer files too, since the customer branch
                            // shares the proofreader wording.
                            MessageBox.Show("Warning: data line ended with carat symbol in proofreader file.");
                        }
                    }   // end foreach line of file
                }   // end if file exists

                // Make that GroupBox containing said data visible, since it hosts labels and textboxes 
                // that pertain to the item just selected in the Customer listbox.
                gbSelectedCuster.Visible = true;
            }
        } // end readDataFromProofreaderFileIntoProofreaderPanelGroupbox() method

		void LbxProofersSelectedIndexChanged(object sender, EventArgs e)
		{
			// Determine which item is selected, and autopopulate each of its filed-data textboxes
		    if (lbxProofers.SelectedIndex < 0)
		        return;

		    // Textboxes are cleared before reading so that fields missing from the file do not
		    // keep the previous selection's values.
		    string proofer_name = lbxProofers.Items[lbxProofers.SelectedIndex].ToString();
	        clearAllProofreaderDataTextboxes();
			readDataFromProofreaderFileIntoProofreaderPanelGroupbox(proofer_name);
		} // end LbxProofersSelectedIndexChanged() method

	    private void updateCustomersListboxLabel()
        {
            if (pnlNewCustomer.Visible)
            {
                lblCustersExisting.Text = "Select an existing customer" + Environment.NewLine;
                lblCustersExisting.Text += "to view his/her filed data (# of" + Environment.NewLine; 
                lblCustersExisting.Text += "customers in listbox = " + lbxCusters.Items.Count.ToString();
                lblCustersExisting.Text += "):";
            }
        } // end updateCustomersListboxLabel() method

        private void updateProofreaderListboxLabel()
        {
            if (pnlNewProofreader.Visible)
            {
                lblProofersExisting.Text = "Select an existing proofreader" + Environment.NewLine;
                lblProofersExisting.Text += "to view his/her filed data (# of" + Environment.NewLine; 
                lblProofersExisting.Text += "proofreaders in listbox = " + lbxProofers.Items.Count.ToString();
                lblProofersExisting.Text += "):";
            }
        } // end updateProofreaderListboxLabel() method

		private void updateStatusLabel()
		{
			statusLabel.Text = string.Empty;	// clear it out
			// The "#,##0" format adds thousands separators and no decimals, e.g. 1234 becomes
			// "1,234".
			string customersCount = string.Format("{0:#,##0}", customersOnFile());
			string proofreadersCount = string.Format("{0:#,##0}", proofreadersOnFile());
			string projectsCount = string.Format("{0:#,##0}", projectsOnFile());
			string transactionsCount = string.Format("{0:#,##0}", transactionsOnFile());
			string progressionsCount = string.Format("{0:#,##0}", progressionsOnFile());
			statusLabel.Text += "Cust: " + customersCount + ";   ";
			statusLabel.Text += "Proofers: " + proofreadersCount + ";  ";
			statusLabel.Text += "Projects: " + projectsCount + ";  ";
			statusLabel.Text += "Transactions: " + transactionsCount + ";  ";
			statusLabel.Text += "Progressions: " + progressionsCount;

			// The elapsed-time part is appended only when at least one progression record exists,
			// since there is no last session to measure from otherwise.
			if (progressionsOnFile() > 0)
			{
				statusLabel.Text += ";  ";
				// Get how long ago the last progress session was logged, in terms of the amount of DAYS / HOURS / MINUTES / SECONDS
				TimeSpan elapsedTimeFromMostRecentProgressionLogging = elapsedTimeSinceMostRecentProgressSessionEntryWasRecorded();
					
				
				// Days are formatted with separators while hours, minutes and seconds come from
				// the TimeSpan components, e.g. 1 day 2 hours 3 minutes 4 seconds shows "1d : 2h :
				// 3m : 4s ago".
				statusLabel.Text += 
					"most recent session: " +
						string.Format("{0:#,##0}",
						              elapsedTimeFromMostRecentProgressionLogging.Days) 
					+ "d : " +  
						elapsedTimeFromMostRecentProgressionLogging.Hours.ToString() + "h : " +
						elapsedTimeFromMostRecentProgressionLogging.Minutes.ToString() + "m : " +
						elapsedTimeFromMostRecentProgressionLogging.Seconds.ToString() + "s ago";
					
			}	// end prgression files were found to exist
		} // end updateStatusLabel() method

        /// <summary>
        /// Rewrites all five lines of an existing customer file from the filed-data textboxes; the
        /// file name is derived from the name passed in, so a changed name writes into the file of
        /// that name, which must already exist.
        /// </summary>
        private void updateOnFileCustomerData(string customer_name)
		{
			string customerFileName = convertProofreaderNameToLowercaseWithoutSpaces(customer_name);

			string[] linesToWrite = new string[5] { 
			    "Name^" + txtFiledCusterName.Text.Trim(),
				"Email^" + txtFiledCusterEmail.Text.Trim(),
				"Website^" + txtFiledCusterWebsite.Text.Trim(),
				"FB^" + txtFiledCusterFB.Text.Trim(),
				"Phone^" + txtFiledCusterPhone.Text.Trim()
			};

			// Empty optional fields are written as "{blank}" so every line has a value after the
			// separator and the reader does not reject it. The name line gets no such marker.
			if (linesToWrite[1].EndsWith("^")) // 2nd array element Is email address (see above)
			    linesToWrite[1] += "{blank}";
		    if (linesToWrite[2].EndsWith("^")) // 3rd array element is Website (see above)
                linesToWrite[2] += "{blank}"; 
            if (linesToWrite[3].EndsWith("^")) // 4th array element is FB (see above)
                linesToWrite[3] += "{blank}";
    	    if (linesToWrite[4].EndsWith("^")) // 5th array element is PHone (see above)
                linesToWrite[4] += "{blank}";

			string customerFilePath = ".\\Resources\\Customers\\" + customerFileName + ".txt";
			// Only an existing file is overwritten; a name with no file is reported rather than
			// created.
			if (File.Exists(customerFilePath))
			{
				// Data is updated.
				File.WriteAllLines(customerFilePath, linesToWrite);
				updateStatusLabel();

				// Now refresh the listbox, so the selection is updated immediately for any changes
				// to the customer's name. First, check for a weird error condition that would result
				// from selecting another customer from listbox immediately after updating a change
				// to this customer's data.
				if (lbxCusters.Items.Contains("No customers on file..."))
				{
					// Drop the placeholder item from listbox
					lbxCusters.Items.Clear();
				}
				else
				{
					// Just see if the current name is OKAY 
					if (!lbxCusters.Items.Contains(txtFiledCusterName.Text))
					{
						lbxCusters.Items.Add(txtFiledCusterName.Text);
					}
				}

				// Make the confirmation in the lower-right screen corner of Form1 visible.
				showBriefUpdatedEyeCandy();
			}
			else
			{
				MessageBox.Show("Couldn't find customer file to update: " + customerFilePath);
			}
		} // end updateOnFileCustomerData() method

		/// <summary>
		/// Same rules as the customer update, applied to the Proofreaders folder and the
		/// proofreader textboxes.
		/// </summary>
		private void updateOnFileProofreaderData(string proofer_name)
		{
			string proofreaderFileName = convertProofreaderNameToLowercaseWithoutSpaces(proofer_name);

			string[] linesToWrite = new string[5] { 
			    "Name^" + txtFiledProoferName.Text.Trim(),
				"Email^" + txtFiledProoferEmail.Text.Trim(),
				"Website^" + txtFiledProoferWebsite.Text.Trim(),
				"FB^" + txtFiledProoferFB.Text.Trim(),
				"Phone^" + txtFiledProoferPhone.Text.Trim()
			};

			// The marker keeps the line from ending in the separator, which the reader would
			// otherwise skip with a warning.
			if (linesToWrite[1].EndsWith("^")) // 2nd array element Is email address (see above)
			    linesToWrite[1] += "{blank}";
		    if (linesToWrite[2].EndsWith("^")) // 3rd array element is Website (see above)
                linesToWrite[2] += "{blank}"; 
            if (linesToWrite[3].EndsWith("^")) // 4th array element is FB (see above)
                linesToWrite[3] += "{blank}";
    	    if (linesToWrite[4].EndsWith("^")) // 5th array element is PHone (see above)
                linesToWrite[4] += "{blank}";

			string proofreaderFilePath = ".\\Resources\\Proofreaders\\" + proofreaderFileName + ".txt";
			if (File.Exists(proofreaderFilePath))
			{
				// Data is updated.
				File.WriteAllLines(proofreaderFilePath, linesToWrite);
				updateStatusLabel();

				// Now refresh the listbox, so the selection is updated immediately for any changes
				// to the proofreader's name. First, check for a weird error condition that would result
				// from selecting another proofreader from listbox immediately after updating a change
				// to this proofreader's data.
				if (lbxProofers.Items.Contains("No proofreaders on file..."))
				{
					// Drop the placeholder item from listbox
					lbxProofers.Items.Clear();
				}
				else
				{
					// Just see if the current name is OKAY 
					if (!lbxProofers.Items.Contains(txtFiledProoferName.Text))
					{
						lbxProofers.Items.Add(txtFiledProoferName.Text);
					}
				}

				// Make the confirmation in the lower-right screen corner of Form1 visible.
				showBriefUpdatedEyeCandy();
			}
			else
			{
				MessageBox.Show("Couldn't find proofreader file to update: " + proofreaderFilePath);
			}
		} // end updateOnFileProofreaderData() method

		///===>  BEGIN EVENT HANDLER METHODS

		void TransactionToProjectToolStripMenuItemClick(object sender, EventArgs e)
		{
			replaceSplashScreenIfShowing();
			showOnlyThisPanel("transaction");
			setPropertiesForTransactionPanel();
		}

		void NewProjectToolStripMenuItemClick(object sender, EventArgs e)
		{
			replaceSplashScreenIfShowing();

			presentNewProjectPanel();	
		}

		void NewCustomerToolStripMenuItemClick(object sender, EventArgs e)
		{
			replaceSplashScreenIfShowing();
			presentNewCustomerPanel();
		}
		
		void NewProofreaderToolStripMenuItemClick(object sender, EventArgs e)
		{
			replaceSplashScreenIfShowing();
			presentNewProofreaderPanel();
		}
		
		void FileToolStripMenuItemClick(object sender, EventArgs e)
		{
		}
		
		void ExitToolStripMenuItemClick(object sender, EventArgs e)
		{
			exitApp();
		}
		
		void AboutToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Any About window still open is closed first so only one instance is ever referenced
			// by the about field.
			if ((about != null) && (about.Visible))
			{	// Probably not possible based on logic, but at least an about form is up on screen
				about.Close();
			}
			
			// Create new pop-up
			about = new Form();
			about.MaximizeBox = false;
			about.FormBorderStyle = FormBorderStyle.FixedSingle;
			about.BackColor = Color.White;
			about.Size = new Size(400, 640);
			about.TopMost = true;
            about.Icon = this.Icon;
			about.Text = "About \"Talvovio\" — the proofreader's app"; // set title bar text to match window name
			
			// "About" header
			Label aboutHeader = new Label();
			aboutHeader.Text = "About";
			aboutHeader.Font = new Font("Verdana", 14f);
			aboutHeader.AutoSize = true;
			// Centering uses the label width before it is laid out with AutoSize, and the result
			// is shifted 12 pixels right.
			int temp = (about.Width - aboutHeader.Width) / 2;
			aboutHeader.Left = about.Left + temp + 12;
			about.Controls.Add(aboutHeader);
			
			// Add the programmer's headshot photo in the top-left corner of the pop-up.
			PictureBox picDradabex = new PictureBox();

			picDradabex.AutoSize = true;
			picDradabex.Left += 2;
			picDradabex.Top += 2;
            picDradabex.Click += picAboutProgrammer_Click; // handle click to set programmer's email address in System clipboard
			// Each image is added only when its file exists; its PictureBox is still created and
			// used for positioning, so missing images leave their layout offsets in place.
			if (File.Exists(".\\Resources\\Images\\dradabexCircle.PNG"))
			{
				picDradabex.Image = Image.FromFile(".\\Resources\\Images\\dradabexCircle.PNG");
				about.Controls.Add(picDradabex);
			}
			
			// FB logo
			int imgHeightAndWidth = 28;
			PictureBox picFB = new PictureBox();
			picFB.AutoSize = false;
			picFB.Size = new Size(imgHeightAndWidth, imgHeightAndWidth);
			// The social icons stack under the headshot, each 5 pixels below the one above it.
			picFB.Left = picDradabex.Left + 22;
			picFB.Top = picDradabex.Top + picDradabex.Height + 5;
			picFB.Click += picAboutFB_Click;
			if (File.Exists(".\\Resources\\Images\\facebook_icon.png"))
			{
				picFB.Image = Image.FromFile(".\\Resources\\Images\\facebook_icon.png");
				about.Controls.Add(picFB);
			}

			// Twitter logo
			PictureBox picTwitter = new PictureBox();
			picTwitter.AutoSize = false;
			picTwitter.Size = new Size(imgHeightAndWidth, imgHeightAndWidth);
			picTwitter.Left = picDradabex.Left + 22;
			picTwitter.Top = picFB.Top + picFB.Height + 5;
			picTwitter.Click += picAboutTwitter_Click;
			if (File.Exists(".\\Resources\\Images\\twitter_icon.png"))
			{
				picTwitter.Image = Image.FromFile(".\\Resources\\Images\\twitter_icon.png");
				about.Controls.Add(picTwitter);
			}
			
			// TextBox containing text from about.txt
			TextBox txtGetAbout = new TextBox();
			txtGetAbout.Font = new Font("Verdana", 10f);
			txtGetAbout.Multiline = true;
			txtGetAbout.ScrollBars = ScrollBars.Vertical;
			txtGetAbout.Height = about.Height / 2;
			// The text box fills the width left of the headshot, minus 28 pixels, and half the
			// window height, e.g. 400 wide less a 100 pixel photo gives 272.
			txtGetAbout.Width = about.Width - picDradabex.Width - 28;
			about.Controls.Add(txtGetAbout);
			txtGetAbout.Top = aboutHeader.Top + aboutHeader.Height + 2;
			txtGetAbout.Left = picDradabex.Left + picDradabex.Width;

			// Populate textbox with the "about.txt" file contents
			string aboutContent = File.ReadAllText(".\\Resources\\Texts\\about.txt");
			txtGetAbout.Text = aboutContent;
			// Clearing the selection keeps the loaded text from appearing highlighted when the
			// window opens.
			txtGetAbout.SelectionStart = 0;
			txtGetAbout.SelectionLength = 0;
			
			// Logo below the "about.txt" file contents
			PictureBox picWMS = new PictureBox();
			picWMS.AutoSize = true;
			picWMS.Left = 0;
			picWMS.Top = txtGetAbout.Top + txtGetAbout.Height + 5;
			picWMS.Click += pbWMS_Click;
			if (File.Exists(".\\Resources\\Images\\lanviTor.png"))
			{
				picWMS.Image = Image.FromFile(".\\Resources\\Images\\lanviTor.png");
				about.Controls.Add(picWMS);
			}
			
			// A close button in pop-up at bottom corner
			Button closeBtn = new Button();
			closeBtn.Text = "&Close";
			closeBtn.Width = 50;
			closeBtn.Left = 337;
			closeBtn.Top = picWMS.Top + picWMS.Height + 5;
			about.Controls.Add(closeBtn);

			// Show the pop-up on top of other windows
			about.TopMost = true;
			// The window is shown before it is moved, because the position is set from its final
			// size relative to the main form's stored left and top.
			about.Show();
			// Center the pop-up window over this main form.
			int bigLeft = (this.Width - about.Width) / 2;
			bigLeft += iMainFormLeft;
			int bigTop = (this.Height - about.Height) / 2;
			bigTop += iMainFormTop;
			about.Location = new Point(bigLeft, bigTop);
			
			// Attach click events for controls in pop-up
			closeBtn.Click += btnAboutClose_Click;
		} // end AboutToolStripMenuItemClick() method
		
        void picAboutProgrammer_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("drarotra@gmail.com");
            string msg = "The programmer's email address has been copied to your clipboard.";
            MessageBox.Show(msg, "Copied!", MessageBoxButtons.OK);

        }

		void picAboutFB_Click(object sender, EventArgs e)
		{
			launchLanviTorFB();
            // The About window is closed after launching the link so the browser is not hidden
            // behind a TopMost window.
            about.Close();
		} // end FB page launching method
		
		void picAboutTwitter_Click(object sender, EventArgs e)
		{
			Process.Start("https://twitter.com/drarotra");
            about.Close();
		} // end programmer's Twitter
		
		void pbWMS_Click(object sender, EventArgs e)
		{
            about.Close();
			launchLanviTorFB();
		} // end logo clicked

        private void launchLanviTorFB()
        {
            Process.Start("https://facebook.com/LanviTor");
        }
		
		void btnCreateProofer_Click(object sender, EventArgs e)
		{
			// Convert the proofreader name into a file path + name.
			string path = convertProofreaderNameToLowercaseWithoutSpaces(txtProoferName.Text);
			
			// Flag cases where the proofreader's name is too short
			if (((txtProoferName.Text.Length < 4)) || (path.Length < 1))
			{
				// Flag that the proofreader's name must be a minimum of 4-char (mandatory)
				MessageBox.Show("Proofreader's name must be minimum of 4 character in length.", "Name too short", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtProoferName.Focus();
				// The placeholder text is restored and selected so the next typing replaces it.
				txtProoferName.Text = "Proofreader name";
				txtProoferName.SelectAll();
				return;
			}
			
			// Check for the placeholder text being ignored, and attempt to create it in output file name
			if (txtProoferName.Text.ToLower() == "proofreader name")
			{
				txtProoferName.Focus();
				txtProoferName.SelectAll();
				MessageBox.Show("Please change the placeholder text to a valid proofreader name.");
				return;
			}
			
			try
			{
				// See whether any optional fields were omitted by user.
				string warnWhichOptionalStuffWasOmitted = string.Empty;
				if (txtProoferWebsite.Text.Trim().Length < 1)
				{
					warnWhichOptionalStuffWasOmitted += "You omitted website URL info. ";
				}
				
				if (txtProoferFB.Text.Trim().Length < 1)
				{
					warnWhichOptionalStuffWasOmitted += "You omitted Facebook page. ";
				}
				
				if (txtProoferPhone.Text.Trim().Length < 1)
				{
					warnWhichOptionalStuffWasOmitted += "You omitted a phone number.";
				}

                string[] linesToWrite = new string[5] { 
				    "Name^" + txtProoferName.Text.Trim(),
					"Email^" + txtProoferEmail.Text.Trim(),
					"Website^" + txtProoferWebsite.Text.Trim(),
					"FB^" + txtProoferFB.Text.Trim(),
					"Phone^" + txtProoferPhone.Text.Trim()
				};
                
                if (linesToWrite[1].EndsWith("^")) // 2nd array element Is email address (see above)
                { linesToWrite[1] += "{blank}"; }
                if (linesToWrite[2].EndsWith("^")) // 3rd array element is Website (see above)
                { linesToWrite[2] += "{blank}"; }
                if (linesToWrite[3].EndsWith("^")) // 4th array element is FB (see above)
                { linesToWrite[3] += "{blank}"; }
                if (linesToWrite[4].EndsWith("^")) // 5th array element is PHone (see above)
                { linesToWrite[4] += "{blank}"; }
				
				// Generate this proofreader's data file anew, filed away into proper folder.
				string proofreaderFilePath = ".\\Resources\\Proofreaders\\" + path + ".txt";
				
				// As for customers, a proofreader whose file already exists is not saved again.
				if (File.Exists(proofreaderFilePath))
				{
					MessageBox.Show("A proofreader file on " + txtProoferName.Text + " already exists.", "File creation aborted",
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				File.WriteAllLines(proofreaderFilePath, linesToWrite);

				warnWhichOptionalStuffWasOmitted += Environment.NewLine + Environment.NewLine;
				// The omitted-fields text built above is replaced here rather than appended to,
				// and the message is not shown.
				warnWhichOptionalStuffWasOmitted = "Proofreader data was saved to file \""
					+ proofreaderFilePath + "\".";
                
				// Update the status bar statistics, viz. the number of proofreaders
				updateStatusLabel();
				
				updateProofreaderListboxLabel();

				// Update the listbox
				if (lbxProofers.Items.Contains("No proofreaders on file..."))
				{
					// Reset the default message about no proofreaders on file since now we are populating the first one.
					lbxProofers.Items.Clear();
				}
				lbxProofers.Items.Add(txtProoferName.Text);

				// Briefly show a confirmation that the data was written successfully to file.
				showBriefEyeCandyProofreaderSaved();
				
				// Blank out the proofreader's name for next entry
				txtProoferName.Text = string.Empty;
				txtProoferName.Focus();

				// Refresh main form to include the number of proofreaders now on file in the listbox
				updateProofreaderListboxLabel();
				
			}	// end try
			catch (Exception error)
			{
				MessageBox.Show(error.Message, "Error attempting to save Proofreader to file");
			}	// end catch
		} // end btnCreateProofer_Click()

		void BtnCreateCusterClick(object sender, EventArgs e)
		{
			// Convert the customer name into a file path + name.
			string path = convertProofreaderNameToLowercaseWithoutSpaces(txtCustomerName.Text);
			
			// Flag cases where the customer's name is too short
			if (((txtCustomerName.Text.Length < 4)) || (path.Length < 1))
			{
				// Flag that the customer's name must be a minimum of 4-char (mandatory)
				MessageBox.Show("Customer's name must be minimum of 4 character in length.", "Name too short", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtCustomerName.Focus();
				txtCustomerName.Text = "Customer name";
				txtCustomerName.SelectAll();
				return;
			}
			
			// Check for the placeholder text being ignored, and attempt to create it in output file name
			if (txtCustomerName.Text.ToLower() == "customer name")
			{
				txtCustomerName.Focus();
				txtCustomerName.SelectAll();
				MessageBox.Show("Please change the placeholder text to a valid customer name.");
				return;
			}
			
			// Before allowing another customer to be saved, check that one by this name
			// doesn't already exist!
			if (!Directory.Exists(customersDir))
				Directory.CreateDirectory(customersDir);
			DirectoryInfo di = new DirectoryInfo(customersDir);
			
			// Get all files in customers folder
			FileInfo[] custFiles = di.GetFiles("*.txt");
			
			// Check each file to see if the customer name already has a TXT-root file
			foreach (FileInfo fi in custFiles)
			{
				string fileRootName = Path.GetFileNameWithoutExtension(fi.FullName);
				// Duplicates are found by comparing converted file names, so names differing only
				// in case or spaces count as the same customer.
				if (fileRootName == path)
				{
					MessageBox.Show("A customer file on " + txtCustomerName.Text + " already exists.", "File creation aborted",
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}

			// Make a new customer with user input
			Customer theCust = new Customer(
                txtCustomerName.Text, txtCustomerEmail.Text, txtCustomerWebsite.Text, txtCustomerFB.Text, txtCustomerPhone.Text);
			
			// Flag unutilized textboxes for record-keeping
			if (theCust.Email.Trim().Length < 5)
			{
				theCust.Email = "{blank}";
			}
			
			if (theCust.Website.Trim().Length < 5)
			{
				theCust.Website = "{blank}";
			}
			
			if (theCust.FB.Trim().Length < 5)
			{
				theCust.FB = "{blank}";
			}
			
			if (theCust.Phone.Trim().Length < 7)
			{
				theCust.Phone = "{blank}";
			}
			
			// Actually write the file
			string customerFilePath = ".\\Resources\\Customers\\" + path + ".txt";
			string[] linesToWrite = new String[5] { 
			    "Name^" + theCust.Name,
				"Email^" + theCust.Email,
				"Website^" + theCust.Website,
				"FB^" + theCust.FB,
				"Phone^" + theCust.Phone
			};
			
			// Write the file
			try
			{
				File.WriteAllLines(customerFilePath, linesToWrite);
				
				// Alert the user that the file was written in confirmation that the UI refresh (listbox & such) is finished for end user
				string iconImagePath = ".\\Resources\\Images\\custCreated.png";
				// The listbox and status bar are refreshed only when the confirmation image
				// exists; without it the file is still written but the UI is not updated.
				if (File.Exists(iconImagePath))
				{
					// Show the confirmation image to indicate data was written successfully to file.
					picCustUpdated.Size = new Size(225, 225);
					if (picCustUpdated.Image != null) picCustUpdated.Image.Dispose();
					picCustUpdated.Image = Image.FromFile(@"" + iconImagePath);
					picCustUpdated.Visible = true;
					// This timestamp lets the confirmation image be hidden after a short interval
					// elsewhere.
					lastShowingOfPicUpdated = DateTime.Now;
					
					// One added customer should increase list of customers in customers listbox and the status bar.
					if (!lbxCusters.Items.Contains(txtCustomerName.Text.Trim()))
					{
						if (lbxCusters.Items.Contains("No customers on file..."))
						{
							// Reset the default message about no customers on file since now we are populating the first one.
							lbxCusters.Items.Remove("No customers on file...");
						}
						
						// Update the listbox
						lbxCusters.Items.Add(txtCustomerName.Text.Trim());
						updateCustomersListboxLabel();
						
						// Update status label
						updateStatusLabel();
					}
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message, "Error in BtnCreateCusterClick()");
			}
		}

		void BtnUpdateFiledCusterEmailClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileCustomerData(txtFiledCusterName.Text);
		}
		
		void BtnUpdateFiledCusterWebsiteClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileCustomerData(txtFiledCusterName.Text);
		}
		
		void BtnUpdateFiledCusterFBClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileCustomerData(txtFiledCusterName.Text);
		}
		
		void BtnUpdateFiledCusterPhoneClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileCustomerData(txtFiledCusterName.Text);
		}
		
		void BtnUpdateFiledProoferEmailClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileProofreaderData(txtFiledProoferName.Text);
		}
		
		void BtnUpdateFiledProoferWebsiteClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileProofreaderData(txtFiledProoferName.Text);
		}
		
		void BtnUpdateFiledProoferFBClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileProofreaderData(txtFiledProoferName.Text);
		}
		
		void BtnUpdateFiledProoferPhoneClick(object sender, EventArgs e)
		{
			// Write all data on form Panel
			updateOnFileProofreaderData(txtFiledProoferName.Text);
		}
		
		void btnAboutClose_Click(object sender, EventArgs e)
		{
			about.Close();
		}

		void BtnCreateTransactionClick(object sender, EventArgs e)
		{
			// Caption for each message box thrown during validation
			string inconsistencyMessageBoxCaption = "Unable to create transaction";
			
			if (lbxCustTrans.SelectedIndex < 0)
			{
				MessageBox.Show("No customer has been selected.", inconsistencyMessageBoxCaption);
				return;
			}
			
			if (lbxProofTrans.SelectedIndex < 0)
			{
				MessageBox.Show("No proofreader has been selected.", inconsistencyMessageBoxCaption);
				return;
			}
			
			if (!(rdoCustPayment.Checked) && !(rdoProofRefund.Checked))
			{
				MessageBox.Show("Transaction type is not selected.", inconsistencyMessageBoxCaption);
				return;
			}
			
			// With no payment type chosen, the list is sorted and index 7 selected as a default,
			// then the click ends so the user must press again to save.
			if (cboPaymentType.SelectedIndex < 0)
			{
				// Show user the list of values, and prepare a default of "PayPal" selected
				cboPaymentType.Sorted = true;
				cboPaymentType.SelectedIndex = 7; // appears item 7 in list is PayPal
				return;
			}
			
			// Scrub textbox for trailing extra space characters
			String projectTitle = txtTitleToBeProofed.Text.Trim();
			// Reversing, trimming and reversing again repeats the trim already done, leaving the
			// title unchanged.
			projectTitle = ReverseString(projectTitle).Trim();
			projectTitle = ReverseString(projectTitle);
			if (projectTitle.Length < 1)
			{
				MessageBox.Show("You didn't specify a book title.", inconsistencyMessageBoxCaption);
				txtTitleToBeProofed.Focus();
				return;
			}
			// A title of exactly one character reaches this check, since an empty title was
			// rejected above.
			if (projectTitle.Length < 2)
			{
				MessageBox.Show("Book title must be a minimum of two characters in length.", inconsistencyMessageBoxCaption);
				txtTitleToBeProofed.Focus();
				return;
			}
			
			// Put scrubbed title back inside textbox
			txtTitleToBeProofed.Text = projectTitle;
			
			// On the fly object init
			string whichProofreader = lbxProofTrans.Items[lbxProofTrans.SelectedIndex].ToString();
			Proofreader theProofer = RetrieveProofreaderObjectDataFromFile(whichProofreader);
			
			string whichCustomer = lbxCustTrans.Items[lbxCustTrans.SelectedIndex].ToString();
			Customer theCust = RetrieveCustomerObjectDataFromFile(whichCustomer);
			
			int howManyDollars = (int) numUpDownDollars.Value;
			int howManyCents = (int) numUpDownCents.Value;
			
			TypeOfTransaction theTypeOfTransaction = TypeOfTransaction.PaymentByCustomer;
			if (rdoProofRefund.Checked)
			{
				theTypeOfTransaction = TypeOfTransaction.RefundByProofreader;
			}
				
			// PayPal is kept if the combobox text matches none of the cases below.
			ThePaymentTypes thePaymentType = ThePaymentTypes.PayPal;	// baseline default
			string paymentTypeFromCombobox = cboPaymentType.Items[cboPaymentType.SelectedIndex].ToString();
			switch (paymentTypeFromCombobox)
			{
				case "Bitcoin":
					thePaymentType = ThePaymentTypes.Bitcoin;
					break;
				case "Cash" :
					thePaymentType = ThePaymentTypes.Cash;
					break;
				case "Cashier's Check":
					thePaymentType = ThePaymentTypes.CashiersCheck;
					break;
				case "Credit Card":
					thePaymentType = ThePaymentTypes.CreditCard;
					break;
				case "Debit Card":
					thePaymentType = ThePaymentTypes.DebitCard;
					break;
				case "Free":
					thePaymentType = ThePaymentTypes.Free;
					break;
				case "Money Order":
					thePaymentType = ThePaymentTypes.MoneyOrder;
					break;
				case "PayPal":
					thePaymentType = ThePaymentTypes.PayPal;
					break;
				case "Personal Check":
					thePaymentType = ThePaymentTypes.PersonalCheck;
					break;
				case "Wire Transfer":
					thePaymentType = ThePaymentTypes.WireTransfer;
					break;
			}
			
			// Converting to the short date string and parsing back drops the time of day, so
			// date-only values are compared and stored; it relies on the current culture parsing
			// its own short format.
			string dateOfTransactionFabricated = dtTransactionDate.Value.ToShortDateString();
			ProofreadTransaction thePfTxn = new ProofreadTransaction(
				theProofer
				, theCust
				, theTypeOfTransaction
				, howManyDollars
				, howManyCents
				, txtTitleToBeProofed.Text
				, DateTime.Parse(dateOfTransactionFabricated)
				, thePaymentType
			);
			
			// Summary of the values passed into the constructor
			string consolePrintout = "Here are the values that will be passed into the "
				+ "ProofreaderTransaction constructor:" + Environment.NewLine + Environment.NewLine;
			consolePrintout += "Proofreader: " + theProofer.Name + Environment.NewLine;
			consolePrintout += "Customer: " + theCust.Name + Environment.NewLine;
			
			// Determine whether a matching or similar transaction is already on file.
			bool anExistingTransFileDiffersOnlyByTransactionDate = false;
			anExistingTransFileDiffersOnlyByTransactionDate = 
				AnExistingTransFileDiffersOnlyByTransactionDate(thePfTxn);
			
			bool anExistingTransFileMatchesAllExceptTransDateAndAmount = false;
			anExistingTransFileMatchesAllExceptTransDateAndAmount =
				AnExistingTransFileMatchesAllExceptTransDateAndAmount(thePfTxn);
			
			// All three duplicate checks run before any decision; an exact match takes priority
			// and blocks saving outright.
			bool anExistingTransFileContainsThisTransactionData = false;
			anExistingTransFileContainsThisTransactionData =
				AnExistingTransFileContainsThisTransactionData(thePfTxn);

			if (anExistingTransFileContainsThisTransactionData)
			{
				string theMessage = @"An identical transaction already exists on file!";
				string theBoxCaption = "Values shown on screen were not saved";
				MessageBox.Show(theMessage, theBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			else if (anExistingTransFileMatchesAllExceptTransDateAndAmount 
			         || anExistingTransFileDiffersOnlyByTransactionDate)
			{
				string theMessage = "A transaction on file is quite similar to the transaction whose data is shown here, ";
				theMessage += "differing only by payment amount and/or transaction date. ";
				theMessage += "Save this transaction as an additional transaction conducted regarding the same proofreading ";
				theMessage += "title?";
				DialogResult dlgRes = MessageBox.Show(theMessage,
				                                      "Save transaction?",
				                                      MessageBoxButtons.YesNo,
				                                      MessageBoxIcon.Question);
				// Only proceed with save on Yes
				if (dlgRes == DialogResult.Yes)
				{
					WriteProofreadTransactionToFile(thePfTxn);
				} // end if
			} // end else if
			else
			{
				// Neither of the eval'ed book contentions is true, so proceed with new txn
				WriteProofreadTransactionToFile(thePfTxn);
			}
		} // end BtnCreateTransactionClick() method
	} // end MainForm class
}	// end namespace Talvovio
