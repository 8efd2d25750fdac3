/*
 * Two-value enum, Left or Right, usable only inside this assembly.
 */
namespace PrinterDriverDLL.DataSources
{
	internal enum ePadDirection
	{
		Left,
		Right
	}
}
