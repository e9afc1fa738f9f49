/*
 * Byte-backed mouse actions: None, eight resize edges, two line ends, and move.
 */
namespace ixtalio
{
	public enum MouseActionType : byte
	{
		None,
		SizeLeft,
		SizeTop,
		SizeRight,
		SizeBottom,
		SizeLeftTop,
		SizeRightTop,
		SizeLeftBottom,
		SizeRightBottom,
		LineStart,
		LineEnd,
		Move
	}
}
