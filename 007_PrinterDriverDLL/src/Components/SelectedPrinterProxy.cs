/*
 * Holds the name of a selected printer. The constructor replaces the empty-string default of Name
 * with the given name.
 */
using PrinterDriverDLL.DataSources;
using PrinterDriverDLL.DataSources.Sources;
using PrinterDriverDLL.DataSources.Sources.Helpers;
using PrinterDriverDLL.HelpWrappers;

namespace PrinterDriverDLL.Components
{
    /// <summary>
    /// <br>File Created: 07-10-2013</br>
    /// </summary>
    public class SelectedPrinterProxy
    {
        public string Name { get; set; } = "";

        public SelectedPrinterProxy( string Name )
        {
            this.Name = Name;
        }
    }
}
