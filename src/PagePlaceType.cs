/*
 * Byte-backed page places numbered from 1, leaving zero unnamed.
 */
namespace ixtalio
{
	public enum PagePlaceType : byte
	{
		IxtalioTempPage = 1,
		IxtalioMasterPage
	}
}
