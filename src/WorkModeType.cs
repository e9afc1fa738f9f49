/*
 * Declares two byte-backed enums: WorkMode, numbered from 1, and WorkModeCrossJob, which starts at
 * None for zero.
 */
namespace ixtalio
{
	public enum WorkMode : byte
	{
		Stop = 1,
		Record,
		Play
	}
	public enum WorkModeCrossJob : byte
	{
		None,
		LecturePlay,
		LecturePlayStop,
		FreeAudioAndDeleteSelectionPart,
		DeleteSelectionActionOnly,
		LectureRecord,
		LectureRecordStop,
		TabView,
		SettingQuickToolUI
	}
}
