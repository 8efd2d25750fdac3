namespace Quavedex.SLIcAPI
{
	/// <summary>
	/// The printer's serial baud rates.
	/// </summary>
	public enum PrinterBaudRateEnum
	{
		Baud9600 = 9600,
		Baud19200 = 19200,
		Baud38400 = 38400,
		Baud57600 = 57600,
		Baud115200 = 115200
	}
}
