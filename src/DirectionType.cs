/*
 * Byte-backed directions: four sides, then four corners, numbered from zero.
 */
namespace ixtalio
{
	public enum DirectionType : byte
	{
		Left,
		Top,
		Right,
		Bottom,
		LeftTop,
		RightTop,
		LeftBottom,
		RightBottom
	}
}
