/*
 * Byte-backed enable and disable pairs for play, pause and stop.
 */
namespace ixtalio
{
	public enum MediaButtonState : byte
	{
		PlayEnable,
		PlayDisable,
		PauseEnable,
		PauseDisable,
		StopEnable,
		StopDisable
	}
}
