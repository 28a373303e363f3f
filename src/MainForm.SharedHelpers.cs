/******************************************************************************
 *  
 *  Notes: This file is where all help methods SHARED BETWEEN TWO OR MORE PANELS 
 *  are stored. Also, you can have a method that incorporates 
 *  data collection, which involves no panel manipulation. DON'T PLACE SINGLE
 *  PANEL HELPER METHODS HERE. THEY GO IN THE FILE FOR THE SINGLE PANEL.
 * 
*******************************************************************************/

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Talvovio {
    public partial class MainForm : Form {

    //=====================================================================================

        private void makeControlsOnProofreaderPanelVisible(string pnl, bool vis_switch) {
            // Only the "proofreader" name is handled; any other value leaves every control as it
            // was. When vis_switch is false the group box, labels, textboxes and listbox of that
            // panel are hidden, and when it is true they are all shown.
            switch(pnl) {

                case "proofreader": {
                    if(!vis_switch) {
                        gbSelectedProofer.Visible       = false;
                        lblNewProofreader.Visible       = false;
                        lblProoferName.Visible          = false;
                        txtProoferName.Visible          = false;
                        lblProoferEmail.Visible         = false;
                        txtProoferEmail.Visible         = false;
                        lblProoferWebsite.Visible       = false;
                        txtProoferWebsite.Visible       = false;
                        lblProoferFB.Visible            = false;
                        txtProoferFB.Visible            = false;
                        lblProoferPhone.Visible         = false;
                        txtProoferPhone.Visible         = false;
                        lblProofersExisting.Visible     = false;
                        lbxProofers.Visible             = false;
                    } else {
                        gbSelectedProofer.Visible       = true;
                        lblNewProofreader.Visible       = true;
                        lblProoferName.Visible          = true;
                        txtProoferName.Visible          = true;
                        lblProoferEmail.Visible         = true;
                        txtProoferEmail.Visible         = true;
                        lblProoferWebsite.Visible       = true;
                        txtProoferWebsite.Visible       = true;
                        lblProoferFB.Visible            = true;
                        txtProoferFB.Visible            = true;
                        lblProoferPhone.Visible         = true;
                        txtProoferPhone.Visible         = true;
                        lblProofersExisting.Visible     = true;
                        lbxProofers.Visible             = true;
                    }
                }
                break;
            }
        }

    //=====================================================================================
        /// <summary>
        /// This method shows a picBox that is held in a location near the user interface
        /// controls that are located within the new proofreader panel (pnlNewProofreader)
        /// </summary>
        private void showBriefEyeCandyProofreaderSaved() {
            // A 400 × 75 px box is placed 275 px left of the proofreader group box and 15 px below
            // its top. Zoom fits the image inside without stretching it.
            picUpdated.Size            = new Size(400, 75);
            picUpdated.BorderStyle     = BorderStyle.None;
            picUpdated.Left            = gbSelectedProofer.Left - 275;
            picUpdated.Top             = gbSelectedProofer.Top + 15;
            picUpdated.SizeMode        = PictureBoxSizeMode.Zoom;

            // When the image file is absent nothing is shown and the timestamp is left alone. When
            // it is present, the timestamp set here is what TimerTick measures its 1500 ms from
            // before hiding picUpdated.
            if(File.Exists(picProofreaderSavedPath)) {
                picUpdated.Visible     = true;
                if(picUpdated.Image != null) picUpdated.Image.Dispose();
                picUpdated.Image       = Image.FromFile(picProofreaderSavedPath);
                lastShowingOfPicUpdated = DateTime.Now;
            }
        }

    //=====================================================================================

        ///<summary>
        ///This method shows a picBox that is held in a location near the user interface
        /// controls that are located within the new proofreader panel (pnlNewProofreader)
        /// and pnlNewCustomer.
        ///</summary>
        private void showBriefUpdatedEyeCandy() {

            // ===============================================================================
            // =================== PROOFREADER PANEL SPECIFIC EYE CANDY ======================
            // ===============================================================================
            
            // New proofreader panel
            if(pnlNewProofreader.Visible) {
                // Both panel checks below run independently. showOnlyThisPanel normally leaves
                // only one panel visible, so usually just one picture appears. Both branches load
                // picUpdatedPath and stamp the shared lastShowingOfPicUpdated.
                picUpdated.Size            = new Size(150, 150);
                picUpdated.BorderStyle     = BorderStyle.None;
                // The square 150 × 150 px picture sits 175 px left of the group box, which is
                // closer than the wider saved picture above.
                picUpdated.Left            = gbSelectedProofer.Left - 175;
                picUpdated.Top             = gbSelectedProofer.Top  + 15;
                picUpdated.SizeMode        = PictureBoxSizeMode.Zoom;

                if(File.Exists(picUpdatedPath)) {
                    picUpdated.Visible      = true;
                    if(picUpdated.Image != null) picUpdated.Image.Dispose();
                    picUpdated.Image        = Image.FromFile(picUpdatedPath);
                    lastShowingOfPicUpdated = DateTime.Now;
                }
            }

            // ===============================================================================
            // ==================== CUSTOMER PANEL SPECIFIC EYE CANDY ========================
            // ===============================================================================
            
            // New customer panel
            if(pnlNewCustomer.Visible) {
                // The customer picture uses the same size and offsets, measured from
                // gbSelectedCuster, and its own picture box picCustUpdated.
                picCustUpdated.Size        = new Size(150, 150);
                picCustUpdated.BorderStyle = BorderStyle.None;
                picCustUpdated.Left        = gbSelectedCuster.Left - 175;
                picCustUpdated.Top         = gbSelectedCuster.Top + 15;
                picCustUpdated.SizeMode    = PictureBoxSizeMode.Zoom;

                if(File.Exists(picUpdatedPath)) {
                    picCustUpdated.Visible  = true;
                    if(picCustUpdated.Image != null) picCustUpdated.Image.Dispose();
                    picCustUpdated.Image    = Image.FromFile(picUpdatedPath);
                    lastShowingOfPicUpdated = DateTime.Now;
                }
            }
        }

    //=================================================================================================

        private int proofreadersOnFile() {
            // Counts every file in the proofreaders folder, whatever its extension. A missing
            // folder is created and 0 is returned, so callers never enumerate a folder that does
            // not exist.
            string proofDir = proofersDir; // gets from code file (MainForm public variable
            if ((!Directory.Exists(proofDir))) {
                Directory.CreateDirectory(proofDir);                
                return 0;
            }

            int proofreaderCnt = 0;
            DirectoryInfo proofDirInfo = new DirectoryInfo(proofDir);
            FileInfo[] fiArray = proofDirInfo.GetFiles();
            proofreaderCnt = fiArray.Length;
            return proofreaderCnt;
        }

    //=================================================================================================

        private int customersOnFile() {
            // Same rule for customers. Callers that build name lists from this folder read only
            // *.txt files, so a file of another kind raises this count without adding a name.
            string customerDir = customersDir; // gets from code file (MainForm public variable
            if ((!Directory.Exists(customerDir))) {
                Directory.CreateDirectory(customerDir);
                return 0;
            }

            int customerCnt = 0;
            DirectoryInfo custDirInfo = new DirectoryInfo(customerDir);
            FileInfo[] fiArray = custDirInfo.GetFiles();
            customerCnt = fiArray.Length;
            return customerCnt;
        }

    //==================================================================================
        private int transactionsOnFile() {
            // Unlike the proofreader, customer and project counts, only *.txt files are counted
            // here.
            string transDirectory = transDir; // gets from code file (MainForm public variable
            int transCnt    = 0;
            if ((!Directory.Exists(transDirectory))) {
                Directory.CreateDirectory(transDirectory);
                return transCnt;
            }

            DirectoryInfo custDirInfo = new DirectoryInfo(transDirectory);
            FileInfo[] fiArray = custDirInfo.GetFiles("*.txt");
            transCnt = fiArray.Length;
            return transCnt;
        }

    //====================================================================================
            
            private int projectsOnFile() {
                // Counts every file in the projects folder and creates the folder, returning 0,
                // when it is missing.
                string projDir = projectsDir;
                int proj_cnt    = 0;
                if(!Directory.Exists(projDir)) {
                    Directory.CreateDirectory(projDir);
                    return 0;
                }
                DirectoryInfo projDirInfo = new DirectoryInfo(projDir);
                FileInfo[] fiArray = projDirInfo.GetFiles();
                proj_cnt = fiArray.Length;
                return proj_cnt;
            }

        //=====================================================================
            // returns the total count of all progressions on file
            private int progressionsOnFile() {
                string progressionsPath = progsDir;
                int progsOnFile = 0;
                if(!Directory.Exists(progressionsPath)) {
                    Directory.CreateDirectory(progressionsPath);
                    return progsOnFile;
                }

                DirectoryInfo dirInfo = new DirectoryInfo(progressionsPath);
                // SearchOption.AllDirectories includes *.txt files in every subfolder of progsDir,
                // not just the top level.
                FileInfo[] fiArray    = dirInfo.GetFiles("*.txt" ,SearchOption.AllDirectories);
                progsOnFile = fiArray.Length;
                return progsOnFile;
            }

        //===================================================================
            // returns the total count of all progressions on file for the
            // given year
            private int progressionsOnFile(int year) {
                string progressionsPath = progsDir;
                int progsOnFile = 0;
                
                if(!Directory.Exists(progressionsPath)) {
                    Directory.CreateDirectory(progressionsPath);
                    return progsOnFile;
                }

                DirectoryInfo dirInfo = new DirectoryInfo(progressionsPath);
                FileInfo[] fiArray    = dirInfo.GetFiles("*.txt" ,SearchOption.AllDirectories);
                foreach(FileInfo fi in fiArray) {
                    // A file counts when its full path contains the year's digits anywhere. The
                    // match is a plain substring test, so a folder named for the year and a file
                    // name that happens to hold the same digits both count.
                    if(fi.FullName.Contains(year.ToString())) {
                        progsOnFile++;
                    }
                }
                return progsOnFile;
            }
    //=========================================================================================

        /// <summary>
        ///  Reads the name stored in a proofreader (or customer) file
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private string getProoferNameFromProofreaderFile(string filepath) {
            // 'Name' should be first element in the lines array, but write code that can handle any order
            string[] lines = new string[5]; // Name, Email, Website, Phonems Fb page
            // The 5-element array is replaced by the file's lines, however many there are.
            lines = File.ReadAllLines(filepath);            
            char[] delimiter = new char[] { '^' };
            string name      = string.Empty;

            // Looks for the first line whose first '^'-separated piece is "Name" and returns the
            // piece after it; for example, "Name^Ab" gives "Ab". Blank lines are passed over. The
            // result is an empty string when no such line is found.
            foreach(string str in lines) {
                // Skip elements that are empty
                if(str.EndsWith("^")) { 
                    if(str.StartsWith("Name")){ break; }
                } else if(str.Contains("^")) {
                    var sParts = str.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    if(sParts[0] == "Name") { 
                        name = sParts[1]; break;
                    }
                }
            }
            return name;
        }

    //====================================================================================
        private string convertProofreaderNameToLowercaseWithoutSpaces(string _name) {
            // For example, "Ab Cd Ef" becomes "abcdef". Only the space character is removed; tabs
            // and other whitespace stay.
            string low_name = _name.ToLower();
            if(low_name.Contains(" ")) {
                low_name = low_name.Replace(" ", "");
            }
            return low_name;
        }

    //=========================================================================================

        private string capitalize(string p) {
            string cap_str = string.Empty;
            // Empty or whitespace-only input returns an empty string. When the trimmed length is 1
            // the whole string is uppercased, so " x" gives " X". Otherwise only the first
            // character is uppercased: "proof" gives "Proof", but " ab" stays as it is because its
            // first character is a space.
            if(p.Trim().Length > 0) {
                if(p.Trim().Length == 1) {
                    return p.ToUpper();
                } else {
                    string _s2 = string.Empty;
                    char[] cArr = p.ToCharArray();
                    // GetUpperBound(0) + 1 equals the array length, so every character is copied.
                    for(int i = 0; i < cArr.GetUpperBound(0) + 1; i++) {
                        if(i == 0) {
                            _s2 += cArr[0].ToString().ToUpper();
                        } else {
                            _s2 += cArr[i].ToString();
                        }
                    }
                    return _s2;
                }
            } else {
                return cap_str;
            }
        }
    }

}
