/*
 * Byte-backed line thickness levels, numbered from 1, with zero unnamed.
 */
namespace ixtalio
{
	public enum LineThickness : byte
	{
		VeryThin = 1,
		Thin,
		Thick,
		VeryThick
	}
}
