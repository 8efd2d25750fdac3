/*
 * Lists the checksum options a component can pick: Mod10, Mod13 or None.
 */
namespace PrinterDriverDLL.Components
{
	public enum ChecksumMethods
	{
		Mod10,
		Mod13,
		None
	}
}
