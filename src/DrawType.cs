/*
 * Byte-backed draw-object kinds numbered from 1, leaving zero unnamed.
 */
namespace ixtalio
{
	public enum DrawType : byte
	{
		DrawFLV = 1,
		DrawImage,
		DrawLine,
		DrawMP3,
		DrawRichXML,
		DrawShape,
		DrawStrokes,
		DrawSWF,
		DrawPopBlinker
	}
}
