/*
 * Byte-backed lecture image kinds, with None as the zero value.
 */
namespace ixtalio
{
	public enum LectureImageType : byte
	{
		None,
		WhiteNote,
		BlackBoard,
		LectureImage
	}
}
