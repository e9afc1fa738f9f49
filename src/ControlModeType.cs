/*
 * Byte-backed control modes; values start at 1, so zero is unnamed.
 */
namespace ixtalio
{
	public enum ControlModeType : byte
	{
		SelectionMode = 1,
		ActiveMode
	}
}
