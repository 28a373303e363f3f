/******************************************************************************
 *  
 *  Notes:
 * * This method presents (shows) the Customer panel to the user, along with the 
 * necessary controls such as:
 * A) Labels with corresponding textboxes
 * B) Listbox of containing names of all customers on file. Selection of a name in the 
 * listbox causes the selected customer's data to be displayed in the 'Selected Customer' 
 * groupbox
*******************************************************************************/
using System;
using System.IO;
using System.Windows.Forms;

namespace Talvovio {
    public partial class MainForm : Form {

// =========================== NEW CUSTOMER PANEL (START) ======================
    /// NEW CUSTOMER PANEL FUNCTIONS:
    /// 01. presentNewCustomerPanel
    ///
    /// 
    /// Returns:
    /// Nothing

        private void presentNewCustomerPanel() {
            // Make sure the customer panel is the one shown
            showOnlyThisPanel("customer");

            // The entry fields are emptied on every visit, so the panel always opens blank for a
            // new customer.
            txtCustomerName.Text    = string.Empty;
            txtCustomerEmail.Text   = string.Empty;
            txtCustomerWebsite.Text = string.Empty;
            txtCustomerFB.Text      = string.Empty;
            txtCustomerPhone.Text   = string.Empty;
            setPropertiesForCustomerPanel();
            
            // Display the customers in the list box control in the customer panel
            int customerCnt = customersOnFile();            
            // Cleared before refilling so repeated visits do not list the same names twice.
            lbxCusters.Items.Clear();

            if(customerCnt > 0) {
                DirectoryInfo custDirInfo = new DirectoryInfo(customersDir);
                FileInfo[] fiArray = custDirInfo.GetFiles("*.txt");
                // ReadAllLines below replaces this array, so its size of 5 does not limit how many
                // lines a file may have.
                string[] sContent = new string [5]; // the array is the contents of the file
                char[] sDelimiter;
                string[] sParts;

                foreach(FileInfo file in fiArray){
                    sContent = File.ReadAllLines(file.FullName);
                    sDelimiter = new char[] { '^' };

                    /* sContent elements (one for each line in the file) look like this:
                     * "Name^<name>^"
                     * "Email:^<email>^"
                     * "Website^<website>^"
                     * "Facebook Page:^^" //when element is left blank
                     * "Phone^<phone>^"
                     */

                    foreach(string str in sContent) {
                        // With empty pieces removed, "Name^Ab^" splits to ["Name","Ab"], so
                        // sParts[1] holds the name; a blank line or a name line with no value is
                        // passed over.
                        sParts = str.Split(sDelimiter, StringSplitOptions.RemoveEmptyEntries);
                        if(sParts.Length > 1 && sParts[0] == "Name") {
                            // Every "Name" line adds an entry in file order, with no sorting done
                            // here.
                            lbxCusters.Items.Add(sParts[1]);
                        }
                    }
                }
                // With -1 nothing is chosen, so no customer's details are shown until the user
                // picks a name.
                lbxCusters.SelectedIndex = -1; // no selection made
            } else {
                // This message is added as an ordinary item when the count is 0. customersOnFile
                // counts every file while only *.txt files are read, so a folder holding only
                // other files shows no names and no message.
                lbxCusters.Items.Add("No customers on file...");
            }

            // let's see if we need to display help
            updateCustomersListboxLabel();
            updateStatusLabel(); 
        }

    //=========================================================================================
        
    }
}// ========================== NEW CUSTOMER PANEL (END) ==========================
