/*
 * Byte-backed line dash styles; Solid is 1, Dash is 2.
 */
namespace ixtalio
{
	public enum LineType : byte
	{
		Solid = 1,
		Dash
	}
}
