namespace Quavedex.SLIcAPI
{
	/// <summary>
	/// How the printer takes its network address.
	/// </summary>
	public enum PrinterCommSettingsEnum
	{
		Dhcp,
		Static
	}
}
