using LorbeLia.HelpWrappers;
using LorbeLia.LorbeLiaResources;
using LorbeLia.PrinterModels;

namespace LorbeLia
{
    public partial class PDMLIPrintForm
    {
        private struct CONFIG_TYPE
        {
            public string NAME ;

            public string TYPE_RANGE ;

            public string UNIT ;

            public bool RESTART_NEEDED ;

            public bool DEBUG;

            public bool IDLE_ONLY;

            public byte[] DEFAULT_VALUE ;
        }

        public  enum TabPageName
        {
            Status,
            Postview,
            Formats,
            Settings,
            Advanced
        }

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDMLIPrintForm));
            this.cmdHelp = new System.Windows.Forms.Button();
            this.lbStFirmwareVersion = new System.Windows.Forms.Label();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.btnClearErrors = new System.Windows.Forms.Button();
            this.txtPendingErrors = new System.Windows.Forms.TextBox();
            this.lblPrinterStatus = new System.Windows.Forms.Label();
            this.lbPDVersion = new System.Windows.Forms.Label();
            this.lbStLanguage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb9 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lb10 = new System.Windows.Forms.Label();
            this.lbStCount = new System.Windows.Forms.Label();
            this.lbStFormat = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.cmdSchließen = new System.Windows.Forms.Button();
            this.cmdAuslesen = new System.Windows.Forms.Button();
            this.cmdSpeichern = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPostview = new System.Windows.Forms.TabPage();
            this.picPostView = new PrinterDriverDLL.Picturebox.ScalablePictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbHead = new System.Windows.Forms.ComboBox();
            this.labelHead = new System.Windows.Forms.Label();
            this.cmdSaveBmp = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabFormat = new System.Windows.Forms.TabPage();
            this.cmdSavePrintFormat = new System.Windows.Forms.Button();
            this.lblNoQtyRestriction = new System.Windows.Forms.Label();
            this.nmQuantity = new System.Windows.Forms.NumericUpDown();
            this.lstFormats = new System.Windows.Forms.ListBox();
            this.cmdDeletePrintFormat = new System.Windows.Forms.Button();
            this.cmdStop = new System.Windows.Forms.Button();
            this.cmdLoadPrintFormat = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnTriggerPrint = new System.Windows.Forms.Button();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.tabPageDruckereinstellungen = new System.Windows.Forms.TabPage();
            this.chkShowDebug = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabParameters = new System.Windows.Forms.TabPage();
            this.pnlParameter = new System.Windows.Forms.Panel();
            this.lvEditArray = new LorbeLia.HelpWrappers.EditableProperties();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.lvEdit = new LorbeLia.HelpWrappers.EditableProperties();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.tabPrintFormatParameters = new System.Windows.Forms.TabPage();
            this.tabExpert = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.cmdPCDate = new System.Windows.Forms.Button();
            this.pickerTime = new System.Windows.Forms.DateTimePicker();
            this.cmdPCTime = new System.Windows.Forms.Button();
            this.lbDate = new System.Windows.Forms.Label();
            this.pickerDate = new System.Windows.Forms.DateTimePicker();
            this.lbTime = new System.Windows.Forms.Label();
            this.grpFirmwareUpdate = new System.Windows.Forms.GroupBox();
            this.lblActualizeFWInfo = new System.Windows.Forms.Label();
            this.btnFirmwareUpdate = new System.Windows.Forms.Button();
            this.groupBoxFonts = new System.Windows.Forms.GroupBox();
            this.lbFontsInfo = new System.Windows.Forms.Label();
            this.cmdFonts = new System.Windows.Forms.Button();
            this.gbSetDefault = new System.Windows.Forms.GroupBox();
            this.cbTimingParamter = new System.Windows.Forms.CheckBox();
            this.cbSpezParameter = new System.Windows.Forms.CheckBox();
            this.cbGeneralParamter = new System.Windows.Forms.CheckBox();
            this.cbRestoreFactoryConfiguration = new System.Windows.Forms.CheckBox();
            this.cbDeleteAllFormats = new System.Windows.Forms.CheckBox();
            this.cbSetupParameter = new System.Windows.Forms.CheckBox();
            this.cmdSetDefault = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPageStatus.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPostview.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmQuantity)).BeginInit();
            this.tabPageDruckereinstellungen.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabParameters.SuspendLayout();
            this.pnlParameter.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpFirmwareUpdate.SuspendLayout();
            this.groupBoxFonts.SuspendLayout();
            this.gbSetDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.UseVisualStyleBackColor = true;
            // 
            // lbStFirmwareVersion
            // 
            resources.ApplyResources(this.lbStFirmwareVersion, "lbStFirmwareVersion");
            this.lbStFirmwareVersion.Name = "lbStFirmwareVersion";
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.btnClearErrors);
            this.tabPageStatus.Controls.Add(this.txtPendingErrors);
            this.tabPageStatus.Controls.Add(this.lblPrinterStatus);
            this.tabPageStatus.Controls.Add(this.lbPDVersion);
            this.tabPageStatus.Controls.Add(this.lbStLanguage);
            this.tabPageStatus.Controls.Add(this.label1);
            this.tabPageStatus.Controls.Add(this.lbStFirmwareVersion);
            this.tabPageStatus.Controls.Add(this.lb9);
            this.tabPageStatus.Controls.Add(this.lblStatus);
            this.tabPageStatus.Controls.Add(this.lb10);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // btnClearErrors
            // 
            resources.ApplyResources(this.btnClearErrors, "btnClearErrors");
            this.btnClearErrors.Name = "btnClearErrors";
            this.btnClearErrors.UseVisualStyleBackColor = true;
            this.btnClearErrors.Click += new System.EventHandler(this.btnClearErrors_Click);
            // 
            // txtPendingErrors
            // 
            this.txtPendingErrors.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtPendingErrors, "txtPendingErrors");
            this.txtPendingErrors.Name = "txtPendingErrors";
            this.txtPendingErrors.ReadOnly = true;
            // 
            // lblPrinterStatus
            // 
            resources.ApplyResources(this.lblPrinterStatus, "lblPrinterStatus");
            this.lblPrinterStatus.Name = "lblPrinterStatus";
            // 
            // lbPDVersion
            // 
            resources.ApplyResources(this.lbPDVersion, "lbPDVersion");
            this.lbPDVersion.Name = "lbPDVersion";
            // 
            // lbStLanguage
            // 
            resources.ApplyResources(this.lbStLanguage, "lbStLanguage");
            this.lbStLanguage.Name = "lbStLanguage";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lb9
            // 
            resources.ApplyResources(this.lb9, "lb9");
            this.lb9.Name = "lb9";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lb10
            // 
            resources.ApplyResources(this.lb10, "lb10");
            this.lb10.Name = "lb10";
            // 
            // lbStCount
            // 
            resources.ApplyResources(this.lbStCount, "lbStCount");
            this.lbStCount.Name = "lbStCount";
            // 
            // lbStFormat
            // 
            resources.ApplyResources(this.lbStFormat, "lbStFormat");
            this.lbStFormat.Name = "lbStFormat";
            // 
            // lb3
            // 
            resources.ApplyResources(this.lb3, "lb3");
            this.lb3.Name = "lb3";
            // 
            // lb2
            // 
            resources.ApplyResources(this.lb2, "lb2");
            this.lb2.Name = "lb2";
            // 
            // lb1
            // 
            resources.ApplyResources(this.lb1, "lb1");
            this.lb1.Name = "lb1";
            // 
            // cmdSchließen
            // 
            resources.ApplyResources(this.cmdSchließen, "cmdSchließen");
            this.cmdSchließen.Name = "cmdSchließen";
            this.cmdSchließen.UseVisualStyleBackColor = true;
            this.cmdSchließen.Click += new System.EventHandler(this.cmdSchließen_Click);
            // 
            // cmdAuslesen
            // 
            resources.ApplyResources(this.cmdAuslesen, "cmdAuslesen");
            this.cmdAuslesen.Name = "cmdAuslesen";
            this.cmdAuslesen.UseVisualStyleBackColor = true;
            this.cmdAuslesen.Click += new System.EventHandler(this.cmdAuslesen_Click);
            // 
            // cmdSpeichern
            // 
            resources.ApplyResources(this.cmdSpeichern, "cmdSpeichern");
            this.cmdSpeichern.Name = "cmdSpeichern";
            this.cmdSpeichern.UseVisualStyleBackColor = true;
            this.cmdSpeichern.Click += new System.EventHandler(this.cmdSpeichern_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Controls.Add(this.tabPostview);
            this.tabControl.Controls.Add(this.tabFormat);
            this.tabControl.Controls.Add(this.tabPageDruckereinstellungen);
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControlNG_SelectedIndexChanged);
            // 
            // tabPostview
            // 
            this.tabPostview.Controls.Add(this.picPostView);
            this.tabPostview.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPostview, "tabPostview");
            this.tabPostview.Name = "tabPostview";
            this.tabPostview.UseVisualStyleBackColor = true;
            // 
            // picPostView
            // 
            resources.ApplyResources(this.picPostView, "picPostView");
            this.picPostView.Name = "picPostView";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbHead);
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Controls.Add(this.cmdSaveBmp);
            this.panel1.Controls.Add(this.progressBar1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbHead
            // 
            resources.ApplyResources(this.cbHead, "cbHead");
            this.cbHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHead.FormattingEnabled = true;
            this.cbHead.Name = "cbHead";
            this.cbHead.SelectedIndexChanged += new System.EventHandler(this.cbHead_SelectedIndexChanged);
            // 
            // labelHead
            // 
            resources.ApplyResources(this.labelHead, "labelHead");
            this.labelHead.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelHead.Name = "labelHead";
            // 
            // cmdSaveBmp
            // 
            resources.ApplyResources(this.cmdSaveBmp, "cmdSaveBmp");
            this.cmdSaveBmp.Name = "cmdSaveBmp";
            this.cmdSaveBmp.UseVisualStyleBackColor = true;
            this.cmdSaveBmp.Click += new System.EventHandler(this.cmdSaveBmp_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // tabFormat
            // 
            this.tabFormat.Controls.Add(this.cmdSavePrintFormat);
            this.tabFormat.Controls.Add(this.lblNoQtyRestriction);
            this.tabFormat.Controls.Add(this.nmQuantity);
            this.tabFormat.Controls.Add(this.lstFormats);
            this.tabFormat.Controls.Add(this.cmdDeletePrintFormat);
            this.tabFormat.Controls.Add(this.cmdStop);
            this.tabFormat.Controls.Add(this.cmdLoadPrintFormat);
            this.tabFormat.Controls.Add(this.btnPrint);
            this.tabFormat.Controls.Add(this.btnTriggerPrint);
            this.tabFormat.Controls.Add(this.btnTestPrint);
            this.tabFormat.Controls.Add(this.lb1);
            this.tabFormat.Controls.Add(this.lbStCount);
            this.tabFormat.Controls.Add(this.lbStFormat);
            this.tabFormat.Controls.Add(this.lb3);
            this.tabFormat.Controls.Add(this.lb2);
            resources.ApplyResources(this.tabFormat, "tabFormat");
            this.tabFormat.Name = "tabFormat";
            this.tabFormat.UseVisualStyleBackColor = true;
            // 
            // cmdSavePrintFormat
            // 
            resources.ApplyResources(this.cmdSavePrintFormat, "cmdSavePrintFormat");
            this.cmdSavePrintFormat.Name = "cmdSavePrintFormat";
            this.cmdSavePrintFormat.UseVisualStyleBackColor = true;
            this.cmdSavePrintFormat.Click += new System.EventHandler(this.cmdSavePrintFormat_Click);
            // 
            // lblNoQtyRestriction
            // 
            resources.ApplyResources(this.lblNoQtyRestriction, "lblNoQtyRestriction");
            this.lblNoQtyRestriction.Name = "lblNoQtyRestriction";
            // 
            // nmQuantity
            // 
            resources.ApplyResources(this.nmQuantity, "nmQuantity");
            this.nmQuantity.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nmQuantity.Name = "nmQuantity";
            this.nmQuantity.ValueChanged += new System.EventHandler(this.nmQuantity_ValueChanged);
            // 
            // lstFormats
            // 
            this.lstFormats.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lstFormats, "lstFormats");
            this.lstFormats.FormattingEnabled = true;
            this.lstFormats.Name = "lstFormats";
            this.lstFormats.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFormats.SelectedIndexChanged += new System.EventHandler(this.lstFormats_SelectedIndexChanged);
            // 
            // cmdDeletePrintFormat
            // 
            resources.ApplyResources(this.cmdDeletePrintFormat, "cmdDeletePrintFormat");
            this.cmdDeletePrintFormat.Name = "cmdDeletePrintFormat";
            this.cmdDeletePrintFormat.UseVisualStyleBackColor = true;
            this.cmdDeletePrintFormat.Click += new System.EventHandler(this.cmdDeletePrintFormat_Click);
            // 
            // cmdStop
            // 
            resources.ApplyResources(this.cmdStop, "cmdStop");
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.UseVisualStyleBackColor = true;
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // cmdLoadPrintFormat
            // 
            resources.ApplyResources(this.cmdLoadPrintFormat, "cmdLoadPrintFormat");
            this.cmdLoadPrintFormat.Name = "cmdLoadPrintFormat";
            this.cmdLoadPrintFormat.UseVisualStyleBackColor = true;
            this.cmdLoadPrintFormat.Click += new System.EventHandler(this.cmdLoadPrintFormat_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnTriggerPrint
            // 
            resources.ApplyResources(this.btnTriggerPrint, "btnTriggerPrint");
            this.btnTriggerPrint.Name = "btnTriggerPrint";
            this.btnTriggerPrint.UseVisualStyleBackColor = true;
            this.btnTriggerPrint.Click += new System.EventHandler(this.btnTriggerPrint_Click);
            // 
            // btnTestPrint
            // 
            resources.ApplyResources(this.btnTestPrint, "btnTestPrint");
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.UseVisualStyleBackColor = true;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // tabPageDruckereinstellungen
            // 
            this.tabPageDruckereinstellungen.Controls.Add(this.chkShowDebug);
            this.tabPageDruckereinstellungen.Controls.Add(this.tabControl1);
            this.tabPageDruckereinstellungen.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPageDruckereinstellungen, "tabPageDruckereinstellungen");
            this.tabPageDruckereinstellungen.Name = "tabPageDruckereinstellungen";
            this.tabPageDruckereinstellungen.UseVisualStyleBackColor = true;
            // 
            // chkShowDebug
            // 
            resources.ApplyResources(this.chkShowDebug, "chkShowDebug");
            this.chkShowDebug.Name = "chkShowDebug";
            this.chkShowDebug.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabParameters);
            this.tabControl1.Controls.Add(this.tabPrintFormatParameters);
            this.tabControl1.Controls.Add(this.tabExpert);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabParameters
            // 
            this.tabParameters.Controls.Add(this.pnlParameter);
            resources.ApplyResources(this.tabParameters, "tabParameters");
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.UseVisualStyleBackColor = true;
            // 
            // pnlParameter
            // 
            this.pnlParameter.Controls.Add(this.lvEditArray);
            this.pnlParameter.Controls.Add(this.lvEdit);
            resources.ApplyResources(this.pnlParameter, "pnlParameter");
            this.pnlParameter.Name = "pnlParameter";
            // 
            // lvEditArray
            // 
            this.lvEditArray.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            resources.ApplyResources(this.lvEditArray, "lvEditArray");
            this.lvEditArray.FullRowSelect = true;
            this.lvEditArray.GridLines = true;
            this.lvEditArray.InputVariables = ((System.Collections.Generic.List<LorbeLia.HelpWrappers.EditableProperties.strucColumnInfo>)(resources.GetObject("lvEditArray.InputVariables")));
            this.lvEditArray.Name = "lvEditArray";
            this.lvEditArray.ReadOnly = false;
            this.lvEditArray.UseCompatibleStateImageBehavior = false;
            this.lvEditArray.ValidationType = null;
            this.lvEditArray.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // lvEdit
            // 
            this.lvEdit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            resources.ApplyResources(this.lvEdit, "lvEdit");
            this.lvEdit.FullRowSelect = true;
            this.lvEdit.GridLines = true;
            this.lvEdit.InputVariables = ((System.Collections.Generic.List<LorbeLia.HelpWrappers.EditableProperties.strucColumnInfo>)(resources.GetObject("lvEdit.InputVariables")));
            this.lvEdit.Name = "lvEdit";
            this.lvEdit.ReadOnly = false;
            this.lvEdit.UseCompatibleStateImageBehavior = false;
            this.lvEdit.ValidationType = null;
            this.lvEdit.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // tabPrintFormatParameters
            // 
            resources.ApplyResources(this.tabPrintFormatParameters, "tabPrintFormatParameters");
            this.tabPrintFormatParameters.Name = "tabPrintFormatParameters";
            this.tabPrintFormatParameters.UseVisualStyleBackColor = true;
            // 
            // tabExpert
            // 
            resources.ApplyResources(this.tabExpert, "tabExpert");
            this.tabExpert.Name = "tabExpert";
            this.tabExpert.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.grpTime);
            this.tabPageAdvanced.Controls.Add(this.grpFirmwareUpdate);
            this.tabPageAdvanced.Controls.Add(this.groupBoxFonts);
            this.tabPageAdvanced.Controls.Add(this.gbSetDefault);
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.cmdPCDate);
            this.grpTime.Controls.Add(this.pickerTime);
            this.grpTime.Controls.Add(this.cmdPCTime);
            this.grpTime.Controls.Add(this.lbDate);
            this.grpTime.Controls.Add(this.pickerDate);
            this.grpTime.Controls.Add(this.lbTime);
            resources.ApplyResources(this.grpTime, "grpTime");
            this.grpTime.Name = "grpTime";
            this.grpTime.TabStop = false;
            // 
            // cmdPCDate
            // 
            resources.ApplyResources(this.cmdPCDate, "cmdPCDate");
            this.cmdPCDate.Name = "cmdPCDate";
            this.cmdPCDate.UseVisualStyleBackColor = true;
            this.cmdPCDate.Click += new System.EventHandler(this.cmdPCDate_Click);
            // 
            // pickerTime
            // 
            this.pickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.pickerTime, "pickerTime");
            this.pickerTime.Name = "pickerTime";
            this.pickerTime.ShowUpDown = true;
            this.pickerTime.ValueChanged += new System.EventHandler(this.pickerTime_ValueChanged);
            // 
            // cmdPCTime
            // 
            resources.ApplyResources(this.cmdPCTime, "cmdPCTime");
            this.cmdPCTime.Name = "cmdPCTime";
            this.cmdPCTime.UseVisualStyleBackColor = true;
            this.cmdPCTime.Click += new System.EventHandler(this.cmdPCTime_Click);
            // 
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // pickerDate
            // 
            this.pickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.pickerDate, "pickerDate");
            this.pickerDate.Name = "pickerDate";
            this.pickerDate.ValueChanged += new System.EventHandler(this.pickerDate_ValueChanged);
            // 
            // lbTime
            // 
            resources.ApplyResources(this.lbTime, "lbTime");
            this.lbTime.Name = "lbTime";
            // 
            // grpFirmwareUpdate
            // 
            this.grpFirmwareUpdate.Controls.Add(this.lblActualizeFWInfo);
            this.grpFirmwareUpdate.Controls.Add(this.btnFirmwareUpdate);
            resources.ApplyResources(this.grpFirmwareUpdate, "grpFirmwareUpdate");
            this.grpFirmwareUpdate.Name = "grpFirmwareUpdate";
            this.grpFirmwareUpdate.TabStop = false;
            // 
            // lblActualizeFWInfo
            // 
            resources.ApplyResources(this.lblActualizeFWInfo, "lblActualizeFWInfo");
            this.lblActualizeFWInfo.Name = "lblActualizeFWInfo";
            // 
            // btnFirmwareUpdate
            // 
            resources.ApplyResources(this.btnFirmwareUpdate, "btnFirmwareUpdate");
            this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
            this.btnFirmwareUpdate.UseVisualStyleBackColor = true;
            this.btnFirmwareUpdate.Click += new System.EventHandler(this.btnFirmwareUpdate_Click);
            // 
            // groupBoxFonts
            // 
            this.groupBoxFonts.Controls.Add(this.lbFontsInfo);
            this.groupBoxFonts.Controls.Add(this.cmdFonts);
            resources.ApplyResources(this.groupBoxFonts, "groupBoxFonts");
            this.groupBoxFonts.Name = "groupBoxFonts";
            this.groupBoxFonts.TabStop = false;
            // 
            // lbFontsInfo
            // 
            resources.ApplyResources(this.lbFontsInfo, "lbFontsInfo");
            this.lbFontsInfo.Name = "lbFontsInfo";
            // 
            // cmdFonts
            // 
            resources.ApplyResources(this.cmdFonts, "cmdFonts");
            this.cmdFonts.Name = "cmdFonts";
            this.cmdFonts.UseVisualStyleBackColor = true;
            this.cmdFonts.Click += new System.EventHandler(this.cmdFonts_Click);
            // 
            // gbSetDefault
            // 
            this.gbSetDefault.Controls.Add(this.cbTimingParamter);
            this.gbSetDefault.Controls.Add(this.cbSpezParameter);
            this.gbSetDefault.Controls.Add(this.cbGeneralParamter);
            this.gbSetDefault.Controls.Add(this.cbRestoreFactoryConfiguration);
            this.gbSetDefault.Controls.Add(this.cbDeleteAllFormats);
            this.gbSetDefault.Controls.Add(this.cbSetupParameter);
            this.gbSetDefault.Controls.Add(this.cmdSetDefault);
            resources.ApplyResources(this.gbSetDefault, "gbSetDefault");
            this.gbSetDefault.Name = "gbSetDefault";
            this.gbSetDefault.TabStop = false;
            // 
            // cbTimingParamter
            // 
            resources.ApplyResources(this.cbTimingParamter, "cbTimingParamter");
            this.cbTimingParamter.Name = "cbTimingParamter";
            this.cbTimingParamter.UseVisualStyleBackColor = true;
            // 
            // cbSpezParameter
            // 
            resources.ApplyResources(this.cbSpezParameter, "cbSpezParameter");
            this.cbSpezParameter.Name = "cbSpezParameter";
            this.cbSpezParameter.UseVisualStyleBackColor = true;
            // 
            // cbGeneralParamter
            // 
            resources.ApplyResources(this.cbGeneralParamter, "cbGeneralParamter");
            this.cbGeneralParamter.Name = "cbGeneralParamter";
            this.cbGeneralParamter.UseVisualStyleBackColor = true;
            // 
            // cbRestoreFactoryConfiguration
            // 
            resources.ApplyResources(this.cbRestoreFactoryConfiguration, "cbRestoreFactoryConfiguration");
            this.cbRestoreFactoryConfiguration.Name = "cbRestoreFactoryConfiguration";
            this.cbRestoreFactoryConfiguration.UseVisualStyleBackColor = true;
            // 
            // cbDeleteAllFormats
            // 
            resources.ApplyResources(this.cbDeleteAllFormats, "cbDeleteAllFormats");
            this.cbDeleteAllFormats.Name = "cbDeleteAllFormats";
            this.cbDeleteAllFormats.UseVisualStyleBackColor = true;
            // 
            // cbSetupParameter
            // 
            resources.ApplyResources(this.cbSetupParameter, "cbSetupParameter");
            this.cbSetupParameter.Name = "cbSetupParameter";
            this.cbSetupParameter.UseVisualStyleBackColor = true;
            // 
            // cmdSetDefault
            // 
            resources.ApplyResources(this.cmdSetDefault, "cmdSetDefault");
            this.cmdSetDefault.Name = "cmdSetDefault";
            this.cmdSetDefault.UseVisualStyleBackColor = true;
            this.cmdSetDefault.Click += new System.EventHandler(this.cmdSetDefault_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // PDMLIPrintForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdSchließen);
            this.Controls.Add(this.cmdAuslesen);
            this.Controls.Add(this.cmdSpeichern);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDMLIPrintForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LorbeLiaForm_FormClosing);
            this.Load += new System.EventHandler(this.LorbeLiaForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NWPrinterForm_KeyDown);
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageStatus.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPostview.ResumeLayout(false);
            this.tabPostview.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabFormat.ResumeLayout(false);
            this.tabFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmQuantity)).EndInit();
            this.tabPageDruckereinstellungen.ResumeLayout(false);
            this.tabPageDruckereinstellungen.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.pnlParameter.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpFirmwareUpdate.ResumeLayout(false);
            this.groupBoxFonts.ResumeLayout(false);
            this.gbSetDefault.ResumeLayout(false);
            this.gbSetDefault.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Label lbStFirmwareVersion;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.Label lbStFormat;
        private System.Windows.Forms.Label lb9;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lb10;
        private System.Windows.Forms.Button cmdSchließen;
        private System.Windows.Forms.Button cmdAuslesen;
        private System.Windows.Forms.Button cmdSpeichern;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDruckereinstellungen;
        private System.Windows.Forms.Button cmdStop;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.Label lbStLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbStCount;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb2;
 
        private System.Windows.Forms.GroupBox gbSetDefault;
        private System.Windows.Forms.Button cmdSetDefault;
        private System.Windows.Forms.CheckBox cbSpezParameter;
        private System.Windows.Forms.CheckBox cbGeneralParamter;
        private System.Windows.Forms.CheckBox cbSetupParameter;
        private System.Windows.Forms.CheckBox cbTimingParamter;
        private System.Windows.Forms.CheckBox cbDeleteAllFormats;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbPDVersion;
        private System.Windows.Forms.GroupBox groupBoxFonts;
        private System.Windows.Forms.Label lbFontsInfo;
        private System.Windows.Forms.Button cmdFonts;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnTestPrint;
        private System.Windows.Forms.Button btnTriggerPrint;
        private System.Windows.Forms.CheckBox cbRestoreFactoryConfiguration;
        private System.Windows.Forms.TabPage tabFormat;
        private System.Windows.Forms.Button cmdDeletePrintFormat;
        private System.Windows.Forms.Button cmdLoadPrintFormat;
        private System.Windows.Forms.ListBox lstFormats;
        private System.Windows.Forms.NumericUpDown nmQuantity;
        private System.Windows.Forms.Label lblNoQtyRestriction;
        private System.Windows.Forms.GroupBox grpFirmwareUpdate;
        private System.Windows.Forms.Label lblActualizeFWInfo;
        private System.Windows.Forms.Button btnFirmwareUpdate;
        private System.Windows.Forms.ErrorProvider errorProvider1;
 
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblPrinterStatus;
       
        private System.Windows.Forms.Panel pnlParameter;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabParameters;
        private System.Windows.Forms.TabPage tabPrintFormatParameters;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private EditableProperties lvEditArray;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        public EditableProperties lvEdit;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.CheckBox chkShowDebug;
        private System.Windows.Forms.TabPage tabPostview;
        private PrinterDriverDLL.Picturebox.ScalablePictureBox picPostView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdSaveBmp;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button cmdSavePrintFormat;
        private System.Windows.Forms.Button btnClearErrors;
        private System.Windows.Forms.TextBox txtPendingErrors;
        private System.Windows.Forms.ComboBox cbHead;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.TabPage tabExpert;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Button cmdPCDate;
        private System.Windows.Forms.DateTimePicker pickerTime;
        private System.Windows.Forms.Button cmdPCTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.DateTimePicker pickerDate;
        private System.Windows.Forms.Label lbTime;

        #endregion
    }
}
