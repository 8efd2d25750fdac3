/*
 * Windows Forms dialog for reading, editing and writing a printer's state through an NWIMMLIPD
 * driver, with Status, Postview, Formats, Settings and Advanced tabs. Changing the main tab goes
 * through CheckTabs, which loads the data for that tab, and most reads and writes call
 * CheckConnection first, which can rebuild a dropped connection. The parameter list has two
 * sources: the printer's configuration keys, decoded by GetColumnInfo and GetStringFromBytes, or
 * the document's label properties. Edits are collected in ChangedKeys through ValidateInput,
 * ApplyEdit and ApplyEditArray, and the save button writes them out through SetSettings. KVP links
 * each displayed description to its key, and _printerProperties holds the last properties read,
 * which SetAdvancedSettings and SetPrinterSettings write back.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Drawing;
using Quavedex.APCAPI;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using PrinterDriverDLL.Components.Forms;
using PrinterDriverDLL.Components.Settings;
using LorbeLia.LorbeLiaResources;
using LorbeLia.HelpWrappers;
using LorbeLia.PrinterModels;
using PrinterDriverDLL;

namespace LorbeLia
{
    public partial class PDMLIPrintForm : Form
    {
        #region Members

        /// <summary>
        /// Set to true only as the constructor's last step. cbHead_SelectedIndexChanged checks it,
        /// so choosing the first head inside the constructor does not already fetch a postview
        /// image.
        /// </summary>
        private readonly bool _loaded;

        /// <summary>
        /// Fixed once in the constructor from the first connection check and not changed later,
        /// even after a reconnect. It blocks the head list, the configuration-key request, loading
        /// formats, UpdatePrintCount and the stop command in SendStopToPrinter.
        /// </summary>
        private readonly bool _offline;

        /// <summary>
        /// Becomes true once the Management password is accepted on the Expert sub-tab, and then
        /// stays true for the form's lifetime, so the password is asked only once.
        /// </summary>
        private bool _bPwokManage;

        /// <summary>
        /// Set by CheckTabs when the Service password is accepted. The Read button only refreshes
        /// the Advanced tab after that, and later visits to that tab skip both the password and the
        /// automatic reload.
        /// </summary>
        private bool _bPwokService;

        /// <summary>
        /// Set only by ShowOfflineSettings. ShowPrinterStatus checks it so that a short status
        /// reply fills the offline view once, rather than on every refresh.
        /// </summary>
        private bool _isOffline;

        /// <summary>
        /// Set by the date picker's ValueChanged and cleared after each fill from the printer.
        /// SetAdvancedSettings sends the clock only when this flag or pickerTime_changed is set.
        /// </summary>
        private bool _pickerDate_changed;

        /// <summary>
        /// The last image returned by RequestPostViewImage. cmdSaveBmp writes it to a file, and
        /// that button is only enabled once an image has arrived.
        /// </summary>
        private Image _postViewImage;

        /// <summary>
        /// Starts each fetch as "Postview" and is replaced by the label name from the printer when
        /// that query succeeds. Together with the head number it forms the default file name for
        /// saving the image.
        /// </summary>
        private string _postViewImageName;

        /// <summary>
        /// Progress window for the firmware update. Api_OnProgress creates it on first use and
        /// again whenever the previous one has been disposed.
        /// </summary>
        private WaitMessage _printerProgress;

        /// <summary>
        /// The printer properties from the last ReadPrinterProperties. While its Date is still the
        /// default, nothing has been read yet, and both write-back methods skip it.
        /// </summary>
        private NWPrinterDriver.strucProperties _printerProperties;

        /// <summary>
        /// Set by the time picker's ValueChanged and cleared after each fill from the printer. It
        /// works together with _pickerDate_changed to decide whether Save sends the clock.
        /// </summary>
        private bool pickerTime_changed;

        /// <summary>
        /// The sub-tab shown before the current change. tabControl1_SelectedIndexChanged switches
        /// back to it when the Management password is refused.
        /// </summary>
        private TabPage previousTab;

        /// <summary>
        /// Configuration keys that belong to the ordinary sub-tabs. GetColumnInfo hides these keys
        /// on the Expert sub-tab and hides all other keys elsewhere, so each key shows on exactly
        /// one side.
        /// </summary>
        private readonly List<string> _userProperties = new List<string>()
        {
            APCAPI.CONFIGKEY.SPEED.ToString(),
            APCAPI.CONFIGKEY.PRE_FEED.ToString(),
            APCAPI.CONFIGKEY.POST_FEED.ToString(),
            APCAPI.CONFIGKEY.TIMEOUT.ToString(),
            APCAPI.CONFIGKEY.DIRECTION.ToString(),
            APCAPI.CONFIGKEY.RESOLUTION.ToString(),
            APCAPI.CONFIGKEY.DATA_INPUT_FORMAT.ToString(),
            APCAPI.CONFIGKEY.SERIAL_BAUD.ToString(),
            APCAPI.CONFIGKEY.SERIAL_PARITY.ToString(),
            APCAPI.CONFIGKEY.SERIAL_STOP.ToString(),
            APCAPI.CONFIGKEY.OFFSET_ROTATION.ToString(),
            APCAPI.CONFIGKEY.OFFSET_HORIZONTAL.ToString(),
            APCAPI.CONFIGKEY.OFFSET_VERTICAL.ToString(),
            APCAPI.CONFIGKEY.SKIP_LABEL_FEED.ToString(),
            APCAPI.CONFIGKEY.ROTATION_SPEED_REL.ToString(),
        };

        /// <summary>
        /// Maps a displayed description to its configuration key name. GetColumnInfo and
        /// Initialize_Paramters add entries, and only the first key for a given description is
        /// kept. ValidateInput, ApplyEdit and ApplyEditArray use it to find the key from a selected
        /// row's text.
        /// </summary>
        private readonly Dictionary<string, string> KVP = new Dictionary<string, string>();

        /// <summary>
        /// Pending edits, keyed by configuration key name, with the latest edit replacing an
        /// earlier one. Initialize_Paramters clears it whenever the list is rebuilt, and
        /// SetSettings reads it to decide what to write.
        /// </summary>
        public readonly Dictionary<string, strucChangedKeys> ChangedKeys = new Dictionary<string, strucChangedKeys>();

        #endregion Members

        #region Client

        /// <summary>
        /// Builds the controls, checks the connection once, and fills the head list and edit
        /// handlers. The form is ready once _loaded is set.
        /// </summary>
        public PDMLIPrintForm(PrinterDriver printerDriver)
        {
            InitializeComponent();

            // Places the "no quantity restriction" label just inside the quantity box, offset by 1
            // and 2 pixels. It then covers the box whenever the value is 0.
            lblNoQtyRestriction.Top = nmQuantity.Top + 1;

            lblNoQtyRestriction.Left = nmQuantity.Left + 2;

            // The `as` cast yields null when the passed driver is not an NWIMMLIPD.
            // CheckConnection then reports false and the form opens offline.
            PrinterDriver = printerDriver as NWIMMLIPD;

            _offline = false;

            // Checked only once here. CheckConnection also tries to reconnect, and returns the
            // state after that attempt.
            if (!CheckConnection())
            {
                // Appends " (Offline)" to the window title. ShowOfflineSettings then fills the
                // placeholders and the parameter list from the document settings.
                Text = Text + " (Offline)";

                ShowOfflineSettings();

                _offline = true;
            }

            ShowPdVersion();

            //hide verctorEdit

            lvEdit.Dock = DockStyle.Fill;

            // Both lists fill the same panel area, and their visibility decides which one shows.
            // The array editor starts hidden until a vector value is opened.
            lvEditArray.Dock = DockStyle.Fill;

            lvEditArray.Visible = false;
            lvEdit.Visible = true;

            if (!_offline)
            {
                //get a list of printheads for selecteion
                var heads = PrinterDriver.ActivePrintHeads;

                for (int i = 0; i < heads.Length; i++)
                {
                    // Heads are listed from 1, while the selected index passed to
                    // ShowPrinterPostView counts from 0. For example, two active heads give items
                    // 1 and 2, and choosing 2 requests head index 1.
                    cbHead.Items.Add(i + 1);
                }
                // This assignment raises SelectedIndexChanged, but _loaded is still false here, so
                // no image is fetched yet.
                cbHead.SelectedIndex = 0;
            }

            // Subscribed after the lists are set up. Both helpers remove each handler before
            // adding it, so they can be called again without double subscriptions.
            AddHandlers_LvEdit();

            AddHandlers_LvEditArray();

            // From here on, a change of the selected head fetches the postview image for that
            // head.
            _loaded = true;
        }

        /// <summary>
        /// The driver used for every printer call on this form. It is set only in the constructor.
        /// </summary>
        protected NWIMMLIPD PrinterDriver { get; set; }

        #endregion Client

        #region Helper-Functions

        private void ShowPdVersion()
        {
            // ProductVersion comes from the assembly that contains the form, so the label shows
            // the driver's own version, not the printer firmware.
            lbPDVersion.Text = "PD-Version : " + ProductVersion;
        }

        /// <summary>
        /// Loads the data for the main tab just selected. Status, Postview, Formats and Settings
        /// read each time they are chosen. Advanced asks for the Service password on the first
        /// visit only, and afterwards keeps what it last showed until Read is pressed.
        /// </summary>
        private void CheckTabs()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Each tab index comes from TabPageName, whose order must match the order of the
                // pages added to tabControl in InitializeComponent.
                if ((tabControl.SelectedIndex == (int)TabPageName.Status))
                {
                    ShowPrinterStatus();
                }

                if ((tabControl.SelectedIndex == (int)TabPageName.Postview))
                {
                    ShowPrinterPostView(cbHead.SelectedIndex);
                }

                if ((tabControl.SelectedIndex == (int)TabPageName.Formats))
                {
                    ShowFormats();

                    UpdatePrintCount();
                }

                if ((tabControl.SelectedIndex == (int)TabPageName.Settings))
                {
                    ShowPrinterSettings();
                }
                else if ((tabControl.SelectedIndex == (int)TabPageName.Advanced) && !_bPwokService)
                {
                    if (ShowPasswordDialog("Service"))
                    {
                        // Any running job is stopped before the service settings are read, and the
                        // trigger button is hidden.
                        cmdStop_Click(this, null);

                        _bPwokService = true;

                        // Layout is held while the Advanced controls are filled and resumed in a
                        // single pass afterwards.
                        SuspendLayout();

                        ShowAdvancedSettings();

                        ResumeLayout(true);
                    }
                    else
                    {
                        _bPwokService = false;
                        // Assigning the index raises SelectedIndexChanged again, so CheckTabs runs
                        // a second time for Status and reloads the printer status.
                        tabControl.SelectedIndex = (int)TabPageName.Status;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            // Outside the try, so the cursor is reset after a logged exception too.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK. Any exception is logged and counts as
        /// refusal.
        /// </summary>
        private bool ShowPasswordDialog(string sPwType)
        {
            try
            {
                var f = new DriverPasswordDialog();
                // "Service" gets the driver and settings master passwords. Every other type, such
                // as "Management", gets the setup password set. Both sets also include
                // MasterPassword2.
                if (sPwType == "Service")
                {
                    // Three candidate passwords are registered for each type.
                    f.AddPW(PrinterDriver.MasterPassword);

                    f.AddPW(SettingsProxy.GetInst().MasterPassword);

                    f.AddPW(SettingsProxy.GetInst().MasterPassword2);
                }
                else
                {
                    f.AddPW(PrinterDriver.Password);

                    f.AddPW(SettingsProxy.GetInst().SetupPassword);

                    f.AddPW(SettingsProxy.GetInst().MasterPassword2);
                }
                f.PasswordType = sPwType;
                f.BringToFront();
                f.TopMost = true;
                return f.ShowDialog() == DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                return false;
            }
        }

        /// <summary>
        /// Rebuilds the Settings tab. The parameter panel is hidden while it reloads and shown
        /// again at the end on every path, including a failed read.
        /// </summary>
        private void ShowPrinterSettings()
        {
            try
            {
                pnlParameter.Visible = false;

                Cursor.Current = Cursors.WaitCursor;

                Cursor = Cursors.WaitCursor;

                if (!CheckConnection())
                {
                    Cursor.Current = Cursors.Default;

                    Cursor = Cursors.Default;

                    // Offline, the panel shows the parameters that ShowOfflineSettings filled.
                    pnlParameter.Visible = true;

                    return;
                }

                // The sub-tab shown decides the list: the document's print-format parameters or
                // the printer's keys.
                Initialize_Paramters(tabControl1.SelectedTab == tabPrintFormatParameters ? SettingsProxy.GetInst().AdvancedLabelProperties_InDoc : null);

                // Kept in _printerProperties as read and written back by SetPrinterSettings and
                // SetAdvancedSettings.
                _printerProperties = PrinterDriver.ReadPrinterProperties();

                #region Current Time/Date

                // The printer clock is expected as 14 characters: yyyyMMdd followed by HHmmss. A
                // shorter reply makes Substring throw, and the outer catch reports a settings read
                // error.
                string sDateTime = PrinterDriver.PrinterDateTime;

                string sDate = sDateTime.Substring(0, 8);

                // When the six time characters are not plain digits, TryParseExact below fails and
                // the picker keeps its previous value.
                string sTime = sDateTime.Substring(8, 6).Replace("/", ".");

                pickerTime.Format = DateTimePickerFormat.Custom;

                pickerTime.CustomFormat = "HH:mm:ss";

                if (DateTime.TryParseExact(sTime, "HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dd))
                {
                    // The picker's range is widened before Value is assigned, so a value outside
                    // an earlier range cannot be rejected.
                    pickerTime.MinDate = DateTimePicker.MinimumDateTime;
                    pickerTime.MaxDate = DateTimePicker.MaximumDateTime;
                    // Assigning Value raises ValueChanged when the value differs, which sets
                    // pickerTime_changed; it is cleared again below.
                    pickerTime.Value = dd;
                }

                pickerDate.Format = DateTimePickerFormat.Custom;

                pickerDate.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;

                if (DateTime.TryParseExact(sDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dd))
                {
                    try
                    {
                        pickerDate.MinDate = DateTimePicker.MinimumDateTime;
                        pickerDate.MaxDate = DateTimePicker.MaximumDateTime;
                        // A failure here is ignored, and the date picker keeps its previous value.
                        pickerDate.Value = dd;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Filled from the printer, not changed by the user.
                pickerTime_changed = _pickerDate_changed = false;

                #endregion Current Time/Date

                // The cursor is reset on the success path here, and in the catch on failure.
                Cursor.Current = Cursors.Default;

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            pnlParameter.Visible = true;
        }

        /// <summary>
        /// Fills the Advanced tab: firmware-update availability, the printer clock and the
        /// properties. Read failures are logged and shown in a message.
        /// </summary>
        private void ShowAdvancedSettings()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Cursor = Cursors.WaitCursor;

                CheckConnection();

                // Firmware updates are offered only over a serial connection. The button is
                // disabled again below when the printer is not connected.
                btnFirmwareUpdate.Enabled = PrinterDriver.IsSerialConnected;

                if (PrinterDriver.IsConnected)
                {
                    _printerProperties = PrinterDriver.ReadPrinterProperties();

                    //get date and time

                    #region Current Time/Date

                    _printerProperties.Time = DateTime.ParseExact(PrinterDriver.RequestPrinterDateTime(), "yyyyMMddHHmmss", null);

                    // Time and Date are both parsed from a fresh clock request in yyyyMMddHHmmss
                    // form. A malformed reply throws, and the catch reports a read error. Each
                    // picker shows only its own part of the value.
                    _printerProperties.Date = DateTime.ParseExact(PrinterDriver.RequestPrinterDateTime(), "yyyyMMddHHmmss", null);

                    pickerTime.Enabled = _printerProperties.Time >= DateTime.MinValue;

                    pickerTime.Format = DateTimePickerFormat.Custom;

                    pickerTime.CustomFormat = "HH:mm:ss";

                    if (pickerTime.Enabled)
                    {
                        try
                        {
                            pickerTime.MinDate = DateTimePicker.MinimumDateTime;

                            pickerTime.MaxDate = DateTimePicker.MaximumDateTime;

                            pickerTime.Value = _printerProperties.Time;
                        }
                        catch (Exception)
                        {
                        }
                    }

                    pickerDate.Enabled = _printerProperties.Date >= DateTime.MinValue;

                    pickerDate.Format = DateTimePickerFormat.Custom;

                    pickerDate.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;

                    if (pickerDate.Enabled)
                    {
                        try
                        {
                            pickerDate.MinDate = DateTimePicker.MinimumDateTime;

                            pickerDate.MaxDate = DateTimePicker.MaximumDateTime;

                            pickerDate.Value = _printerProperties.Date;
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Filled from the printer, not changed by the user.
                    pickerTime_changed = _pickerDate_changed = false;

                    #endregion Current Time/Date

                    // The firmware group is shown only for printers the driver reports as Unicode
                    // printers.
                    grpFirmwareUpdate.Visible = PrinterDriver.IsUnicodePrinter;
                }
                else
                {
                    btnFirmwareUpdate.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor.Current = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsRead,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            // Reached on both the success and the failure path, so the cursor always ends as
            // default.
            Cursor.Current = Cursors.Default;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the clock when a picker changed, then the stored printer properties. It does
        /// nothing while disconnected.
        /// </summary>
        private void SetAdvancedSettings()
        {
            try
            {
                CheckConnection();

                if (!PrinterDriver.IsConnected)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                #region Current Time/Date

                if (pickerTime_changed || _pickerDate_changed)
                {
                    pickerTime_changed = false;

                    _pickerDate_changed = false;

                    // Joins the date part of pickerDate and the time part of pickerTime into the
                    // same yyyyMMddHHmmss layout that ShowPrinterSettings splits. Both flags are
                    // cleared before sending, so a failed send is not repeated unless a picker
                    // changes again.
                    string sTime = pickerDate.Value.ToString("yyyyMMdd") + pickerTime.Value.ToString("HHmmss");

                    PrinterDriver.SetPrinterDateTime(sTime);
                }

                #endregion Current Time/Date

                // Written back only once read (on the Settings or Advanced tab); until then its
                // Date is the default.
                if (_printerProperties.Date != default(DateTime))
                    PrinterDriver.SavePrinterProperties(_printerProperties, true);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor.Current = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsSet, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Refills the Formats list from the driver's format names. When offline it returns before
        /// touching the list or the buttons.
        /// </summary>
        private void ShowFormats()
        {
            try
            {
                if (!CheckConnection())
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                int i = 0;

                lstFormats.BeginUpdate();

                lstFormats.Items.Clear();

                // Iterates over a snapshot of the driver's format collection.
                foreach (string format in PrinterDriver.Formats.ToArray())
                {
                    i++;

                    // Items are shown as a three-digit index, a colon, and the name, for example
                    // "007: name". Load, delete and save recover the name as all the text after
                    // the first ':'.
                    lstFormats.Items.Add(i.ToString("000") + ": " + format);
                }
                lstFormats.EndUpdate();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor.Current = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterStatusRead, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            // A refill leaves nothing selected, so after a reload all three format buttons end up
            // disabled until the user selects something.
            cmdDeletePrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;

            cmdSavePrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;

            cmdLoadPrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Refreshes the Status tab from the C10 and C11 replies, the status request and the
        /// pending error list.
        /// </summary>
        private void ShowPrinterStatus()
        {
            try
            {
                if (!CheckConnection())
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                string[] c10 = PrinterDriver.RequestC10();

                string[] c11 = PrinterDriver.RequestC11();

                // A valid C10 reply has at least four fields. Field 2 is shown as the language and
                // field 3 as the firmware version.
                if (c10.Length >= 4)
                {
                    lbStLanguage.Text = c10[2];

                    lbStFirmwareVersion.Text = c10[3];
                }
                else
                {
                    // A short reply marks the driver as disconnected. The offline view is filled
                    // only once, guarded by _isOffline.
                    PrinterDriver.IsConnected = false;

                    if (!_isOffline)
                    {
                        ShowOfflineSettings();
                    }
                }

                // CheckConnection rebuilds the connection after the flag was cleared above. If
                // that fails, the rest of the status is not read.
                CheckConnection();

                if (!PrinterDriver.IsConnected)
                {
                    return;
                }

                if (c11.Length >= 4)
                {
                    // The C11 reply is only checked for at least four fields. The text shown comes
                    // from the driver's HardwarePrinterStatus.
                    lblStatus.Text = PrinterDriver.HardwarePrinterStatus.ToString();
                }
                else
                {
                    PrinterDriver.IsConnected = false;

                    if (!_isOffline)
                    {
                        ShowOfflineSettings();
                    }
                }

                //read P0 errors
                string PxReply = PrinterDriver.RequestStatus();

                if (!String.IsNullOrEmpty(PxReply))
                {
                    PxReply = " - " + PxReply;
                }

                // A non-empty status reply is appended after " - ". An empty reply leaves the
                // label unchanged.
                lblStatus.Text += PxReply;

                // read Pxx errors
                string errors = PrinterDriver.GetPrinterErrors("");

                txtPendingErrors.Text = errors;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor.Current = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterStatusRead, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes the last read printer properties back without the clock. It is reached only
        /// through the Return key.
        /// </summary>
        private void SetPrinterSettings()
        {
            try
            {
                CheckConnection();

                // Nothing to write back before the properties were read.
                if (!PrinterDriver.IsConnected || _printerProperties.Date == default(DateTime))
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;

                // The clock is left out: SetAdvancedSettings writes it, and only when changed. The
                // density is read in percent and written as the level, as LorbeLiaForm converts it.
                NWPrinterDriver.strucProperties properties = _printerProperties;
                // For example, a density of 50 is written as 50 / 10 - 1 = 4, and 100 as 9.
                properties.Density = properties.Density / 10 - 1;
                PrinterDriver.SavePrinterProperties(properties, false, false);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsSet,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Fills the form for offline use: placeholders for format and count, an optional load of
        /// the stored printer configuration, and the document's label properties as the parameter
        /// list.
        /// </summary>
        private void ShowOfflineSettings()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                _isOffline = true;

                lbStFormat.Text = "---";

                lbStCount.Text = "---";

                // The printer configuration is fetched only when settings are not kept in the
                // document and saving printer settings is enabled.
                if (!SettingsProxy.GetInst().SavePrinterSettingsInDoc)
                {
                    if (SettingsProxy.GetInst().SavePrinterSettings)
                    {
                        PrinterDriver.GetPrinterConfig();
                    }
                }

                Initialize_Paramters(SettingsProxy.GetInst().AdvancedLabelProperties_InDoc);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor.Current = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsRead, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Hides the trigger button on every call. The stop command is sent only when the form was
        /// opened online and the driver is connected. The print button is then enabled only when a
        /// format is current.
        /// </summary>
        private void SendStopToPrinter()
        {
            btnTriggerPrint.Visible = false;

            if (!_offline)
            {
                if (PrinterDriver != null)
                {
                    if (PrinterDriver.IsConnected)
                    {
                        PrinterDriver.SendStop();
                    }
                    btnPrint.Enabled = PrinterDriver.CurrentFormat != null && PrinterDriver != null;
                }
            }
        }

        /// <summary>
        /// Resets each checked group of printer parameters. The special group resets four separate
        /// areas in a row.
        /// </summary>
        private void SetParamtersToDefault()
        {
            try
            {
                CheckConnection();

                if (!PrinterDriver.IsConnected)
                {
                    return;
                }

                bool bChanged = false;

                Cursor.Current = Cursors.WaitCursor;

                if (cbSetupParameter.Checked)
                {
                    PrinterDriver.SetDefaultPS();
                    bChanged = true;
                }
                if (cbGeneralParamter.Checked)
                {
                    PrinterDriver.SetDefaultPG();
                    bChanged = true;
                }
                if (cbTimingParamter.Checked)
                {
                    PrinterDriver.SetDefaultPT();
                    bChanged = true;
                }
                if (cbSpezParameter.Checked)
                {
                    PrinterDriver.SetDefaultAT();
                    PrinterDriver.SetDefaultPA();
                    PrinterDriver.SetDefaultPO();
                    PrinterDriver.SetDefaultP7();
                    bChanged = true;
                }

                if (cbDeleteAllFormats.Checked)
                {
                    // Deleting all formats runs without an extra confirmation. Only the factory
                    // restore below asks Yes/No.
                    PrinterDriver.SendMQ();
                }

                if (cbRestoreFactoryConfiguration.Checked)
                {
                    if (MessageBox.Show(
                                    LorbeLiaRes.MsgRestoreFactory,
                                    Application.ProductName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        PrinterDriver.SendM();
                    }
                }

                // The "OK!" message appears after the checked steps, even when nothing was checked
                // or the factory restore was declined.
                MessageBox.Show(
                  "OK!", Application.ProductName,
                  MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Cursor = Cursors.Default;

                MessageBox.Show(
                    LorbeLiaRes.MsgErrorPrinterSettingsSet,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// When disconnected with an existing connection object, it rebuilds the connection from
        /// the same type and string. Returns the connection state after that.
        /// </summary>
        private bool CheckConnection()
        {
            if (PrinterDriver == null)
            {
                return false;
            }

            bool changed = PrinterDriver.IsConnected;

            if (!changed)
            {
                //Do not interrupt timing critical operation - just let's reconnect
                if (PrinterDriver.PrinterCon != null)
                {
                    // The type and string are copied before DestroyConnection, which is followed
                    // by CreateConnection with the same values. Without a connection object
                    // nothing is rebuilt, and the current, disconnected state is returned.
                    String connectionType = PrinterDriver.PrinterCon.ConnectionType;

                    string connectionString = PrinterDriver.PrinterCon.ConnectionString;

                    PrinterDriver.DestroyConnection();

                    PrinterDriver.CreateConnection(connectionType, connectionString);
                }
            }

            return PrinterDriver.IsConnected;
        }

        /// <summary>
        /// The Read button refreshes whichever main tab is shown.
        /// </summary>
        private void cmdAuslesen_Click(object sender, EventArgs e)
        {
            CheckConnection();

            if (tabControl.SelectedIndex == (int)TabPageName.Status)
            {
                ShowPrinterStatus();
                return;
            }

            if (tabControl.SelectedIndex == (int)TabPageName.Postview)
            {
                // Pending window messages are handled before the blocking image transfer starts.
                Application.DoEvents();

                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ShowPrinterPostView(cbHead.SelectedIndex);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
                return;
            }

            if (tabControl.SelectedIndex == (int)TabPageName.Formats)
            {
                ShowFormats();

                UpdatePrintCount();
                return;
            }

            if (tabControl.SelectedIndex == (int)TabPageName.Settings)
            {
                // When the array editor is open, the first press only closes it and applies its
                // values to the main row. A second press re-reads the settings.
                if (HideEditArray()) return;

                if (lvEditArray.Visible)
                {
                    lvEditArray.Visible = false;
                    lvEdit.Visible = true;
                    return;
                }

                // Any running job is stopped before the settings are read.
                SendStopToPrinter();

                var selTab = tabControl1.SelectedTab;

                ShowPrinterSettings();

                //workaround because of wrong top after loading
                tabControl1.SelectedTab = tabParameters;

                // Selecting Parameters and then the saved sub-tab raises
                // tabControl1_SelectedIndexChanged twice. The list is therefore rebuilt for the
                // sub-tab that ends up selected.
                tabControl1.SelectedTab = selTab;

                return;
            }

            if (tabControl.SelectedIndex == (int)TabPageName.Advanced)
            {
                // The Advanced tab is refreshed only after the Service password was accepted in
                // CheckTabs.
                if (_bPwokService)
                {
                    SendStopToPrinter();
                    ShowAdvancedSettings();
                }
            }
        }

        /// <summary>
        /// Fetches the image of the last print for a head, counting from 0, and reports progress
        /// through progressBar1. A null bitmap leaves the previous image and the save button as
        /// they were.
        /// </summary>
        private void ShowPrinterPostView(int head)
        {
            if (!PrinterDriver.IsConnected)
            {
                return;
            }

            var bitmap = PrinterDriver.RequestPostViewImage(progressBar1, head);

            if (bitmap != null)
            {
                _postViewImageName = "Postview";

                try
                {
                    // If the print-info query fails, the name stays "Postview".
                    _postViewImageName = PrinterDriver.Api.Methods.GET_PRINT_INFO((byte)head, 1000).LABELINFO.LABEL_NAME;
                }
                catch (Exception)
                {
                }
                _postViewImage = bitmap;
                picPostView.Picture = bitmap;
                picPostView.Refresh();
                picPostView.Focus();

                // Enabled only after an image arrives, so the save handler has an image to write.
                cmdSaveBmp.Enabled = true;
            }
        }

        /// <summary>
        /// Save writes the edited parameter list first and then the clock and properties. It does
        /// nothing while disconnected.
        /// </summary>
        private void cmdSpeichern_Click(object sender, EventArgs e)
        {
            CheckConnection();

            if (!PrinterDriver.IsConnected)
            {
                return;
            }

            SetSettings();
            SetAdvancedSettings();
        }

        /// <summary>
        /// Rebuilds the parameter list. With null, the printer's configuration keys are used, and
        /// only when the form was opened online. Otherwise the given document label properties are
        /// used. Either way ChangedKeys and both lists' columns and rows are cleared first.
        /// </summary>
        public void Initialize_Paramters(IEnumerable<PrinterDriver.strucAdvancedLabelProperties> labelProperties = null)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Pending edits belong to the list being replaced, so they are dropped here, the open
            // array edit that HideEditArray records too.
            HideEditArray();

            ChangedKeys.Clear();

            lvEdit.BeginUpdate();

            lvEdit.Items.Clear();

            lvEditArray.Items.Clear();

            lvEditArray.InputVariables.Clear();

            lvEdit.InputVariables.Clear();

            if (labelProperties == null)
            {
                if (!_offline)
                {
                    foreach (var key in PrinterDriver.RequestConfigurationKeys())
                    {
                        // These keys are never listed.
                        if (key == "" ||
                          key == "AUTO_INIT" ||
                          key == "AUTO_READY" ||
                          key == "DATETIME_UTC" ||
                          key == "NETWORK_MAC_ID")
                        {
                            continue;
                        }

                        EditableProperties.strucColumnInfo colInfo;
                        // GetColumnInfo also adds the key's description to KVP and decides
                        // visibility for the current sub-tab.
                        colInfo = GetColumnInfo(key);

                        if (colInfo.NotImplemented)
                        {
                            continue;
                        }

                        // The debug box switches between two separate sets: checked shows only
                        // debug keys, unchecked only non-debug keys. Both sets require the key to
                        // be visible on the current sub-tab.
                        if (chkShowDebug.Checked)
                        {
                            if (colInfo.Debug && colInfo.Visible)
                            {
                                lvEdit.InputVariables.Add(colInfo);
                            }
                        }
                        else
                        {
                            if (!colInfo.Debug && colInfo.Visible)
                            {
                                lvEdit.InputVariables.Add(colInfo);
                            }
                        }
                    }

                    // Reads the current value of every listed key and builds the rows.
                    GetPrinterConfig();
                }
            }
            else
            {
                foreach (var prop in labelProperties)
                {
                    // Document properties become column definitions directly, with the tooltip
                    // text used as the unit name.
                    var colInfo = new EditableProperties.strucColumnInfo
                    {
                        Description = prop.Name,
                        Alphanumeric = prop.Alphanumeric,
                        IsNumeric = !prop.Alphanumeric,
                        Default = prop.Default,
                        Mask = prop.Mask,
                        Max = (uint)prop.Max,
                        Min = prop.Min,
                        Name = prop.Key,
                        UnitName = prop.ToolTipText
                    };

                    // Numeric properties are typed by their maximum. For example, Max 100 gives
                    // "uint8" and Max 1000 gives "uint16".
                    if (colInfo.IsNumeric)
                    {
                        colInfo.Type = "uint16";
                        if (colInfo.Max < 256)
                        {
                            colInfo.Type = "uint8";
                        }
                    }
                    else if (colInfo.Alphanumeric)
                    {
                        colInfo.Type = "utf8";
                    }

                    // A 0..1 range becomes an On/Off choice whatever type was set above. A default
                    // of "0" shows as Off, and any other default as On.
                    if (colInfo.Min == 0 && colInfo.Max == 1)
                    {
                        colInfo.Type = "onoff";

                        colInfo.ComboboxValues = "On|Off";

                        colInfo.Default = colInfo.Default == "0" ? "Off" : "On";
                    }

                    // A tooltip text of "12/mm" switches the row to mm, and its bounds are scaled.
                    colInfo = mm12ToMM(colInfo);

                    // The first property with a given description wins, so a later one with the
                    // same description is not reachable through KVP.
                    if (!KVP.ContainsKey(colInfo.Description))
                    {
                        KVP.Add(colInfo.Description, colInfo.Name);
                    }

                    lvEdit.InputVariables.Add(colInfo);

                    // The Tag keeps the shown string, Off or On for an On/Off row, which
                    // ValidateInput restores when an entry is rejected.
                    var item = new ListViewItem { Text = colInfo.Description, Tag = prop.Value };

                    // The stored value is shown as is, except for On/Off rows, where "0" shows as
                    // Off and anything else as On.
                    var val = prop.Value;

                    if (colInfo.Type == "onoff")
                    {
                        val = val == "0" ? "Off" : "On";
                        item.Tag = val;
                    }

                    // Rows have three columns: description, value and unit.
                    var subItem = new ListViewItem.ListViewSubItem(item, val);

                    item.SubItems.Add(subItem);
                    item.SubItems.Add(colInfo.UnitName);

                    lvEdit.Items.Add(item);
                }
            }
            lvEdit.EndUpdate();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the recorded edits. An open array editor is only closed and applied on this call,
        /// and nothing is written until Save is pressed again.
        /// </summary>
        private void SetSettings()
        {
            if (HideEditArray()) return;

            if (lvEditArray.Visible)
            {
                lvEditArray.Visible = false;
                lvEdit.Visible = true;
                return;
            }

            if (ChangedKeys.Count == 0) return;

            // On the print-format sub-tab, edits are merged into the document's label properties
            // and the settings are saved. Nothing is sent to the printer.
            if (tabControl1.SelectedTab == tabPrintFormatParameters)
            {
                //save in the doc settings , do it unsupervised pwok = true
                PrinterDriver.AdvancedLabelProperties = ConvertProperties(
                    ChangedKeys,
                    SettingsProxy.GetInst().AdvancedLabelProperties_InDoc);

                SettingsProxy.GetInst().AdvancedLabelProperties_InDoc = PrinterDriver.AdvancedLabelProperties;

                SettingsProxy.GetInst().Save(true);
                return;
            }

            //perform W1/W2/W3 (write) and test result by R1/R2/R3 (read)
            bool success = true;

            string failedParameters = "";

            foreach (var key in ChangedKeys)
            {
                PrinterDriver.RequestConfiguration(key.Key);

                // The printer's reply is compared byte for byte with the bytes sent. Any
                // difference adds the key name on a new line of the error message.
                var setReturn = PrinterDriver.SetConfiguration(key.Value.Name, key.Value.NewValueBytes);

                if (!setReturn.SequenceEqual(key.Value.NewValueBytes))
                {
                    success = false;

                    failedParameters += Environment.NewLine + key.Value.Name;
                }
            }

            if (!success)
            {
                MessageBox.Show(LorbeLiaRes.MsgErrorParameter + failedParameters);
            }
        }

        /// <summary>
        /// Returns allKeys in its own order, with each changed entry replaced by a copy that
        /// carries the new value. For example, keys A, B, C with B changed give A, B', C. Changed
        /// keys that are not found in allKeys are dropped.
        /// </summary>
        public List<PrinterDriver.strucAdvancedLabelProperties> ConvertProperties(Dictionary<string, strucChangedKeys> changedKeys, IEnumerable<PrinterDriver.strucAdvancedLabelProperties> allKeys)
        {
            var changedDictionary = new Dictionary<string, PrinterDriver.strucAdvancedLabelProperties>();

            foreach (var changedKey in changedKeys)
            {
                foreach (var knownKey in allKeys)
                {
                    if (changedKey.Key == knownKey.Key)
                    {
                        var newKey = new PrinterDriver.strucAdvancedLabelProperties
                        {
                            Alphanumeric = knownKey.Alphanumeric,
                            Default = knownKey.Default,
                            Key = knownKey.Key,
                            Mask = knownKey.Mask,
                            Max = knownKey.Max,
                            Min = knownKey.Min,
                            Name = knownKey.Name,
                            Tag = knownKey.Tag,
                            ToolTipText = knownKey.ToolTipText,
                            Value = knownKey.Value
                        };
                        newKey.Value = changedKey.Value.NewValue;

                        // On/Off text is stored back as "1" or "0", matching what
                        // Initialize_Paramters reads.
                        if (newKey.Value == "On") newKey.Value = "1";
                        if (newKey.Value == "Off") newKey.Value = "0";

                        changedDictionary.Add(changedKey.Key, newKey);

                        break;
                    }
                }
            }

            //createnew list regarding the right order
            var newValues = new List<PrinterDriver.strucAdvancedLabelProperties>();

            foreach (var key in allKeys)
            {
                if (changedDictionary.ContainsKey(key.Key))
                {
                    newValues.Add(changedDictionary[key.Key]);
                }
                else
                {
                    newValues.Add(key);
                }
            }
            return newValues;
        }

        private static bool Equals(byte[] source, byte[] separator, int index)
        {
            // True when every separator byte matches source starting at index. Positions past the
            // end of source count as mismatches. For example, source {1,0,2}, separator {0} and
            // index 1 give true.
            return !separator.Where((t, i) => index + i >= source.Length || source[index + i] != t).Any();
        }

        /// <summary>
        /// Splits source at each separator match and keeps empty pieces, so there is always one
        /// more piece than there are matches. For example, {0x41,0,0,0x42} split on {0} gives
        /// {0x41}, {} and {0x42}.
        /// </summary>
        private static IEnumerable<byte[]> Separate(byte[] source, byte[] separator)
        {
            var result = new List<byte[]>();
            int lastPos = 0;

            for (int i = 0; i < source.Length; i++)
            {
                if (Equals(source, separator, i))
                {
                    var temp = new byte[i - lastPos];
                    Array.Copy(source, lastPos, temp, 0, temp.Length);
                    result.Add(temp);
                    lastPos = i + separator.Length;
                    // Skips past the matched separator, so overlapping matches are not counted.
                    i += separator.Length - 1;
                }
            }

            var lastMember = new byte[source.Length - lastPos];
            Array.Copy(source, lastPos, lastMember, 0, lastMember.Length);
            result.Add(lastMember);

            return result.ToArray();
        }

        /// <summary>
        /// Builds a column definition from the printer's type reply for a key. Any failure leaves a
        /// definition with no Type, and GetPrinterConfig skips such rows.
        /// </summary>
        private EditableProperties.strucColumnInfo GetColumnInfo(string configKey)
        {
            EditableProperties.strucColumnInfo colInfo = new EditableProperties.strucColumnInfo();
            string type = "";
            try
            {
                var configValueType = PrinterDriver.RequestConfigurationValueType(configKey);

                // The first three bytes of the reply are flags. The rest, split at zero bytes,
                // gives the unit in piece 0, the type and range in piece 1, and the default value
                // from piece 2 on.
                var results = Separate(configValueType.Skip(3).ToArray(), new byte[] { 0x00 });
                var defaultValueBytes = new List<byte>();

                //Das erste Byte nach den 3 UINT8 Typ Bytes ist immer 00 00 00
                //das bedeutet Rückgabe &String-Ende  &String-Ende &String-Ende
                //deshalb die 2 ersten Testros überspringen

                for (int i = 2; i < results.Count(); i++)
                {
                    // The zero bytes removed by Separate are put back between the default-value
                    // pieces. For example, pieces d0 and d1 become d0, 0x00, d1.
                    if (i > 2)
                        defaultValueBytes.Add(0x00);

                    defaultValueBytes.AddRange(results.ToArray()[i]);
                }

                // Bytes 0, 1 and 2 are the restart-needed, idle-only and debug flags. Any non-zero
                // value counts as set.
                var tmpconfig = new CONFIG_TYPE
                {
                    RESTART_NEEDED = configValueType[0] != 0,
                    IDLE_ONLY = configValueType[1] != 0,
                    DEBUG = configValueType[2] != 0,
                    NAME = configKey,
                    TYPE_RANGE = Encoding.UTF8.GetString(results.ToArray()[1]),
                    UNIT = Encoding.UTF8.GetString(results.ToArray()[0]),
                    DEFAULT_VALUE = defaultValueBytes.ToArray()
                };

                type = tmpconfig.TYPE_RANGE;

                // A key without a type is returned before Visible is set, so Initialize_Paramters
                // does not list it.
                if (type == "") return colInfo;

                colInfo.IsVector = type.StartsWith("VECTOR<", StringComparison.Ordinal);

                colInfo.IsTuple = type.StartsWith("TUPLE<", StringComparison.Ordinal);

                if (colInfo.IsTuple || colInfo.IsVector)
                {
                    var regex = new Regex(Regex.Escape("]>"));

                    // Strips the wrapper to leave the element type. For example,
                    // "VECTOR<UINT16[100]>" becomes "VECTOR<UINT16[100]" and then "UINT16[100]".
                    type = regex.Replace(type, "]", 1);

                    var regex1 = new Regex(Regex.Escape("VECTOR<"));

                    type = regex1.Replace(type, "", 1);

                    var regex2 = new Regex(Regex.Escape("TUPLE<"));

                    type = regex2.Replace(type, "", 1);
                }

                colInfo.RestartNeeded = tmpconfig.RESTART_NEEDED;

                colInfo.Debug = tmpconfig.DEBUG;

                colInfo.IdleOnly = tmpconfig.IDLE_ONLY;

                colInfo.UnitName = tmpconfig.UNIT;

                try
                {
                    if (type.Contains('['))
                    {
                        // The bracket holds the maximum first and an optional minimum second. For
                        // example, "INT16[500,-500]" gives Max 500 and Min -500, and "UINT8[100]"
                        // gives Max 100 and Min 0.
                        var bounds = type.Split('[')[1].Split(']')[0].Split(',');

                        colInfo.Min = 0;
                        colInfo.Max = uint.Parse(bounds[0]);

                        if (bounds.Length > 1)
                        {
                            colInfo.Min = Convert.ToInt32(bounds[1]);
                        }
                    }

                    // The type name is the text before '[' with any '>' removed, for example
                    // "UINT16". The switch below compares it in lower case.
                    colInfo.Type = type.Split('[')[0].Replace(">", "");

                    colInfo.Name = configKey;

                    // The description is the driver's localized text for the key.
                    colInfo.Description = PrinterDriver.GetString(configKey, CultureInfo.CurrentUICulture);

                    if (!KVP.ContainsKey(colInfo.Description))
                    {
                        KVP.Add(colInfo.Description, colInfo.Name);
                    }

                    colInfo.Mask = "";

                    switch (colInfo.Type.ToLower())
                    {
                        case "ip":
                            {
                                colInfo.Alphanumeric = true;

                                // The mask length equals the number of digits in Max. For example,
                                // Max 255 gives "aaa" here, or "000" for the numeric types.
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('a', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                // The default bytes are reversed before BitConverter reads them,
                                // which on a little-endian machine means the first byte is the
                                // most significant. The result is shown as a single decimal
                                // number.
                                UInt32 v1 = BitConverter.ToUInt32(defaultValueBytes.ToArray().Reverse().ToArray(), 0);
                                colInfo.Default = v1.ToString();
                                break;
                            }
                        case "mac":
                            {
                                colInfo.Alphanumeric = true;

                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('a', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                UInt32 v1 = BitConverter.ToUInt32(defaultValueBytes.ToArray().Reverse().ToArray(), 0);
                                colInfo.Default = v1.ToString();
                                break;
                            }
                        case "ascii":
                            {
                                colInfo.Alphanumeric = true;

                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('a', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.Default = Encoding.ASCII.GetString(tmpconfig.DEFAULT_VALUE);
                                break;
                            }
                        case "utf8":
                            {
                                colInfo.Alphanumeric = true;

                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('a', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.Default = Encoding.UTF8.GetString(tmpconfig.DEFAULT_VALUE);
                                break;
                            }
                        case "uint8":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                //UINT8 has no bounds, so we take it from 0123456789 -> 0-255
                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = 0;
                                    colInfo.Max = 255;
                                }
                                // Only the first default byte is used.
                                colInfo.Default = tmpconfig.DEFAULT_VALUE[0].ToString();
                                break;
                            }
                        case "uint16":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = 0;
                                    colInfo.Max = 65535;
                                }
                                colInfo.Default = BitConverter.ToUInt16(defaultValueBytes.ToArray().Reverse().ToArray(), 0).ToString();
                                break;
                            }
                        case "uint32":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = 0;
                                    colInfo.Max = 4294967295;
                                }
                                UInt32 v1 = BitConverter.ToUInt32(defaultValueBytes.ToArray().Reverse().ToArray(), 0);
                                colInfo.Default = v1.ToString();
                                break;
                            }
                        case "int8":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = -128;
                                    colInfo.Max = 127;
                                }
                                // The default byte is read as signed, so 0xFF gives -1. A '#' is
                                // put in front of the mask, as in the other signed cases.
                                colInfo.Default = ((sbyte)tmpconfig.DEFAULT_VALUE[0]).ToString();
                                if (!colInfo.Mask.StartsWith("#", StringComparison.Ordinal))
                                {
                                    colInfo.Mask = "#" + colInfo.Mask;
                                }
                                break;
                            }
                        case "int16":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = -32768;
                                    colInfo.Max = 32767;
                                }
                                colInfo.Default = BitConverter.ToInt16(defaultValueBytes.ToArray().Reverse().ToArray(), 0).ToString();
                                if (!colInfo.Mask.StartsWith("#", StringComparison.Ordinal))
                                {
                                    colInfo.Mask = "#" + colInfo.Mask;
                                }
                                break;
                            }
                        case "int32":
                            {
                                if (colInfo.Max > 0)
                                {
                                    colInfo.Mask = new string('0', Convert.ToInt32(colInfo.Max.ToString().Length));
                                }
                                colInfo.IsNumeric = true;

                                if ((colInfo.Min == 0) && (colInfo.Max == 0))
                                {
                                    colInfo.Min = -2147483648;
                                    colInfo.Max = 2147483647;
                                }
                                colInfo.Default = BitConverter.ToInt32(defaultValueBytes.ToArray().Reverse().ToArray(), 0).ToString();
                                if (!colInfo.Mask.StartsWith("#", StringComparison.Ordinal))
                                {
                                    colInfo.Mask = "#" + colInfo.Mask;
                                }
                                break;
                            }
                        case "timespan":
                            {
                                colInfo.Mask = "";

                                colInfo.Default = Encoding.ASCII.GetString(tmpconfig.DEFAULT_VALUE);
                                break;
                            }
                        case "datetime":
                            {
                                // The culture's short date with a time is turned into a digit
                                // mask. For example, "dd.MM.yyyy HH:mm:ss" becomes "00.00.0000
                                // 00:00:00". Single-letter parts such as M or d stay unchanged.
                                colInfo.Mask = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm:ss";

                                colInfo.Mask = colInfo.Mask.Replace("HH", "00");

                                colInfo.Mask = colInfo.Mask.Replace("mm", "00");

                                colInfo.Mask = colInfo.Mask.Replace("ss", "00");

                                colInfo.Mask = colInfo.Mask.Replace("yyyy", "0000");

                                colInfo.Mask = colInfo.Mask.Replace("MM", "00");

                                colInfo.Mask = colInfo.Mask.Replace("dd", "00");

                                // Setting DateTime here makes ValidateInput check the cell against
                                // the same culture pattern.
                                colInfo.ValidatingType = typeof(DateTime);

                                colInfo.Default = Encoding.ASCII.GetString(tmpconfig.DEFAULT_VALUE);
                                break;
                            }
                        case "onoff":
                            {
                                colInfo.ComboboxValues = "On|Off";

                                colInfo.Default = "On";

                                // Shown as On unless the first default byte is zero.
                                if (tmpconfig.DEFAULT_VALUE[0] == 0x00)
                                {
                                    colInfo.Default = "Off";
                                }
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);
                }
            }
            catch (Exception)
            {
            }

            colInfo.Visible = true;

            //set invisible i depending on the selected tab if the sttribute is user or all
            if (tabControl1.SelectedTab == tabExpert)
            {
                if (_userProperties.Contains(colInfo.Name))
                {
                    colInfo.Visible = false;
                }
            }
            else
            {
                if (!_userProperties.Contains(colInfo.Name))
                {
                    colInfo.Visible = false;
                }
            }

            return mm12ToMM(colInfo);
        }

        /// <summary>
        /// Changes a "12/mm" unit to "mm" and scales Min and Max by about one twelfth, truncating
        /// toward zero. For example, Max 100 becomes 8 and Min -30 becomes -2. OriginalUnitName
        /// keeps the printer's unit, and Mm12ToMm tells both converters to scale values.
        /// </summary>
        private EditableProperties.strucColumnInfo mm12ToMM(EditableProperties.strucColumnInfo columnInfo)
        {
            columnInfo.OriginalUnitName = columnInfo.UnitName;

            //convert units and values at max and min
            if (columnInfo.UnitName == "12/mm")
            {
                columnInfo.UnitName = "mm";

                columnInfo.Mm12ToMm = true;

                columnInfo.Min = (int)(columnInfo.Min * 0.0833333333);

                columnInfo.Max = (uint)(columnInfo.Max * 0.0833333333);
            }

            return columnInfo;
        }

        /// <summary>
        /// When the array editor is open, its values are applied to the selected main row and
        /// ChangedKeys, and both editors and their inline boxes are hidden. Returns true in that
        /// case, so callers stop after closing the editor.
        /// </summary>
        private bool HideEditArray()
        {
            if (lvEditArray.Visible)
            {
                ApplyEditArray();

                lvEditArray.Visible = false;
                lvEditArray.EditBox.Visible = false;
                lvEditArray.ComboBox.Visible = false;

                //have to be refilled
                lvEdit.Visible = true;
                lvEdit.EditBox.Visible = false;
                lvEdit.ComboBox.Visible = false;

                return true;
            }

            return false;
        }

        #endregion Helper-Functions

        #region Conversion

        public static bool IsIP(string ip)
        {
            // Matches four dot-separated numbers from 0 to 255. GetBytesFromString also checks
            // that splitting at '.' gives four parts.
            return Regex.IsMatch(ip, "\\b((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$\\b");
        }

        public static bool IsMAC(string mac)
        {
            // Accepts six pairs of upper-case hex digits joined by ':' or '-'. Lower-case digits
            // do not match.
            return Regex.IsMatch(mac, "^([0-9A-F]{2}[:-]){5}([0-9A-F]{2})$");
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            // Reads the string two hex digits at a time. For example, "001A" gives {0x00, 0x1A}.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        /// <summary>
        /// Encodes a displayed value into the bytes the printer expects for its type, with
        /// multi-byte numbers most significant byte first. Unparsable IP or MAC text sets
        /// invalidCast, and an unknown type yields an empty array.
        /// </summary>
        private byte[] GetBytesFromString(EditableProperties.strucColumnInfo colInfo, string valueString, ref bool invalidCast)
        {
            // Converts mm back to printer units: divide by 1/12 and round to the nearest unit, for
            // negative values too. For example, "2.5" gives 30 and "-1" gives -12. float.Parse
            // uses the current culture's decimal separator.
            if (colInfo.Mm12ToMm)
            {
                if (colInfo.IsVector)
                {
                    string tmpVal = "";

                    foreach (var str in valueString.Split(','))
                    {
                        var v = float.Parse(str) / 0.0833333333;

                        tmpVal += "," + ((int)Math.Round(v));
                    }
                    // Drops the leading comma added by the loop, so "2.5,1" becomes "30,12".
                    valueString = tmpVal.Substring(1);
                }
                else
                {
                    if (valueString.Length > 0)
                    {
                        var v = float.Parse(valueString) / 0.0833333333;
                        valueString = ((int)Math.Round(v)).ToString();
                    }
                    else
                    {
                        valueString = "0";
                    }
                }
            }

            string type = colInfo.Type;

            var valueBytes = new List<byte>();

            var returnValue = new byte[0];

            switch (type.ToLower())
            {
                case "ip":
                    try
                    {
                        var splitIP = valueString.Split('.');

                        if (IsIP(valueString) && (splitIP.Length == 4))
                        {
                            // The four numbers become four bytes in the order written.
                            returnValue = new Byte[] { Convert.ToByte(splitIP[0]), Convert.ToByte(splitIP[1]), Convert.ToByte(splitIP[2]), Convert.ToByte(splitIP[3]) };
                        }
                        else
                        {
                            invalidCast = true;
                        }
                    }
                    catch (Exception)
                    {
                        invalidCast = true;
                    }
                    break;

                case "mac":
                    try
                    {
                        //like 00-00-00-00-00-0A

                        if (IsMAC(valueString) && (valueString.Length == 17))
                        {
                            // The separators are removed, leaving twelve hex digits that become
                            // six bytes.
                            valueString = valueString.Replace("-", "").Replace(":", "");

                            returnValue = HexStringToByteArray(valueString);
                        }
                        else
                        {
                            invalidCast = true;
                        }
                    }
                    catch (Exception)
                    {
                        invalidCast = true;
                    }
                    break;

                case "ascii":
                    {
                        var tmpList = new List<byte>();

                        tmpList.AddRange(Encoding.ASCII.GetBytes(valueString));

                        // Text is sent with a terminating zero byte. Timespan values below are
                        // sent without one.
                        tmpList.Add(0x00);

                        returnValue = tmpList.ToArray();

                        break;
                    }
                case "utf8":
                    {
                        var tmpList = new List<byte>();

                        tmpList.AddRange(Encoding.UTF8.GetBytes(valueString));

                        tmpList.Add(0x00);

                        returnValue = tmpList.ToArray();
                        break;
                    }
                case "uint8":
                    if (colInfo.IsVector)
                    {
                        var tmpList = new List<byte>();
                        var splitStr = valueString.Split(',');
                        foreach (var tmp in splitStr)
                        {
                            // Each comma-separated element becomes one byte.
                            tmpList.Add(Convert.ToByte(tmp));
                        }
                        returnValue = tmpList.ToArray();
                    }
                    else
                        returnValue = new byte[] { Convert.ToByte(valueString) };

                    break;

                case "uint16":
                    if (colInfo.IsVector)
                    {
                        var tmpList = new List<byte>();

                        var splitStr = valueString.Split(',');

                        foreach (var tmp in splitStr)
                        {
                            // Each element becomes two bytes, most significant first. For example,
                            // 258 gives {0x01, 0x02}.
                            tmpList.AddRange(BitConverter.GetBytes(Convert.ToUInt16(tmp)).Reverse());
                        }
                        returnValue = tmpList.ToArray();
                    }
                    else
                        returnValue = BitConverter.GetBytes(Convert.ToUInt16(valueString)).Reverse().ToArray();

                    break;

                case "uint32":
                    if (colInfo.IsVector)
                    {
                        var tmpList = new List<byte>();

                        var splitStr = valueString.Split(',');

                        foreach (var tmp in splitStr)
                        {
                            tmpList.AddRange(BitConverter.GetBytes(Convert.ToUInt32(tmp)).Reverse());
                        }
                        returnValue = tmpList.ToArray();
                    }
                    else
                        returnValue = BitConverter.GetBytes(Convert.ToUInt32(valueString)).Reverse().ToArray();

                    break;

                case "int8":
                    // The signed value is stored as its byte pattern, so -1 gives 0xFF.
                    returnValue = new[] { (byte)Convert.ToSByte(valueString) };
                    break;

                case "int16":
                    if (colInfo.IsVector)
                    {
                        var temp = new List<byte>();

                        var splitStr = valueString.Split(',');

                        foreach (var tmp in splitStr)
                        {
                            temp.AddRange(BitConverter.GetBytes(Convert.ToInt16(tmp)).Reverse());
                        }
                        returnValue = temp.ToArray();
                    }
                    else
                        returnValue = BitConverter.GetBytes(Convert.ToInt16(valueString)).Reverse().ToArray();

                    break;

                case "int32":
                    if (colInfo.IsVector)
                    {
                        var temp = new List<byte>();

                        var splitStr = valueString.Split(',');

                        foreach (var tmp in splitStr)
                        {
                            temp.AddRange(BitConverter.GetBytes(Convert.ToInt32(tmp)).Reverse());
                        }
                        returnValue = temp.ToArray();
                    }
                    else
                        returnValue = BitConverter.GetBytes(Convert.ToInt32(valueString)).Reverse().ToArray();

                    break;

                case "timespan":
                    returnValue = Encoding.ASCII.GetBytes(valueString);
                    break;

                case "datetime":
                    if (colInfo.UnitName != null)
                    {
                        string mask = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm:ss";

                        // The display text is parsed with the culture's date pattern and
                        // re-formatted with UnitName, which acts as the printer's date format
                        // string. With no UnitName, the result stays empty.
                        DateTime d = DateTime.ParseExact(valueString, mask, null);

                        mask = d.ToString(colInfo.UnitName);

                        returnValue = Encoding.ASCII.GetBytes(mask);
                    }
                    break;

                case "onoff":
                    if (colInfo.IsVector)
                    {
                        var temp = new List<byte>();

                        var splitStr = valueString.Split(',');

                        foreach (var tmp in splitStr)
                        {
                            // Each element is compared without regard to case: "on" gives 1 and
                            // anything else gives 0. For example, "On,Off,on" gives {1, 0, 1}.
                            returnValue = new byte[1];
                            if (tmp.ToLower() == "on")
                            {
                                returnValue = new byte[] { 0x01 };
                            }
                            temp.AddRange(returnValue);
                        }
                        returnValue = temp.ToArray();
                    }
                    else
                    {
                        returnValue = new byte[1];
                        if (valueString.ToLower() == "on")
                        {
                            returnValue = new byte[] { 0x01 };
                        }
                    }
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Decodes printer bytes into display text for the column's type, the reverse of
        /// GetBytesFromString, and then scales mm keys for display.
        /// </summary>
        private string GetStringFromBytes(EditableProperties.strucColumnInfo colInfo, byte[] valueBytes)
        {
            string type = colInfo.Type;
            var valueString = "";
            switch (type.ToLower())
            {
                case "ip":
                    //IPv4 Adresse "wie sizeof"
                    for (int i = 0; i < (valueBytes.Length / 4); i++)
                    {
                        byte i1 = valueBytes[i * 4];
                        byte i2 = valueBytes[(i * 4) + 1];
                        byte i3 = valueBytes[(i * 4) + 2];
                        byte i4 = valueBytes[(i * 4) + 3];
                        // Each four-byte group is written as a dotted quad, and the string keeps
                        // the last group formatted.
                        valueString = i1.ToString() + "." + i2.ToString() + "." + i3.ToString() + "." + i4.ToString();
                    }

                    break;

                case "mac":
                    for (int i = 0; i < valueBytes.Length; i++)
                    {
                        byte hex = valueBytes[i];

                        // Each byte becomes two hex digits, and the leading ':' is removed
                        // afterwards. For example, {0x0A, 0xFF} gives "0A:FF".
                        valueString = valueString + ":" + Convert.ToString(hex, 16).PadLeft(2, '0');
                    }
                    if (valueString.Length > 1)
                    {
                        valueString = valueString.Substring(1).ToUpper();
                    }
                    break;

                case "ascii":
                    valueString = Encoding.ASCII.GetString(valueBytes);

                    break;

                case "utf8":
                    valueString = Encoding.UTF8.GetString(valueBytes);

                    break;

                case "uint8":
                    if (colInfo.IsVector)
                    {
                        for (int i = 0; i < (valueBytes.Length); i++)
                        {
                            byte i1 = valueBytes[i];

                            valueString = valueString + "," + i1.ToString();
                        }
                        valueString = valueString.Substring(1);

                        break;
                    }
                    valueString = valueBytes[0].ToString();

                    break;

                case "uint16":
                    if (colInfo.IsVector)
                    {
                        for (int i = 0; i < (valueBytes.Length / 2); i++)
                        {
                            byte i1 = valueBytes[i * 2];

                            byte i2 = valueBytes[(i * 2) + 1];

                            // Each pair is read most significant first. For example, {0x01, 0x02}
                            // gives 258.
                            ushort v1 = BitConverter.ToUInt16(new byte[] { i2, i1 }, 0);

                            valueString = valueString + "," + v1.ToString();
                        }
                        valueString = valueString.Substring(1);

                        break;
                    }
                    // The whole reply is reversed before reading, which matches the big-endian
                    // order for a two-byte value.
                    ushort v2 = BitConverter.ToUInt16(valueBytes.Reverse().ToArray(), 0);

                    valueString = v2.ToString();

                    break;

                case "uint32":
                    if (colInfo.IsVector)
                    {
                        for (int i = 0; i < (valueBytes.Length / 4); i++)
                        {
                            byte i1 = valueBytes[i * 4];

                            byte i2 = valueBytes[(i * 4) + 1];

                            byte i3 = valueBytes[(i * 4) + 2];

                            byte i4 = valueBytes[(i * 4) + 3];

                            UInt32 v1 = BitConverter.ToUInt32(new byte[] { i4, i3, i2, i1 }, 0);

                            valueString = valueString + "," + v1.ToString();
                        }
                        valueString = valueString.Substring(1);

                        break;
                    }
                    UInt32 v3 = BitConverter.ToUInt32(valueBytes.Reverse().ToArray(), 0);

                    valueString = v3.ToString();

                    break;

                case "int8":
                    sbyte v4 = (sbyte)valueBytes[0];

                    valueString = v4.ToString();

                    break;

                case "int16":
                    if (colInfo.IsVector)
                    {
                        for (int i = 0; i < (valueBytes.Length / 2); i++)
                        {
                            byte i1 = valueBytes[i * 2];

                            byte i2 = valueBytes[(i * 2) + 1];

                            short v1 = BitConverter.ToInt16(new byte[] { i2, i1 }, 0);

                            valueString = valueString + "," + v1.ToString();
                        }
                        valueString = valueString.Substring(1);

                        break;
                    }
                    Int16 v5 = BitConverter.ToInt16(valueBytes.Reverse().ToArray(), 0);

                    valueString = v5.ToString();

                    break;

                case "int32":
                    if (colInfo.IsVector)
                    {
                        for (int i = 0; i < (valueBytes.Length / 4); i++)
                            valueString = valueString + "," + BitConverter.ToInt32(valueBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0);
                        valueString = valueString.Substring(1);

                        break;
                    }
                    int v6 = BitConverter.ToInt32(valueBytes.Reverse().ToArray(), 0);

                    valueString = v6.ToString();

                    break;

                case "timespan":
                    valueString = Encoding.ASCII.GetString(valueBytes);

                    break;

                case "datetime":
                    valueString = "";

                    if (colInfo.UnitName != null)
                    {
                        // The printer text is parsed with UnitName as its format and shown in the
                        // culture's short date pattern with a time.
                        DateTime d = DateTime.ParseExact(Encoding.ASCII.GetString(valueBytes), colInfo.UnitName, null);

                        valueString = d.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm:ss");
                    }
                    break;

                case "onoff":
                    {
                        if (colInfo.IsVector)
                        {
                            for (int i = 0; i < (valueBytes.Length); i++)
                            {
                                byte i1 = valueBytes[i];

                                string onOffText = "On";

                                if (i1 == 0x00)
                                {
                                    onOffText = "Off";
                                }
                                valueString = valueString + "," + onOffText;
                            }
                            if (valueString.Length > 1)
                            {
                                valueString = valueString.Substring(1);
                            }

                            break;
                        }
                        valueString = "On";

                        // An empty reply is shown as Off, and so is a first byte of zero.
                        if (valueBytes.Length == 0)
                        {
                            valueString = "Off";
                        }
                        else
                        {
                            if (valueBytes[0] == 0x00)
                            {
                                valueString = "Off";
                            }
                        }
                    }
                    break;
            }

            if (colInfo.Mm12ToMm)
            {
                // A leading minus is taken off before Val and added back afterwards, because Val
                // stops at the first non-digit.
                var neg = valueString.StartsWith("-", StringComparison.Ordinal);
                if (neg)
                {
                    valueString = valueString.Substring(1);
                }
                if (colInfo.IsVector)
                {
                    string tmp = "";

                    var splitStr = valueString.Split(',');

                    foreach (var t in splitStr)
                    {
                        // Each element is shown in mm as the printer holds it. For example, 30
                        // gives 2.5.
                        tmp += "," + (Val(t) / 12.0).ToString("0.##");
                    }
                    valueString = tmp.Substring(1);
                }
                else
                {
                    // For example, "30" gives 2.5 and "-30" gives "-2.5". The format shows at most
                    // two decimals.
                    valueString = (Val(valueString) / 12.0).ToString("0.##");
                }
                if (neg)
                {
                    valueString = "-" + valueString;
                }
            }
            return valueString;
        }

        /// <summary>
        /// Reads only the leading run of digits. For example, "30" gives 30 and "12mm" gives 12. It
        /// returns 0 for null, blank or non-digit-first text, and for values too large for an int.
        /// </summary>
        private int Val(string pVal)
        {
            if (pVal == null)
            {
                return 0;
            }
            if (pVal.Trim() == "")
            {
                return 0;
            }

            char[] pchar = pVal.ToCharArray();

            string s = string.Empty;

            foreach (char i in pchar)
            {
                if (Char.IsNumber(i))
                {
                    s += i.ToString();
                }
                else
                {
                    if (s == "")
                    {
                        return 0;
                    }

                    try
                    {
                        return Convert.ToInt32(s);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            if (s.Length > 0)
            {
                try
                {
                    return Convert.ToInt32(s);
                }
                catch (Exception)
                {
                }
            }

            return 0;
        }

        /// <summary>
        /// Rebuilds the lvEdit rows from the printer, one per listed key that has a type. A key
        /// whose read or decode fails is logged and left out, so row positions can differ from
        /// InputVariables positions.
        /// </summary>
        public bool GetPrinterConfig()
        {
            lvEdit.Items.Clear();

            foreach (var colInfo in lvEdit.InputVariables)
            {
                if (colInfo.Type == null) continue;

                try
                {
                    var item = new ListViewItem { Text = colInfo.Description };

                    var valueBytes = PrinterDriver.RequestConfiguration(colInfo.Name);
                    // The Tag keeps the raw bytes, so ValidateInput can restore the shown value
                    // when an entry is rejected.
                    item.Tag = valueBytes;

                    string valueString = GetStringFromBytes(colInfo, valueBytes);

                    var subItem = new ListViewItem.ListViewSubItem(item, valueString);

                    item.SubItems.Add(subItem);
                    item.SubItems.Add(colInfo.UnitName);

                    lvEdit.Items.Add(item);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);
                }
            }
            return true;
        }

        #endregion Conversion

        #region EventHandlers

        private bool CheckInput(string s, EditableProperties.strucColumnInfo colInfo)
        {
            return true;
        }

        /// <summary>
        /// Checks the edited cell of the row whose text matches listView.LI. Date values must match
        /// the culture pattern, and numeric values must lie between Min and Max. On other types,
        /// when fillChangedKeys is set, the edit is recorded. A rejected value is put back from the
        /// row's Tag.
        /// </summary>
        private void ValidateInput(EditableProperties listView, bool fillChangedKeys = false, bool showRestartIfNeeded = true)
        {
            foreach (var key in listView.InputVariables)
            {
                if (key.Type == null) continue;

                bool invalidCast = false;

                if (key.Description != listView.LI.Text) continue;

                if (key.ValidatingType == typeof(DateTime))
                {
                    // The same pattern that GetColumnInfo turned into the date mask.
                    string mask = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm:ss";
                    if (!DateTime.TryParseExact(
                        listView.SelectedItems[0].SubItems[1].Text,
                        mask,
                        Thread.CurrentThread.CurrentCulture, DateTimeStyles.None,
                        out DateTime result))
                    {
                        MessageBox.Show(LorbeLiaRes.MsgErrorParameter);

                        invalidCast = true;
                    }
                }
                else
                {
                    // On/Off rows are excluded from the range check even when they are numeric.
                    if (key.IsNumeric && key.Type != "onoff")
                    {
                        // The cell must hold a number. Min and Max are in displayed units, so for
                        // mm-converted keys they have already been divided by 12.
                        if (!double.TryParse(listView.SelectedItems[0].SubItems[1].Text, out double i) || i > key.Max || i < key.Min)
                        {
                            MessageBox.Show(
                                LorbeLiaRes.MsgOutOfRange.Replace("%1", key.Min.ToString()).Replace("%2", key.Max.ToString()).Replace("%3", key.UnitName));

                            invalidCast = true;
                        }
                    }
                    else if (fillChangedKeys)
                    {
                        // The change is built from lvEdit's selected row, whichever list was
                        // passed in. OldValue comes from the Tag: stored bytes are decoded, and
                        // document values are used as text.
                        var  changedKey = new strucChangedKeys
                        {
                            Name = KVP[((EditableProperties)lvEdit).SelectedItems[0].Text],

                            NewValue = ((EditableProperties)lvEdit).SelectedItems[0].SubItems[1].Text,
                            IdleOnly = key.IdleOnly,
                            OldValue = ((EditableProperties)lvEdit).SelectedItems[0].Tag is byte[] oldBytes
                                ? GetStringFromBytes(key, oldBytes)
                                : ((EditableProperties)lvEdit).SelectedItems[0].Tag.ToString(),
                            NewValueBytes = GetBytesFromString(key, ((EditableProperties)lvEdit).SelectedItems[0].SubItems[1].Text, ref invalidCast)
                        };

                        if ( invalidCast)
                        {
                            MessageBox.Show(LorbeLiaRes.MsgOutOfRange.Replace("%1", key.Min.ToString()).Replace("%2", key.Max.ToString()).Replace("%3", key.UnitName));
                        }

                        // A later edit to the same key replaces the earlier one.
                        if (!ChangedKeys.ContainsKey(changedKey.Name))
                        {
                            ChangedKeys.Add(changedKey.Name, changedKey);
                        }
                        else
                        {
                            ChangedKeys[changedKey.Name] = changedKey;
                        }
                    }
                }
                if (invalidCast)
                {
                    // Restores the value as it was before the edit, from bytes or text.
                    var val = listView.SelectedItems[0].Tag;

                    string text = val.ToString();

                    if (val.GetType() == typeof(byte[]))
                    {
                        text = GetStringFromBytes(key, (byte[])val);
                    }

                    listView.SelectedItems[0].SubItems[1].Text = text;
                }
                else
                {
                    if (key.RestartNeeded && showRestartIfNeeded)
                    {
                        // The reboot notice appears for each accepted edit of a key that needs a
                        // restart.
                        MessageBox.Show(LorbeLiaRes.StrMsgReboot);
                    }
                }
            }
        }

        #endregion EventHandlers

        #region Events

        private void cmdSchließen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LorbeLiaForm_Load(object sender, EventArgs e)
        {
            // Status is read when the form loads, since Status is the first tab.
            ShowPrinterStatus();
        }

        private void NWPrinterForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys arrive here before the focused control
            // gets them.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyData == Keys.Return)
            {
                // Return writes back the printer properties read and a changed clock. It does not
                // write the edited parameter list, which only the save button sends.
                SetPrinterSettings();

                SetAdvancedSettings();
            }
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SendStopToPrinter();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdSetDefault_Click(object sender, EventArgs e)
        {
            SetParamtersToDefault();
        }

        /// <summary>
        /// No work is done when the form closes.
        /// </summary>
        private void LorbeLiaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void tabControlNG_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckTabs();
        }

        private void cmdFonts_Click(object sender, EventArgs e)
        {
            try
            {
                PrinterDriver.ShowFontInstallerDialog(this);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (PrinterDriver.CurrentFormat != null && PrinterDriver != null && PrinterDriver.IsConnected)
                {
                    // Builds the "I" command with the current format and the quantity, for example
                    // "I,name,5", and sends it through CreateSequence.
                    string s = PrinterDriver.CreateSequence("I," + PrinterDriver.CurrentFormat + "," + nmQuantity.Value.ToString());

                    PrinterDriver.SendSequence(s, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (PrinterDriver != null && PrinterDriver.IsConnected)
                {
                    SendStopToPrinter();

                    // The test print is sent between two stop commands.
                    PrinterDriver.SendSequence(PrinterDriver.CreateSequence("T"), 0);

                    SendStopToPrinter();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnTriggerPrint_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the command runs, through a further 500 ms pause,
            // before it is enabled again.
            btnTriggerPrint.Enabled = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (PrinterDriver.CurrentFormat != null && PrinterDriver != null && PrinterDriver.IsConnected)
                {
                    // This command is sent as is, not through CreateSequence. The one-second wait
                    // comes before the count is read back.
                    PrinterDriver.SendSequence("C20", 0);

                    System.Threading.Thread.Sleep(1000);

                    UpdatePrintCount();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            Thread.Sleep(500);

            btnTriggerPrint.Enabled = true;
        }

        private void cmdLoadPrintFormat_Click(object sender, EventArgs e)
        {
            // Loading is skipped when the form was opened offline.
            if (_offline) return;

            try
            {
                // Printer errors are cleared before loading, so the list shown afterwards reflects
                // this load.
                PrinterDriver.ResetErrors();

                Cursor.Current = Cursors.WaitCursor;

                if (PrinterDriver.IsConnected)
                {
                    SendStopToPrinter();

                    Thread.Sleep(1000);

                    foreach (var selectedItem in lstFormats.SelectedItems)
                    {
                        // The format name is everything after the first ':', trimmed. For example,
                        // "007: a:b" gives "a:b".
                        string format = selectedItem.ToString().Split(":".ToCharArray(), 2)[1].Trim();

                        PrinterDriver.SendSequence(PrinterDriver.CreateSequence("J," + format + "," + nmQuantity.Value.ToString()), 0);

                        PrinterDriver.CurrentFormat = format;

                        btnPrint.Enabled = true;

                        Thread.Sleep(1000);

                        UpdatePrintCount();

                        btnTriggerPrint.Visible = PrinterDriver.CurrentFormat != null && PrinterDriver != null && PrinterDriver.IsConnected && cmdLoadPrintFormat.Enabled;

                        // Only the first selected format is loaded.
                        break;
                    }
                }

                string errors = PrinterDriver.GetPrinterErrors("");

                txtPendingErrors.Text = errors;

                var arrayLines = errors.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                // The first line of the error list, when not empty, is also shown in a message
                // box.
                if (arrayLines.Any())
                {
                    if (arrayLines[0] != "")
                    {
                        MessageBox.Show(arrayLines[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the current format, count and remaining quantity from a C12 reply. Any other
        /// reply, or an exception, falls back to "---" and a quantity of 0.
        /// </summary>
        private void UpdatePrintCount()
        {
            if (_offline) return;

            try
            {
                string[] c12 = PrinterDriver.RequestC12();
                // C12 is requested twice, and only the second reply is used.
                c12 = PrinterDriver.RequestC12();

                // A reply must have exactly four fields: field 1 is the format, field 2 the count
                // and field 3 the quantity.
                if (c12.Length == 4)
                {
                    lbStFormat.Text = c12[1];

                    lbStCount.Text = c12[2];

                    nmQuantity.Visible = true;

                    nmQuantity.Value = Convert.ToInt32(c12[3]);

                    // A quantity of 0 shows the "no restriction" label over the box.
                    lblNoQtyRestriction.Visible = nmQuantity.Value == 0;

                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }

            nmQuantity.Value = 0;

            lblNoQtyRestriction.Visible = true;

            lbStFormat.Text = "---";

            lbStCount.Text = "---";
        }

        /// <summary>
        /// Deletes every selected format after a Yes/No confirmation, then rebuilds the list and
        /// the counters.
        /// </summary>
        private void cmdDeletePrintFormat_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                  LorbeLiaRes.DeleteSelectedFormats,
                  Application.ProductName,
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (PrinterDriver.IsConnected)
                    {
                        SendStopToPrinter();

                        Thread.Sleep(1000);

                        foreach (var item in lstFormats.SelectedItems)
                        {
                            string format = item.ToString().Split(":".ToCharArray(), 2)[1].Trim();

                            PrinterDriver.DeleteFormat(format);
                        }
                    }

                    // Runs even when disconnected. ShowFormats then returns without touching the
                    // list.
                    ShowFormats();

                    UpdatePrintCount();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void lstFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdDeletePrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;

            cmdSavePrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;

            cmdLoadPrintFormat.Enabled = lstFormats.SelectedItems.Count > 0;
        }

        private void nmQuantity_ValueChanged(object sender, EventArgs e)
        {
            lblNoQtyRestriction.Visible = nmQuantity.Value == 0;
        }

        /// <summary>
        /// Firmware update: the file is chosen first, then the connection is checked. The form is
        /// disabled during the update and closed afterwards, on both success and failure.
        /// </summary>
        private void btnFirmwareUpdate_Click(object sender, EventArgs e)
        {
            string path = ShowOpenFileDialog("fwa", "Firmware (*.fwa)|*.fwa");

            if (path.Length <= 0) return;

            if (!CheckConnection()) return;

            Enabled = false;

            // The handler is removed and then added, so it is subscribed exactly once for this
            // update.
            PrinterDriver.Api.OnProgress -= Api_OnProgress;

            PrinterDriver.Api.OnProgress += Api_OnProgress;

            try
            {
                PrinterDriver.Api.UpdatePrinterFirmware(path, true, APCAPI.Action.UPLOAD_AND_INSTALL);

                // Called with an empty caption, which hides the progress window.
                Api_OnProgress(this, "", 0, 0);

                PrinterDriver.Api.OnProgress -= Api_OnProgress;

                MessageBox.Show(
                    LorbeLiaRes.txtUpdateSuccess,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                MessageBox.Show(
                    LorbeLiaRes.CYCLE_POWER,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                Api_OnProgress(this, "", 0, 0);

                PrinterDriver.Api.OnProgress -= Api_OnProgress;

                MessageBox.Show(
                    LorbeLiaRes.txtUpdateFailed,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            Close();
        }

        /// <summary>
        /// Shows progress for the firmware update in a WaitMessage window. The window is hidden
        /// when progress equals a positive total, for example 10 of 10, or when the caption is
        /// empty.
        /// </summary>
        private void Api_OnProgress(object sender, string caption, int total, int progress)
        {
            try
            {
                if (PrinterDriver != null)
                {
                    // This caption is replaced with the localized power-cycle text.
                    if (caption == "CYCLE_POWER")
                    {
                        caption = LorbeLiaRes.CYCLE_POWER;
                    }

                    if ((_printerProgress == null) || (_printerProgress != null && _printerProgress.IsDisposed))
                    {
                        _printerProgress = new WaitMessage(caption, true, null);
                    }

                    _printerProgress.Show();

                    _printerProgress.SetCaption(caption);

                    _printerProgress.Maximum = total;

                    _printerProgress.SetValue(progress);

                    _printerProgress.Show();

                    _printerProgress.BringToFront();

                    _printerProgress.Refresh();
                }

                if ((PrinterDriver == null) || (progress == total && total > 0) || (caption == "" && _printerProgress != null))
                {
                    _printerProgress.Hide();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }

            // Pending window messages are handled after each progress report, because the update
            // blocks the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the chosen file path, or "" when the dialog is cancelled or fails. The caller
        /// treats "" as cancel.
        /// </summary>
        private string ShowOpenFileDialog(string sExt, string sFilter)
        {
            try
            {
                var dlg = new OpenFileDialog
                {
                    AddExtension = true,
                    FileName = "",
                    DefaultExt = sExt,
                    Filter = sFilter
                };
                if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0)
                {
                    return dlg.FileName;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                return "";
            }
        }

        private void cmdSaveBmp_Click(object sender, EventArgs e)
        {
            try
            {
                // The default name joins the label name and the head number, for example
                // "Postview_1".
                var dlg = new SaveFileDialog
                {
                    AddExtension = true,
                    DefaultExt = ".bmp",
                    FileName = _postViewImageName + "_" + cbHead.Text,
                    ValidateNames = true
                };

                if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0)
                {
                    string path = dlg.FileName;

                    _postViewImage.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);

                    // The form closes after a successful save.
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each selected format gets its own save dialog, and its file comes from the printer's
        /// file storage under the format name.
        /// </summary>
        private void cmdSavePrintFormat_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstFormats.SelectedItems.Count; i++)
            {
                try
                {
                    // Items without a ':' are skipped.
                    if (lstFormats.SelectedItems[i].ToString().Split(':').Length > 1)
                    {
                        string sItem = lstFormats.SelectedItems[i].ToString().Split(":".ToCharArray(), 2)[1].Trim();

                        var dlg = new SaveFileDialog { FileName = sItem };

                        string ext = Path.GetExtension(dlg.FileName);

                        // The filter is built from the format name's extension. For example,
                        // "x.lbl" gives "Label (*.lbl)|*.lbl".
                        dlg.Filter = "Label (*" + ext + ")|*" + ext;

                        if (dlg.ShowDialog(this) != DialogResult.Cancel)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            //Has to be online to download
                            if (i == 0)
                            {
                                // A stop and a one-second wait come only before the first selected
                                // item, and only when its dialog was not cancelled.
                                if (PrinterDriver.IsConnected)
                                {
                                    SendStopToPrinter();

                                    Thread.Sleep(1000);
                                }
                            }

                            var data = PrinterDriver.Api.Methods.FILE_STORAGE_GET(sItem);

                            // An empty reply counts as a failed download, and no file is written.
                            if (data.Length != 0)
                            {
                                File.WriteAllBytes(dlg.FileName, data);
                            }
                            else
                            {
                                MessageBox.Show(
                                    LorbeLiaRes.txtDownloadFailed, Application.ProductName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);

                    MessageBox.Show(ex.Message);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnClearErrors_Click(object sender, EventArgs e)
        {
            PrinterDriver.ResetErrors();

            // Re-reads whichever main tab is shown, as the Read button does.
            cmdAuslesen_Click(this, null);
        }

        private void cbHead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the change made inside the constructor.
            if (_loaded)
            {
                Cursor.Current = Cursors.WaitCursor;

                ShowPrinterPostView(cbHead.SelectedIndex);

                Cursor.Current = Cursors.Default;
            }
        }

        #endregion Events

        #region DateAndTime

        /// <summary>
        /// Moves the panel that holds both lists onto the chosen sub-tab, since each list's parent
        /// is that panel, and reloads the list for it. Parameters uses the printer keys, Print
        /// format uses the document properties, and Expert uses the printer keys after the
        /// Management password.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabParameters)
            {
                lvEdit.Parent.Parent = tabParameters ;
                lvEditArray.Parent.Parent = tabParameters;

                Initialize_Paramters();
            }
            else if (tabControl1.SelectedTab == tabPrintFormatParameters)
            {
                lvEdit.Parent.Parent = tabPrintFormatParameters;
                lvEditArray.Parent.Parent = tabPrintFormatParameters;

                Initialize_Paramters(SettingsProxy.GetInst().AdvancedLabelProperties_InDoc);
            }
            else if (tabControl1.SelectedTab == tabExpert)
            {
                if (!_bPwokManage)
                {
                    _bPwokManage = ShowPasswordDialog("Management");
                }

                if (!_bPwokManage)
                {
                    if (previousTab == null)
                    {
                        previousTab = tabParameters;
                    }

                    if (previousTab != null)
                    {
                        // On refusal, selecting the previous sub-tab raises this handler again,
                        // which reloads that sub-tab.
                        tabControl1.SelectedTab = previousTab;
                    }
                    else
                    {
                        lvEdit.Parent.Parent = tabExpert;
                        lvEditArray.Parent.Parent = tabExpert;

                        Initialize_Paramters();
                    }
                }
                else
                {
                    //inject after permission
                    lvEdit.Parent.Parent = tabExpert;
                    lvEditArray.Parent.Parent = tabExpert;

                    Initialize_Paramters();
                }
            }

            // Recorded after every change, including the switch back after a refusal.
            previousTab = tabControl1.SelectedTab;
        }

        private void cmdPCDate_Click(object sender, EventArgs e)
        {
            try
            {
                pickerDate.MinDate = DateTimePicker.MinimumDateTime;
                pickerDate.MaxDate = DateTimePicker.MaximumDateTime;
                // Sets the PC's current date. The resulting ValueChanged marks the date as
                // changed, so Save sends it.
                pickerDate.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
        }

        private void cmdPCTime_Click(object sender, EventArgs e)
        {
            try
            {
                pickerTime.MinDate = DateTimePicker.MinimumDateTime;
                pickerTime.MaxDate = DateTimePicker.MaximumDateTime;
                // Sets the PC's current time. The resulting ValueChanged marks the time as
                // changed, so Save sends it.
                pickerTime.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
        }

        private void pickerDate_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic fills clear this again afterwards (see ShowPrinterSettings).
            _pickerDate_changed = true;
        }

        private void pickerTime_ValueChanged(object sender, EventArgs e)
        {
            pickerTime_changed = true;
        }

        #region EditableProperties

        /// <summary>
        /// The edit box and the combo box share the same three handlers. Each handler is removed
        /// before it is added, so repeated calls do not subscribe it twice.
        /// </summary>
        private void AddHandlers_LvEdit()
        {
            lvEdit.OnVectorEdit -= LvEditOnVectorEdit;

            lvEdit.OnVectorEdit += LvEditOnVectorEdit;

            lvEdit.EditBox.KeyPress -= lvEdit_Editbox_KeyPress;

            lvEdit.EditBox.KeyPress += lvEdit_Editbox_KeyPress;

            lvEdit.EditBox.GotFocus -= lvEdit_Editbox_GotFocus;

            lvEdit.EditBox.GotFocus += lvEdit_Editbox_GotFocus;

            lvEdit.EditBox.LostFocus -= lvEdit_Editbox_LostFocus;

            lvEdit.EditBox.LostFocus += lvEdit_Editbox_LostFocus;

            lvEdit.ComboBox.KeyPress -= lvEdit_Editbox_KeyPress;

            lvEdit.ComboBox.KeyPress += lvEdit_Editbox_KeyPress;

            lvEdit.ComboBox.GotFocus -= lvEdit_Editbox_GotFocus;

            lvEdit.ComboBox.GotFocus += lvEdit_Editbox_GotFocus;

            lvEdit.ComboBox.LostFocus -= lvEdit_Editbox_LostFocus;

            lvEdit.ComboBox.LostFocus += lvEdit_Editbox_LostFocus;
        }

        private void lvEdit_Editbox_LostFocus(object sender, EventArgs e)
        {
            // A cell only opened is not recorded. Validation must run first so a rejected value is
            // restored in the cell before ApplyEdit records the cell text.
            if (!lvEdit.Changed) return;

            // Validation runs with recording on, then ApplyEdit records the cell as it stands
            // after any restore.
            ValidateInput(lvEdit, true);

            ApplyEdit();
        }

        private void lvEdit_Editbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmdSpeichern.Enabled)
            {
                if (lvEdit.SelectedIndices.Count > 0)
                {
                    // Uses the selected row's position to pick the column definition.
                    var colInfo = lvEdit.InputVariables[lvEdit.SelectedIndices[0]];

                    cmdSpeichern.Enabled = CheckInput(lvEdit.EditBox.Text, colInfo);
                }
            }
        }

        /// <summary>
        /// Finds the selected row's definition by description, falling back to its position. It
        /// then passes the definition's ValidatingType to the editor, which is DateTime for date
        /// keys.
        /// </summary>
        private void lvEdit_Editbox_GotFocus(object sender, EventArgs e)
        {
            if (lvEdit.SelectedIndices.Count > 0)
            {
                EditableProperties.strucColumnInfo colInfo = lvEdit.InputVariables[lvEdit.SelectedIndices[0]];

                foreach (var item in lvEdit.InputVariables)
                {
                    if (item.Description == ((EditableProperties)lvEdit).SelectedItems[0].Text)
                    {
                        colInfo = item;
                        break;
                    }
                }
                lvEdit.ValidationType = colInfo.ValidatingType;
            }
        }

        /// <summary>
        /// Opens the array editor over lvEdit with one row per comma-separated element. For
        /// example, "10,20" gives rows "&lt;description&gt;_1" and "&lt;description&gt;_2", and
        /// each row's Tag keeps its starting text.
        /// </summary>
        private void LvEditOnVectorEdit(EditableProperties.strucColumnInfo colInfo, string value)
        {
            var orgName = colInfo.Name;

            var orgDesc = PrinterDriver.GetString(colInfo.Name, CultureInfo.CurrentUICulture);

            lvEditArray.Items.Clear();

            int i = 0;

            foreach (var str in value.Split(','))
            {
                colInfo.Name = orgName + "_" + (i + 1);

                colInfo.Description = orgDesc + "_" + (i + 1);

                var item = new ListViewItem { Text = colInfo.Description, Tag = str };

                var subItem = new ListViewItem.ListViewSubItem(item, str);

                item.SubItems.Add(subItem);

                item.SubItems.Add(colInfo.UnitName);

                lvEditArray.InputVariables.Add(colInfo);

                lvEditArray.Items.Add(item);

                i++;
            }

            // The editor takes lvEdit's position and width, so it covers the main list.
            lvEditArray.Top = lvEdit.Top;
            lvEditArray.Width = lvEdit.Width;
            lvEditArray.Left = lvEdit.Left;
            lvEditArray.Visible = true;
            lvEditArray.BringToFront();
        }

        /// <summary>
        /// Same remove-then-add pattern as AddHandlers_LvEdit, for the array editor's boxes.
        /// </summary>
        private void AddHandlers_LvEditArray()
        {
            lvEditArray.EditBox.KeyPress -= lvEditArray_Editbox_KeyPress;

            lvEditArray.EditBox.KeyPress += lvEditArray_Editbox_KeyPress;

            lvEditArray.EditBox.GotFocus -= lvEditArray_Editbox_GotFocus;

            lvEditArray.EditBox.GotFocus += lvEditArray_Editbox_GotFocus;

            lvEditArray.EditBox.LostFocus -= lvEditArray_Editbox_LostFocus;

            lvEditArray.EditBox.LostFocus += lvEditArray_Editbox_LostFocus;

            lvEditArray.ComboBox.KeyPress -= lvEditArray_Editbox_KeyPress;

            lvEditArray.ComboBox.KeyPress += lvEditArray_Editbox_KeyPress;

            lvEditArray.ComboBox.GotFocus -= lvEditArray_Editbox_GotFocus;

            lvEditArray.ComboBox.GotFocus += lvEditArray_Editbox_GotFocus;

            lvEditArray.ComboBox.LostFocus -= lvEditArray_Editbox_LostFocus;

            lvEditArray.ComboBox.LostFocus += lvEditArray_Editbox_LostFocus;
        }

        private void lvEditArray_Editbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmdSpeichern.Enabled)
            {
                if (lvEditArray.SelectedIndices.Count > 0)
                {
                    EditableProperties.strucColumnInfo colInfo = lvEditArray.InputVariables[lvEditArray.SelectedIndices[0]];

                    cmdSpeichern.Enabled = CheckInput(lvEditArray.EditBox.Text, colInfo);
                }
            }
        }

        private void lvEditArray_Editbox_GotFocus(object sender, EventArgs e)
        {
            if (lvEditArray.SelectedIndices.Count > 0)
            {
                EditableProperties.strucColumnInfo colInfo = lvEditArray.InputVariables[lvEditArray.SelectedIndices[0]];

                foreach (var item in lvEditArray.InputVariables)
                {
                    if (item.Description == ((EditableProperties)lvEditArray).SelectedItems[0].Text)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validation only, with no recording. The element values are gathered when the editor is
        /// closed, through HideEditArray and ApplyEditArray.
        /// </summary>
        private void lvEditArray_Editbox_LostFocus(object sender, EventArgs e)
        {
            ValidateInput(lvEditArray, false);
        }

        /// <summary>
        /// Joins column 1 of every editor row into one comma list and records it as a change for
        /// the main row's key. For example, rows "10" and "20" give "10,20". An empty editor
        /// records nothing.
        /// </summary>
        private void ApplyEditArray()
        {
            string value = "";

            foreach (ListViewItem item in lvEditArray.Items)
            {
                value = value + "," + item.SubItems[1].Text;
            }

            if (value != "")
            {
                // The key comes from the selected main row's description, through KVP.
                string key = KVP[lvEdit.SelectedItems[0].Text];

                foreach (var item in lvEdit.InputVariables)
                {
                    if (item.Name == key)
                    {
                        // OldValue is read from the main cell before that cell is overwritten
                        // below.
                        var changedKey = new strucChangedKeys
                        {
                            Name = item.Name,
                            NewValue = value.Substring(1),
                            IdleOnly = item.IdleOnly,
                            OldValue = lvEdit.SelectedItems[0].SubItems[1].Text,
                            NewValueBytes = GetVector(item, value.Substring(1))
                        };

                        lvEdit.SelectedItems[0].SubItems[1].Text = value.Substring(1);

                        if (!ChangedKeys.ContainsKey(key))
                        {
                            ChangedKeys.Add(key, changedKey);
                        }
                        else
                        {
                            ChangedKeys[key] = changedKey;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Records the selected lvEdit row's current text as a change for its key, replacing any
        /// earlier change to that key.
        /// </summary>
        private void ApplyEdit()
        {
            string value = lvEdit.SelectedItems[0].SubItems[1].Text;

            string key = KVP[lvEdit.SelectedItems[0].Text];

            foreach (var keyVal in lvEdit.InputVariables)
            {
                if (keyVal.Name == key)
                {
                    bool ticked = false;

                    var changedKey = new strucChangedKeys
                    {
                        Name = keyVal.Name,
                        NewValue = value,
                        IdleOnly = keyVal.IdleOnly,
                        OldValue = lvEdit.SelectedItems[0].SubItems[1].Text,
                        NewValueBytes = GetBytesFromString(keyVal, value, ref ticked)
                    };

                    if (!ChangedKeys.ContainsKey(key))
                    {
                        ChangedKeys.Add(key, changedKey);
                    }
                    else
                    {
                        ChangedKeys[key] = changedKey;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Encodes each comma-separated element separately and joins the bytes. For example, a
        /// uint16 key with "1,2" gives {0, 1, 0, 2}, and mm keys are scaled per element.
        /// </summary>
        private byte[] GetVector(EditableProperties.strucColumnInfo colInfo, string commaSeparatedValues)
        {
            var lst = new List<byte>();

            var ticked = false;

            foreach (var value in commaSeparatedValues.Split(','))
            {
                lst.AddRange(GetBytesFromString(colInfo, value, ref ticked));
            }

            return lst.ToArray();
        }

        #endregion EditableProperties

        /// <summary>
        /// One pending edit. Name is the configuration key, and NewValueBytes is what SetSettings
        /// sends and compares with the printer's reply. NewValue is the display text, which
        /// ConvertProperties stores into the document properties.
        /// </summary>
        public struct strucChangedKeys
        {
            public string Name;
            public string NewValue;
            public byte[] NewValueBytes;
            public string OldValue;
            public bool IdleOnly;
        }

        #endregion DateAndTime
    }
}
