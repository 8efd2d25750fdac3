using PrinterDriverDLL.Components.Settings;
using System.Collections;
using System.Windows.Forms;

namespace PrinterDriverDLL.Components.Forms
{
    /// <summary>
    /// Displays a password dialog.
    /// </summary>
    public class DriverPasswordDialog : Form
    {
        #region Fields

        private string _sPasswordType = "";
        private string _sPasswordLabel;

        private bool _bPwok;
        private int _imageIndex;

        #endregion //Fields

        #region Constructor / Destructor


        public DriverPasswordDialog(ArrayList aPwList)
        {
            InitializeComponent();
            PwList = aPwList;
            picPW.Image = imageListPW.Images[0];
        }

        public DriverPasswordDialog()
        {
            InitializeComponent();
            PwList = new ArrayList();
            picPW.Image = imageListPW.Images[0];
        }

        #endregion //Constructor

        #region Public Methods and Operators

        /// <summary>
        /// Gets or sets the pw list.
        /// </summary>
        public ArrayList PwList { get; set; }

        /// <summary>
        /// Gets or sets the password type.
        /// </summary>
        /// <value> The type of the password. </value>
        public string PasswordType
        {
            get
            {
                return _sPasswordType;
            }
            set
            {
                _sPasswordType = value;
                if (_sPasswordLabel == null)
                    _sPasswordLabel = lbPassword.Text;
                lbPassword.Text = _sPasswordType + "-" + _sPasswordLabel;
            }
        }

        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                if (value >= 0 && value < imageListPW.Images.Count)
                {
                    _imageIndex = value;
                    picPW.Image = imageListPW.Images[_imageIndex];
                }
            }
        }

        public void AddPW(string sPW)
        {
            if (PwList != null)
            {
                PwList.Add(sPW);
            }
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Testet ob das Passwort in der Liste vorhanden ist oder eines der Master-Passwörter.
        /// </summary>
        private void CheckPassword()
        {
            try
            {
                int iGefunden = 0;
                string sPW = txtPassword.Text;
                if (sPW == SettingsProxy.GetInst().MasterPassword ||
                    sPW == SettingsProxy.GetInst().MasterPassword2)
                {
                    iGefunden = 100;
                    _bPwok = true;
                    Close();
                    return;
                }
                foreach (string sItem in PwList)
                {
                    if (sItem == sPW)
                    {
                        iGefunden++;
                    }
                }
                if (iGefunden > 0)
                {
                    _bPwok = true;
                    Close();
                }
                else
                {
                    _bPwok = false;
                    txtPassword.Text = "";
                }
            }
            catch (System.Exception e)
            {
                Logger.Log(e, "", this);
                _bPwok = false;
                DialogResult = DialogResult.Abort;
            }
        }

        private void PasswordDialogKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            if (e.KeyData == Keys.Return)
            {
                CheckPassword();
            }
        }

        /// <summary>
        /// Testet ob das Passwort in der Liste vorhanden ist.
        /// </summary>
        private void CmdOkClick(object sender, System.EventArgs e)
        {
            CheckPassword();
        }

        private void CmdAbbrechenClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PasswordDialogFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Abort)
                DialogResult = _bPwok ? DialogResult.OK : DialogResult.Cancel;
        }

        #endregion // Private Methods

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriverPasswordDialog));
            this.lbPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.picPW = new System.Windows.Forms.PictureBox();
            this.imageListPW = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picPW)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPassword
            // 
            this.lbPassword.AccessibleDescription = null;
            this.lbPassword.AccessibleName = null;
            resources.ApplyResources(this.lbPassword, "lbPassword");
            this.lbPassword.Font = null;
            this.lbPassword.Name = "lbPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = null;
            this.txtPassword.AccessibleName = null;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.Name = "txtPassword";
            // 
            // cmdOK
            // 
            this.cmdOK.AccessibleDescription = null;
            this.cmdOK.AccessibleName = null;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.BackgroundImage = null;
            this.cmdOK.Font = null;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.AccessibleDescription = null;
            this.cmdAbbrechen.AccessibleName = null;
            resources.ApplyResources(this.cmdAbbrechen, "cmdAbbrechen");
            this.cmdAbbrechen.BackgroundImage = null;
            this.cmdAbbrechen.Font = null;
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.UseVisualStyleBackColor = true;
            this.cmdAbbrechen.Click += new System.EventHandler(this.CmdAbbrechenClick);
            // 
            // picPW
            // 
            this.picPW.AccessibleDescription = null;
            this.picPW.AccessibleName = null;
            resources.ApplyResources(this.picPW, "picPW");
            this.picPW.BackgroundImage = null;
            this.picPW.Font = null;
            this.picPW.ImageLocation = null;
            this.picPW.Name = "picPW";
            this.picPW.TabStop = false;
            // 
            // imageListPW
            // 
            this.imageListPW.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPW.ImageStream")));
            this.imageListPW.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPW.Images.SetKeyName(0, "PW1.png");
            this.imageListPW.Images.SetKeyName(1, "PWSecFile.png");
            // 
            // DriverPasswordDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.picPW);
            this.Controls.Add(this.cmdAbbrechen);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lbPassword);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriverPasswordDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordDialogFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordDialogKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picPW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label lbPassword;
        private TextBox txtPassword;
        private Button cmdOK;
        private Button cmdAbbrechen;
        private PictureBox picPW;
        private System.ComponentModel.IContainer components;
        private ImageList imageListPW;

        #endregion
    }
}
