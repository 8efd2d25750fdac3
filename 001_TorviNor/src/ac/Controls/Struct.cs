/*
 * Shared value types for the controls. Two record structs carry the same seven fields, one for
 * passwords and one for printer groups. Enums list view modes, printer models, driver setting keys
 * and product editions. Small interfaces let a type expose arrays of keys, printers or editions,
 * or a Guid link. All structs and enums are marked Serializable.
 */
using System;

namespace ac.Controls
{
    [Serializable]
    public struct strucPasswordInfo
    {
        public string Category;
        public Boolean Disabled;
        public DateTime ExpireDate;
        public Guid ID;
        public string Name;
        public Boolean Selected;
        public string Tag;
    }

    /// <summary>
    /// Same field layout as strucPasswordInfo, but a separate type, so values of one cannot be
    /// assigned to the other.
    /// </summary>
    [Serializable]
    public struct strucPrinterGroupInfo
    {
        public string Category;
        public Boolean Disabled;
        public DateTime ExpireDate;
        public Guid ID;
        public string Name;
        public Boolean Selected;
        public string Tag;
    }

    [Serializable]
    public enum ViewMode
    {
        Simple,
        Extended
    }

    /// <summary>
    /// Apart from zero, each value is a distinct single bit (0x04 is not used), so values can be
    /// OR-ed together. There is no Flags attribute, though, so a combined value prints as a number.
    /// Printer_NotDefined is what an unset field holds.
    /// </summary>
    [Serializable]
    public enum SupportedPrinter
    {
        Printer_NotDefined = 0x00,
        Printer_NG = 0x01,
        Printer_53 = 0x02,
        Printer_NEXTGEN = 0x08,
        Printer_Hitachi = 0x10,
        Printer_APC = 0x20,
        Printer_SLIc = 0x40
    }

    /// <summary>
    /// No member has an explicit value, so each one's number is its position in the list. Inserting
    /// or reordering members changes the numbers of the later ones, which affects any integer form
    /// already stored. The upper-case and Pascal-case groups are distinct values even where the
    /// names look alike, for example AUTO_PRINT and AutoPrint.
    /// </summary>
    [Serializable]
    public enum DriverAssignmentKeys
    {
        IM_FORWARD_HEAD_SPEED,
        IM_RETRACT_HEAD_SPEED,
        TPH_CONTRAST,
        TPH_RESISTANCE,
        TPH_USERMASK,
        DATETIME_UTC,
        TIMEZONE_OFFSET,
        MACID,
        RIBBON_USE,
        RIBBON_SPOOL_DISTANCE_FULL,
        RIBBON_SPOOL_DISTANCE_PARTIAL,
        RIBBON_SPOOL_NUM_PARTIALS,
        RIBBON_SPOOL_SPEED_FULL,
        RIBBON_SPOOL_SPEED_PARTIAL,
        PRINT_LENGTH,
        AUTO_PRINT,
        DELAY_AUTO_PRINT,
        DELAY_CARRIAGE_MOVE_PRINT,
        DELAY_STAGGERED_PRINTHEAD_ACTIVATION,
        DELAY_EXTERNAL_PRINT_SIGNAL,
        DELAY_CARRIAGE_MOVE_RETURN,
        DELAY_RIBBON_SPOOL_PARTIAL,
        DELAY_RIBBON_SPOOL_FULL,


        FORMAT_OFFSET_X,
        FORMAT_OFFSET_Y,

        TPH_FORMAT_OFFSET_X,
        TPH_FORMAT_OFFSET_Y,

        RIBBON_SPOOL_DISTANCE_CLEAR,
        NOTIFICATION_PRINTED,
        LOCALE,
        MACHINE_PRINTS,
        MACHINE_PRINTS_TOTAL,
        AUTO_RIBBON_PARAMETERS,

        ACCELERATION_OFFSET,
        SLOW_DOWN_OFFSET,

        TPH_ASSEMBLY_DISTANCE,
        FORMAT_FONTNAME,
        RIBBON_WARNING_LENGTH,
        RIBBON_TOTAL_LENGTH,
        RIBBON_WARNING_ENABLED,
        RIBBON_SPOOL_SPEED_CLEAR,
        TPH_APPLIED_POWER_FOR_LEVELS,
        AUTO_TRIM,
        FORMAT_SPECIFIC_CONFIG,


        AutoPrint,
        AutoStart,
        AutoTrim,
        DelayAutoprint,
        DelayCarriageMove,
        DelayExternalPrintSignal,
        DelayRibbonSpool,
        Density,
        Encryption,
        FormatSpecificConfig,
        Locale,
        LogEnabled,
        LogFileMaxFiles,
        LogFileMaxFileSize,
        LogFileMaxMonths,
        LowBufferWarning,
        LowBufferWarningElements,
        NetworkDHCP,
        NetworkEnabled,
        NetworkGateway,
        NetworkIP,
        NetworkPorts,
        NetworkSubnetMask,
        OffsetX,
        OffsetY,
        PowerLevels,
        PressureMax,
        PressureMin,
        PrinterMode,
        PrintLength,
        RaiseDebug,
        RaiseErrors,
        RaiseInfos,
        RaisePrintCycle,
        RaiseUserMessages,
        RaiseWarnings,
        Resistance,
        RibbonAutoSpoolLength,
        RibbonEnabled,
        RibbonSpoolSpeed,
        RibbonWarning,
        RibbonWarningLength,
        RS232Baudrate,
        RS232Enabled,
        SpeedBackward,
        SpeedForward,
        TemperatureMax,
        TemperatureMin,
        TimeServer,
        UseTimeServer
    }

    /// <summary>
    /// Lets a type expose which setting keys apply to it.
    /// </summary>
    interface IDriverAssignmentKeysInterface
    {
        DriverAssignmentKeys[] DriverAssignmentKeys { get; set; }
    }

    interface ISupportedPrinterInterface
    {
        SupportedPrinter[] SupportedPrinter { get; set; }
    }

    /// <summary>
    /// NotDefined is zero, so it is the value of any unset VersionKey field.
    /// </summary>
    [Serializable]
    public enum VersionKey
    {
        NotDefined = 0,
        Full = 1,
        Light = 2
    }

    interface IVersionKeyInterface
    {
        VersionKey[] VersionKey { get; set; }
    }

    interface IPasswordInterface
    {
        Guid Password_ID { get; set; }
    }

    interface IPrinterGroupInterface
    {
        Guid PrinterGroup_ID { get; set; }
    }
}
