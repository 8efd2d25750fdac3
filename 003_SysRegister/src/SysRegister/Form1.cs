/*
 * Runs a registration dialog that shows the machine's hardware ID from HWKLoader and reads an
 * encrypted License.key from the adesign2 folder under the user's Personal folder. It then reports
 * whether the stored key matches this machine and, when licensing is enabled, also reads an
 * encrypted PrinterLicenses.key. Register chooses one of two paths by key length and reloads the
 * state afterwards. The e-mail, phone and fax buttons all build their request from GetRegisterInfo
 * once CheckFields passes. oLoader is set only by LoadLicenses, so Register_aDesign depends on the
 * Load event having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using aDesign2.Classes.SecurityClasses.Info;
using Encryption;
using System.Text;


namespace SysRegister
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
    {
        #region definitions

        const string ENCRYPT_KEY = "ABCDEFGHIJKLMNTS";

        /// <summary>
        /// Created in the constructor; every message box text, status text and support field is
        /// looked up through it, so it must exist before LoadLicenses runs.
        /// </summary>
        readonly ResourceManager oResManObj;
        /// <summary>
        /// Replaced on each LoadLicenses call; it supplies HW_ID and checkLicenseKey to both the
        /// load and the registration paths.
        /// </summary>
        HWKLoader oLoader;
        /// <summary>
        /// Static and writable so Program.Main can replace it before the form is built; it prefixes
        /// the window title, message boxes and every request text.
        /// </summary>
        public static string APP_NAME = "PDF-Konverter";

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbAppName;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHardware;
        private System.Windows.Forms.Button cmdCopy;
        private System.Windows.Forms.Button cmdRegister;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.TextBox txtUnlockKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdPaste;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button cmdFax;
        private System.Windows.Forms.Button cmdPhone;
        private System.Windows.Forms.Button cmdEMail;
        private System.Windows.Forms.Label lblCals;
        private System.Windows.Forms.NumericUpDown numCals;
        private System.Windows.Forms.GroupBox groupBox3;
        private Label lblAvailableLicenses;
        /// <summary>
        /// Keeps the designer text of lblAvailableLicenses as a template, in which LoadLicenses
        /// replaces every "0" with the license count. For example, a template of "Licenses: 0" with
        /// 3 registered becomes "Licenses: 3", and later reloads still start from the original "0".
        /// </summary>
        private readonly string availableLicenses = "";
        private Button cmdCopyCalRequest;
        private TextBox txtCalRequest;
        private Button btnOpen;
        private TextBox txtSerial;
        private Label label6;

        #region

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Captured before any reload overwrites the label, so the placeholder survives
            // repeated LoadLicenses calls.
            availableLicenses = lblAvailableLicenses.Text;

            oResManObj = new ResourceManager(@"SysRegister.Resources.ResMessages", Assembly.GetExecutingAssembly());
            // Runs once, after InitializeComponent has created the controls, so the application
            // name is prefixed to the title only once.
            this.SetInfo();
        }

        private void SetInfo()
        {
            // numCals still holds its designer value of 1 here, so the first request is built for
            // one license.
            string pLicReq = aDesign2.Classes.SecurityClasses.Info.License.GetInstance.CreateLicenseRequest(typeof(ac.Licensing.aDesign).Name, new List<string>() { numCals.Text });

            this.Text = APP_NAME + " " + this.Text;
            lbAppName.Text = APP_NAME;

            txtCalRequest.Text = pLicReq;
        }
        #endregion

        private void cmdCopy_Click(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtHardware.Text))
            {
                // Puts the hardware ID and the request text on two lines; nothing is copied while
                // the hardware ID is empty, even when a request exists.
                Clipboard.SetText(txtHardware.Text + Environment.NewLine + txtCalRequest.Text);
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            this.LoadLicenses();
        }

        /// <summary>
        /// Rebuilds the shown state from disk and runs again after every Register click. The status
        /// text is reset first and the license label is rebuilt from the saved template, so a
        /// second call does not keep stale values.
        /// </summary>
        private void LoadLicenses()
        {
            // These two lines sit outside the try, so an exception from HWKLoader reaches the
            // caller instead of the error message below.
            oLoader = new HWKLoader(APP_NAME);
            txtHardware.Text = oLoader.HW_ID;
            try
            {
                SysRegister.Info.KeyLoader oUnlocked;
                oUnlocked = this.LoadKeyFile();
                // Set before the check so that a missing, unreadable or non-matching key file
                // leaves the not-registered text.
                labelInfo.Text = oResManObj.GetString("message_NotRegistered");
                if (oUnlocked != null)
                {
                    // The stored key is validated against the ID of the current machine from
                    // oLoader, so a key made for other hardware leaves the fields empty.
                    if (oLoader.checkLicenseKey(oUnlocked.SWKey, oLoader.HW_ID))
                    {
                        txtName.Text = oUnlocked.RegisteredName;
                        txtSerial.Text = oUnlocked.ProductSerial;
                        txtUnlockKey.Text = oUnlocked.SWKey;
                        labelInfo.Text = this.oResManObj.GetString("message_IsRegistered");
                    }
                }

                string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "adesign2" + Path.DirectorySeparatorChar + "PrinterLicenses.key";
                // All five licensing controls follow the same flag, so the spinner, request and
                // count stay hidden when licensing is off.
                numCals.Visible = QLicense.License.UseLicensing;
                lblCals.Visible = QLicense.License.UseLicensing;
                txtCalRequest.Visible = QLicense.License.UseLicensing;
                cmdCopyCalRequest.Visible = QLicense.License.UseLicensing;
                lblAvailableLicenses.Visible = QLicense.License.UseLicensing;
                // The printer license file is read only when licensing is on and the file exists;
                // its decrypted text is appended below the unlock key.
                if (QLicense.License.UseLicensing && File.Exists(filename))
                {
                    SecStreamCryptor oCrypt = new SecStreamCryptor();
                    StreamReader sr = new StreamReader(oCrypt.DecryptStream(filename));
                    string keys = sr.ReadToEnd();
                    sr.Close();

                    // The count comes from RegisteredPrinterLicenses, not from the decrypted text.
                    // Setting numCals raises NumCals_ValueChanged when the value differs, and a
                    // count outside the spinner's range throws into the catch below.
                    var noOfLicenses = aDesign2.Classes.SecurityClasses.Info.License.RegisteredPrinterLicenses();
                    lblAvailableLicenses.Text = availableLicenses.Replace("0", noOfLicenses.ToString());
                    numCals.Value = noOfLicenses;
                    txtUnlockKey.Text += Environment.NewLine + keys;
                }
                
            }
            catch 
            {
                // Any failure after the hardware ID is read ends here with one generic error,
                // including a key file that cannot be decrypted or parsed; fields already set keep
                // their values.
                MessageBox.Show(oResManObj.GetString("message_error"),
                    APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns null when License.key does not exist; otherwise parsing is left to KeyLoader,
        /// and its exceptions reach the catch in LoadLicenses.
        /// </summary>
        private SysRegister.Info.KeyLoader LoadKeyFile(bool licenses = false)
        {
            string sFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "adesign2" + Path.DirectorySeparatorChar + "License.key";
            SysRegister.Info.KeyLoader oUnlocked = null;

            if (File.Exists(sFile))
                oUnlocked = new SysRegister.Info.KeyLoader(sFile);

            return oUnlocked;
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches the registration inputs and buttons together; NumCals_ValueChanged passes true,
        /// which turns them all on.
        /// </summary>
        private void SetFieldState(bool IsEnabled)
        {
            txtSerial.Enabled = IsEnabled;
            txtName.Enabled = IsEnabled;
            txtUnlockKey.Enabled = IsEnabled;
            cmdEMail.Enabled = IsEnabled;
            cmdFax.Enabled = IsEnabled;
            cmdPhone.Enabled = IsEnabled;
            cmdRegister.Enabled = IsEnabled;
        }

        private void cmdPaste_Click(object sender, System.EventArgs e)
        {
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                txtUnlockKey.Text = Clipboard.GetText();
            }
        }

        /// <summary>
        /// Setting the trimmed text can raise TextChanged once more, but that pass finds nothing to
        /// trim. Any edit also clears the red colour left by a failed registration.
        /// </summary>
        private void txtUnlockKey_TextChanged(object sender, System.EventArgs e)
        {
            txtUnlockKey.ForeColor = Color.Black;
            txtUnlockKey.Text = txtUnlockKey.Text.Trim();
        }

        private void cmdRegister_Click(object sender, System.EventArgs e)
        {
            // Key length decides the kind of key: more than 100 characters after trimming is
            // treated as printer license text, and 100 or fewer as the program unlock key. For
            // example, a 40-character key goes to Register_aDesign.
            if (txtUnlockKey.Text.Length > 100)
            {
                Register_Printers(txtUnlockKey.Text);
            }
            else
            {
                Register_aDesign();
            }

            // Runs after success and after failure, so the status, fields and license count are
            // re-read from the files.
            LoadLicenses();
        }

        private void Register_Printers(string txt)
        {
            // InstallLicense alone decides whether the text is valid and where it is stored; this
            // method only reports the result.
            if (aDesign2.Classes.SecurityClasses.Info.License.InstallLicense(txt))
            {
                MessageBox.Show(APP_NAME + oResManObj.GetString("message_GoodKey"), APP_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(oResManObj.GetString("message_InvalidKey"),
                                APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUnlockKey.ForeColor = Color.Red;
            }
        }

        private void Register_aDesign()
        {
            string sPath;
            string sFile;
            string sVal;
            // Character code 2 separates the fields written below, so a name or serial containing
            // it would split a field.
            string sField = Convert.ToChar(2).ToString();

            // Checks against the read-only hardware box, which LoadLicenses filled from
            // oLoader.HW_ID.
            if (oLoader.checkLicenseKey(txtUnlockKey.Text, txtHardware.Text))
            {
                sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "adesign2";
                sFile = sPath + Path.DirectorySeparatorChar + "License.key";
                sVal = "";

                // The record reads "HWKey = …", "SWKey = …", "Serial = …" and "User = …", each
                // followed by the separator, and ends with "Unlocked = true". For example, serial
                // S1 and user Ann give the fields "Serial = S1" and "User = Ann".
                sVal = sVal + "HWKey = " + txtHardware.Text + sField;
                sVal = sVal + "SWKey = " + txtUnlockKey.Text + sField;
                sVal = sVal + "Serial = " + txtSerial.Text + sField;
                sVal = sVal + "User = " + txtName.Text + sField;

                sVal += "Unlocked = true";

                StreamWriter sw;
                SecStreamCryptor oCrypt = new SecStreamCryptor();
                
                // The old file is deleted and the folder is created if absent, so EncryptStream
                // writes to a path where no file exists.
                if (File.Exists(sFile))
				{
					File.Delete(sFile);
				}
				if(!System.IO.Directory.Exists(sPath))
				{
					Directory.CreateDirectory(sPath);
				}
				// Close must run before LoadLicenses reads the file back through KeyLoader;
				// closing the writer also closes the stream from EncryptStream.
				sw = new StreamWriter(oCrypt.EncryptStream(sFile));
                sw.Write(sVal);
                sw.Close();

                MessageBox.Show(APP_NAME + oResManObj.GetString("message_GoodKey"), APP_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closes the dialog after success; the LoadLicenses call in cmdRegister_Click
                // still runs afterwards.
                cmdClose_Click(this, null);
            }
            else
            {
                MessageBox.Show(oResManObj.GetString("message_InvalidKey"),
                    APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUnlockKey.ForeColor = Color.Red;
            }
        }

        private void cmdEMail_Click(object sender, System.EventArgs e)
        {
            if (this.CheckFields())
            {
                RegisterByMail();
            }
        }

        private void RegisterByMail()
        {
            string pSubject;
            string pInfo;

            pSubject = APP_NAME + " Registration";

            pInfo = APP_NAME + " Registration" + Environment.NewLine;
            pInfo = pInfo + "========================================" + Environment.NewLine + Environment.NewLine;

            pInfo += this.GetRegisterInfo();

            // Opens the default mail client through a mailto link; EscapeDataString encodes the
            // line breaks and any "&" or "=" in the text so they do not split the query.
            Process.Start(String.Format("mailto:{0}?Subject={1}&Body={2}", "support@vendor.example", Uri.EscapeDataString(pSubject), Uri.EscapeDataString(pInfo)));
        }

        /// <summary>
        /// Shared by the e-mail, phone and fax paths; the printer license request line appears only
        /// when licensing is enabled, and the support block from GetACInfo always ends the text.
        /// </summary>
        private string GetRegisterInfo()
        {
            string pLicReq = aDesign2.Classes.SecurityClasses.Info.License.GetInstance.CreateLicenseRequest(typeof(ac.Licensing.aDesign).Name, new List<string>() { numCals.Text });
            string pInfo;

            pInfo = "Name: " + txtName.Text + Environment.NewLine;
            pInfo = pInfo + "Serial: " + txtSerial.Text + Environment.NewLine + Environment.NewLine;
            if (QLicense.License.UseLicensing)
                pInfo = pInfo + "Printer Licenses: " + pLicReq + Environment.NewLine + Environment.NewLine;
            
            pInfo = pInfo + "Hardware Key: " + txtHardware.Text + Environment.NewLine;
            pInfo = pInfo + "----------------------------------------" + Environment.NewLine + Environment.NewLine;
            pInfo = pInfo + "Address: " + Environment.NewLine;

            pInfo += this.GetACInfo();

            return pInfo;
        }

        private string GetACInfo()
        {
            string pInfo;

            // Six line breaks separate the empty "Address:" line from the support block, whose
            // texts come from the resources.
            pInfo = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            pInfo = pInfo
                    + this.oResManObj.GetString("field_support")
                    + Environment.NewLine + "========"
                    + Environment.NewLine + Environment.NewLine

                    + this.oResManObj.GetString("field_Address")
                    + Environment.NewLine + Environment.NewLine

                    + this.oResManObj.GetString("field_telephone")
                    + Environment.NewLine
                    + this.oResManObj.GetString("field_fax")
                    + Environment.NewLine
                    + this.oResManObj.GetString("field_email")
                    + Environment.NewLine;
            return pInfo;
        }

        private void cmdPhone_Click(object sender, System.EventArgs e)
        {
            string sHeader;
            string pLicReq;

            if (this.CheckFields())
            {
                pLicReq = aDesign2.Classes.SecurityClasses.Info.License.GetInstance.CreateLicenseRequest(typeof(ac.Licensing.aDesign).Name, new List<string>() { numCals.Text });
                sHeader = "";
                // Shows the same text as the e-mail body under a localized header, in a message
                // box instead of sending it.
                sHeader = sHeader + APP_NAME + this.oResManObj.GetString("a_design_2_Registrierung")+ Environment.NewLine;
                sHeader = sHeader + "-------------------------" + Environment.NewLine;

                MessageBox.Show(sHeader + this.GetRegisterInfo(), APP_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmdFax_Click(object sender, System.EventArgs e)
        {
            Process oProc;
            string sTmp;
            string sHeader;
            string pLicReq;

            if (this.CheckFields())
            {
                oProc = new Process();
                pLicReq = aDesign2.Classes.SecurityClasses.Info.License.GetInstance.CreateLicenseRequest(typeof(ac.Licensing.aDesign).Name, new List<string>() { numCals.Text });

                // open file in notepad
                sTmp = System.IO.Path.GetTempFileName();
                // GetTempFileName creates an empty file; appending ".txt" gives a separate path
                // with a text extension for Notepad, and both are deleted afterwards.
                sTmp = sTmp + ".txt";
                sHeader = "";
                sHeader = sHeader + APP_NAME + this.oResManObj.GetString("a_design_2_Registrierung") + Environment.NewLine;
                sHeader = sHeader + "-------------------------" + Environment.NewLine + Environment.NewLine;

                // The request is written to the ".txt" path, and Notepad opens that path.
                File.WriteAllText(sTmp, sHeader + this.GetRegisterInfo());

                oProc.StartInfo.FileName = "notepad.exe";
                oProc.StartInfo.Arguments = sTmp;
                oProc.Start();
                // The files are deleted only after Notepad reports that it is idle for input.
                oProc.WaitForInputIdle();

                File.Delete(sTmp);
                // Removing the four characters of ".txt" gives back the empty file made by
                // GetTempFileName; for example, "tmp1A.tmp.txt" becomes "tmp1A.tmp".
                File.Delete(sTmp.Substring(0, sTmp.Length - 4));

                // The form is TopMost, so it is minimized to keep it from covering the Notepad
                // window.
                this.WindowState = FormWindowState.Minimized;

            }

        }

        private bool CheckFields()
        {
            // Every text needs at least two characters and the count must be positive; for
            // example, a one-letter name or a count of 0 fails.
            bool checkfields = (txtName.Text.Length > 1) && (txtHardware.Text.Length > 1) && (numCals.Value > 0) && (txtSerial.Text.Length > 1);

            if (!checkfields)
            {
                MessageBox.Show(oResManObj.GetString("message_MissingInfo"), APP_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return checkfields;
        }

        /// <summary>
        /// Regenerates the request from numCals.Value on every change, including the change made by
        /// LoadLicenses, and re-enables the inputs.
        /// </summary>
        private void NumCals_ValueChanged(object sender, EventArgs e)
        {
            SetFieldState(true);

            string pLicReq = aDesign2.Classes.SecurityClasses.Info.License.GetInstance.CreateLicenseRequest(typeof(ac.Licensing.aDesign).Name, new List<string>() { numCals.Value.ToString() });
            txtCalRequest.Text = pLicReq;
        }

        private void CmdCopyCalRequest_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCalRequest.Text))
            {
                Clipboard.SetText(txtCalRequest.Text);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openDlg = new System.Windows.Forms.OpenFileDialog())
                {
                    openDlg.Filter = "License File|*.lic";
                    openDlg.Multiselect = false;
                    openDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (openDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        FileInfo fi = new FileInfo(openDlg.FileName);
                        if (File.Exists(fi.FullName))
                        {
                            // The extension is checked again, ignoring case, after the dialog
                            // filter. The whole file text becomes the unlock key, so a file longer
                            // than 100 characters registers as printer licenses.
                            if (fi.Extension.ToLower(CultureInfo.InvariantCulture).EndsWith(".lic"))
                            {
                                string licenseString = File.ReadAllText(fi.FullName);
                                txtUnlockKey.Text = licenseString;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged rather than shown, and the unlock key box keeps its
                // previous text.
                PrinterDriverDLL.Logger.Log(ex, "AddProgramFromFile", this);
            }
        }




        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components that need disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources. numCals is set to 1 before
        /// its ValueChanged handler is attached, so that first value does not regenerate the
        /// request.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbAppName = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHardware = new System.Windows.Forms.TextBox();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.cmdRegister = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.txtUnlockKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdCopyCalRequest = new System.Windows.Forms.Button();
            this.txtCalRequest = new System.Windows.Forms.TextBox();
            this.lblCals = new System.Windows.Forms.Label();
            this.numCals = new System.Windows.Forms.NumericUpDown();
            this.lblAvailableLicenses = new System.Windows.Forms.Label();
            this.cmdPaste = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmdFax = new System.Windows.Forms.Button();
            this.cmdPhone = new System.Windows.Forms.Button();
            this.cmdEMail = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnOpen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCals)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbAppName
            // 
            resources.ApplyResources(this.lbAppName, "lbAppName");
            this.lbAppName.BackColor = System.Drawing.Color.White;
            this.lbAppName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbAppName.Name = "lbAppName";
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.BackColor = System.Drawing.Color.White;
            this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelInfo.Name = "labelInfo";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtHardware
            // 
            resources.ApplyResources(this.txtHardware, "txtHardware");
            this.txtHardware.BackColor = System.Drawing.Color.White;
            this.txtHardware.Name = "txtHardware";
            this.txtHardware.ReadOnly = true;
            // 
            // cmdCopy
            // 
            resources.ApplyResources(this.cmdCopy, "cmdCopy");
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdRegister
            // 
            resources.ApplyResources(this.cmdRegister, "cmdRegister");
            this.cmdRegister.Name = "cmdRegister";
            this.cmdRegister.UseVisualStyleBackColor = true;
            this.cmdRegister.Click += new System.EventHandler(this.cmdRegister_Click);
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // txtUnlockKey
            // 
            resources.ApplyResources(this.txtUnlockKey, "txtUnlockKey");
            this.txtUnlockKey.BackColor = System.Drawing.Color.White;
            this.txtUnlockKey.Name = "txtUnlockKey";
            this.txtUnlockKey.TextChanged += new System.EventHandler(this.txtUnlockKey_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cmdCopyCalRequest);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtHardware);
            this.groupBox1.Controls.Add(this.txtCalRequest);
            this.groupBox1.Controls.Add(this.lblCals);
            this.groupBox1.Controls.Add(this.cmdCopy);
            this.groupBox1.Controls.Add(this.numCals);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmdCopyCalRequest
            // 
            resources.ApplyResources(this.cmdCopyCalRequest, "cmdCopyCalRequest");
            this.cmdCopyCalRequest.Name = "cmdCopyCalRequest";
            this.cmdCopyCalRequest.UseVisualStyleBackColor = true;
            this.cmdCopyCalRequest.Click += new System.EventHandler(this.CmdCopyCalRequest_Click);
            // 
            // txtCalRequest
            // 
            resources.ApplyResources(this.txtCalRequest, "txtCalRequest");
            this.txtCalRequest.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCalRequest.Name = "txtCalRequest";
            // 
            // lblCals
            // 
            resources.ApplyResources(this.lblCals, "lblCals");
            this.lblCals.Name = "lblCals";
            // 
            // numCals
            // 
            resources.ApplyResources(this.numCals, "numCals");
            this.numCals.Name = "numCals";
            this.numCals.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCals.ValueChanged += new System.EventHandler(this.NumCals_ValueChanged);
            // 
            // lblAvailableLicenses
            // 
            resources.ApplyResources(this.lblAvailableLicenses, "lblAvailableLicenses");
            this.lblAvailableLicenses.Name = "lblAvailableLicenses";
            // 
            // cmdPaste
            // 
            resources.ApplyResources(this.cmdPaste, "cmdPaste");
            this.cmdPaste.Name = "cmdPaste";
            this.cmdPaste.UseVisualStyleBackColor = true;
            this.cmdPaste.Click += new System.EventHandler(this.cmdPaste_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtSerial);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.cmdFax);
            this.groupBox2.Controls.Add(this.cmdPhone);
            this.groupBox2.Controls.Add(this.cmdEMail);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.Name = "txtSerial";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // cmdFax
            // 
            resources.ApplyResources(this.cmdFax, "cmdFax");
            this.cmdFax.Name = "cmdFax";
            this.cmdFax.UseVisualStyleBackColor = true;
            this.cmdFax.Click += new System.EventHandler(this.cmdFax_Click);
            // 
            // cmdPhone
            // 
            resources.ApplyResources(this.cmdPhone, "cmdPhone");
            this.cmdPhone.Name = "cmdPhone";
            this.cmdPhone.UseVisualStyleBackColor = true;
            this.cmdPhone.Click += new System.EventHandler(this.cmdPhone_Click);
            // 
            // cmdEMail
            // 
            resources.ApplyResources(this.cmdEMail, "cmdEMail");
            this.cmdEMail.Name = "cmdEMail";
            this.cmdEMail.UseVisualStyleBackColor = true;
            this.cmdEMail.Click += new System.EventHandler(this.cmdEMail_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblAvailableLicenses);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmdRegister);
            this.groupBox3.Controls.Add(this.txtUnlockKey);
            this.groupBox3.Controls.Add(this.btnOpen);
            this.groupBox3.Controls.Add(this.cmdPaste);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.lbAppName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCals)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
