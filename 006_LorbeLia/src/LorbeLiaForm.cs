/*
 * Drives a settings and control dialog for one label printer through NWPrinterDriver. The
 * constructor wires the driver and picks offline mode when no link can be made. Each tab of
 * tabControlNG has a read routine: CheckTabs calls it when the tab is selected, and
 * cmdAuslesen_Click calls it again on demand. Tabs 3 to 5 open only after a password prompt, whose
 * success sets _bPwokManage or _bPwokService for the rest of the form's life; those flags then
 * decide what cmdSpeichern_Click and the Return key write back. Printer properties are read into
 * the shared _printerProperties and shown in controls, which are disabled where the printer
 * reports a negative value; only enabled controls are copied back before saving, and most printer
 * calls are preceded by CheckConnection, which reopens a dropped link with the same connection
 * type and string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Conzentra.Betaprint.WYSWYGControls;
using Labelparser = SylaRix;
using LorbeLia.HelpWrappers;
using LorbeLia.HelpWrappers.ac.NGLibrary.NWModels;
using LorbeLia.LorbeLiaResources;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;
using PrinterDriverDLL.Components;
using PrinterDriverDLL.Components.Forms;
using PrinterDriverDLL.Components.Settings;
using PrinterDriverDLL.Picturebox;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace LorbeLia
{
  public partial class LorbeLiaForm : Form
  {
    /// <summary>
    /// Both fields refer to the one driver passed to the constructor; _nwPrinterDriver is the same
    /// object cast to NWPrinterDriver, so a driver of another type makes the constructor throw
    /// InvalidCastException.
    /// </summary>
    readonly PrinterDriver _printerDriver = null;
    private readonly NWPrinterDriver _nwPrinterDriver = null;
    /// <summary>
    /// Set after a successful Management prompt and never cleared while the form lives, so the
    /// printer-settings tab and its saves stay unlocked once opened.
    /// </summary>
    bool _bPwokManage = false;
    /// <summary>
    /// Shared by tabs 4 and 5; one successful Service prompt unlocks both and enables the advanced
    /// and common-variable saves.
    /// </summary>
    bool _bPwokService = false;
    /// <summary>
    /// Set by ShowOfflineSettings so that status reads which find the link down switch to offline
    /// values only once.
    /// </summary>
    bool _isOffline = false;
    /// <summary>
    /// True unless the driver reports an IM printer; UpdatePrinterPropertiesUI hides the controls
    /// that apply only when it is true.
    /// </summary>
    bool _isCm = true;
    /// <summary>
    /// Last property set read by ShowPrinterStatus, ShowPrinterSettings or ShowAdvancedSettings;
    /// the Set methods overwrite only the fields of enabled controls, so the values of unsupported
    /// fields go back exactly as they were read.
    /// </summary>
    private NWPrinterDriver.strucProperties _printerProperties;
    readonly ToolTip _toolTip1 = new ToolTip();

    /// <summary>
    /// Image written by cmdSaveBmp_Click; it starts as a 1×1 bitmap and is replaced by each
    /// successful preview.
    /// </summary>
    Image _postViewImage = new Bitmap(1, 1);

    public LorbeLiaForm(PrinterDriver printerDriver)
    {
      InitializeComponent();
      // Places the no-restriction label over the quantity box, 1 pixel down and 2 pixels right, so
      // it covers the box's text when the quantity is 0.
      lblNoQtyRestriction.Top = nmQuantity.Top + 1;
      lblNoQtyRestriction.Left = nmQuantity.Left + 2;
      _printerDriver = printerDriver;
      _nwPrinterDriver = (NWPrinterDriver)printerDriver;
      // Runs after both driver fields are assigned, because it asks the driver whether the printer
      // is IM.
      FillSettings();
      CheckConnection();
      // If CheckConnection could not reconnect, the caption gets an offline suffix and the
      // controls are filled from stored settings instead of the printer.
      if (!_nwPrinterDriver.IsConnected)
      {
        Text = Text + @" (Offline)";
        ShowOfflineSettings();
      }
      ShowPdVersion();
      // Only a stored "true" checks the box; any other non-empty value unchecks it, and an empty
      // value leaves the designer state.
      if (SettingsProxy.GetInst().SaveInPrinterMemory != "" &&
          SettingsProxy.GetInst().SaveInPrinterMemory != "")
      {
        cbSaveInPrinterMemory.Checked = (SettingsProxy.GetInst().SaveInPrinterMemory == "true");
      }
      // HasPostview sends a status request to the printer, so the tab caption shows the postview
      // text only when the printer answers and qualifies; otherwise it shows the preview text.
      if (HasPostview())
      {
        tabPreview.Text = lblPostview.Text;
      }
      else
      {
        tabPreview.Text = lblPreview.Text;
      }
    }

    /// <summary>
    /// Set by the caller before the form is shown; LorbeLiaForm_Load checks it to jump straight to
    /// the common-variable tab.
    /// </summary>
    public PrinterDriver.PrinterAction Action { get; set; }

    void ShowPdVersion()
    {
      // ProductVersion is the Form property taken from the assembly's version information.
      lbPDVersion.Text = @"PD-Version : " + ProductVersion;
    }

    void FillSettings()
    {
      // Items are added in the order of language ids 0 to 8 in GetLanguage, because
      // ShowPrinterSettings and SetPrinterSettings use the combo's SelectedIndex directly as the
      // printer's language id.
      cmbLanguage.Items.Add("English");
      cmbLanguage.Items.Add("French");
      cmbLanguage.Items.Add("Italian");
      cmbLanguage.Items.Add("Spanish");
      cmbLanguage.Items.Add("German");
      cmbLanguage.Items.Add("Dutch");
      cmbLanguage.Items.Add("Czech");
      cmbLanguage.Items.Add("Turkish");
      cmbLanguage.Items.Add("Portuguese");
      // Without a driver _isCm keeps its default of true, so the CM-only controls stay visible.
      if (_nwPrinterDriver != null) _isCm = !_nwPrinterDriver.IsIM();
      // The status caption label repeats the localized tab title.
      lblPrinterStatus.Text = tabPageStatus.Text;
    }

    /// <summary>
    /// Runs on each tab change. Indices 0 to 2 are read at once, 3 asks for the Management
    /// password, and 4 and 5 ask for the Service password. A refused prompt sets SelectedIndex to
    /// 0, which raises SelectedIndexChanged again and so re-reads the status tab.
    /// </summary>
    void CheckTabs()
    {
      try
      {
        if (tabControlNG.SelectedIndex == 0)
        {
          ShowPrinterStatus();
        }
        else if (tabControlNG.SelectedIndex == 1)
        {
          ShowPreview();
        }
        else if (tabControlNG.SelectedIndex == 2)
        {
          ShowFormats();
          // After the list is read, the current format, print count and quantity are refreshed
          // from the printer.
          UpdatePrintCount();
        }
        else if (tabControlNG.SelectedIndex == 3)
        {
          if (!_bPwokManage)
          {
            if (ShowPasswordDialog("Management"))
            {
              // The printer is stopped before its parameters are read and later written back.
              cmdStop_Click(this, null);
              _bPwokManage = true;
              ShowPrinterSettings();
            }
            else
            {
              _bPwokManage = false;
              tabControlNG.SelectedIndex = 0;
            }
          }
        }
        else if (tabControlNG.SelectedIndex == 4)
        {
          // Tabs 4 and 5 share one flag, so one Service password opens both for the lifetime of
          // the form, and both are read then.
          if (!_bPwokService)
          {
            if (ShowPasswordDialog("Service"))
            {
              cmdStop_Click(this, null);
              _bPwokService = true;
              // Layout is suspended while both pages fill many controls, then resumed with a
              // single layout pass.
              this.SuspendLayout();
              ShowAdvancedSettings();
              ShowSystemVariables();
              this.ResumeLayout(true);
            }
            else
            {
              _bPwokService = false;
              tabControlNG.SelectedIndex = 0;
            }
          }
        }
        else if (tabControlNG.SelectedIndex == 5)
        {
          if (!_bPwokService)
          {
            if (ShowPasswordDialog("Service"))
            {
              cmdStop_Click(this, null);
              _bPwokService = true;
              this.SuspendLayout();
              ShowAdvancedSettings();
              ShowSystemVariables();
              this.ResumeLayout(true);
            }
            else
            {
              _bPwokService = false;
              tabControlNG.SelectedIndex = 0;
            }
          }
        }
      }
      catch (Exception e)
      {
        // Any failure during a tab read is only logged; the tab stays selected and keeps whatever
        // its controls held before.
        Logger.Log(e, "", this);
      }
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK. The dialog gets three accepted passwords
    /// per type, and MasterPassword2 from the settings is in both lists, so it opens Management and
    /// Service alike. Any exception counts as a refusal.
    /// </summary>
    bool ShowPasswordDialog(string sPWType)
    {
      try
      {
        DriverPasswordDialog oDialog = new DriverPasswordDialog();
        if (sPWType == "Service")
        {
          oDialog.AddPW(_printerDriver.MasterPassword);
          oDialog.AddPW(SettingsProxy.GetInst().MasterPassword);
          oDialog.AddPW(SettingsProxy.GetInst().MasterPassword2);
        }
        else
        {
          oDialog.AddPW(_printerDriver.Password);
          oDialog.AddPW(SettingsProxy.GetInst().SetupPassword);
          oDialog.AddPW(SettingsProxy.GetInst().MasterPassword2);
        }
        // Any type other than "Service" gets the Management list; CheckTabs passes only
        // "Management" and "Service".
        oDialog.PasswordType = sPWType;
        oDialog.BringToFront();
        oDialog.TopMost = true;
        return (oDialog.ShowDialog() == DialogResult.OK);
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        return false;
      }
    }

    /// <summary>
    /// The panel is hidden during the read so the many value changes are not drawn one by one. It
    /// is shown again at the end whether the read succeeded or failed.
    /// </summary>
    void ShowPrinterSettings()
    {
      try
      {
        pnlParameter.Visible = false;
        Cursor.Current = Cursors.WaitCursor;
        Cursor = Cursors.WaitCursor;
        CheckConnection();
        // Offline, the panel shows the offline values that ShowOfflineSettings filled.
        if (!_nwPrinterDriver.IsConnected)
        {
          pnlParameter.Visible = true;
          Cursor = Cursors.Default;
          return;
        }
        // This read also feeds SetPrinterSettings, which sends the same set back with the edited
        // fields replaced.
        _printerProperties = _nwPrinterDriver.ReadPrinterProperties();

        // Advanced label properties come from the settings stored with the document, not from the
        // printer.
        ShowAdvancedProperties();

        UpdatePrinterPropertiesUI();

        // A negative value from the printer marks a setting as unavailable: the control is
        // disabled and keeps its previous value. Example: a Mirror of -1 disables cmbMirror, and
        // SetPrinterSettings then leaves Mirror at -1 when saving.
        cmbLanguage.Enabled = _printerProperties.Language >= 0;
        if (cmbLanguage.Enabled) cmbLanguage.SelectedIndex = _printerProperties.Language;
        cmbMirror.Enabled = _printerProperties.Mirror >= 0;
        if (cmbMirror.Enabled) cmbMirror.SelectedIndex = _printerProperties.Mirror;
        nmResistance.Enabled = _printerProperties.Resistance >= 0;
        if (nmResistance.Enabled) nmResistance.Value = _printerProperties.Resistance;
        pickerTime.Enabled = _printerProperties.Time >= System.DateTime.MinValue;
        // The time picker switches to a fixed 24-hour custom format here, replacing the designer's
        // Time format.
        pickerTime.Format = DateTimePickerFormat.Custom;
        pickerTime.CustomFormat = "HH:mm:ss";
        if (pickerTime.Enabled) pickerTime.Value = _printerProperties.Time;
        pickerDate.Enabled = _printerProperties.Date >= System.DateTime.MinValue;
        pickerDate.Format = DateTimePickerFormat.Custom;
        // The date picker shows the short date pattern of the application's current culture.
        pickerDate.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
        if (pickerDate.Enabled)
        {
          //The min and max values of the DateTimePicker depend on the culture of the
          //driver (lanuage), so reset them first before trying to assign the printer date. 
          pickerDate.MinDate = DateTimePicker.MinimumDateTime;
          pickerDate.MaxDate = DateTimePicker.MaximumDateTime;
          pickerDate.Value = _printerProperties.Date;
        }
        nmDensity.Enabled = _printerProperties.Density >= 0;
        if (nmDensity.Enabled) nmDensity.Value = _printerProperties.Density;
        cmbExtSignal.Enabled = _printerProperties.ExtSignal >= 0;
        if (cmbExtSignal.Enabled) cmbExtSignal.SelectedIndex = _printerProperties.ExtSignal;
        nmPrintSpeed.Enabled = _printerProperties.PrintSpeed >= 0;
        // Setting a NumericUpDown outside its Minimum and Maximum throws. A print speed of 50
        // against the minimum of 75, for example, jumps to the catch and leaves the remaining
        // controls unset.
        if (nmPrintSpeed.Enabled) nmPrintSpeed.Value = _printerProperties.PrintSpeed;
        nmBackwardSpeed.Enabled = _printerProperties.BackwardSpeed >= 0;
        if (nmBackwardSpeed.Enabled) nmBackwardSpeed.Value = _printerProperties.BackwardSpeed;
        nmPrintSep.Enabled = _printerProperties.PrintSep >= 0;
        if (nmPrintSep.Enabled) nmPrintSep.Value = _printerProperties.PrintSep;
        nmPrintCycle.Enabled = _printerProperties.PrintCycle >= 0;
        if (nmPrintCycle.Enabled) nmPrintCycle.Value = _printerProperties.PrintCycle;
        // Target has no unavailable state, so exactly one of the two radio buttons ends up
        // checked.
        rbYes.Checked = _printerProperties.Target;
        rbNo.Checked = !rbYes.Checked;
        nmPrintDelay.Enabled = _printerProperties.PrintDelay >= 0;
        if (nmPrintDelay.Enabled) nmPrintDelay.Value = _printerProperties.PrintDelay;
        nmEValve.Enabled = _printerProperties.EValve >= 0;
        if (nmEValve.Enabled) nmEValve.Value = _printerProperties.EValve;
        nmEValveOff.Enabled = _printerProperties.EValveOff >= 0;
        if (nmEValveOff.Enabled) nmEValveOff.Value = _printerProperties.EValveOff;
        nmECD.Enabled = _printerProperties.CycleEndDelay >= 0;
        if (nmECD.Enabled) nmECD.Value = _printerProperties.CycleEndDelay;
        nmMotors.Enabled = _printerProperties.Motors >= 0;
        if (nmMotors.Enabled) nmMotors.Value = _printerProperties.Motors;
        nmDelayBetweenPrintheads.Enabled = _printerProperties.DelayBetweenPrintheads >= 0;
        if (nmDelayBetweenPrintheads.Enabled) nmDelayBetweenPrintheads.Value = _printerProperties.DelayBetweenPrintheads;
        nmHeadReturnDelay.Enabled = _printerProperties.HeadReturnDelay >= 0;
        if (nmHeadReturnDelay.Enabled) nmHeadReturnDelay.Value = _printerProperties.HeadReturnDelay;

        // The head-delay panel follows nmMechanicalLength.Enabled, which ShowAdvancedSettings sets
        // from the printer's MechanicalLength. Until that has run, the control keeps its designer
        // state, which is enabled.
        pnlTPExtra.Visible = nmMechanicalLength.Enabled;

        Cursor.Current = Cursors.Default;
        Cursor = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor = Cursors.Default;
        // The panel is still made visible after this message, with whatever values were set before
        // the failure.
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
      pnlParameter.Visible = true;
    }

    /// <summary>
    /// Only toggles visibility. Hidden controls stay enabled, so SetPrinterSettings still copies
    /// their values into the properties.
    /// </summary>
    void UpdatePrinterPropertiesUI()
    {
      lbPrintSep.Visible = _isCm;
      nmPrintSep.Visible = _isCm;
      lbPrintCycle.Visible = _isCm;
      nmPrintCycle.Visible = _isCm;
      lbRewindSpeed.Visible = _isCm;
      nmRewindSpeed.Visible = _isCm;
      lblRewindSpeedMM.Visible = _isCm;
      lbAdjTarget.Visible = _isCm;
      rbNo.Visible = _isCm;
      rbYes.Visible = _isCm;
      lbMotors.Visible = _isCm;
      nmMotors.Visible = _isCm;
    }

    /// <summary>
    /// Clears every field first, so an offline printer leaves the page empty instead of showing the
    /// values of an earlier read.
    /// </summary>
    void ShowSystemVariables()
    {
      try
      {
        txtCommonVariable1.Text = "";
        txtCommonVariable2.Text = "";
        txtCommonVariable3.Text = "";
        txtCommonVariable4.Text = "";
        txtCommonVariable5.Text = "";
        cboSevenDay.SelectedIndex = 0;
        nmSevenDayHour.Value = 0;
        nmSevenDayMinute.Value = 0;
        nmTimeOffsetHour.Value = 0;
        nmTimeOffsetMinute.Value = 0;
        txtAuditLine.Text = "";
        txtAuditCustomer.Text = "";
        txtAuditSite.Text = "";

        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        // The five common variables are read one request at a time with a reconnect check after
        // each, so a dropped link only loses the requests sent while it was down.
        txtCommonVariable1.Text = _nwPrinterDriver.RequestVO(1);
        CheckConnection();
        txtCommonVariable2.Text = _nwPrinterDriver.RequestVO(2);
        CheckConnection();
        txtCommonVariable3.Text = _nwPrinterDriver.RequestVO(3);
        CheckConnection();
        txtCommonVariable4.Text = _nwPrinterDriver.RequestVO(4);
        CheckConnection();
        txtCommonVariable5.Text = _nwPrinterDriver.RequestVO(5);
        CheckConnection();

        // Replies are field arrays whose fields 1 to 3 carry the values; a reply with fewer than
        // four fields leaves the cleared defaults.
        string[] sData = _nwPrinterDriver.RequestSevenDayBatch();

        if (sData.Length > 3)
        {
          // Field 1 is the index into the seven cboSevenDay items; a non-numeric field throws and
          // ends the read in the catch.
          cboSevenDay.SelectedIndex = Convert.ToInt32(sData[1]);
          nmSevenDayHour.Value = Convert.ToDecimal(sData[2]);
          nmSevenDayMinute.Value = Convert.ToDecimal(sData[3]);
        }
        CheckConnection();

        // Needs at least three fields: field 1 is the hour and field 2 the minute.
        string[] sTimeOffsetData = _nwPrinterDriver.RequestTimeOffset();

        if (sTimeOffsetData.Length > 2)
        {
          nmTimeOffsetHour.Value = Convert.ToDecimal(sTimeOffsetData[1]);
          nmTimeOffsetMinute.Value = Convert.ToDecimal(sTimeOffsetData[2]);
        }
        CheckConnection();

        string[] sData131 = _nwPrinterDriver.RequestAuditCode();

        // The last accepted values are set first, so the check in TextChanged keeps the
        // printer's audit code as read.
        if (sData131.Length > 3)
        {
          _txtAuditLine1 = sData131[1];
          txtAuditLine.Text = sData131[1];
          _txtAuditCustomer1 = sData131[2];
          txtAuditCustomer.Text = sData131[2];
          _txtAuditSite1 = sData131[3];
          txtAuditSite.Text = sData131[3];
        }
        // The date tables are loaded for the table number currently shown in nmWeek, which starts
        // at 1.
        RefreshDateTables((int)nmWeek.Value);

        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Reads the same property set as ShowPrinterSettings and fills the ribbon and feed controls.
    /// Nothing changes while the printer stays offline, and the cursor is reset on every path.
    /// </summary>
    void ShowAdvancedSettings()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        Cursor = Cursors.WaitCursor;
        CheckConnection();
        if (_nwPrinterDriver.IsConnected)
        {
          _printerProperties = _nwPrinterDriver.ReadPrinterProperties();

          UpdatePrinterPropertiesUI();

          // The firmware update group is shown only for printers the driver reports as Unicode
          // printers.
          grpFirmwareUpdate.Visible = _nwPrinterDriver.IsUnicodePrinter;

          ckUseRibbon.Checked = _printerProperties.UseRibbon;
          // As on the settings tab, a negative value disables the control. The designer limits
          // lateral advance to 0–22 and side steps to 0–17, and a value outside these ends the
          // read in the catch.
          nmLateralAdvance.Enabled = _printerProperties.LateralAdvance >= 0;
          if (nmLateralAdvance.Enabled)
            nmLateralAdvance.Value = _printerProperties.LateralAdvance;
          nmSideSteps.Enabled = _printerProperties.SideSteps >= 0;
          if (nmSideSteps.Enabled)
            nmSideSteps.Value = _printerProperties.SideSteps;
          nmRibbonSpeed.Enabled = _printerProperties.RibbonSpeed >= 0;
          if (nmRibbonSpeed.Enabled)
            nmRibbonSpeed.Value = _printerProperties.RibbonSpeed;
          nmMechanicalLength.Enabled = _printerProperties.MechanicalLength >= 0;
          if (nmMechanicalLength.Enabled)
            nmMechanicalLength.Value = _printerProperties.MechanicalLength;

          // The ribbon panel is shown only when the printer reports a ribbon speed.
          pnlTPExtra2.Visible = nmRibbonSpeed.Enabled;
        }
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
      Cursor.Current = Cursors.Default;
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// Copies the enabled advanced controls into the shared properties and saves them, passing true
    /// as the second argument where SetPrinterSettings passes false. It relies on
    /// _printerProperties having been read beforehand.
    /// </summary>
    void SetAdvancedSettings()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        // ckUseRibbon is not disabled anywhere in this form, so its state is always copied.
        if (ckUseRibbon.Enabled)
          _printerProperties.UseRibbon = ckUseRibbon.Checked;
        if (nmLateralAdvance.Enabled)
          _printerProperties.LateralAdvance = (int)nmLateralAdvance.Value;
        if (nmSideSteps.Enabled)
          _printerProperties.SideSteps = (int)nmSideSteps.Value;
        if (nmRibbonSpeed.Enabled)
          _printerProperties.RibbonSpeed = (int)nmRibbonSpeed.Value;
        if (nmMechanicalLength.Enabled)
          _printerProperties.MechanicalLength = (int)nmMechanicalLength.Value;

        _nwPrinterDriver.SavePrinterProperties(_printerProperties, true);
        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Fills lstFormats with the printer's format names, numbered from 001 in list order. When
    /// offline it returns early, and the list keeps its previous items.
    /// </summary>
    void ShowFormats()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        int iFormatNr = 0;
        lstFormats.BeginUpdate();
        lstFormats.Items.Clear();
        string[] psFormats = _nwPrinterDriver.Formats.ToArray();
        foreach (string psFormat in psFormats)
        {
          iFormatNr++;
          // Example: a third name "ABC" becomes "003: ABC", and numbers past 999 get more digits.
          // Later handlers take everything after the first colon to get the name back.
          lstFormats.Items.Add(iFormatNr.ToString("000") + ": " + psFormat);
        }
        lstFormats.EndUpdate();
        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterStatusRead, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
      // Clearing the list drops the selection, so after a refresh both buttons stay disabled until
      // the user selects again.
      cmdDeletePrintFormat.Enabled = (lstFormats.SelectedItems.Count > 0);
      cmdLoadPrintFormat.Enabled = (lstFormats.SelectedItems.Count > 0);
    }


    /// <summary>
    /// Reads the status (C10), the error (C11) and the property set. A status or error reply with
    /// fewer than four fields is taken as a lost link: the driver is marked disconnected and the
    /// form switches to offline values once.
    /// </summary>
    void ShowPrinterStatus()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        string[] sStatusInfo = _nwPrinterDriver.RequestC10();
        string[] sPrinterError = _nwPrinterDriver.RequestC11();
        _printerProperties = _nwPrinterDriver.ReadPrinterProperties();

        if (sStatusInfo.Length >= 4)
        {
          // The language text comes from the property set, not from the status reply; field 3 of
          // the status reply is shown as the firmware version.
          lbStLanguage.Text = GetLanguage(_printerProperties.Language.ToString());
          lbStFirmwareVersion.Text = sStatusInfo[3];
        }
        else
        {
          _nwPrinterDriver.IsConnected = false;
          if (!_isOffline)
            ShowOfflineSettings();
        }
        // After a short status reply the driver is marked disconnected, so this tries to reconnect
        // before the error reply is used.
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;

        if (sPrinterError.Length >= 4)
        {
          // Field 2 of the error reply is the error text.
          txtStError.Text = sPrinterError[2];
          lblStatus.Text = _nwPrinterDriver.HardwarePrinterStatus.ToString();
        }
        else
        {
          _nwPrinterDriver.IsConnected = false;
          if (!_isOffline)
            ShowOfflineSettings();
        }
        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterStatusRead, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Maps the printer's language id, given as text, to an English name. Ids 0 to 8 match the
    /// order of cmbLanguage, and any id not listed, such as "12", gives "German".
    /// </summary>
    static string GetLanguage(string sID)
    {
      switch (sID)
      {
        case "0":
          {
            return "English";
          }
        case "1":
          {
            return "French";
          }
        case "2":
          {
            return "Italian";
          }
        case "3":
          {
            return "Spanish";
          }
        case "4":
          {
            return "German";
          }
        case "5":
          {
            return "Dutch";
          }
        case "6":
          {
            return "Czech";
          }
        case "7":
          {
            return "Turkish";
          }
        case "8":
          {
            return "Portuguese";
          }
        case "9":
          {
            return "Dutch";
          }
        case "10":
          {
            return "Polish";
          }
        case "11":
          {
            return "Swedish";
          }
        case "65":
          {
            return "Chinese";
          }
        case "66":
          {
            return "Korean";
          }
        default:
          {
            return "German";
          }
      }
    }

    /// <summary>
    /// Copies each enabled control into _printerProperties and saves the set. ShowPrinterSettings
    /// must have read the properties first, so that disabled fields keep their printer values.
    /// </summary>
    void SetPrinterSettings()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor = Cursors.WaitCursor;
        if (cmbLanguage.Enabled)
          _printerProperties.Language = cmbLanguage.SelectedIndex;
        if (cmbMirror.Enabled)
          _printerProperties.Mirror = cmbMirror.SelectedIndex;
        if (nmResistance.Enabled)
          _printerProperties.Resistance = (int)nmResistance.Value;
        if (pickerDate.Enabled)
          _printerProperties.Date = pickerDate.Value;
        if (pickerTime.Enabled)
          _printerProperties.Time = pickerTime.Value;
        if (nmDensity.Enabled)
          _printerProperties.Density = Convert.ToInt16(Convert.ToDouble(nmDensity.Value.ToString(CultureInfo.InvariantCulture)) / 100 * 10 - 1);
        if (cmbExtSignal.Enabled)
          _printerProperties.ExtSignal = cmbExtSignal.SelectedIndex;
        if (nmPrintSpeed.Enabled)
          _printerProperties.PrintSpeed = (int)nmPrintSpeed.Value;
        if (nmBackwardSpeed.Enabled)
          _printerProperties.BackwardSpeed = (int)nmBackwardSpeed.Value;
        if (nmPrintSep.Enabled)
          _printerProperties.PrintSep = (int)nmPrintSep.Value;
        if (nmPrintCycle.Enabled)
          _printerProperties.PrintCycle = (int)nmPrintCycle.Value;
        // Target is written without an Enabled check.
        _printerProperties.Target = rbYes.Checked;
        if (nmPrintDelay.Enabled)
          _printerProperties.PrintDelay = (int)nmPrintDelay.Value;
        if (nmEValve.Enabled)
          _printerProperties.EValve = (int)nmEValve.Value;
        if (nmEValveOff.Enabled)
          _printerProperties.EValveOff = (int)nmEValveOff.Value;
        if (nmECD.Enabled)
          _printerProperties.CycleEndDelay = (int)nmECD.Value;
        if (nmMotors.Enabled)
          _printerProperties.Motors = (int)nmMotors.Value;
        if (nmDelayBetweenPrintheads.Enabled)
          _printerProperties.DelayBetweenPrintheads = (int)nmDelayBetweenPrintheads.Value;
        if (nmHeadReturnDelay.Enabled)
          _printerProperties.HeadReturnDelay = (int)nmHeadReturnDelay.Value;

        // The second argument is false here and true in SetAdvancedSettings.
        _nwPrinterDriver.SavePrinterProperties(_printerProperties, false);
        Cursor = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Fills speed and density from stored settings instead of the printer: from the document
    /// settings when SavePrinterSettingsInDoc is set, otherwise from the driver configuration when
    /// SavePrinterSettings is set. The time and date pickers are disabled, since they are only
    /// filled from a connected printer.
    /// </summary>
    void ShowOfflineSettings()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        _isOffline = true;
        lbStFormat.Text = "---";
        lbStCount.Text = "---";
        pickerTime.Enabled = false;
        pickerDate.Enabled = false;
        if (SettingsProxy.GetInst().SavePrinterSettingsInDoc)
        {
          // Both strings must be non-empty; a non-numeric or out-of-range value throws and shows
          // the read-error message.
          if ((SettingsProxy.GetInst().Speed_InDoc != "") && (SettingsProxy.GetInst().Density_InDoc != ""))
          {
            nmPrintSpeed.Value = Convert.ToInt32(SettingsProxy.GetInst().Speed_InDoc);
            nmDensity.Value = Convert.ToInt32(SettingsProxy.GetInst().Density_InDoc);
          }
        }
        else if (SettingsProxy.GetInst().SavePrinterSettings)
        {
          // GetPrinterConfig loads oPrinterConfig; a null configuration leaves the controls
          // unchanged.
          _printerDriver.GetPrinterConfig();
          if (_printerDriver.oPrinterConfig != null)
          {
            nmPrintSpeed.Value = Convert.ToInt32(_printerDriver.oPrinterConfig.Speed);
            nmDensity.Value = Convert.ToInt32(_printerDriver.oPrinterConfig.Density);
            cbSaveInPrinterMemory.Checked = _printerDriver.oPrinterConfig.SaveInPrinterMemory == "true";
          }
        }
        // Advanced label properties are filled from the document settings in every branch.
        ShowAdvancedProperties();
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    private void ShowAdvancedProperties()
    {
      FillAdvancedLabelProperties(SettingsProxy.GetInst().AdvancedLabelProperties_InDoc);
    }

    private void FillAdvancedLabelProperties(IEnumerable<PrinterDriver.strucAdvancedLabelProperties> printerAdvancedLabelProperties)
    {
      lvVariables.Items.Clear();
      // lvVariables edits a copy, and GetAdvancedLabelProperties returns it for saving.
      lvVariables.AdvancedLabelPropertieses = new List<PrinterDriver.strucAdvancedLabelProperties>(printerAdvancedLabelProperties);
      // Each property becomes one row, with its name in the first column and its value in the
      // second.
      foreach (PrinterDriver.strucAdvancedLabelProperties advancedLabelProperties in printerAdvancedLabelProperties)
      {
        ListViewItem oListViewItem = new ListViewItem(advancedLabelProperties.Name);
        ListViewItem.ListViewSubItem xListViewSubItem = new ListViewItem.ListViewSubItem(oListViewItem, advancedLabelProperties.Value);
        oListViewItem.SubItems.Add(xListViewSubItem);
        lvVariables.Items.Add(oListViewItem);
      }
    }

    /// <summary>
    /// Returns the list held by lvVariables, which its editing updates; SetOfflineSettings stores
    /// it in the document settings.
    /// </summary>
    private List<PrinterDriver.strucAdvancedLabelProperties> GetAdvancedLabelProperties()
    {
      return lvVariables.AdvancedLabelPropertieses;
    }

    /// <summary>
    /// Counterpart of ShowOfflineSettings. With SavePrinterSettingsInDoc, speed, density and
    /// advanced label properties go into the document settings. Otherwise speed and density go to
    /// the driver configuration, together with the SavePrinterSettings flag.
    /// </summary>
    void SetOfflineSettings()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        if (SettingsProxy.GetInst().SavePrinterSettingsInDoc)
        {
          SettingsProxy.GetInst().Speed_InDoc = nmPrintSpeed.Value.ToString();
          SettingsProxy.GetInst().Density_InDoc = nmDensity.Value.ToString();
          SettingsProxy.GetInst().AdvancedLabelProperties_InDoc = GetAdvancedLabelProperties();
        }
        else
        {
          _printerDriver.SetPrinterConfig(nmPrintSpeed.Value.ToString(), nmDensity.Value.ToString(), SettingsProxy.GetInst().SavePrinterSettings);
        }
        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Hides the trigger button, sends a stop only when connected, and enables printing only while
    /// a format is loaded.
    /// </summary>
    void SendStopToPrinter()
    {
      btnTriggerPrint.Visible = false;
      if (_nwPrinterDriver != null)
      {
        if (_nwPrinterDriver.IsConnected)
        {
          _nwPrinterDriver.SendStop();
        }
        btnPrint.Enabled = (_nwPrinterDriver.CurrentFormat != null) && _nwPrinterDriver != null;
      }
    }

    /// <summary>
    /// Each checked box resets its own parameter group independently, and factory restore also asks
    /// for confirmation. The final "OK!" message appears even when no box is checked.
    /// </summary>
    void SetParamtersToDefault()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        if (cbSetupParameter.Checked)
        {
          _nwPrinterDriver.SetDefaultPS();
        }
        if (cbGeneralParamter.Checked)
        {
          _nwPrinterDriver.SetDefaultPG();
        }
        if (cbTimingParamter.Checked)
        {
          _nwPrinterDriver.SetDefaultPT();
        }
        if (cbSpezParameter.Checked)
        {
          // The special-parameter box resets four groups, in this order.
          _nwPrinterDriver.SetDefaultAT();
          _nwPrinterDriver.SetDefaultPA();
          _nwPrinterDriver.SetDefaultPO();
          _nwPrinterDriver.SetDefaultP7();
        }

        if (cbDeleteAllFormats.Checked)
          _nwPrinterDriver.SendMQ();
        if (cbRestoreFactoryConfiguration.Checked &&
            (MessageBox.Show(LorbeLiaRes.MsgRestoreFactory, Application.ProductName, MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question) == DialogResult.Yes))
          _nwPrinterDriver.SendM();
        MessageBox.Show("OK!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Reconnects only when the driver is disconnected and still holds a connection object. Type
    /// and string are read before DestroyConnection so the new connection uses the same settings;
    /// when already connected, nothing happens.
    /// </summary>
    void CheckConnection()
    {
      if (!_nwPrinterDriver.IsConnected && _nwPrinterDriver.PrinterCon != null)
      {
        string type = _nwPrinterDriver.PrinterCon.ConnectionType;
        string conString = _nwPrinterDriver.PrinterCon.ConnectionString;
        _nwPrinterDriver.DestroyConnection();
        _nwPrinterDriver.CreateConnection(type, conString);
      }
    }

    #region Events

    /// <summary>
    /// Re-reads the selected tab without prompting. Tabs 3 to 5 are re-read only if already
    /// unlocked, and tab 3 sends a stop even while locked.
    /// </summary>
    private void cmdAuslesen_Click(object sender, EventArgs e)
    {
      CheckConnection();
      if (tabControlNG.SelectedIndex == 0)
      {
        ShowPrinterStatus();
      }
      else if (tabControlNG.SelectedIndex == 1)
      {
        ShowPreview();
      }
      else if (tabControlNG.SelectedIndex == 2)
      {
        ShowFormats();
        UpdatePrintCount();
      }
      else if (tabControlNG.SelectedIndex == 3)
      {
        SendStopToPrinter();
        if (_bPwokManage)
        {
          SendStopToPrinter();
          ShowPrinterSettings();
        }
      }
      else if (tabControlNG.SelectedIndex == 4)
      {
        if (_bPwokService)
        {
          SendStopToPrinter();
          ShowAdvancedSettings();
        }
      }
      else if (tabControlNG.SelectedIndex == 5)
      {
        if (_bPwokService)
        {
          SendStopToPrinter();
          ShowSystemVariables();
        }
      }
    }

    /// <summary>
    /// Writes back what the unlocked tabs allow. Management saves offline and printer settings;
    /// Service saves the memory flag, advanced settings, common variables and the program settings.
    /// Offline, only the offline settings are saved.
    /// </summary>
    private void cmdSpeichern_Click(object sender, EventArgs e)
    {
      CheckConnection();
      if (_nwPrinterDriver.IsConnected)
      {
        // Stored as "true" or "false" to match the comparison in the constructor, before the
        // offline settings save it with the driver configuration.
        if (_bPwokService)
          SettingsProxy.GetInst().SaveInPrinterMemory = cbSaveInPrinterMemory.Checked.ToString().ToLower();
        if (_bPwokManage)
        {
          // Offline settings are stored before the printer settings, so the stored values and the
          // printer get the same speed and density.
          SetOfflineSettings();
          SetPrinterSettings();
        }
        if (_bPwokService)
        {
          SetAdvancedSettings();
          SetSystemVariables();
          // Persists the settings proxy, including the SaveInPrinterMemory value set above.
          SettingsProxy.GetInst().Save(true);
        }
      }
      else
      {
        if (_bPwokManage)
          SetOfflineSettings();
      }
    }

    /// <summary>
    /// Writes the common variables first. For the seven-day batch, time offset and audit code, it
    /// reads each record, replaces fields 1 to 3 and sends it back, so the other fields keep the
    /// printer's values. Finally the date table shown is saved.
    /// </summary>
    void SetSystemVariables()
    {
      try
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        Cursor.Current = Cursors.WaitCursor;
        _nwPrinterDriver.SetVO(1, txtCommonVariable1.Text);
        CheckConnection();
        _nwPrinterDriver.SetVO(2, txtCommonVariable2.Text);
        CheckConnection();
        _nwPrinterDriver.SetVO(3, txtCommonVariable3.Text);
        CheckConnection();
        _nwPrinterDriver.SetVO(4, txtCommonVariable4.Text);
        CheckConnection();
        _nwPrinterDriver.SetVO(5, txtCommonVariable5.Text);
        CheckConnection();

        string[] sData = _nwPrinterDriver.RequestSevenDayBatch();

        if (sData.Length > 3)
        {
          // The day index is the cboSevenDay selection; the hour and minute boxes hold whole
          // numbers, so they print without a fraction.
          sData[1] = cboSevenDay.SelectedIndex.ToString();
          sData[2] = nmSevenDayHour.Value.ToString();
          sData[3] = nmSevenDayMinute.Value.ToString();
          _nwPrinterDriver.SetSevenDayBatch(sData);
        }

        string[] sTimeOffsetData = _nwPrinterDriver.RequestTimeOffset();
        if (sTimeOffsetData.Length > 2)
        {
          sTimeOffsetData[1] = nmTimeOffsetHour.Value.ToString();
          sTimeOffsetData[2] = nmTimeOffsetMinute.Value.ToString();
          _nwPrinterDriver.SetTimeOffset(sTimeOffsetData);
        }

        string[] sData131 = _nwPrinterDriver.RequestAuditCode();
        if (sData131.Length > 3)
        {
          sData131[1] = txtAuditLine.Text;
          sData131[2] = txtAuditCustomer.Text;
          sData131[3] = txtAuditSite.Text;
          _nwPrinterDriver.SetAuditCode(sData131);
        }

        SaveDateTable();

        Cursor.Current = Cursors.Default;
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    private void cmdSchließen_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Reads the status on opening. For a common-variables transfer it selects that tab, which
    /// raises the Service prompt through CheckTabs, and it closes the form if that prompt was
    /// refused.
    /// </summary>
    private void LorbeLiaForm_Load(object sender, EventArgs e)
    {
      ShowPrinterStatus();
      if (Action == PrinterDriver.PrinterAction.TransferCommonVariablesToPrinter)
      {
        tabControlNG.SelectedTab = tabCommonVariables;
        if (_bPwokService)
        {
          tabCommon.SelectedTab = tabYear;
        }
        else
        {
          Close();
        }
      }
    }

    #endregion

    /// <summary>
    /// KeyPreview is set in the designer, so these keys reach the form before the focused control.
    /// Return saves printer and advanced settings but, unlike cmdSpeichern_Click, not the common
    /// variables or the program settings.
    /// </summary>
    private void NWPrinterForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Escape)
        Close();
      else if (e.KeyData == Keys.Return)
      {
        if (_bPwokManage)
        {
          SetOfflineSettings();
          SetPrinterSettings();
        }
        if (_bPwokService)
        {
          SetAdvancedSettings();
        }
      }
    }

    #region Events

    private void cmdStop_Click(object sender, EventArgs e)
    {
      SendStopToPrinter();
    }

    private void cmdPCTime_Click(object sender, EventArgs e)
    {
      try
      {
        //The min and max values of the DateTimePicker depend on the culture of the
        //driver (language), so reset them first before try to assign the current time.
        pickerTime.MinDate = DateTimePicker.MinimumDateTime;
        pickerTime.MaxDate = DateTimePicker.MaximumDateTime;
        pickerTime.Value = DateTime.Now;
      }
      catch (Exception ex)
      {
        Logger.Log(ex, "", this);
      }
    }

    private void cmdPCDate_Click(object sender, EventArgs e)
    {
      try
      {
        //The min and max values of the DateTimePicker depend on the culture of the
        //driver (lanuage), so reset them first before trying to assign the current date.
        pickerDate.MinDate = DateTimePicker.MinimumDateTime;
        pickerDate.MaxDate = DateTimePicker.MaximumDateTime;
        pickerDate.Value = DateTime.Today;
      }
      catch (Exception ex)
      {
        Logger.Log(ex, "", this);
      }
    }

    private void cmdSetDefault_Click(object sender, EventArgs e)
    {
      SetParamtersToDefault();
    }

    #endregion

    private void LorbeLiaForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    #region Events

    private void tabControlNG_SelectedIndexChanged(object sender, EventArgs e)
    {
      // DoEvents lets the new tab paint before the blocking printer reads in CheckTabs.
      Application.DoEvents();
      CheckTabs();
    }

    private void cmdFonts_Click(object sender, EventArgs e)
    {
      try
      {
        // Failures of the font installer are only logged.
        _printerDriver.ShowFontInstallerDialog(this);
      }
      catch (Exception ex)
      {
        Logger.Log(ex, "", this);
      }
    }

    /// <summary>
    /// Sends an "I" sequence with the current format and quantity. With format "ABC" and quantity
    /// 5, the text is "I,ABC,5" before CreateSequence wraps it.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
      if (_nwPrinterDriver.CurrentFormat != null && _nwPrinterDriver != null && _nwPrinterDriver.IsConnected)
      {
        string sSequence = _nwPrinterDriver.CreateSequence("I," + _nwPrinterDriver.CurrentFormat + "," + nmQuantity.Value);
        _nwPrinterDriver.SendSequence(sSequence);
      }
    }

    private void btnTestPrint_Click(object sender, EventArgs e)
    {
      if (_nwPrinterDriver != null && _nwPrinterDriver.IsConnected)
      {
        // The test print is framed by stop commands before and after it.
        SendStopToPrinter();
        _nwPrinterDriver.SendSequence(_nwPrinterDriver.CreateSequence("T"));
        SendStopToPrinter();
      }
    }

    private void btnTriggerPrint_Click(object sender, EventArgs e)
    {
      if (_nwPrinterDriver.CurrentFormat != null && _nwPrinterDriver != null && _nwPrinterDriver.IsConnected)
      {
        // C20 is sent raw, without CreateSequence, and the print count is re-read after one
        // second.
        _nwPrinterDriver.SendSequence("C20");
        Thread.Sleep(1000);
        UpdatePrintCount();
      }
    }

    /// <summary>
    /// Loads only the first selected format, since the loop breaks after one item. It sends a stop,
    /// waits a second, selects the format with the current quantity, then refreshes the count.
    /// </summary>
    private void cmdLoadPrintFormat_Click(object sender, EventArgs e)
    {
      if (_nwPrinterDriver.IsConnected)
      {
        SendStopToPrinter();
        Thread.Sleep(1000);
        foreach (object oFormat in lstFormats.SelectedItems)
        {
          // List items have the form built in ShowFormats, "001: NAME". The format name is all
          // the text after the first colon.
          string sFormat = oFormat.ToString().Split(":".ToCharArray(), 2)[1].Trim();
          _nwPrinterDriver.CurrentFormat = sFormat;
          btnPrint.Enabled = true;
          _nwPrinterDriver.SendSequence(_nwPrinterDriver.CreateSequence("I," + _nwPrinterDriver.CurrentFormat + "," + nmQuantity.Value));
          Thread.Sleep(1000);
          UpdatePrintCount();
          // The trigger button appears only while a format is loaded, the link is up and the load
          // button is enabled.
          btnTriggerPrint.Visible = ((_nwPrinterDriver.CurrentFormat != null) && _nwPrinterDriver != null &&
                                     _nwPrinterDriver.IsConnected && cmdLoadPrintFormat.Enabled);
          break;
        }
      }
    }

    #endregion

    /// <summary>
    /// Expects a C12 reply of exactly four fields: 1 is the format, 2 the count and 3 the quantity.
    /// Any other reply or an error resets the fields to "---" and the quantity to 0, which shows
    /// the no-restriction label.
    /// </summary>
    private void UpdatePrintCount()
    {
      try
      {
        string[] sCount = _nwPrinterDriver.RequestC12(); // sometimes reading errors -> second try
        sCount = _nwPrinterDriver.RequestC12();
        if (sCount.Length == 4)
        {
          lbStFormat.Text = sCount[1];
          lbStCount.Text = sCount[2];
          nmQuantity.Visible = true;
          // Setting the value raises ValueChanged, which also updates the label.
          nmQuantity.Value = Convert.ToInt32(sCount[3]);
          lblNoQtyRestriction.Visible = nmQuantity.Value == 0;
          return;
        }
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
      }
      nmQuantity.Value = 0;
      lblNoQtyRestriction.Visible = true;
      lbStFormat.Text = "---";
      lbStCount.Text = "---";
    }

    private void cmdDeletePrintFormat_Click(object sender, EventArgs e)
    {
      // Formats are deleted only after confirmation and only while connected; the list and count
      // are re-read in either case.
      if (MessageBox.Show(LorbeLiaRes.DeleteSelectedFormats, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        if (_nwPrinterDriver.IsConnected)
        {
          SendStopToPrinter();
          Thread.Sleep(1000);
          foreach (object oFormat in lstFormats.SelectedItems)
          {
            // The name is taken the same way as in cmdLoadPrintFormat_Click, and every selected
            // format is deleted.
            string sFormat = oFormat.ToString().Split(":".ToCharArray(), 2)[1].Trim();
            _nwPrinterDriver.DeleteFormat(sFormat);
          }
        }
        ShowFormats();
        UpdatePrintCount();
      }
    }

    private void lstFormats_SelectedIndexChanged(object sender, EventArgs e)
    {
      cmdDeletePrintFormat.Enabled = (lstFormats.SelectedItems.Count > 0);
      cmdLoadPrintFormat.Enabled = (lstFormats.SelectedItems.Count > 0);
    }

    private void nmQuantity_ValueChanged(object sender, EventArgs e)
    {
      lblNoQtyRestriction.Visible = nmQuantity.Value == 0;
    }

    /// <summary>
    /// Firmware is sent only over an open serial port; other connections show the no-serial
    /// message. An empty file name means the dialog was cancelled.
    /// </summary>
    private void btnFirmwareUpdate_Click(object sender, EventArgs e)
    {
      string fileName = ShowOpenFileDialog("bin", "Firmware (*.bin)|*.bin");
      if (fileName.Length > 0)
      {
        CheckConnection();
        if (!_nwPrinterDriver.IsConnected) return;
        if (_nwPrinterDriver.PrinterCon.SerialPort != null && _nwPrinterDriver.PrinterCon != null &&
            _nwPrinterDriver.PrinterCon.SerialPort.IsOpen)
        {
          LTUFirmwareUpdate oLTUFirmwareUpdate = new LTUFirmwareUpdate();
          var updateMessageBoxText = oLTUFirmwareUpdate.Update(fileName, _nwPrinterDriver.PrinterCon.SerialPort) ? LorbeLiaRes.txtUpdateSuccess : LorbeLiaRes.txtUpdateFailed;
          MessageBox.Show(updateMessageBoxText, Application.ProductName,
                          MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
        else
        {
          MessageBox.Show(LorbeLiaRes.NoSerialConnection, Application.ProductName,
                          MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// Returns the chosen path, or "" on cancel or any error.
    /// </summary>
    string ShowOpenFileDialog(string sExt, string sFilter)
    {
      try
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.AddExtension = true;
        dlg.FileName = "";
        dlg.DefaultExt = sExt;
        dlg.Filter = sFilter;
        if ((dlg.ShowDialog() == DialogResult.OK) && (dlg.FileName.Length > 0))
          return dlg.FileName;
        return "";
      }
      catch (Exception e)
      {
        Logger.Log(e, "", this);
        return "";
      }
    }

    /// <summary>
    /// The text from the input box is sent as an RS field only when it is not empty.
    /// </summary>
    private void BtnSendRs_Click(object sender, EventArgs e)
    {
      string value;
      InputBox.ShowDialog("RS-String", "RS", out value);
      if (value.Length > 0)
      {
        _nwPrinterDriver.SendRsField(value);
      }
    }

    #region CommonVariables

    /// <summary>
    /// Invalid text is replaced by the last accepted value, or the value read from the printer.
    /// </summary>
    private void txtAuditLine_TextChanged(object sender, EventArgs e)
    {
      if (!CheckName(ref txtAuditLine))
      {
        txtAuditLine.Text = _txtAuditLine1;
      }
      _txtAuditLine1 = txtAuditLine.Text;
      _toolTip1.Hide(this);
    }

    private void txtAuditSite_TextChanged(object sender, EventArgs e)
    {
      if (!CheckName(ref txtAuditSite))
      {
        txtAuditSite.Text = _txtAuditSite1;
      }
      _txtAuditSite1 = txtAuditSite.Text;
      _toolTip1.Hide(this);
    }

    private void txtAuditCustomer_TextChanged(object sender, EventArgs e)
    {
      if (!CheckName(ref txtAuditCustomer))
      {
        txtAuditCustomer.Text = _txtAuditCustomer1;
      }
      _txtAuditCustomer1 = txtAuditCustomer.Text;
      _toolTip1.Hide(this);
    }

    private string _txtAuditLine1 = "";
    private string _txtAuditCustomer1 = "";
    private string _txtAuditSite1 = "";

    private bool CheckName(ref TextBox txtName)
    {
      if (txtName.Text.Length == 0) return true;
      if (!Regex.IsMatch(txtName.Text, @"^[a-zA-Z0-9_äöüÄÖÜß]+$"))
      {
        _toolTip1.ToolTipTitle = LorbeLiaRes.txtInvalidLength;
        _toolTip1.Show(LorbeLiaRes.txtInvalidLength, txtName, 0, 0, 5000);
        return false;
      }
      return true;
    }

    /// <summary>
    /// nmMonth and nmWeek always show the same table number. The inequality checks stop the two
    /// handlers from calling each other endlessly, though one change refreshes the tables twice.
    /// </summary>
    private void nmMonth_ValueChanged(object sender, EventArgs e)
    {
      if (nmWeek.Value != nmMonth.Value) nmWeek.Value = nmMonth.Value;
      RefreshDateTables((int)nmWeek.Value);
    }

    private void nmWeek_ValueChanged(object sender, EventArgs e)
    {
      if (nmMonth.Value != nmWeek.Value) nmMonth.Value = nmWeek.Value;
      RefreshDateTables((int)nmWeek.Value);
    }

    /// <summary>
    /// Fills the month and day boxes from the given table. A list of the wrong length leaves those
    /// boxes unchanged, and null entries show as empty.
    /// </summary>
    private void RefreshDateTables(int table)
    {
      PrinterDriver.DateTable oDateTable = _nwPrinterDriver.RequestDateTable(table);
      if (oDateTable.Month != null && oDateTable.Month.Count == 12)
      {
        tmes0.Text = (oDateTable.Month[0] ?? "");
        tmes1.Text = (oDateTable.Month[1] ?? "");
        tmes2.Text = (oDateTable.Month[2] ?? "");
        tmes3.Text = (oDateTable.Month[3] ?? "");
        tmes4.Text = (oDateTable.Month[4] ?? "");
        tmes5.Text = (oDateTable.Month[5] ?? "");
        tmes6.Text = (oDateTable.Month[6] ?? "");
        tmes7.Text = (oDateTable.Month[7] ?? "");
        tmes8.Text = (oDateTable.Month[8] ?? "");
        tmes9.Text = (oDateTable.Month[9] ?? "");
        tmes10.Text = (oDateTable.Month[10] ?? "");
        tmes11.Text = (oDateTable.Month[11] ?? "");
      }
      if (oDateTable.Day != null && oDateTable.Day.Count == 7)
      {
        tdia0.Text = (oDateTable.Day[0] ?? "");
        tdia1.Text = (oDateTable.Day[1] ?? "");
        tdia2.Text = (oDateTable.Day[2] ?? "");
        tdia3.Text = (oDateTable.Day[3] ?? "");
        tdia4.Text = (oDateTable.Day[4] ?? "");
        tdia5.Text = (oDateTable.Day[5] ?? "");
        tdia6.Text = (oDateTable.Day[6] ?? "");
      }
    }

    /// <summary>
    /// Builds the table from the boxes with commas removed from each entry; commas separate fields
    /// in sequences such as "I,name,qty". It writes to the table number shown in nmWeek.
    /// </summary>
    private void SaveDateTable()
    {
      PrinterDriver.DateTable oDateTable = new PrinterDriver.DateTable();
      oDateTable.Day = new List<string>();
      oDateTable.Day.Add(tdia0.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia1.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia2.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia3.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia4.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia5.Text.Replace(",", ""));
      oDateTable.Day.Add(tdia6.Text.Replace(",", ""));
      oDateTable.Month = new List<string>();
      oDateTable.Month.Add(tmes0.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes1.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes2.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes3.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes4.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes5.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes6.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes7.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes8.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes9.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes10.Text.Replace(",", ""));
      oDateTable.Month.Add(tmes11.Text.Replace(",", ""));

      _nwPrinterDriver.SetDateTable((int)nmWeek.Value, oDateTable);
    }

    #endregion

    /// <summary>
    /// Joins all digit runs of the text into one number and negates it when the trimmed text starts
    /// with "-". "v1.25" gives 125, "-3x4" gives -34, and null or text without digits gives 0. A
    /// digit string beyond the int range makes int.Parse throw OverflowException.
    /// </summary>
    internal int Val(string value)
    {
      string re1 = string.Empty;

      if (value == null)
      {
        return 0;
      }

      re1 = Regex.Matches(value, @"\d+").Cast<Match>().Aggregate(re1, (current, match) => current + match);

      if (re1 == "")
        re1 = "0";

      return value.Trim().StartsWith("-") ? -int.Parse(re1) : int.Parse(re1);
    }


    /// <summary>
    /// Rebuilds the printer's print image. "&lt;?P&gt;" returns the row count; each row is then
    /// fetched with "&lt;?p,NNNN&gt;", and its 240 digits are read as 80 three-digit byte values of
    /// 8 pixels each, giving 640 pixels per row.
    /// </summary>
    Bitmap LTUPostview()
    {
      try
      {
        int height = 1;
        List<Byte> data = new List<Byte>();
        string sResponseChar = System.Text.Encoding.UTF8.GetString(_nwPrinterDriver.SendSequenceBytes("<?P>", -1, 0)).TrimStart('<').TrimEnd('>');
        char[] cLen = sResponseChar.ToCharArray();
        // The first six characters must be digits. Each is parsed alone, and a non-digit throws,
        // which returns null.
        int len1 = Convert.ToInt32(new String(cLen[0], 1));
        int len2 = Convert.ToInt32(new String(cLen[1], 1));
        int len3 = Convert.ToInt32(new String(cLen[2], 1));
        int len4 = Convert.ToInt32(new String(cLen[3], 1));
        int len5 = Convert.ToInt32(new String(cLen[4], 1));
        int len6 = Convert.ToInt32(new String(cLen[5], 1));
        // Addition binds tighter than the shift, so the first three digits form the high byte:
        // "001044" gives (1 << 8) + 44 = 300 rows.
        int lines = (len1 * 100 + len2 * 10 + len3 << 8) + len4 * 100 + len5 * 10 + len6;
        // A count of zero returns null before the progress bar is shown.
        if (lines == 0) return null;
        progressBar1.Maximum = lines;
        progressBar1.Value = 0;
        progressBar1.BringToFront();
        progressBar1.Refresh();
        progressBar1.Visible = true;
        cmdSaveBmp.Enabled = false;

        for (int i = 1; i <= lines; i++)
        {
          progressBar1.Value = i;
          progressBar1.Refresh();
          Cursor.Current = Cursors.WaitCursor;
          string no = null;
          // Row numbers are padded to four digits: row 7 is requested as "0007" and row 42 as
          // "0042".
          if (i < 10)
          {
            no = "000" + i;
          }
          else if (i < 100)
          {
            no = "00" + i;
          }
          else if (i < 1000)
          {
            no = "0" + i;
          }
          else
          {
            no = i.ToString();
          }
          string row = System.Text.Encoding.UTF8.GetString(_nwPrinterDriver.SendSequenceBytes("<?p," + no + ">", -1, 0));
          row = row.TrimStart('<').TrimEnd('>');
          // Rows whose reply is not exactly 240 characters are skipped. Later rows then move up,
          // and the bottom of the bitmap keeps its initial transparent pixels.
          if (row.Length == 240)
          {
            string group = "";
            for (int k = 0; k < 240; k = k + 3)
            {
              group = row.Substring(k, 3);
              // Example: the group "192" gives byte 0xC0, which turns the first two of its eight
              // pixels black.
              data.Add((byte)Val(group));
            }
          }
        }
        height = lines;
        var canvas = new Bitmap(640, height);
        int x = 0, y = 0;
        for (int m = 0; m < data.Count; m++)
        {
          // Bits are taken from the most significant down: 0x80 is the leftmost pixel of the byte
          // and 0x01 the rightmost.
          for (int f = 0; f < 8; f++)
          {
            Color color = Color.White;
            switch (f)
            {
              case 0:
              default:
                {
                  if ((data[m] & 0x80) > 0)
                    color = Color.Black;
                  break;
                }
              case 1:
                {
                  if ((data[m] & 0x40) > 0)
                    color = Color.Black;
                  break;
                }
              case 2:
                {
                  if ((data[m] & 0x20) > 0)
                    color = Color.Black;
                  break;
                }
              case 3:
                {
                  if ((data[m] & 0x10) > 0)
                    color = Color.Black;
                  break;
                }
              case 4:
                {
                  if ((data[m] & 0x08) > 0)
                    color = Color.Black;
                  break;
                }
              case 5:
                {
                  if ((data[m] & 0x04) > 0)
                    color = Color.Black;
                  break;
                }
              case 6:
                {
                  if ((data[m] & 0x02) > 0)
                    color = Color.Black;
                  break;
                }
              case 7:
                {
                  if ((data[m] & 0x01) > 0)
                    color = Color.Black;
                  break;
                }
            }
            canvas.SetPixel(x, y, color);
            x = x + 1;
            // 80 bytes fill exactly one 640-pixel row, so the wrap moves to the next row at each
            // row boundary.
            if (x == 640)
            {
              y = y + 1;
              x = 0;
            }
          }
        }
        // The finished bitmap is also the image cmdSaveBmp_Click saves.
        _postViewImage = canvas;
        cmdSaveBmp.Enabled = true;
        progressBar1.Visible = false;
        Cursor.Current = Cursors.Default;
        return canvas;
      }
      catch (Exception)
      { }
      // Any failure hides the progress bar and returns null; the save button then stays disabled.
      progressBar1.Visible = false;
      return null;
    }

    /// <summary>
    /// Sends C10 and takes field 3 of the reply. The text after its first "A" up to the next "B",
    /// read with Val, must exceed 123; for example, a field containing "A130B" passes. A missing
    /// field or letter throws and gives false. Whenever the printer answers, the no-image picture
    /// is shown.
    /// </summary>
    bool HasPostview()
    {
      string cmd = "C10"; // get printer status
      try
      {
        byte[] recvData = _nwPrinterDriver.SendSequenceBytes(cmd);

        if ((recvData != null) && (recvData.Length > 0) && System.Text.Encoding.UTF8.GetString(recvData).StartsWith("<"))
        {
          picPostView.Picture = Resources.noImage;
          picPostView.Visible = true;
          var sData = System.Text.Encoding.UTF8.GetString(recvData).Split(',')[3]; // get printer name
          var hasLTUPostview = Val(sData.Split('A')[1].Split('B')[0].Replace(",", "."));
          if (hasLTUPostview > 123) // test for printer, that supports postview
          {
            return true;
          }
        }
      }
      catch (Exception)
      { }
      return false;
    }

    /// <summary>
    /// Requires a connection, stops the printer and waits a second. It then shows either the
    /// postview bitmap or a rendering of the first selected format, falling back to the no-image
    /// picture.
    /// </summary>
    void ShowPreview()
    {
      Application.DoEvents();
      Cursor.Current = Cursors.WaitCursor;
      if (!_nwPrinterDriver.IsConnected) return;
      SendStopToPrinter();
      Thread.Sleep(1000);
      picPostView.Picture = Resources.noImage;
      if (HasPostview())
      {
        Application.DoEvents();
        Cursor.Current = Cursors.WaitCursor;
        picPostView.Picture = LTUPostview();
        Cursor.Current = Cursors.Default;
        return;
      }
      Cursor.Current = Cursors.WaitCursor;
      // Only the first selected format is tried: the loop stops after it whether rendering worked
      // or not. With nothing selected, the no-image picture stays.
      foreach (object oFormat in lstFormats.SelectedItems)
      {
        string sFormat = oFormat.ToString().Split(":".ToCharArray(), 2)[1].Trim();
        try
        {
          string cmd;
          // The format's label data is requested with "<LO,name>"; a reply starting with "<" is
          // parsed, rebuilt and then rendered.
          cmd = "<LO," + sFormat + ">";
          byte[] recvData = _nwPrinterDriver.SendSequenceBytes(cmd);
          if ((recvData != null) && (recvData.Length > 0) && System.Text.Encoding.UTF8.GetString(recvData).StartsWith("<"))
          {
            Labelparser.Label oLabel = new Labelparser.Label();
            oLabel.Load(recvData);
            oLabel.Rebuild();
            recvData = oLabel.LabelContentBytes;                        

            LabelContainer oLabelContainer = new LabelContainer();
            oLabelContainer.ZoomFactor = 1;
            oLabelContainer.Load(recvData);
            // The container is sized to twice the label and stretched, so the rendered view is
            // doubled in both directions.
            oLabelContainer.Height = oLabelContainer.LabelSize.Height * 2;
            oLabelContainer.Width = oLabelContainer.LabelSize.Width * 2;
            oLabelContainer.Stretch();
            // The viewer's bitmap is cloned so the preview holds its own copy of the image.
            Bitmap oBitmap = (Bitmap)((LabelViewer)oLabelContainer.Controls[0].Controls[0]).LabelView.Clone();
            picPostView.Picture = oBitmap;
            picPostView.Visible = true;
            _postViewImage = oBitmap;
            cmdSaveBmp.Enabled = true;
            Cursor.Current = Cursors.Default;
            return;
          }
        }
        catch (Exception)
        { }
        break;
      }
      cmdSaveBmp.Enabled = false;
      picPostView.Picture = Resources.noImage;
      picPostView.Visible = true;
      Cursor.Current = Cursors.Default;
    }

    private void cmdSaveBmp_Click(object sender, EventArgs e)
    {
      try
      {
        // The default file name is the current date and time as eight digits, an underscore and
        // six digits, followed by .bmp.
        string sFilename = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bmp";
        SaveFileDialog dlg = new SaveFileDialog();
        dlg.AddExtension = true;
        dlg.DefaultExt = ".bmp";
        dlg.FileName = sFilename;
        dlg.ValidateNames = true;
        if ((dlg.ShowDialog() == DialogResult.OK) && (dlg.FileName.Length > 0))
        {
          string fileName = dlg.FileName;
          _postViewImage.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
          // After a successful save the form closes.
          Close();
        }
      }
      catch (Exception ex)
      {
        Logger.Log(ex, "", this);
        MessageBox.Show(ex.Message);
      }
    }
  }
}
