/*
 * Alignment positions with explicit values; None is 0, so it is the default.
 */
namespace PrinterDriverDLL.DataSources
{
	public enum AlignmentPositions
	{
		None = 0,
		Center = 1,
		Top = 2,
		Bottom = 3,
		Left = 4,
		Right = 5
	}
}
