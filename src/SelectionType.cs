/*
 * Byte-backed selection states, running from None through started to completed.
 */
namespace ixtalio
{
	public enum SelectionType : byte
	{
		None,
		SelectionStarted,
		SelectionCompleted
	}
}
