using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorbeLia.PrinterModels;

namespace Tests
{
    /// <summary>
    /// A printer dialog's tests: the stand-in printer, a driver connected to it with its passwords,
    /// and the dialog's controls driven as a user drives them.
    /// </summary>
    public abstract class PrinterDialogTests<TDriver> : IDisposable where TDriver : NWPrinterDriver, new()
    {
        protected readonly StandInPrinter _standIn = new StandInPrinter();
        protected readonly TDriver _driver;
        protected Form _form;
        private readonly string _tabControl;

        protected PrinterDialogTests(string model, string tabControl)
        {
            _tabControl = tabControl;
            // The model is set before Connect runs.
            _standIn.Printer.Model = model;
            _driver = _standIn.Connect<TDriver>();
            _driver.Password = "secret";
            _driver.MasterPassword = "master";
        }

        public void Dispose()
        {
            _form?.Dispose();
            _driver.DestroyConnection();
            _standIn.Dispose();
        }

        protected T C<T>(string name) => Priv.Get<T>(_form, name);

        protected List<string> Click(string button, params string[] replies)
        {
            // OnClick is raised directly rather than through a simulated mouse click; the list
            // Priv.Modal returns is what the tests read as the messages shown.
            return Priv.Modal(() => Priv.Call(C<Button>(button), "OnClick", EventArgs.Empty), replies);
        }

        protected void SelectTab(int index, params string[] replies)
        {
            Priv.Modal(() => C<TabControl>(_tabControl).SelectedIndex = index, replies);
        }
    }
}
