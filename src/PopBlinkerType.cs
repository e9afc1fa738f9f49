/*
 * Byte-backed pop blinker kinds, with None as the zero value.
 */
namespace ixtalio
{
	public enum PopBlinkerType : byte
	{
		None,
		FireWork,
		Important,
		PopEyes
	}
}
