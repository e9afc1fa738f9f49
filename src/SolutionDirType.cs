/*
 * Byte-backed directory identifiers, from None at 0 to IxtalioDataRepositoryDir at 12. Their
 * numbers follow declaration order, so inserting a member shifts every later value.
 */
namespace ixtalio
{
	public enum SolutionDirType : byte
	{
		None,
		ExeRootDir,
		DataRootDir,
		IxtalioExeDir,
		IxtalioExeImagesDir,
		IxtalioDataDir,
		IxtalioDataWorkDir,
		IxtalioDataWorkMasterDir,
		IxtalioDataWorkMasterPagesDir,
		IxtalioDataWorkTempDir,
		IxtalioDataWorkTempPagesDir,
		IxtalioDataDownloadedDir,
		IxtalioDataRepositoryDir
	}
}
