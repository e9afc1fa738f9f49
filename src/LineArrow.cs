/*
 * Byte-backed arrow-cap choices for lines, numbered from 1.
 */
namespace ixtalio
{
	public enum LineArrow : byte
	{
		Normal = 1,
		StartCap,
		EndCap,
		BothCap
	}
}
