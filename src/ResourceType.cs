/*
 * Byte-backed resource kinds, with None as the zero value.
 */
namespace ixtalio
{
	public enum ResourceType : byte
	{
		None,
		GifImage,
		JpgImage,
		PngImage,
		RichXML,
		SwfFlash,
		FlvFlash,
		MP3,
		Shape,
		Strokes
	}
}
