/*
 * Defines six printer driver variants of XL7000_PrinterDriver. They differ only in the FormatSize
 * each constructor sets and the fixed name each ToString returns. Widths fall into two groups: 160
 * for the XL7000_6 types and 213 for the XL7000_8 types. Heights range from 100 to 500.
 */
using System.Drawing;
using System.Windows.Forms;

namespace XL7000.XL7000_Models
{
    public class XL7000_6PrinterDriver : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_6PrinterDriver()
        {
            FormatSize = new Size(160, 100);
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// The name is a string literal, not taken from the type, so renaming the class leaves the
        /// returned text unchanged; the same holds for every ToString below.
        /// </summary>
        public override string ToString()
        {
            return "XL7000_6PrinterDriver";
        }

        #endregion Methods
    }

    public class XL7000_6XXL_PD : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_6XXL_PD()
        {
            // Same width as XL7000_6PrinterDriver, but five times its height (500 against 100).
            FormatSize = new Size(160, 500);
        }
        #endregion Constructor

        #region Methods

        public override string ToString()
        {
            return "XL7000_6XXL_PD";
        }

        #endregion Methods
    }

    public class XL7000_8CMPrinterDriver : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_8CMPrinterDriver()
        {
            // Matches XL7000_8XXL_PD's 213 by 500 exactly, so these two types differ only in what
            // ToString returns.
            FormatSize = new Size(213, 500);
        }
        #endregion Constructor

        #region Methods

        public override string ToString()
        {
            return "XL7000_8CMPrinterDriver";
        }

        #endregion Methods
    }

    public class XL7000_8EPrinterDriver : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_8EPrinterDriver()
        {
            // Height 155 lies between the 100 of XL7000_8PrinterDriver and the 500 of the CM and
            // XXL variants.
            FormatSize = new Size(213, 155);
        }
        #endregion Constructor

        #region Methods

        public override string ToString()
        {
            return "XL7000_8EPrinterDriver";
        }

        #endregion Methods
    }

    public class XL7000_8PrinterDriver : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_8PrinterDriver()
        {
            FormatSize = new Size(213, 100);
        }
        #endregion Constructor

        #region Methods

        public override string ToString()
        {
            return "XL7000_8PrinterDriver";
        }

        #endregion Methods
    }

    public class XL7000_8XXL_PD : XL7000_PrinterDriver
    {
        #region Constructor
        public XL7000_8XXL_PD()
        {
            FormatSize = new Size(213, 500);
        }
        #endregion Constructor

        #region Methods

        public override string ToString()
        {
            return "XL7000_8XXL_PD";
        }

        #endregion Methods
    }
}
