/*
 * Declares the contract that every printer driver offers to the rest of the program. Capability
 * properties describe what a model supports, such as barcodes, fonts, module sizes, alignment and
 * kerning. Most device settings appear twice: once as a string property and once as a Request/Set
 * method pair that also returns a string. Connection methods, raw sequence sending and document
 * creation, saving and sending form the transport side. Font, barcode and data-source helpers turn
 * layout objects into printer-specific text, and implementers receive every setting as a string,
 * so any parsing is theirs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrinterDriverDLL;
using PrinterDriverDLL.Components;
using PrinterDriverDLL.DataSources;
using PrinterDriverDLL.DataSources.ViewLayer;
using PrinterDriverDLL.HelpWrappers;

namespace PrinterDriverDLL
{
	public interface IPrinterDriver
	{
		/// <summary>
		/// The delegate type is nested in the PrinterDriver class, so implementers depend on that
		/// class for this event's signature.
		/// </summary>
		event PrinterDriver.del_OnUserHelpRequested OnUserHelpRequested;

		InternalBarcode[] SupportedBarcodes { get; set; }

		string SupportedWithPercent { get; set; }

		bool SupportAllQRCodeModulSizes { get; set; }

		string SupportedQRCodeModulSizes { get; set; }

		int PrintHeads { get; set; }

		bool SupportsTextAlignment { get; }

		bool SupportsKerning { get; }

		List<string> SupportedConstants { get; }

		List<string> SupportedOperators { get; }

		InternalFont[] SupportedFonts { get; set; }

		bool SupportPreviewImage { get; set; }

		bool SupportAllDatamatrixModulSizes { get; set; }

		string SupportedDatamatrixModulSizes { get; set; }

		Image PreviewImage { get; set; }

		string ResName { get; set; }

		string DefaultPort { get; set; }

		bool NeedAllObjectsAsBitmap { get; set; }

		bool UseNewFirmware { get; set; }

		long LastTransmissionTime { get; set; }

		bool HasDifferentFirmwares { get; set; }

		List<string> FirmwareList { get; set; }

		string SelectedFirmware { get; set; }

		PrinterConfig oPrinterConfig { get; set; }

		bool IsConnected { get; set; }

		string Password { get; set; }

		string MasterPassword { get; set; }

		bool SupportRegions { get; set; }

		int RibbonAdvance { get; set; }

		int RibbonRewind { get; set; }

		Size FormatSize { get; set; }

		string Status { get; }

		List<string> FontList { get; }

		string ErrorStatus { get; }

		bool WaitForResponse { get; set; }

		bool HasAdvancedPrintingOptions { get; }

		DateEncoder DateEncoder { get; set; }

		string Speed { get; set; }

		string Density { get; set; }

		string Resistance { get; set; }

		int LastQuantity { get; set; }

		string PrintDelay { get; set; }

		string FormatOrientation { get; set; }

		string RibbonLength { get; set; }

		string WarningRibbonLength { get; set; }

		string Quantity { get; set; }

		string PrinterDateTime { get; set; }

		string NetworkFitted { get; set; }

		string InhibitLevel { get; set; }

		string PrinterBuffer { get; set; }

		string ErrorLevel { get; set; }

		string PrintLevel { get; set; }

		string CurrentFormat { get; set; }

		string GetFirmwareString(string sSelectedFirmware);

		bool TriggerPrint();

		InternalFont GetDefaultInternalFont(string defaultFontName, float defaultFontSize);

		string RequestNetworkFitted();

		string SetNetworkFitted(string sValue);

		string RequestInhibitLevel();

		string SetInhibitLevel(string sValue);

		string RequestPrinterBuffer();

		string SetPrinterBuffer(string sValue);

		/// <summary>
		/// Unlike SetPrinterBuffer above, this returns nothing, so callers get no reply string
		/// back.
		/// </summary>
		void SetPrintBuffer(string value);

		string RequestErrorLevel();

		string SetErrorLevel(string sValue);

		string RequestStatus();

		string RequestSpeed();

		string SetSpeed(string sValue);

		string RequestDensity();

		string SetDensity(string sValue);

		string RequestResistance();

		string SetResistance(string sValue);

		string RequestRibbonLength();

		string SetRibbonLength(string sValue);

		string RequestWarningRibbonLength();

		string SetWarningRibbonLength(string sValue);

		string RequestQuantity();

		string SetQuantity(string sValue);

		string RequestPrinterDateTime();

		string SetPrinterDateTime(string sValue);

		string SetPrintLevel(string value);

		/// <summary>
		/// GetPrintLevel also takes a string argument, unlike the parameterless RequestPrintLevel
		/// below.
		/// </summary>
		string GetPrintLevel(string value);

		string RequestPrintLevel();

		string RequestFormatOrientation();

		string SetFormatOrientation(string value);

		string RequestPrintDelay();

		string SetPrintDelay(string printDelay);

		string GetPrinterError(string errorId);

		bool CreateConnection(string conType, string sConnectionString);

		bool DestroyConnection();

		string CreateSequence(string sequence);

		/// <summary>
		/// String and byte-array overloads share this name; iReturnLen is passed with each
		/// sequence, and the return type follows the input type.
		/// </summary>
		string SendSequence(string sequence, int iReturnLen);

		byte[] SendSequence(byte[] sequence, int iReturnLen);

		byte CreateDocument();

		/// <summary>
		/// Callers may omit fileName, in which case the empty string is passed.
		/// </summary>
		byte SaveDocumentToFile(string fileName = "");

		string GetBase64Document();

		/// <summary>
		/// Takes a WinForms ToolStripProgressBar, which ties this contract to System.Windows.Forms.
		/// </summary>
		byte SendDocument(ToolStripProgressBar optnlPrgrssBr);

		string MakeXChars(string oldText, int iLength);

		byte[] StringToByteArray(string sString);

		string Unicode(string sString);

		string ByteArrayToString(byte[] bArray);

		void ShowPrinterDialog(PrinterDriver.PrinterAction action);

		void ShowFontInstallerDialog(Form form);

		void CreatePrinterConfig(string printerName, string printerModel, bool savePrinterSettingsFromConfig);

		void SetPrinterConfig(string sSpeed, string sDensity, bool savePrinterSettings);

		string GetPrinterConfig();

		InternalFont GetInternalFontByName(string intName);

		InternalFont GetInternalFontEquivalent(Font windowsFont);

		/// <summary>
		/// Overload of GetInternalFontByName that also takes a font size as a float.
		/// </summary>
		InternalFont GetInternalFontByName(string intName, float fSize);

		bool IsSupportedBarcode(BarcodeProxy oCode);

		Bitmap RequestPostViewImage(ProgressBar optionalProgressBar, int head);

		/// <summary>
		/// faktor defaults to 12 when a caller omits it.
		/// </summary>
		byte[] ConvertToImageArray(PrintableObject obj, float faktor = 12f);

		byte[] ImageToByteArray(Bitmap bmap);

		/// <summary>
		/// Any class already satisfies this member through object.ToString, so declaring it adds no
		/// obligation on implementers.
		/// </summary>
		string ToString();

		void CallHelpEventMethod();

		List<InstalledFontObj> RequestFontList();

		string ConvertFontName(string sFontName);

		/// <summary>
		/// oBarcode defaults to null and bAddValue to true, so callers may pass only the proxy and
		/// the field name.
		/// </summary>
		string GetDataSourceSequence(DataSourceProxy oDsp, string sField, BarcodeProxy oBarcode = null, bool bAddValue = true);

		int GetDataSourceNumber(DataSourceProxy dataSourceProxy);

		string GetDataSourceSequenceString(DataSourceProxy oDsp, BarcodeProxy oBarcode = null, bool bAddValue = true);

		/// <summary>
		/// bSequenceOnly is optional and defaults to false, while bTagOnly must always be given.
		/// </summary>
		string GetTextExpression(DataSourceProxy oProxy, bool bTagOnly, bool bSequenceOnly = false);
	}
}
