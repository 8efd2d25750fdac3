namespace LorbeLia
{
  partial class LorbeLiaForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorbeLiaForm));
      this.lbHRD = new System.Windows.Forms.Label();
      this.nmBackwardSpeed = new System.Windows.Forms.NumericUpDown();
      this.lbBackwardSpeed = new System.Windows.Forms.Label();
      this.nmRewindSpeed = new System.Windows.Forms.NumericUpDown();
      this.nmPrintCycle = new System.Windows.Forms.NumericUpDown();
      this.nmPrintSep = new System.Windows.Forms.NumericUpDown();
      this.nmMotors = new System.Windows.Forms.NumericUpDown();
      this.nmECD = new System.Windows.Forms.NumericUpDown();
      this.nmEValveOff = new System.Windows.Forms.NumericUpDown();
      this.nmEValve = new System.Windows.Forms.NumericUpDown();
      this.nmPrintDelay = new System.Windows.Forms.NumericUpDown();
      this.lbMotors = new System.Windows.Forms.Label();
      this.lbECD = new System.Windows.Forms.Label();
      this.lbEValveOff = new System.Windows.Forms.Label();
      this.txtStError = new System.Windows.Forms.TextBox();
      this.lbEValve = new System.Windows.Forms.Label();
      this.lbPrintDelay = new System.Windows.Forms.Label();
      this.rbNo = new System.Windows.Forms.RadioButton();
      this.rbYes = new System.Windows.Forms.RadioButton();
      this.lbAdjTarget = new System.Windows.Forms.Label();
      this.lbRewindSpeed = new System.Windows.Forms.Label();
      this.lbPrintCycle = new System.Windows.Forms.Label();
      this.lbPrintSep = new System.Windows.Forms.Label();
      this.cmbExtSignal = new System.Windows.Forms.ComboBox();
      this.lbExtSignal = new System.Windows.Forms.Label();
      this.nmDensity = new System.Windows.Forms.NumericUpDown();
      this.lbKontrast = new System.Windows.Forms.Label();
      this.lbMirror = new System.Windows.Forms.Label();
      this.cmbMirror = new System.Windows.Forms.ComboBox();
      this.lbLanguage = new System.Windows.Forms.Label();
      this.cmbLanguage = new System.Windows.Forms.ComboBox();
      this.nmResistance = new System.Windows.Forms.NumericUpDown();
      this.lbResistance = new System.Windows.Forms.Label();
      this.nmPrintSpeed = new System.Windows.Forms.NumericUpDown();
      this.lbTime = new System.Windows.Forms.Label();
      this.lbDate = new System.Windows.Forms.Label();
      this.pickerTime = new System.Windows.Forms.DateTimePicker();
      this.pickerDate = new System.Windows.Forms.DateTimePicker();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.lbStFirmwareVersion = new System.Windows.Forms.Label();
      this.tabPageStatus = new System.Windows.Forms.TabPage();
      this.lblPrinterStatus = new System.Windows.Forms.Label();
      this.lbPDVersion = new System.Windows.Forms.Label();
      this.lbStLanguage = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lbStResistance = new System.Windows.Forms.Label();
      this.lbStDensity = new System.Windows.Forms.Label();
      this.lbStSpeed = new System.Windows.Forms.Label();
      this.lbStFolieLength = new System.Windows.Forms.Label();
      this.lb7 = new System.Windows.Forms.Label();
      this.lb6 = new System.Windows.Forms.Label();
      this.lb5 = new System.Windows.Forms.Label();
      this.lb4 = new System.Windows.Forms.Label();
      this.lb9 = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.lb10 = new System.Windows.Forms.Label();
      this.lbStCount = new System.Windows.Forms.Label();
      this.lbStFormat = new System.Windows.Forms.Label();
      this.lb3 = new System.Windows.Forms.Label();
      this.lb2 = new System.Windows.Forms.Label();
      this.lb1 = new System.Windows.Forms.Label();
      this.cmdSchließen = new System.Windows.Forms.Button();
      this.lbPrintSpeed = new System.Windows.Forms.Label();
      this.cmdAuslesen = new System.Windows.Forms.Button();
      this.cmdSpeichern = new System.Windows.Forms.Button();
      this.tabControlNG = new System.Windows.Forms.TabControl();
      this.tabPreview = new System.Windows.Forms.TabPage();
      this.picPostView = new PrinterDriverDLL.Picturebox.ScalablePictureBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblPostview = new System.Windows.Forms.Label();
      this.lblPreview = new System.Windows.Forms.Label();
      this.cmdSaveBmp = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.tabFormat = new System.Windows.Forms.TabPage();
      this.btnSendRS = new System.Windows.Forms.Button();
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
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabParameters = new System.Windows.Forms.TabPage();
      this.pnlParameter = new System.Windows.Forms.Panel();
      this.pnlTPExtra = new System.Windows.Forms.Panel();
      this.nmHeadReturnDelay = new System.Windows.Forms.NumericUpDown();
      this.lblHeadReturnDelay = new System.Windows.Forms.Label();
      this.nmDelayBetweenPrintheads = new System.Windows.Forms.NumericUpDown();
      this.lblDelayBetweenPrintheads = new System.Windows.Forms.Label();
      this.lbPrintSepMM = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.lbBackwardSpeedMM = new System.Windows.Forms.Label();
      this.lbPrintSpeedMM = new System.Windows.Forms.Label();
      this.lblRewindSpeedMM = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.lbKontrastProz = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.tabPrintFormatParameters = new System.Windows.Forms.TabPage();
      this.lvVariables = new LorbeLia.HelpWrappers.EditableAdvancedProperties();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.label6 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.cmdPCDate = new System.Windows.Forms.Button();
      this.cmdPCTime = new System.Windows.Forms.Button();
      this.tabPageAdvanced = new System.Windows.Forms.TabPage();
      this.grpFirmwareUpdate = new System.Windows.Forms.GroupBox();
      this.lblActualizeFWInfo = new System.Windows.Forms.Label();
      this.btnFirmwareUpdate = new System.Windows.Forms.Button();
      this.pnlTPExtra2 = new System.Windows.Forms.Panel();
      this.lblRibbonSpeed = new System.Windows.Forms.Label();
      this.MechanicalLengthMM = new System.Windows.Forms.Label();
      this.nmRibbonSpeed = new System.Windows.Forms.NumericUpDown();
      this.nmMechanicalLength = new System.Windows.Forms.NumericUpDown();
      this.lblRibbonSpeedMM = new System.Windows.Forms.Label();
      this.lblMechanicalLength = new System.Windows.Forms.Label();
      this.ckUseRibbon = new System.Windows.Forms.CheckBox();
      this.cbSaveInPrinterMemory = new System.Windows.Forms.CheckBox();
      this.label18 = new System.Windows.Forms.Label();
      this.groupBoxFonts = new System.Windows.Forms.GroupBox();
      this.lbFontsInfo = new System.Windows.Forms.Label();
      this.cmdFonts = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.gbSetDefault = new System.Windows.Forms.GroupBox();
      this.cbTimingParamter = new System.Windows.Forms.CheckBox();
      this.cbSpezParameter = new System.Windows.Forms.CheckBox();
      this.cbGeneralParamter = new System.Windows.Forms.CheckBox();
      this.cbRestoreFactoryConfiguration = new System.Windows.Forms.CheckBox();
      this.cbDeleteAllFormats = new System.Windows.Forms.CheckBox();
      this.cbSetupParameter = new System.Windows.Forms.CheckBox();
      this.cmdSetDefault = new System.Windows.Forms.Button();
      this.nmLateralAdvance = new System.Windows.Forms.NumericUpDown();
      this.lbNA = new System.Windows.Forms.Label();
      this.lbLA = new System.Windows.Forms.Label();
      this.lbUseRibbon = new System.Windows.Forms.Label();
      this.nmSideSteps = new System.Windows.Forms.NumericUpDown();
      this.tabCommonVariables = new System.Windows.Forms.TabPage();
      this.tabCommon = new System.Windows.Forms.TabControl();
      this.tabVar = new System.Windows.Forms.TabPage();
      this.txtCommonVariable5 = new System.Windows.Forms.TextBox();
      this.txtCommonVariable1 = new System.Windows.Forms.TextBox();
      this.label26 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.txtCommonVariable3 = new System.Windows.Forms.TextBox();
      this.label24 = new System.Windows.Forms.Label();
      this.txtCommonVariable2 = new System.Windows.Forms.TextBox();
      this.txtCommonVariable4 = new System.Windows.Forms.TextBox();
      this.label27 = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.tabYear = new System.Windows.Forms.TabPage();
      this.label51 = new System.Windows.Forms.Label();
      this.nmWeek = new System.Windows.Forms.NumericUpDown();
      this.label37 = new System.Windows.Forms.Label();
      this.label36 = new System.Windows.Forms.Label();
      this.label35 = new System.Windows.Forms.Label();
      this.label34 = new System.Windows.Forms.Label();
      this.label33 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.tdia6 = new System.Windows.Forms.TextBox();
      this.tdia5 = new System.Windows.Forms.TextBox();
      this.tdia4 = new System.Windows.Forms.TextBox();
      this.tdia3 = new System.Windows.Forms.TextBox();
      this.tdia2 = new System.Windows.Forms.TextBox();
      this.tdia1 = new System.Windows.Forms.TextBox();
      this.tdia0 = new System.Windows.Forms.TextBox();
      this.tabMonth = new System.Windows.Forms.TabPage();
      this.label50 = new System.Windows.Forms.Label();
      this.nmMonth = new System.Windows.Forms.NumericUpDown();
      this.label49 = new System.Windows.Forms.Label();
      this.label45 = new System.Windows.Forms.Label();
      this.label46 = new System.Windows.Forms.Label();
      this.label47 = new System.Windows.Forms.Label();
      this.label48 = new System.Windows.Forms.Label();
      this.label38 = new System.Windows.Forms.Label();
      this.label39 = new System.Windows.Forms.Label();
      this.label40 = new System.Windows.Forms.Label();
      this.label41 = new System.Windows.Forms.Label();
      this.label42 = new System.Windows.Forms.Label();
      this.label43 = new System.Windows.Forms.Label();
      this.label44 = new System.Windows.Forms.Label();
      this.tmes11 = new System.Windows.Forms.TextBox();
      this.tmes10 = new System.Windows.Forms.TextBox();
      this.tmes9 = new System.Windows.Forms.TextBox();
      this.tmes8 = new System.Windows.Forms.TextBox();
      this.tmes7 = new System.Windows.Forms.TextBox();
      this.tmes6 = new System.Windows.Forms.TextBox();
      this.tmes5 = new System.Windows.Forms.TextBox();
      this.tmes4 = new System.Windows.Forms.TextBox();
      this.tmes3 = new System.Windows.Forms.TextBox();
      this.tmes2 = new System.Windows.Forms.TextBox();
      this.tmes1 = new System.Windows.Forms.TextBox();
      this.tmes0 = new System.Windows.Forms.TextBox();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.txtAuditSite = new System.Windows.Forms.TextBox();
      this.label32 = new System.Windows.Forms.Label();
      this.txtAuditCustomer = new System.Windows.Forms.TextBox();
      this.label31 = new System.Windows.Forms.Label();
      this.txtAuditLine = new System.Windows.Forms.TextBox();
      this.label21 = new System.Windows.Forms.Label();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.label29 = new System.Windows.Forms.Label();
      this.nmTimeOffsetMinute = new System.Windows.Forms.NumericUpDown();
      this.label30 = new System.Windows.Forms.Label();
      this.nmTimeOffsetHour = new System.Windows.Forms.NumericUpDown();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label23 = new System.Windows.Forms.Label();
      this.nmSevenDayMinute = new System.Windows.Forms.NumericUpDown();
      this.label22 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.cboSevenDay = new System.Windows.Forms.ComboBox();
      this.nmSevenDayHour = new System.Windows.Forms.NumericUpDown();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.colName = new System.Windows.Forms.ColumnHeader();
      this.colValue = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      ((System.ComponentModel.ISupportInitialize)(this.nmBackwardSpeed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmRewindSpeed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintCycle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintSep)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMotors)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmECD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmEValveOff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmEValve)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmDensity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmResistance)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintSpeed)).BeginInit();
      this.tabPageStatus.SuspendLayout();
      this.tabControlNG.SuspendLayout();
      this.tabPreview.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabFormat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmQuantity)).BeginInit();
      this.tabPageDruckereinstellungen.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabParameters.SuspendLayout();
      this.pnlParameter.SuspendLayout();
      this.pnlTPExtra.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmHeadReturnDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmDelayBetweenPrintheads)).BeginInit();
      this.tabPrintFormatParameters.SuspendLayout();
      this.tabPageAdvanced.SuspendLayout();
      this.grpFirmwareUpdate.SuspendLayout();
      this.pnlTPExtra2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmRibbonSpeed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMechanicalLength)).BeginInit();
      this.groupBoxFonts.SuspendLayout();
      this.gbSetDefault.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmLateralAdvance)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmSideSteps)).BeginInit();
      this.tabCommonVariables.SuspendLayout();
      this.tabCommon.SuspendLayout();
      this.tabVar.SuspendLayout();
      this.tabYear.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmWeek)).BeginInit();
      this.tabMonth.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmMonth)).BeginInit();
      this.groupBox5.SuspendLayout();
      this.groupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmTimeOffsetMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmTimeOffsetHour)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmSevenDayMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmSevenDayHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // lbHRD
      // 
      resources.ApplyResources(this.lbHRD, "lbHRD");
      this.lbHRD.Name = "lbHRD";
      // 
      // nmBackwardSpeed
      // 
      resources.ApplyResources(this.nmBackwardSpeed, "nmBackwardSpeed");
      this.nmBackwardSpeed.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
      this.nmBackwardSpeed.Minimum = new decimal(new int[] { 75, 0, 0, 0 });
      this.nmBackwardSpeed.Name = "nmBackwardSpeed";
      this.nmBackwardSpeed.Value = new decimal(new int[] { 250, 0, 0, 0 });
      // 
      // lbBackwardSpeed
      // 
      resources.ApplyResources(this.lbBackwardSpeed, "lbBackwardSpeed");
      this.lbBackwardSpeed.Name = "lbBackwardSpeed";
      // 
      // nmRewindSpeed
      // 
      resources.ApplyResources(this.nmRewindSpeed, "nmRewindSpeed");
      this.nmRewindSpeed.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
      this.nmRewindSpeed.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
      this.nmRewindSpeed.Name = "nmRewindSpeed";
      this.nmRewindSpeed.Value = new decimal(new int[] { 100, 0, 0, 0 });
      // 
      // nmPrintCycle
      // 
      resources.ApplyResources(this.nmPrintCycle, "nmPrintCycle");
      this.nmPrintCycle.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      this.nmPrintCycle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmPrintCycle.Name = "nmPrintCycle";
      this.nmPrintCycle.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // nmPrintSep
      // 
      resources.ApplyResources(this.nmPrintSep, "nmPrintSep");
      this.nmPrintSep.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmPrintSep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmPrintSep.Name = "nmPrintSep";
      this.nmPrintSep.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // nmMotors
      // 
      resources.ApplyResources(this.nmMotors, "nmMotors");
      this.nmMotors.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmMotors.Name = "nmMotors";
      // 
      // nmECD
      // 
      resources.ApplyResources(this.nmECD, "nmECD");
      this.nmECD.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmECD.Name = "nmECD";
      // 
      // nmEValveOff
      // 
      resources.ApplyResources(this.nmEValveOff, "nmEValveOff");
      this.nmEValveOff.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmEValveOff.Name = "nmEValveOff";
      // 
      // nmEValve
      // 
      resources.ApplyResources(this.nmEValve, "nmEValve");
      this.nmEValve.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmEValve.Name = "nmEValve";
      // 
      // nmPrintDelay
      // 
      resources.ApplyResources(this.nmPrintDelay, "nmPrintDelay");
      this.nmPrintDelay.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmPrintDelay.Name = "nmPrintDelay";
      // 
      // lbMotors
      // 
      resources.ApplyResources(this.lbMotors, "lbMotors");
      this.lbMotors.Name = "lbMotors";
      // 
      // lbECD
      // 
      resources.ApplyResources(this.lbECD, "lbECD");
      this.lbECD.Name = "lbECD";
      // 
      // lbEValveOff
      // 
      resources.ApplyResources(this.lbEValveOff, "lbEValveOff");
      this.lbEValveOff.Name = "lbEValveOff";
      // 
      // txtStError
      // 
      this.txtStError.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.txtStError, "txtStError");
      this.txtStError.Name = "txtStError";
      this.txtStError.ReadOnly = true;
      // 
      // lbEValve
      // 
      resources.ApplyResources(this.lbEValve, "lbEValve");
      this.lbEValve.Name = "lbEValve";
      // 
      // lbPrintDelay
      // 
      resources.ApplyResources(this.lbPrintDelay, "lbPrintDelay");
      this.lbPrintDelay.Name = "lbPrintDelay";
      // 
      // rbNo
      // 
      resources.ApplyResources(this.rbNo, "rbNo");
      this.rbNo.Name = "rbNo";
      this.rbNo.TabStop = true;
      this.rbNo.UseVisualStyleBackColor = true;
      // 
      // rbYes
      // 
      resources.ApplyResources(this.rbYes, "rbYes");
      this.rbYes.Name = "rbYes";
      this.rbYes.TabStop = true;
      this.rbYes.UseVisualStyleBackColor = true;
      // 
      // lbAdjTarget
      // 
      resources.ApplyResources(this.lbAdjTarget, "lbAdjTarget");
      this.lbAdjTarget.Name = "lbAdjTarget";
      // 
      // lbRewindSpeed
      // 
      resources.ApplyResources(this.lbRewindSpeed, "lbRewindSpeed");
      this.lbRewindSpeed.Name = "lbRewindSpeed";
      // 
      // lbPrintCycle
      // 
      resources.ApplyResources(this.lbPrintCycle, "lbPrintCycle");
      this.lbPrintCycle.Name = "lbPrintCycle";
      // 
      // lbPrintSep
      // 
      resources.ApplyResources(this.lbPrintSep, "lbPrintSep");
      this.lbPrintSep.Name = "lbPrintSep";
      // 
      // cmbExtSignal
      // 
      this.cmbExtSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbExtSignal.FormattingEnabled = true;
      this.cmbExtSignal.Items.AddRange(new object[] {
            resources.GetString("cmbExtSignal.Items"),
            resources.GetString("cmbExtSignal.Items1")});
      resources.ApplyResources(this.cmbExtSignal, "cmbExtSignal");
      this.cmbExtSignal.Name = "cmbExtSignal";
      // 
      // lbExtSignal
      // 
      resources.ApplyResources(this.lbExtSignal, "lbExtSignal");
      this.lbExtSignal.Name = "lbExtSignal";
      // 
      // nmDensity
      // 
      resources.ApplyResources(this.nmDensity, "nmDensity");
      this.nmDensity.Name = "nmDensity";
      // 
      // lbKontrast
      // 
      resources.ApplyResources(this.lbKontrast, "lbKontrast");
      this.lbKontrast.Name = "lbKontrast";
      // 
      // lbMirror
      // 
      resources.ApplyResources(this.lbMirror, "lbMirror");
      this.lbMirror.Name = "lbMirror";
      // 
      // cmbMirror
      // 
      this.cmbMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMirror.FormattingEnabled = true;
      this.cmbMirror.Items.AddRange(new object[] {
            resources.GetString("cmbMirror.Items"),
            resources.GetString("cmbMirror.Items1")});
      resources.ApplyResources(this.cmbMirror, "cmbMirror");
      this.cmbMirror.Name = "cmbMirror";
      // 
      // lbLanguage
      // 
      resources.ApplyResources(this.lbLanguage, "lbLanguage");
      this.lbLanguage.Name = "lbLanguage";
      // 
      // cmbLanguage
      // 
      this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLanguage.FormattingEnabled = true;
      resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
      this.cmbLanguage.Name = "cmbLanguage";
      // 
      // nmResistance
      // 
      resources.ApplyResources(this.nmResistance, "nmResistance");
      this.nmResistance.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
      this.nmResistance.Name = "nmResistance";
      this.nmResistance.Value = new decimal(new int[] { 1000, 0, 0, 0 });
      // 
      // lbResistance
      // 
      resources.ApplyResources(this.lbResistance, "lbResistance");
      this.lbResistance.Name = "lbResistance";
      // 
      // nmPrintSpeed
      // 
      resources.ApplyResources(this.nmPrintSpeed, "nmPrintSpeed");
      this.nmPrintSpeed.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
      this.nmPrintSpeed.Minimum = new decimal(new int[] { 75, 0, 0, 0 });
      this.nmPrintSpeed.Name = "nmPrintSpeed";
      this.nmPrintSpeed.Value = new decimal(new int[] { 250, 0, 0, 0 });
      // 
      // lbTime
      // 
      resources.ApplyResources(this.lbTime, "lbTime");
      this.lbTime.Name = "lbTime";
      // 
      // lbDate
      // 
      resources.ApplyResources(this.lbDate, "lbDate");
      this.lbDate.Name = "lbDate";
      // 
      // pickerTime
      // 
      this.pickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      resources.ApplyResources(this.pickerTime, "pickerTime");
      this.pickerTime.Name = "pickerTime";
      this.pickerTime.ShowUpDown = true;
      // 
      // pickerDate
      // 
      this.pickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      resources.ApplyResources(this.pickerDate, "pickerDate");
      this.pickerDate.Name = "pickerDate";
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
      this.tabPageStatus.Controls.Add(this.lblPrinterStatus);
      this.tabPageStatus.Controls.Add(this.lbPDVersion);
      this.tabPageStatus.Controls.Add(this.lbStLanguage);
      this.tabPageStatus.Controls.Add(this.label1);
      this.tabPageStatus.Controls.Add(this.txtStError);
      this.tabPageStatus.Controls.Add(this.lbStFirmwareVersion);
      this.tabPageStatus.Controls.Add(this.lbStResistance);
      this.tabPageStatus.Controls.Add(this.lbStDensity);
      this.tabPageStatus.Controls.Add(this.lbStSpeed);
      this.tabPageStatus.Controls.Add(this.lbStFolieLength);
      this.tabPageStatus.Controls.Add(this.lb7);
      this.tabPageStatus.Controls.Add(this.lb6);
      this.tabPageStatus.Controls.Add(this.lb5);
      this.tabPageStatus.Controls.Add(this.lb4);
      this.tabPageStatus.Controls.Add(this.lb9);
      this.tabPageStatus.Controls.Add(this.lblStatus);
      this.tabPageStatus.Controls.Add(this.lb10);
      resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
      this.tabPageStatus.Name = "tabPageStatus";
      this.tabPageStatus.UseVisualStyleBackColor = true;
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
      // lbStResistance
      // 
      resources.ApplyResources(this.lbStResistance, "lbStResistance");
      this.lbStResistance.Name = "lbStResistance";
      // 
      // lbStDensity
      // 
      resources.ApplyResources(this.lbStDensity, "lbStDensity");
      this.lbStDensity.Name = "lbStDensity";
      // 
      // lbStSpeed
      // 
      resources.ApplyResources(this.lbStSpeed, "lbStSpeed");
      this.lbStSpeed.Name = "lbStSpeed";
      // 
      // lbStFolieLength
      // 
      resources.ApplyResources(this.lbStFolieLength, "lbStFolieLength");
      this.lbStFolieLength.Name = "lbStFolieLength";
      // 
      // lb7
      // 
      resources.ApplyResources(this.lb7, "lb7");
      this.lb7.Name = "lb7";
      // 
      // lb6
      // 
      resources.ApplyResources(this.lb6, "lb6");
      this.lb6.Name = "lb6";
      // 
      // lb5
      // 
      resources.ApplyResources(this.lb5, "lb5");
      this.lb5.Name = "lb5";
      // 
      // lb4
      // 
      resources.ApplyResources(this.lb4, "lb4");
      this.lb4.Name = "lb4";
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
      // lbPrintSpeed
      // 
      resources.ApplyResources(this.lbPrintSpeed, "lbPrintSpeed");
      this.lbPrintSpeed.Name = "lbPrintSpeed";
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
      // tabControlNG
      // 
      resources.ApplyResources(this.tabControlNG, "tabControlNG");
      this.tabControlNG.Controls.Add(this.tabPageStatus);
      this.tabControlNG.Controls.Add(this.tabPreview);
      this.tabControlNG.Controls.Add(this.tabFormat);
      this.tabControlNG.Controls.Add(this.tabPageDruckereinstellungen);
      this.tabControlNG.Controls.Add(this.tabPageAdvanced);
      this.tabControlNG.Controls.Add(this.tabCommonVariables);
      this.tabControlNG.Name = "tabControlNG";
      this.tabControlNG.SelectedIndex = 0;
      this.tabControlNG.SelectedIndexChanged += new System.EventHandler(this.tabControlNG_SelectedIndexChanged);
      // 
      // tabPreview
      // 
      this.tabPreview.Controls.Add(this.picPostView);
      this.tabPreview.Controls.Add(this.panel1);
      resources.ApplyResources(this.tabPreview, "tabPreview");
      this.tabPreview.Name = "tabPreview";
      this.tabPreview.UseVisualStyleBackColor = true;
      // 
      // picPostView
      // 
      resources.ApplyResources(this.picPostView, "picPostView");
      this.picPostView.Name = "picPostView";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblPostview);
      this.panel1.Controls.Add(this.lblPreview);
      this.panel1.Controls.Add(this.cmdSaveBmp);
      this.panel1.Controls.Add(this.progressBar1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // lblPostview
      // 
      resources.ApplyResources(this.lblPostview, "lblPostview");
      this.lblPostview.Name = "lblPostview";
      // 
      // lblPreview
      // 
      resources.ApplyResources(this.lblPreview, "lblPreview");
      this.lblPreview.Name = "lblPreview";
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
      this.tabFormat.Controls.Add(this.btnSendRS);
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
      // btnSendRS
      // 
      resources.ApplyResources(this.btnSendRS, "btnSendRS");
      this.btnSendRS.Name = "btnSendRS";
      this.btnSendRS.UseVisualStyleBackColor = true;
      this.btnSendRS.Click += new System.EventHandler(this.BtnSendRs_Click);
      // 
      // lblNoQtyRestriction
      // 
      resources.ApplyResources(this.lblNoQtyRestriction, "lblNoQtyRestriction");
      this.lblNoQtyRestriction.Name = "lblNoQtyRestriction";
      // 
      // nmQuantity
      // 
      resources.ApplyResources(this.nmQuantity, "nmQuantity");
      this.nmQuantity.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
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
      this.tabPageDruckereinstellungen.Controls.Add(this.tabControl1);
      this.tabPageDruckereinstellungen.Controls.Add(this.label6);
      this.tabPageDruckereinstellungen.Controls.Add(this.label3);
      this.tabPageDruckereinstellungen.Controls.Add(this.cmdPCDate);
      this.tabPageDruckereinstellungen.Controls.Add(this.cmdPCTime);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbHRD);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbMirror);
      this.tabPageDruckereinstellungen.Controls.Add(this.cmbMirror);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbLanguage);
      this.tabPageDruckereinstellungen.Controls.Add(this.cmbLanguage);
      this.tabPageDruckereinstellungen.Controls.Add(this.nmResistance);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbResistance);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbTime);
      this.tabPageDruckereinstellungen.Controls.Add(this.lbDate);
      this.tabPageDruckereinstellungen.Controls.Add(this.pickerTime);
      this.tabPageDruckereinstellungen.Controls.Add(this.pickerDate);
      resources.ApplyResources(this.tabPageDruckereinstellungen, "tabPageDruckereinstellungen");
      this.tabPageDruckereinstellungen.Name = "tabPageDruckereinstellungen";
      this.tabPageDruckereinstellungen.UseVisualStyleBackColor = true;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabParameters);
      this.tabControl1.Controls.Add(this.tabPrintFormatParameters);
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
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
      this.pnlParameter.Controls.Add(this.pnlTPExtra);
      this.pnlParameter.Controls.Add(this.lbPrintSepMM);
      this.pnlParameter.Controls.Add(this.label15);
      this.pnlParameter.Controls.Add(this.label7);
      this.pnlParameter.Controls.Add(this.lbBackwardSpeedMM);
      this.pnlParameter.Controls.Add(this.lbPrintSpeedMM);
      this.pnlParameter.Controls.Add(this.lblRewindSpeedMM);
      this.pnlParameter.Controls.Add(this.label11);
      this.pnlParameter.Controls.Add(this.label10);
      this.pnlParameter.Controls.Add(this.lbKontrastProz);
      this.pnlParameter.Controls.Add(this.label5);
      this.pnlParameter.Controls.Add(this.label4);
      this.pnlParameter.Controls.Add(this.nmBackwardSpeed);
      this.pnlParameter.Controls.Add(this.lbBackwardSpeed);
      this.pnlParameter.Controls.Add(this.nmRewindSpeed);
      this.pnlParameter.Controls.Add(this.nmPrintCycle);
      this.pnlParameter.Controls.Add(this.nmPrintSep);
      this.pnlParameter.Controls.Add(this.nmMotors);
      this.pnlParameter.Controls.Add(this.nmECD);
      this.pnlParameter.Controls.Add(this.nmEValveOff);
      this.pnlParameter.Controls.Add(this.nmEValve);
      this.pnlParameter.Controls.Add(this.nmPrintDelay);
      this.pnlParameter.Controls.Add(this.lbMotors);
      this.pnlParameter.Controls.Add(this.lbECD);
      this.pnlParameter.Controls.Add(this.lbEValveOff);
      this.pnlParameter.Controls.Add(this.lbEValve);
      this.pnlParameter.Controls.Add(this.lbPrintDelay);
      this.pnlParameter.Controls.Add(this.rbNo);
      this.pnlParameter.Controls.Add(this.rbYes);
      this.pnlParameter.Controls.Add(this.lbAdjTarget);
      this.pnlParameter.Controls.Add(this.lbRewindSpeed);
      this.pnlParameter.Controls.Add(this.lbPrintCycle);
      this.pnlParameter.Controls.Add(this.lbPrintSep);
      this.pnlParameter.Controls.Add(this.cmbExtSignal);
      this.pnlParameter.Controls.Add(this.lbExtSignal);
      this.pnlParameter.Controls.Add(this.nmDensity);
      this.pnlParameter.Controls.Add(this.lbKontrast);
      this.pnlParameter.Controls.Add(this.nmPrintSpeed);
      this.pnlParameter.Controls.Add(this.lbPrintSpeed);
      resources.ApplyResources(this.pnlParameter, "pnlParameter");
      this.pnlParameter.Name = "pnlParameter";
      // 
      // pnlTPExtra
      // 
      this.pnlTPExtra.Controls.Add(this.nmHeadReturnDelay);
      this.pnlTPExtra.Controls.Add(this.lblHeadReturnDelay);
      this.pnlTPExtra.Controls.Add(this.nmDelayBetweenPrintheads);
      this.pnlTPExtra.Controls.Add(this.lblDelayBetweenPrintheads);
      resources.ApplyResources(this.pnlTPExtra, "pnlTPExtra");
      this.pnlTPExtra.Name = "pnlTPExtra";
      // 
      // nmHeadReturnDelay
      // 
      resources.ApplyResources(this.nmHeadReturnDelay, "nmHeadReturnDelay");
      this.nmHeadReturnDelay.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmHeadReturnDelay.Name = "nmHeadReturnDelay";
      this.nmHeadReturnDelay.Value = new decimal(new int[] { 18, 0, 0, 0 });
      // 
      // lblHeadReturnDelay
      // 
      resources.ApplyResources(this.lblHeadReturnDelay, "lblHeadReturnDelay");
      this.lblHeadReturnDelay.Name = "lblHeadReturnDelay";
      // 
      // nmDelayBetweenPrintheads
      // 
      resources.ApplyResources(this.nmDelayBetweenPrintheads, "nmDelayBetweenPrintheads");
      this.nmDelayBetweenPrintheads.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.nmDelayBetweenPrintheads.Name = "nmDelayBetweenPrintheads";
      this.nmDelayBetweenPrintheads.Value = new decimal(new int[] { 5, 0, 0, 0 });
      // 
      // lblDelayBetweenPrintheads
      // 
      resources.ApplyResources(this.lblDelayBetweenPrintheads, "lblDelayBetweenPrintheads");
      this.lblDelayBetweenPrintheads.Name = "lblDelayBetweenPrintheads";
      // 
      // lbPrintSepMM
      // 
      resources.ApplyResources(this.lbPrintSepMM, "lbPrintSepMM");
      this.lbPrintSepMM.Name = "lbPrintSepMM";
      // 
      // label15
      // 
      resources.ApplyResources(this.label15, "label15");
      this.label15.Name = "label15";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // lbBackwardSpeedMM
      // 
      resources.ApplyResources(this.lbBackwardSpeedMM, "lbBackwardSpeedMM");
      this.lbBackwardSpeedMM.Name = "lbBackwardSpeedMM";
      // 
      // lbPrintSpeedMM
      // 
      resources.ApplyResources(this.lbPrintSpeedMM, "lbPrintSpeedMM");
      this.lbPrintSpeedMM.Name = "lbPrintSpeedMM";
      // 
      // lblRewindSpeedMM
      // 
      resources.ApplyResources(this.lblRewindSpeedMM, "lblRewindSpeedMM");
      this.lblRewindSpeedMM.Name = "lblRewindSpeedMM";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // lbKontrastProz
      // 
      resources.ApplyResources(this.lbKontrastProz, "lbKontrastProz");
      this.lbKontrastProz.Name = "lbKontrastProz";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // tabPrintFormatParameters
      // 
      this.tabPrintFormatParameters.Controls.Add(this.lvVariables);
      resources.ApplyResources(this.tabPrintFormatParameters, "tabPrintFormatParameters");
      this.tabPrintFormatParameters.Name = "tabPrintFormatParameters";
      this.tabPrintFormatParameters.UseVisualStyleBackColor = true;
      // 
      // lvVariables
      // 
      this.lvVariables.AdvancedLabelPropertieses = ((System.Collections.Generic.List<PrinterDriverDLL.PrinterDriver.strucAdvancedLabelProperties>)(resources.GetObject("lvVariables.AdvancedLabelPropertieses")));
      this.lvVariables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
      resources.ApplyResources(this.lvVariables, "lvVariables");
      this.lvVariables.FullRowSelect = true;
      this.lvVariables.GridLines = true;
      this.lvVariables.Name = "lvVariables";
      this.lvVariables.UseCompatibleStateImageBehavior = false;
      this.lvVariables.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader3
      // 
      resources.ApplyResources(this.columnHeader3, "columnHeader3");
      // 
      // columnHeader4
      // 
      resources.ApplyResources(this.columnHeader4, "columnHeader4");
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // cmdPCDate
      // 
      resources.ApplyResources(this.cmdPCDate, "cmdPCDate");
      this.cmdPCDate.Name = "cmdPCDate";
      this.cmdPCDate.UseVisualStyleBackColor = true;
      this.cmdPCDate.Click += new System.EventHandler(this.cmdPCDate_Click);
      // 
      // cmdPCTime
      // 
      resources.ApplyResources(this.cmdPCTime, "cmdPCTime");
      this.cmdPCTime.Name = "cmdPCTime";
      this.cmdPCTime.UseVisualStyleBackColor = true;
      this.cmdPCTime.Click += new System.EventHandler(this.cmdPCTime_Click);
      // 
      // tabPageAdvanced
      // 
      this.tabPageAdvanced.Controls.Add(this.grpFirmwareUpdate);
      this.tabPageAdvanced.Controls.Add(this.pnlTPExtra2);
      this.tabPageAdvanced.Controls.Add(this.ckUseRibbon);
      this.tabPageAdvanced.Controls.Add(this.cbSaveInPrinterMemory);
      this.tabPageAdvanced.Controls.Add(this.label18);
      this.tabPageAdvanced.Controls.Add(this.groupBoxFonts);
      this.tabPageAdvanced.Controls.Add(this.label2);
      this.tabPageAdvanced.Controls.Add(this.gbSetDefault);
      this.tabPageAdvanced.Controls.Add(this.nmLateralAdvance);
      this.tabPageAdvanced.Controls.Add(this.lbNA);
      this.tabPageAdvanced.Controls.Add(this.lbLA);
      this.tabPageAdvanced.Controls.Add(this.lbUseRibbon);
      this.tabPageAdvanced.Controls.Add(this.nmSideSteps);
      resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
      this.tabPageAdvanced.Name = "tabPageAdvanced";
      this.tabPageAdvanced.UseVisualStyleBackColor = true;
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
      // pnlTPExtra2
      // 
      this.pnlTPExtra2.Controls.Add(this.lblRibbonSpeed);
      this.pnlTPExtra2.Controls.Add(this.MechanicalLengthMM);
      this.pnlTPExtra2.Controls.Add(this.nmRibbonSpeed);
      this.pnlTPExtra2.Controls.Add(this.nmMechanicalLength);
      this.pnlTPExtra2.Controls.Add(this.lblRibbonSpeedMM);
      this.pnlTPExtra2.Controls.Add(this.lblMechanicalLength);
      resources.ApplyResources(this.pnlTPExtra2, "pnlTPExtra2");
      this.pnlTPExtra2.Name = "pnlTPExtra2";
      // 
      // lblRibbonSpeed
      // 
      resources.ApplyResources(this.lblRibbonSpeed, "lblRibbonSpeed");
      this.lblRibbonSpeed.Name = "lblRibbonSpeed";
      // 
      // MechanicalLengthMM
      // 
      resources.ApplyResources(this.MechanicalLengthMM, "MechanicalLengthMM");
      this.MechanicalLengthMM.Name = "MechanicalLengthMM";
      // 
      // nmRibbonSpeed
      // 
      resources.ApplyResources(this.nmRibbonSpeed, "nmRibbonSpeed");
      this.nmRibbonSpeed.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
      this.nmRibbonSpeed.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
      this.nmRibbonSpeed.Name = "nmRibbonSpeed";
      this.nmRibbonSpeed.Value = new decimal(new int[] { 1000, 0, 0, 0 });
      // 
      // nmMechanicalLength
      // 
      resources.ApplyResources(this.nmMechanicalLength, "nmMechanicalLength");
      this.nmMechanicalLength.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
      this.nmMechanicalLength.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
      this.nmMechanicalLength.Name = "nmMechanicalLength";
      this.nmMechanicalLength.Value = new decimal(new int[] { 600, 0, 0, 0 });
      // 
      // lblRibbonSpeedMM
      // 
      resources.ApplyResources(this.lblRibbonSpeedMM, "lblRibbonSpeedMM");
      this.lblRibbonSpeedMM.Name = "lblRibbonSpeedMM";
      // 
      // lblMechanicalLength
      // 
      resources.ApplyResources(this.lblMechanicalLength, "lblMechanicalLength");
      this.lblMechanicalLength.Name = "lblMechanicalLength";
      // 
      // ckUseRibbon
      // 
      resources.ApplyResources(this.ckUseRibbon, "ckUseRibbon");
      this.ckUseRibbon.Name = "ckUseRibbon";
      this.ckUseRibbon.UseVisualStyleBackColor = true;
      // 
      // cbSaveInPrinterMemory
      // 
      resources.ApplyResources(this.cbSaveInPrinterMemory, "cbSaveInPrinterMemory");
      this.cbSaveInPrinterMemory.Name = "cbSaveInPrinterMemory";
      this.cbSaveInPrinterMemory.UseVisualStyleBackColor = true;
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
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
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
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
      // nmLateralAdvance
      // 
      resources.ApplyResources(this.nmLateralAdvance, "nmLateralAdvance");
      this.nmLateralAdvance.Maximum = new decimal(new int[] { 22, 0, 0, 0 });
      this.nmLateralAdvance.Name = "nmLateralAdvance";
      // 
      // lbNA
      // 
      resources.ApplyResources(this.lbNA, "lbNA");
      this.lbNA.Name = "lbNA";
      // 
      // lbLA
      // 
      resources.ApplyResources(this.lbLA, "lbLA");
      this.lbLA.Name = "lbLA";
      // 
      // lbUseRibbon
      // 
      resources.ApplyResources(this.lbUseRibbon, "lbUseRibbon");
      this.lbUseRibbon.Name = "lbUseRibbon";
      // 
      // nmSideSteps
      // 
      resources.ApplyResources(this.nmSideSteps, "nmSideSteps");
      this.nmSideSteps.Maximum = new decimal(new int[] { 17, 0, 0, 0 });
      this.nmSideSteps.Name = "nmSideSteps";
      // 
      // tabCommonVariables
      // 
      this.tabCommonVariables.Controls.Add(this.tabCommon);
      this.tabCommonVariables.Controls.Add(this.groupBox5);
      this.tabCommonVariables.Controls.Add(this.groupBox4);
      this.tabCommonVariables.Controls.Add(this.groupBox3);
      resources.ApplyResources(this.tabCommonVariables, "tabCommonVariables");
      this.tabCommonVariables.Name = "tabCommonVariables";
      this.tabCommonVariables.UseVisualStyleBackColor = true;
      // 
      // tabCommon
      // 
      this.tabCommon.Controls.Add(this.tabVar);
      this.tabCommon.Controls.Add(this.tabYear);
      this.tabCommon.Controls.Add(this.tabMonth);
      resources.ApplyResources(this.tabCommon, "tabCommon");
      this.tabCommon.Name = "tabCommon";
      this.tabCommon.SelectedIndex = 0;
      // 
      // tabVar
      // 
      this.tabVar.Controls.Add(this.txtCommonVariable5);
      this.tabVar.Controls.Add(this.txtCommonVariable1);
      this.tabVar.Controls.Add(this.label26);
      this.tabVar.Controls.Add(this.label28);
      this.tabVar.Controls.Add(this.txtCommonVariable3);
      this.tabVar.Controls.Add(this.label24);
      this.tabVar.Controls.Add(this.txtCommonVariable2);
      this.tabVar.Controls.Add(this.txtCommonVariable4);
      this.tabVar.Controls.Add(this.label27);
      this.tabVar.Controls.Add(this.label25);
      resources.ApplyResources(this.tabVar, "tabVar");
      this.tabVar.Name = "tabVar";
      this.tabVar.UseVisualStyleBackColor = true;
      // 
      // txtCommonVariable5
      // 
      this.txtCommonVariable5.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtCommonVariable5, "txtCommonVariable5");
      this.txtCommonVariable5.Name = "txtCommonVariable5";
      // 
      // txtCommonVariable1
      // 
      this.txtCommonVariable1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtCommonVariable1, "txtCommonVariable1");
      this.txtCommonVariable1.Name = "txtCommonVariable1";
      // 
      // label26
      // 
      resources.ApplyResources(this.label26, "label26");
      this.label26.Name = "label26";
      // 
      // label28
      // 
      resources.ApplyResources(this.label28, "label28");
      this.label28.Name = "label28";
      // 
      // txtCommonVariable3
      // 
      this.txtCommonVariable3.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtCommonVariable3, "txtCommonVariable3");
      this.txtCommonVariable3.Name = "txtCommonVariable3";
      // 
      // label24
      // 
      resources.ApplyResources(this.label24, "label24");
      this.label24.Name = "label24";
      // 
      // txtCommonVariable2
      // 
      this.txtCommonVariable2.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtCommonVariable2, "txtCommonVariable2");
      this.txtCommonVariable2.Name = "txtCommonVariable2";
      // 
      // txtCommonVariable4
      // 
      this.txtCommonVariable4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtCommonVariable4, "txtCommonVariable4");
      this.txtCommonVariable4.Name = "txtCommonVariable4";
      // 
      // label27
      // 
      resources.ApplyResources(this.label27, "label27");
      this.label27.Name = "label27";
      // 
      // label25
      // 
      resources.ApplyResources(this.label25, "label25");
      this.label25.Name = "label25";
      // 
      // tabYear
      // 
      this.tabYear.Controls.Add(this.label51);
      this.tabYear.Controls.Add(this.nmWeek);
      this.tabYear.Controls.Add(this.label37);
      this.tabYear.Controls.Add(this.label36);
      this.tabYear.Controls.Add(this.label35);
      this.tabYear.Controls.Add(this.label34);
      this.tabYear.Controls.Add(this.label33);
      this.tabYear.Controls.Add(this.label19);
      this.tabYear.Controls.Add(this.label12);
      this.tabYear.Controls.Add(this.tdia6);
      this.tabYear.Controls.Add(this.tdia5);
      this.tabYear.Controls.Add(this.tdia4);
      this.tabYear.Controls.Add(this.tdia3);
      this.tabYear.Controls.Add(this.tdia2);
      this.tabYear.Controls.Add(this.tdia1);
      this.tabYear.Controls.Add(this.tdia0);
      resources.ApplyResources(this.tabYear, "tabYear");
      this.tabYear.Name = "tabYear";
      this.tabYear.UseVisualStyleBackColor = true;
      // 
      // label51
      // 
      resources.ApplyResources(this.label51, "label51");
      this.label51.Name = "label51";
      // 
      // nmWeek
      // 
      resources.ApplyResources(this.nmWeek, "nmWeek");
      this.nmWeek.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nmWeek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmWeek.Name = "nmWeek";
      this.nmWeek.ReadOnly = true;
      this.nmWeek.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmWeek.ValueChanged += new System.EventHandler(this.nmWeek_ValueChanged);
      // 
      // label37
      // 
      resources.ApplyResources(this.label37, "label37");
      this.label37.Name = "label37";
      // 
      // label36
      // 
      resources.ApplyResources(this.label36, "label36");
      this.label36.Name = "label36";
      // 
      // label35
      // 
      resources.ApplyResources(this.label35, "label35");
      this.label35.Name = "label35";
      // 
      // label34
      // 
      resources.ApplyResources(this.label34, "label34");
      this.label34.Name = "label34";
      // 
      // label33
      // 
      resources.ApplyResources(this.label33, "label33");
      this.label33.Name = "label33";
      // 
      // label19
      // 
      resources.ApplyResources(this.label19, "label19");
      this.label19.Name = "label19";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // tdia6
      // 
      resources.ApplyResources(this.tdia6, "tdia6");
      this.tdia6.ForeColor = System.Drawing.Color.Navy;
      this.tdia6.Name = "tdia6";
      this.tdia6.Tag = "6";
      // 
      // tdia5
      // 
      resources.ApplyResources(this.tdia5, "tdia5");
      this.tdia5.ForeColor = System.Drawing.Color.Navy;
      this.tdia5.Name = "tdia5";
      this.tdia5.Tag = "5";
      // 
      // tdia4
      // 
      resources.ApplyResources(this.tdia4, "tdia4");
      this.tdia4.ForeColor = System.Drawing.Color.Navy;
      this.tdia4.Name = "tdia4";
      this.tdia4.Tag = "4";
      // 
      // tdia3
      // 
      resources.ApplyResources(this.tdia3, "tdia3");
      this.tdia3.ForeColor = System.Drawing.Color.Navy;
      this.tdia3.Name = "tdia3";
      this.tdia3.Tag = "3";
      // 
      // tdia2
      // 
      resources.ApplyResources(this.tdia2, "tdia2");
      this.tdia2.ForeColor = System.Drawing.Color.Navy;
      this.tdia2.Name = "tdia2";
      this.tdia2.Tag = "2";
      // 
      // tdia1
      // 
      resources.ApplyResources(this.tdia1, "tdia1");
      this.tdia1.ForeColor = System.Drawing.Color.Navy;
      this.tdia1.Name = "tdia1";
      this.tdia1.Tag = "1";
      // 
      // tdia0
      // 
      resources.ApplyResources(this.tdia0, "tdia0");
      this.tdia0.ForeColor = System.Drawing.Color.Navy;
      this.tdia0.Name = "tdia0";
      this.tdia0.Tag = "0";
      // 
      // tabMonth
      // 
      this.tabMonth.Controls.Add(this.label50);
      this.tabMonth.Controls.Add(this.nmMonth);
      this.tabMonth.Controls.Add(this.label49);
      this.tabMonth.Controls.Add(this.label45);
      this.tabMonth.Controls.Add(this.label46);
      this.tabMonth.Controls.Add(this.label47);
      this.tabMonth.Controls.Add(this.label48);
      this.tabMonth.Controls.Add(this.label38);
      this.tabMonth.Controls.Add(this.label39);
      this.tabMonth.Controls.Add(this.label40);
      this.tabMonth.Controls.Add(this.label41);
      this.tabMonth.Controls.Add(this.label42);
      this.tabMonth.Controls.Add(this.label43);
      this.tabMonth.Controls.Add(this.label44);
      this.tabMonth.Controls.Add(this.tmes11);
      this.tabMonth.Controls.Add(this.tmes10);
      this.tabMonth.Controls.Add(this.tmes9);
      this.tabMonth.Controls.Add(this.tmes8);
      this.tabMonth.Controls.Add(this.tmes7);
      this.tabMonth.Controls.Add(this.tmes6);
      this.tabMonth.Controls.Add(this.tmes5);
      this.tabMonth.Controls.Add(this.tmes4);
      this.tabMonth.Controls.Add(this.tmes3);
      this.tabMonth.Controls.Add(this.tmes2);
      this.tabMonth.Controls.Add(this.tmes1);
      this.tabMonth.Controls.Add(this.tmes0);
      resources.ApplyResources(this.tabMonth, "tabMonth");
      this.tabMonth.Name = "tabMonth";
      this.tabMonth.UseVisualStyleBackColor = true;
      // 
      // label50
      // 
      resources.ApplyResources(this.label50, "label50");
      this.label50.Name = "label50";
      // 
      // nmMonth
      // 
      resources.ApplyResources(this.nmMonth, "nmMonth");
      this.nmMonth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nmMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmMonth.Name = "nmMonth";
      this.nmMonth.ReadOnly = true;
      this.nmMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmMonth.ValueChanged += new System.EventHandler(this.nmMonth_ValueChanged);
      // 
      // label49
      // 
      resources.ApplyResources(this.label49, "label49");
      this.label49.Name = "label49";
      // 
      // label45
      // 
      resources.ApplyResources(this.label45, "label45");
      this.label45.Name = "label45";
      // 
      // label46
      // 
      resources.ApplyResources(this.label46, "label46");
      this.label46.Name = "label46";
      // 
      // label47
      // 
      resources.ApplyResources(this.label47, "label47");
      this.label47.Name = "label47";
      // 
      // label48
      // 
      resources.ApplyResources(this.label48, "label48");
      this.label48.Name = "label48";
      // 
      // label38
      // 
      resources.ApplyResources(this.label38, "label38");
      this.label38.Name = "label38";
      // 
      // label39
      // 
      resources.ApplyResources(this.label39, "label39");
      this.label39.Name = "label39";
      // 
      // label40
      // 
      resources.ApplyResources(this.label40, "label40");
      this.label40.Name = "label40";
      // 
      // label41
      // 
      resources.ApplyResources(this.label41, "label41");
      this.label41.Name = "label41";
      // 
      // label42
      // 
      resources.ApplyResources(this.label42, "label42");
      this.label42.Name = "label42";
      // 
      // label43
      // 
      resources.ApplyResources(this.label43, "label43");
      this.label43.Name = "label43";
      // 
      // label44
      // 
      resources.ApplyResources(this.label44, "label44");
      this.label44.Name = "label44";
      // 
      // tmes11
      // 
      resources.ApplyResources(this.tmes11, "tmes11");
      this.tmes11.ForeColor = System.Drawing.Color.Navy;
      this.tmes11.Name = "tmes11";
      this.tmes11.Tag = "18";
      // 
      // tmes10
      // 
      resources.ApplyResources(this.tmes10, "tmes10");
      this.tmes10.ForeColor = System.Drawing.Color.Navy;
      this.tmes10.Name = "tmes10";
      this.tmes10.Tag = "17";
      // 
      // tmes9
      // 
      resources.ApplyResources(this.tmes9, "tmes9");
      this.tmes9.ForeColor = System.Drawing.Color.Navy;
      this.tmes9.Name = "tmes9";
      this.tmes9.Tag = "16";
      // 
      // tmes8
      // 
      resources.ApplyResources(this.tmes8, "tmes8");
      this.tmes8.ForeColor = System.Drawing.Color.Navy;
      this.tmes8.Name = "tmes8";
      this.tmes8.Tag = "15";
      // 
      // tmes7
      // 
      resources.ApplyResources(this.tmes7, "tmes7");
      this.tmes7.ForeColor = System.Drawing.Color.Navy;
      this.tmes7.Name = "tmes7";
      this.tmes7.Tag = "14";
      // 
      // tmes6
      // 
      resources.ApplyResources(this.tmes6, "tmes6");
      this.tmes6.ForeColor = System.Drawing.Color.Navy;
      this.tmes6.Name = "tmes6";
      this.tmes6.Tag = "13";
      // 
      // tmes5
      // 
      resources.ApplyResources(this.tmes5, "tmes5");
      this.tmes5.ForeColor = System.Drawing.Color.Navy;
      this.tmes5.Name = "tmes5";
      this.tmes5.Tag = "12";
      // 
      // tmes4
      // 
      resources.ApplyResources(this.tmes4, "tmes4");
      this.tmes4.ForeColor = System.Drawing.Color.Navy;
      this.tmes4.Name = "tmes4";
      this.tmes4.Tag = "11";
      // 
      // tmes3
      // 
      resources.ApplyResources(this.tmes3, "tmes3");
      this.tmes3.ForeColor = System.Drawing.Color.Navy;
      this.tmes3.Name = "tmes3";
      this.tmes3.Tag = "10";
      // 
      // tmes2
      // 
      resources.ApplyResources(this.tmes2, "tmes2");
      this.tmes2.ForeColor = System.Drawing.Color.Navy;
      this.tmes2.Name = "tmes2";
      this.tmes2.Tag = "9";
      // 
      // tmes1
      // 
      resources.ApplyResources(this.tmes1, "tmes1");
      this.tmes1.ForeColor = System.Drawing.Color.Navy;
      this.tmes1.Name = "tmes1";
      this.tmes1.Tag = "8";
      // 
      // tmes0
      // 
      resources.ApplyResources(this.tmes0, "tmes0");
      this.tmes0.ForeColor = System.Drawing.Color.Navy;
      this.tmes0.Name = "tmes0";
      this.tmes0.Tag = "7";
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.txtAuditSite);
      this.groupBox5.Controls.Add(this.label32);
      this.groupBox5.Controls.Add(this.txtAuditCustomer);
      this.groupBox5.Controls.Add(this.label31);
      this.groupBox5.Controls.Add(this.txtAuditLine);
      this.groupBox5.Controls.Add(this.label21);
      resources.ApplyResources(this.groupBox5, "groupBox5");
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      // 
      // txtAuditSite
      // 
      this.txtAuditSite.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtAuditSite, "txtAuditSite");
      this.txtAuditSite.Name = "txtAuditSite";
      this.txtAuditSite.TextChanged += new System.EventHandler(this.txtAuditSite_TextChanged);
      // 
      // label32
      // 
      resources.ApplyResources(this.label32, "label32");
      this.label32.Name = "label32";
      // 
      // txtAuditCustomer
      // 
      this.txtAuditCustomer.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtAuditCustomer, "txtAuditCustomer");
      this.txtAuditCustomer.Name = "txtAuditCustomer";
      this.txtAuditCustomer.TextChanged += new System.EventHandler(this.txtAuditCustomer_TextChanged);
      // 
      // label31
      // 
      resources.ApplyResources(this.label31, "label31");
      this.label31.Name = "label31";
      // 
      // txtAuditLine
      // 
      this.txtAuditLine.BackColor = System.Drawing.SystemColors.ControlLightLight;
      resources.ApplyResources(this.txtAuditLine, "txtAuditLine");
      this.txtAuditLine.Name = "txtAuditLine";
      this.txtAuditLine.TextChanged += new System.EventHandler(this.txtAuditLine_TextChanged);
      // 
      // label21
      // 
      resources.ApplyResources(this.label21, "label21");
      this.label21.Name = "label21";
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.label29);
      this.groupBox4.Controls.Add(this.nmTimeOffsetMinute);
      this.groupBox4.Controls.Add(this.label30);
      this.groupBox4.Controls.Add(this.nmTimeOffsetHour);
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // label29
      // 
      resources.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      // 
      // nmTimeOffsetMinute
      // 
      resources.ApplyResources(this.nmTimeOffsetMinute, "nmTimeOffsetMinute");
      this.nmTimeOffsetMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
      this.nmTimeOffsetMinute.Name = "nmTimeOffsetMinute";
      // 
      // label30
      // 
      resources.ApplyResources(this.label30, "label30");
      this.label30.Name = "label30";
      // 
      // nmTimeOffsetHour
      // 
      resources.ApplyResources(this.nmTimeOffsetHour, "nmTimeOffsetHour");
      this.nmTimeOffsetHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
      this.nmTimeOffsetHour.Name = "nmTimeOffsetHour";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label23);
      this.groupBox3.Controls.Add(this.nmSevenDayMinute);
      this.groupBox3.Controls.Add(this.label22);
      this.groupBox3.Controls.Add(this.label20);
      this.groupBox3.Controls.Add(this.cboSevenDay);
      this.groupBox3.Controls.Add(this.nmSevenDayHour);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // label23
      // 
      resources.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      // 
      // nmSevenDayMinute
      // 
      resources.ApplyResources(this.nmSevenDayMinute, "nmSevenDayMinute");
      this.nmSevenDayMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
      this.nmSevenDayMinute.Name = "nmSevenDayMinute";
      // 
      // label22
      // 
      resources.ApplyResources(this.label22, "label22");
      this.label22.Name = "label22";
      // 
      // label20
      // 
      resources.ApplyResources(this.label20, "label20");
      this.label20.Name = "label20";
      // 
      // cboSevenDay
      // 
      this.cboSevenDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSevenDay.FormattingEnabled = true;
      this.cboSevenDay.Items.AddRange(new object[] {
            resources.GetString("cboSevenDay.Items"),
            resources.GetString("cboSevenDay.Items1"),
            resources.GetString("cboSevenDay.Items2"),
            resources.GetString("cboSevenDay.Items3"),
            resources.GetString("cboSevenDay.Items4"),
            resources.GetString("cboSevenDay.Items5"),
            resources.GetString("cboSevenDay.Items6")});
      resources.ApplyResources(this.cboSevenDay, "cboSevenDay");
      this.cboSevenDay.Name = "cboSevenDay";
      // 
      // nmSevenDayHour
      // 
      resources.ApplyResources(this.nmSevenDayHour, "nmSevenDayHour");
      this.nmSevenDayHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
      this.nmSevenDayHour.Name = "nmSevenDayHour";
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
      // LorbeLiaForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdSchließen);
      this.Controls.Add(this.cmdAuslesen);
      this.Controls.Add(this.cmdSpeichern);
      this.Controls.Add(this.tabControlNG);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LorbeLiaForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LorbeLiaForm_FormClosing);
      this.Load += new System.EventHandler(this.LorbeLiaForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NWPrinterForm_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.nmBackwardSpeed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmRewindSpeed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintCycle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintSep)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMotors)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmECD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmEValveOff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmEValve)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmDensity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmResistance)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmPrintSpeed)).EndInit();
      this.tabPageStatus.ResumeLayout(false);
      this.tabPageStatus.PerformLayout();
      this.tabControlNG.ResumeLayout(false);
      this.tabPreview.ResumeLayout(false);
      this.tabPreview.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabFormat.ResumeLayout(false);
      this.tabFormat.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmQuantity)).EndInit();
      this.tabPageDruckereinstellungen.ResumeLayout(false);
      this.tabPageDruckereinstellungen.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabParameters.ResumeLayout(false);
      this.pnlParameter.ResumeLayout(false);
      this.pnlParameter.PerformLayout();
      this.pnlTPExtra.ResumeLayout(false);
      this.pnlTPExtra.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmHeadReturnDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmDelayBetweenPrintheads)).EndInit();
      this.tabPrintFormatParameters.ResumeLayout(false);
      this.tabPageAdvanced.ResumeLayout(false);
      this.tabPageAdvanced.PerformLayout();
      this.grpFirmwareUpdate.ResumeLayout(false);
      this.pnlTPExtra2.ResumeLayout(false);
      this.pnlTPExtra2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmRibbonSpeed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmMechanicalLength)).EndInit();
      this.groupBoxFonts.ResumeLayout(false);
      this.gbSetDefault.ResumeLayout(false);
      this.gbSetDefault.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmLateralAdvance)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmSideSteps)).EndInit();
      this.tabCommonVariables.ResumeLayout(false);
      this.tabCommon.ResumeLayout(false);
      this.tabVar.ResumeLayout(false);
      this.tabVar.PerformLayout();
      this.tabYear.ResumeLayout(false);
      this.tabYear.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmWeek)).EndInit();
      this.tabMonth.ResumeLayout(false);
      this.tabMonth.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmMonth)).EndInit();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmTimeOffsetMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmTimeOffsetHour)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmSevenDayMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmSevenDayHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lbHRD;
    private System.Windows.Forms.NumericUpDown nmBackwardSpeed;
    private System.Windows.Forms.Label lbBackwardSpeed;
    private System.Windows.Forms.NumericUpDown nmRewindSpeed;
    private System.Windows.Forms.NumericUpDown nmPrintCycle;
    private System.Windows.Forms.NumericUpDown nmPrintSep;
    private System.Windows.Forms.NumericUpDown nmMotors;
    private System.Windows.Forms.NumericUpDown nmECD;
    private System.Windows.Forms.NumericUpDown nmEValveOff;
    private System.Windows.Forms.NumericUpDown nmEValve;
    private System.Windows.Forms.NumericUpDown nmPrintDelay;
    private System.Windows.Forms.Label lbMotors;
    private System.Windows.Forms.Label lbECD;
    private System.Windows.Forms.Label lbEValveOff;
    private System.Windows.Forms.TextBox txtStError;
    private System.Windows.Forms.Label lbEValve;
    private System.Windows.Forms.Label lbPrintDelay;
    private System.Windows.Forms.RadioButton rbNo;
    private System.Windows.Forms.RadioButton rbYes;
    private System.Windows.Forms.Label lbAdjTarget;
    private System.Windows.Forms.Label lbRewindSpeed;
    private System.Windows.Forms.Label lbPrintCycle;
    private System.Windows.Forms.Label lbPrintSep;
    private System.Windows.Forms.ComboBox cmbExtSignal;
    private System.Windows.Forms.Label lbExtSignal;
    private System.Windows.Forms.NumericUpDown nmDensity;
    private System.Windows.Forms.Label lbKontrast;
    private System.Windows.Forms.Label lbMirror;
    private System.Windows.Forms.ComboBox cmbMirror;
    private System.Windows.Forms.Label lbLanguage;
    private System.Windows.Forms.ComboBox cmbLanguage;
    private System.Windows.Forms.NumericUpDown nmResistance;
    private System.Windows.Forms.Label lbResistance;
    private System.Windows.Forms.NumericUpDown nmPrintSpeed;
    private System.Windows.Forms.Label lbTime;
    private System.Windows.Forms.Label lbDate;
    private System.Windows.Forms.DateTimePicker pickerTime;
    private System.Windows.Forms.DateTimePicker pickerDate;
    private System.Windows.Forms.Button cmdHelp;
    private System.Windows.Forms.Label lbStFirmwareVersion;
    private System.Windows.Forms.TabPage tabPageStatus;
    private System.Windows.Forms.Label lbStFormat;
    private System.Windows.Forms.Label lb9;
    private System.Windows.Forms.Label lb1;
    private System.Windows.Forms.Label lb10;
    private System.Windows.Forms.Button cmdSchließen;
    private System.Windows.Forms.Label lbPrintSpeed;
    private System.Windows.Forms.Button cmdAuslesen;
    private System.Windows.Forms.Button cmdSpeichern;
    private System.Windows.Forms.TabControl tabControlNG;
    private System.Windows.Forms.TabPage tabPageDruckereinstellungen;
    private System.Windows.Forms.Button cmdStop;
    private System.Windows.Forms.Button cmdPCDate;
    private System.Windows.Forms.Button cmdPCTime;
    private System.Windows.Forms.TabPage tabPageAdvanced;
    private System.Windows.Forms.NumericUpDown nmSideSteps;
    private System.Windows.Forms.NumericUpDown nmLateralAdvance;
    private System.Windows.Forms.Label lbNA;
    private System.Windows.Forms.Label lbLA;
    private System.Windows.Forms.Label lbUseRibbon;
    private System.Windows.Forms.Label lbStLanguage;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lbStResistance;
    private System.Windows.Forms.Label lbStDensity;
    private System.Windows.Forms.Label lbStSpeed;
    private System.Windows.Forms.Label lbStFolieLength;
    private System.Windows.Forms.Label lbStCount;
    private System.Windows.Forms.Label lb7;
    private System.Windows.Forms.Label lb6;
    private System.Windows.Forms.Label lb5;
    private System.Windows.Forms.Label lb3;
    private System.Windows.Forms.Label lb2;
    private System.Windows.Forms.Label lb4;
    private System.Windows.Forms.GroupBox gbSetDefault;
    private System.Windows.Forms.Button cmdSetDefault;
    private System.Windows.Forms.CheckBox cbSpezParameter;
    private System.Windows.Forms.CheckBox cbGeneralParamter;
    private System.Windows.Forms.CheckBox cbSetupParameter;
    private System.Windows.Forms.CheckBox cbTimingParamter;
    private System.Windows.Forms.CheckBox cbDeleteAllFormats;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label lbPDVersion;
    private System.Windows.Forms.GroupBox groupBoxFonts;
    private System.Windows.Forms.Label lbFontsInfo;
    private System.Windows.Forms.Button cmdFonts;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnTestPrint;
    private System.Windows.Forms.Button btnTriggerPrint;
    private System.Windows.Forms.CheckBox cbRestoreFactoryConfiguration;
    private System.Windows.Forms.Label lbBackwardSpeedMM;
    private System.Windows.Forms.Label lbPrintSpeedMM;
    private System.Windows.Forms.Label lblRewindSpeedMM;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label lbKontrastProz;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TabPage tabFormat;
    private System.Windows.Forms.Button cmdDeletePrintFormat;
    private System.Windows.Forms.Button cmdLoadPrintFormat;
    private System.Windows.Forms.ListBox lstFormats;
    private System.Windows.Forms.NumericUpDown nmQuantity;
    private System.Windows.Forms.Label lblNoQtyRestriction;
    private System.Windows.Forms.GroupBox grpFirmwareUpdate;
    private System.Windows.Forms.Label lblActualizeFWInfo;
    private System.Windows.Forms.Button btnFirmwareUpdate;
    private System.Windows.Forms.CheckBox cbSaveInPrinterMemory;
    private System.Windows.Forms.TabPage tabCommonVariables;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.TextBox txtAuditCustomer;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.TextBox txtAuditLine;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.NumericUpDown nmTimeOffsetMinute;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.NumericUpDown nmTimeOffsetHour;
    private System.Windows.Forms.TextBox txtCommonVariable5;
    private System.Windows.Forms.TextBox txtCommonVariable1;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txtCommonVariable4;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.TextBox txtCommonVariable2;
    private System.Windows.Forms.TextBox txtCommonVariable3;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.NumericUpDown nmSevenDayMinute;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.ComboBox cboSevenDay;
    private System.Windows.Forms.NumericUpDown nmSevenDayHour;
    private System.Windows.Forms.TextBox txtAuditSite;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Button btnSendRS;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.CheckBox ckUseRibbon;
    private System.Windows.Forms.TabControl tabCommon;
    private System.Windows.Forms.TabPage tabVar;
    private System.Windows.Forms.TabPage tabYear;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox tdia6;
    private System.Windows.Forms.TextBox tdia5;
    private System.Windows.Forms.TextBox tdia4;
    private System.Windows.Forms.TextBox tdia3;
    private System.Windows.Forms.TextBox tdia2;
    private System.Windows.Forms.TextBox tdia1;
    private System.Windows.Forms.TextBox tdia0;
    private System.Windows.Forms.TabPage tabMonth;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.TextBox tmes11;
    private System.Windows.Forms.TextBox tmes10;
    private System.Windows.Forms.TextBox tmes9;
    private System.Windows.Forms.TextBox tmes8;
    private System.Windows.Forms.TextBox tmes7;
    private System.Windows.Forms.TextBox tmes6;
    private System.Windows.Forms.TextBox tmes5;
    private System.Windows.Forms.TextBox tmes4;
    private System.Windows.Forms.TextBox tmes3;
    private System.Windows.Forms.TextBox tmes2;
    private System.Windows.Forms.TextBox tmes1;
    private System.Windows.Forms.TextBox tmes0;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.NumericUpDown nmWeek;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.NumericUpDown nmMonth;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label lblPrinterStatus;
    private System.Windows.Forms.Label lbPrintSepMM;
    private System.Windows.Forms.Panel pnlParameter;
    private System.Windows.Forms.Label MechanicalLengthMM;
    private System.Windows.Forms.NumericUpDown nmMechanicalLength;
    private System.Windows.Forms.Label lblMechanicalLength;
    private System.Windows.Forms.Label lblRibbonSpeedMM;
    private System.Windows.Forms.NumericUpDown nmRibbonSpeed;
    private System.Windows.Forms.Label lblRibbonSpeed;
    private System.Windows.Forms.NumericUpDown nmHeadReturnDelay;
    private System.Windows.Forms.Label lblHeadReturnDelay;
    private System.Windows.Forms.NumericUpDown nmDelayBetweenPrintheads;
    private System.Windows.Forms.Label lblDelayBetweenPrintheads;
    private System.Windows.Forms.Panel pnlTPExtra;
    private System.Windows.Forms.Panel pnlTPExtra2;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabParameters;
    private System.Windows.Forms.TabPage tabPrintFormatParameters;
    private System.Windows.Forms.ColumnHeader colName;
    private System.Windows.Forms.ColumnHeader colValue;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private LorbeLia.HelpWrappers.EditableAdvancedProperties lvVariables;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.TabPage tabPreview;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button cmdSaveBmp;
    private System.Windows.Forms.ProgressBar progressBar1;
    private PrinterDriverDLL.Picturebox.ScalablePictureBox picPostView;
    private System.Windows.Forms.Label lblPreview;
    private System.Windows.Forms.Label lblPostview;
  }
}
