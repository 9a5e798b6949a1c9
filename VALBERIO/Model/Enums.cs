using System;

namespace VALBERIO.Model
{
    [Flags]
    public enum AppFlags
    {
        None = 0,

        /// <summary>
        /// Whether or not to prompt the user for Header
        /// (BatchNumber) at the start of importing
        /// </summary>
        AskForHeader = 1
    }

    /// <summary>
    /// Marked as flags although most values name a single app kind.
    /// </summary>
    [Flags]
    public enum AppType : byte
    {
        Unknown = 0,
        Standard = 1,
        Custom_DLL = 2,
        /// <summary>
        /// Operation supply by user in Operation sheet of the xlsx file
        /// </summary>
        UserMade = 4,
        ExePath = 8
    }

    [Flags]
    public enum LookupFlags : byte
    {
        None = 0,
        InvalidIfNotFound = 1,
        ImportColumnNames = 2,
        Rules = 4,
        DisableAlert = 8
    }

    [Flags]
    public enum SvrTaskResult
    {
        None = 0,
        Success = 1,
        Error = 2,
        InUse = 4,
        NoData = 8,
        ExcelError = 16,
        Exists = 32,
        Cancelled = 64,
        NotSupported = 128,
        Skipped = 256,
        /// <summary>
        /// Delete and Ignore sit far above the result bits so they can be combined with any of
        /// them.
        /// </summary>
        Delete = 1048576,
        Ignore = (Delete * 2)
    }

    public enum SvrTaskType
    {
        Unknown = 0,
        SuiteXML = 1,
        NetDataFile = 2,
        LookupUpdate = 3,
        QB = 4
    }

    public enum DataFileType
    {
        CSV_ExtIsCSV = 0,
        CSV,
        TSV,
        EXCEL_ExtIsXLS,
        NONE,
        QB
    }

    public enum LookupType : byte
    {
        CharDelimited = 0,
        Excel
    }

    public enum AllowedCharType : byte
    {
        Any = 0,
        Alpha,
        Numeric,
        AlphaNumeric,
        /// <summary>
        /// Digit equals 4, Numeric shifted left by one, so it does not clash with Alpha, Numeric or
        /// AlphaNumeric.
        /// </summary>
        Digit = (Numeric << 1),
        Custom = 255
    }

    [Flags]
    public enum AllowedInputType : byte
    {
        None = 0,
        Keyboard = 1,
        Scanner = 2,
        /// <summary>
        /// Any is the union of keyboard and scanner, so testing for it requires both bits.
        /// </summary>
        Any = (Keyboard | Scanner)
    }

    public enum CharCaseType : byte
    {
        AsEntered = 0,
        Upper,
        Lower
    }

    public enum ControlType : byte
    {
        None = 0,
        LargeTextBox,
        SmallTextBox,
        RadioButtons,
        LargeLabelBox,
        TextOnly,
        /// <summary>
        /// Large Text Box 2x
        /// </summary>
        XL_TextBox,
        /// <summary>
        /// Large Text Box 4x
        /// </summary>
        XXL_TextBox,
        SmallLabelBox,
        XL_LabelBox,
        /// <summary>
        /// Fixed at 16 rather than following XL_LabelBox, which is 9.
        /// </summary>
        XXL_LabelBox = 16,
    }

    public enum DefaultValType : byte
    {
        None = 0,
        Text,
        LookupMatch,
        TimeStamp,
        Operation,
        LookupField,
        Increment
    }

    [Flags]
    public enum FieldFlags : uint
    {
        None = 0,
        AllowDuplicates = 1,
        CanFocus = 1 << 1,
        Required = 1 << 2,
        /// <summary>
        /// Bit 3 (value 8) is not used.
        /// </summary>
        Persistent = 1 << 4
    }

    public enum QBAppType : byte
    {
        Unknown = 0,
        InvAdj,
        PO,
        SO
    }

    public interface IDbSearchFile
    {
        /// <summary>
        /// Actual file name
        /// </summary>
        string RealFileName { get; }
        LookupFlags Flags { get; }

        /// <summary>
        /// LookupFlags.Rules will return Rule. Default would return the RealFileName
        /// </summary>
        string GetTableName();
    }

    [Flags]
    public enum LockType : byte
    {
        None = 0,

        /// <summary>
        /// Lock file only when saving. Never lock on entry
        /// </summary>
        Lockable = 1,

        /// <summary>
        /// Lock so that no one can save till files are exported
        /// Lockable | 2
        /// </summary>
        LockOnEntry = Lockable | 2
    }
}
