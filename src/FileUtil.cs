/*
 * Static helpers handle file and folder work for the program: folder paths built under Program
 * Files and the user's application data, copying, moving and clearing files and folders, and raw
 * byte copies of marshalable structures. Record files are written by SaveObjectArray as
 * back-to-back fixed-size blocks and read back by LoadObjectArray in blocks of the same size. MP3
 * data is edited by cutting byte ranges or splicing in another file, working in 144-byte blocks
 * through a temporary file beside the target. Lecture archives are built from and unpacked into
 * the work master folder with SharpZipLib. Extraction there and in UnZipFiles skips any entry
 * whose path resolves outside the output folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;

namespace ixtalio
{
	/// <summary>
	/// Holds no fields, so its methods share no state and can be called in any order.
	/// </summary>
	public class FileUtil
	{
		/// <summary>
		/// Copies a structure's unmanaged layout into a new byte array of exactly Marshal.SizeOf
		/// bytes, going through a temporary block of global memory that is freed before returning.
		/// </summary>
		public static byte[] GetBytesArrayFromObject(object p_objObject)
		{
			int size=System.Runtime.InteropServices.Marshal.SizeOf(p_objObject);
			IntPtr ptr=System.Runtime.InteropServices.Marshal.AllocHGlobal( size );
			System.Runtime.InteropServices.Marshal.StructureToPtr( p_objObject, ptr, false);

			byte[] byteArray=new byte[size];
			System.Runtime.InteropServices.Marshal.Copy(ptr, byteArray, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal( ptr );
			return byteArray;
		}
		
		/// <summary>
		/// Inverse of GetBytesArrayFromObject: reads only the first SizeOf(type) bytes, so longer
		/// arrays are accepted and any extra bytes are ignored.
		/// </summary>
		public static object GetObjectFromBytesArray(byte[] p_arrayBytes,Type p_typeType)
		{
			int size=System.Runtime.InteropServices.Marshal.SizeOf(p_typeType);
			// Too few bytes to fill the structure gives null instead of a partly filled object.
			if(size>p_arrayBytes.Length)
			{
				return null;
			}

			IntPtr ptr=System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Runtime.InteropServices.Marshal.Copy(p_arrayBytes,0,ptr,size);
			object obj=System.Runtime.InteropServices.Marshal.PtrToStructure(ptr,p_typeType);
			System.Runtime.InteropServices.Marshal.FreeHGlobal( ptr );
			return obj;
		}

		/// <summary>
		/// Overwrites or creates the file and writes each element's marshaled bytes in list order
		/// with no header or separator, so reading it back depends on every element having the same
		/// type and size.
		/// </summary>
		public static void SaveObjectArray(string p_strFilePath, ArrayList p_arrayObjectArray)
		{
			FileStream fs=new FileStream(p_strFilePath, FileMode.Create);
			BinaryWriter bw=new BinaryWriter(fs);

			byte[] byteArray=null;
			object objData=null;
			for(int i=0; i<p_arrayObjectArray.Count; i++)
			{
				objData=p_arrayObjectArray[i];
				byteArray=FileUtil.GetBytesArrayFromObject(objData);
				bw.Write(byteArray);
			}
			bw.Close();
			fs.Close();
		}

		/// <summary>
		/// Leaves the list untouched when the file is missing; otherwise clears it and refills it
		/// with one object per SizeOf(type) bytes.
		/// </summary>
		public static void LoadObjectArray(string p_strFilePath, ArrayList p_arrayObjectArray, Type p_typeType)
		{
			if(FileUtil.FileExist(p_strFilePath) == false)
			{
				return;
			}
            
			p_arrayObjectArray.Clear();

			FileStream fs=new FileStream(p_strFilePath, FileMode.Open);
			BinaryReader br=new BinaryReader(fs);

			int nStructureSize=System.Runtime.InteropServices.Marshal.SizeOf(p_typeType);
			int nCurrentOffset=0;
			
			byte[] byteArray=null;
			object objData=null;
			while(nCurrentOffset<fs.Length)
			{
				byteArray=br.ReadBytes(nStructureSize);
				// If the file length is not a whole multiple of the record size, the last short
				// read makes this null, and that null is still added to the list.
				objData=GetObjectFromBytesArray(byteArray, p_typeType);
				p_arrayObjectArray.Add(objData);
				nCurrentOffset+=byteArray.Length;
			}
			br.Close();
			fs.Close();
		}

		/// <summary>
		/// Each path is built by appending one folder name to its parent's path, so
		/// IxtalioDataWorkMasterPagesDir resolves through IxtalioDataWorkMasterDir,
		/// IxtalioDataWorkDir, IxtalioDataDir and DataRootDir down to the application data folder.
		/// Values not listed, and None, give an empty string.
		/// </summary>
		public static string GetSolutionDir(SolutionDirType p_dtDirType)
		{
			switch(p_dtDirType)
			{
				case SolutionDirType.None:
					return "";
				case SolutionDirType.ExeRootDir:
					return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\cytevio\\quaralio";
				case SolutionDirType.DataRootDir:
					return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\cytevio\\quaralio";
				case SolutionDirType.IxtalioExeDir:
					return FileUtil.GetSolutionDir(SolutionDirType.ExeRootDir) + "\\ixtalio";
				case SolutionDirType.IxtalioExeImagesDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioExeDir) + "\\images";
				case SolutionDirType.IxtalioDataDir:
					return FileUtil.GetSolutionDir(SolutionDirType.DataRootDir) + "\\ixtalio";
				case SolutionDirType.IxtalioDataWorkDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataDir) + "\\work";
				case SolutionDirType.IxtalioDataWorkMasterDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkDir) + "\\master";
				case SolutionDirType.IxtalioDataWorkMasterPagesDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir) + "\\pages";
				case SolutionDirType.IxtalioDataWorkTempDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkDir) + "\\temp";
				case SolutionDirType.IxtalioDataWorkTempPagesDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir) + "\\pages";
				case SolutionDirType.IxtalioDataDownloadedDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataDir) + "\\downloaded";
				case SolutionDirType.IxtalioDataRepositoryDir:
					return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataDir) + "\\repository";
			}
			return "";
		}
		public static string GetThisMonthRepositoryDir()
		{
			DateTime currentTime = System.DateTime.Now;
			// The folder name is a zero-padded four-digit year, a literal separator character,
			// then a two-digit month, so month 3 becomes 03.
			return GetSolutionDir(SolutionDirType.IxtalioDataRepositoryDir) + "\\" + String.Format("{0:D4}년{1:D2}", currentTime.Year, currentTime.Month);
		}
		public static string GetSolutionRelativeDir(SolutionDirType p_dtDirType, string path)
		{
			// Strips every occurrence of the base folder plus a trailing backslash, not only a
			// leading one; a path that does not contain it comes back unchanged.
			return path.Replace(FileUtil.GetSolutionDir(p_dtDirType) + "\\", "");
		}

		public static Uri GetDirUri(string p_strAbsoluteDir)
		{
			// A relative path makes the Uri constructor throw a UriFormatException.
			return new Uri(p_strAbsoluteDir, UriKind.Absolute);
		}
		
		/// <summary>
		/// Scans only the top level for .otl files whose bare names are numbers and returns the
		/// largest plus one. For example, 3.otl, 7.otl and notes.otl give 8, because the unparsable
		/// name counts as 0. A folder with no .otl files gives 1.
		/// </summary>
		public static uint GetNextNewOTLNumber(string p_strDir)
		{
			DirectoryInfo currentDirInfo = new DirectoryInfo(p_strDir);
			FileInfo[] otlFileInfos = currentDirInfo.GetFiles("*.otl", SearchOption.TopDirectoryOnly);
			
			uint maxOTLNumber = 0;
			uint otlNumber = 0;
			string OTLFileNameWithoutExt = "";
			foreach(FileInfo fileInfo in otlFileInfos)
			{
				OTLFileNameWithoutExt = FileUtil.GetOnlyFileNameWithoutExt(fileInfo.Name);
				try
				{
					otlNumber = UInt32.Parse(OTLFileNameWithoutExt);
				}
				catch(Exception)
				{
					otlNumber = 0;
				}
				if(otlNumber > maxOTLNumber)
				{
					maxOTLNumber = otlNumber;
				}
			}
			maxOTLNumber++;
			return maxOTLNumber;
		}
		
		/// <summary>
		/// Directory.CreateDirectory also builds any missing parent folders. The result is false
		/// only when creation throws.
		/// </summary>
		public static bool CheckAndCreateDirectoryMulti(string p_strFullPath)
		{
			if(Directory.Exists(p_strFullPath) == false)
			{
				try
				{
					Directory.CreateDirectory(p_strFullPath);
				}
				catch(Exception)
				{
					return false;
				}
				return true;
			}
			return true;
		}
		
		/// <summary>
		/// Renames in two passes through temporary names, so names can be swapped or rotated. For
		/// example, old {a, b} and new {b, a} first become __(tempdir)__0 and __(tempdir)__1, and
		/// then b and a. Pairs past the shorter array are ignored. A failed move throws out of the
		/// method, so the result is true whenever the method returns.
		/// </summary>
		public static bool RenameDirectories(string p_strBaseDir, string[] p_arrayOldDirName, string[] p_arrayNewDirName)
		{
			int nPathArrayLength = Math.Min(p_arrayOldDirName.Length, p_arrayNewDirName.Length);

			string strOldDirName;
			string strNewDirName;

			string strOldFullDirName="";
			string strNewFullDirName="";

			for(int i=0;i<nPathArrayLength;i++)
			{
				strOldDirName = p_arrayOldDirName[i];
				strNewDirName = "__(tempdir)__"+i;

				strOldFullDirName = FileUtil.CombineFilePath(p_strBaseDir, strOldDirName);
				strNewFullDirName = FileUtil.CombineFilePath(p_strBaseDir, strNewDirName);
				
				Directory.Move(strOldFullDirName, strNewFullDirName);
			}

			for(int i=0;i<nPathArrayLength;i++)
			{
				strOldDirName = "__(tempdir)__"+i;
				strNewDirName = p_arrayNewDirName[i];

				strOldFullDirName = FileUtil.CombineFilePath(p_strBaseDir, strOldDirName);
				strNewFullDirName = FileUtil.CombineFilePath(p_strBaseDir, strNewDirName);
				
				Directory.Move(strOldFullDirName, strNewFullDirName);
			}
			return true;
		}
		
		/// <summary>
		/// Recursive copy. File.Copy is called without overwrite, so a file already present in the
		/// destination makes it throw.
		/// </summary>
		public static void CopyDirectory(string p_strSourceDir, string p_strDestDir)
		{
			if (!Directory.Exists(p_strDestDir))
			{
				Directory.CreateDirectory(p_strDestDir);
			}
 
			string[] files = Directory.GetFiles(p_strSourceDir);
			string[] directories = Directory.GetDirectories(p_strSourceDir);

			string strFileName, strDestFilePath;
			foreach (string strSourceFile in files)
			{
				strFileName = Path.GetFileName(strSourceFile);
				strDestFilePath = Path.Combine(p_strDestDir, strFileName);
				File.Copy(strSourceFile, strDestFilePath);
			}

			string strDirName, strDestSubDir;
			foreach (string strSourceDir in directories)
			{
				strDirName = Path.GetFileName(strSourceDir);
				strDestSubDir = Path.Combine(p_strDestDir, strDirName);
				CopyDirectory(strSourceDir, strDestSubDir);
			}
		}
		/// <summary>
		/// Deletes recursively. A missing folder is not an error, and errors during deletion are
		/// thrown rather than reported through the result.
		/// </summary>
		public static bool DeleteDirectory(string p_strPath)
		{
			if(Directory.Exists(p_strPath) == true)
			{
				Directory.Delete(p_strPath, true);
			}
			return true;

		}
		/// <summary>
		/// Empties the folder but keeps the folder itself. Read-only flags are cleared first,
		/// because FileInfo.Delete refuses read-only files.
		/// </summary>
		public static void ClearDirectory(string p_strPath)
		{
			DirectoryInfo di = new DirectoryInfo(p_strPath);
			foreach(FileInfo fi in di.GetFiles())
			{
				fi.IsReadOnly=false;
				fi.Delete();
			}
			foreach(DirectoryInfo subDi in di.GetDirectories())
			{
				ClearDirectory(subDi.FullName);
				// The subfolder is removed only after the recursive call has emptied it, since a
				// plain Delete needs an empty folder.
				subDi.Delete();
			}
		}
		
		public static bool FileExist(string p_strFullPath)
		{
			return File.Exists(p_strFullPath);
		}

		/// <summary>
		/// Creates the destination folder when needed and overwrites an existing destination file;
		/// any exception becomes false.
		/// </summary>
		public static bool FileCopy(string p_strSrcFullPath, string p_strDstFullPath)
		{
			try
			{
				string strDstDir = FileUtil.GetOnlyDir(p_strDstFullPath);
				FileUtil.CheckAndCreateDirectoryMulti(strDstDir);
				File.Copy(p_strSrcFullPath, p_strDstFullPath, true);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shows the error text in a message box before returning false, so callers must run where
		/// UI is allowed.
		/// </summary>
		public static bool FileDelete(string p_strFullPath)
		{
			try
			{
				File.Delete(p_strFullPath);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Moves by copy-then-delete, so it also works across drives. The source is deleted only
		/// after FileCopy reports success; a failed copy leaves it in place.
		/// </summary>
		public static bool FileMove(string p_strSourceFullPath, string p_strDestFullPath)
		{
			try
			{
				if(FileExist(p_strDestFullPath))
				{
					FileDelete(p_strDestFullPath);
				}

				bool bSucceededCopy = FileCopy(p_strSourceFullPath, p_strDestFullPath);
				if(bSucceededCopy)
				{
					FileDelete(p_strSourceFullPath);
				}
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// FileInfo.Length throws for a file that does not exist.
		/// </summary>
		public static long GetFileSize(string p_strFilePath)
		{
			FileInfo fileInfo = new FileInfo(p_strFilePath);
			return fileInfo.Length;
		}
		/// <summary>
		/// Removes the byte range from cut start to cut end and rewrites the file through
		/// mp3part.dat in the same folder. Each 144-byte block is kept or dropped whole, according
		/// to the offset where it starts, so the cut snaps to block boundaries. Combinations that
		/// match none of the four branches, such as an end past the file length, leave the file
		/// unchanged and still return true.
		/// </summary>
		public static bool DeleteMP3FilePart(string p_strDestFilePath, int p_nCutStartPositionBytes, int p_nCutEndPositionBytes)
		{
			if(!FileExist(p_strDestFilePath))
			{
				return false;
			}

			long llFileLength = GetFileSize(p_strDestFilePath);
			if(llFileLength == 0)
			{
				return false;
			}

			string strMp3PartFilePath = GetOnlyDir(p_strDestFilePath) + "\\mp3part.dat";

			int nReadUnitSize = 144;   // mp3 프레임 단위 고려
			byte[] arrayReadBytes = new byte[nReadUnitSize];
			
			int nReadBytes=0;
			int nCurrentPosition=0;

			// Cutting from 0 to the full length means deleting the whole file.
			if((p_nCutStartPositionBytes == 0) && (p_nCutEndPositionBytes == llFileLength))
			{
				FileDelete(p_strDestFilePath);
			}
			else if((p_nCutStartPositionBytes == 0) && (p_nCutEndPositionBytes < llFileLength))
			{
				// Leading cut. With an end of 300, the blocks starting at 0, 144 and 288 are
				// dropped, and output begins at the block starting at 432.
				FileStream fsRead = new FileStream(p_strDestFilePath, FileMode.Open);
				FileStream fsWrite = new FileStream(strMp3PartFilePath, FileMode.Create, FileAccess.Write);
				while((nReadBytes = fsRead.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					// Only blocks starting at or past the cut end are kept, which drops the leading
					// range.
					if(nCurrentPosition >= p_nCutEndPositionBytes)
					{
						fsWrite.Write(arrayReadBytes, 0, nReadBytes);
					}
					nCurrentPosition += nReadBytes;
				}
				fsRead.Close();
				fsWrite.Flush();
				fsWrite.Close();
				fsWrite.Dispose();

				FileDelete(p_strDestFilePath);
				FileMove(strMp3PartFilePath, p_strDestFilePath);
			}
			else if((p_nCutStartPositionBytes > 0) && (p_nCutEndPositionBytes == llFileLength))
			{
				// Trailing cut. Blocks are copied while their start offset is below the cut start,
				// so a start of 300 keeps the blocks at 0, 144 and 288, which is 432 bytes.
				FileStream fsRead = new FileStream(p_strDestFilePath, FileMode.Open);
				FileStream fsWrite = new FileStream(strMp3PartFilePath, FileMode.Create, FileAccess.Write);
				while((nReadBytes = fsRead.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					if(nCurrentPosition < p_nCutStartPositionBytes)
					{
						fsWrite.Write(arrayReadBytes, 0, nReadBytes);
						nCurrentPosition += nReadBytes;
					}
					else
						break;
				}
				fsRead.Close();
				fsWrite.Flush();
				fsWrite.Close();
				fsWrite.Dispose();

				FileDelete(p_strDestFilePath);
				FileMove(strMp3PartFilePath, p_strDestFilePath);
			}
			else if((p_nCutStartPositionBytes > 0) && (p_nCutEndPositionBytes < llFileLength))
			{
				// Middle cut. Both conditions are tested on the same start offset, so each block
				// is written at most once while start is below end.
				FileStream fsRead = new FileStream(p_strDestFilePath, FileMode.Open);
				FileStream fsWrite = new FileStream(strMp3PartFilePath, FileMode.Create, FileAccess.Write);
				while((nReadBytes = fsRead.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					if(nCurrentPosition < p_nCutStartPositionBytes)
					{
						fsWrite.Write(arrayReadBytes, 0, nReadBytes);
					}
					if(nCurrentPosition >= p_nCutEndPositionBytes)
					{
						fsWrite.Write(arrayReadBytes, 0, nReadBytes);
					}
					nCurrentPosition += nReadBytes;
				}
				fsRead.Close();
				fsWrite.Flush();
				fsWrite.Close();
				fsWrite.Dispose();

				FileDelete(p_strDestFilePath);
				FileMove(strMp3PartFilePath, p_strDestFilePath);
			}
			return true;
		}
		/// <summary>
		/// A missing destination takes the insert file by moving it, so the insert file is
		/// consumed. An empty destination is overwritten with a copy, so the insert file is kept.
		/// </summary>
		public static bool InsertMP3FileToMP3File(string p_strInsertFilePath, int p_nInsertPositionInBytes, string p_strDestFilePath)
		{
			if(!FileExist(p_strDestFilePath))
			{
				FileUtil.FileMove(p_strInsertFilePath, p_strDestFilePath);
				return true;
			}
			
			long llFileLength = GetFileSize(p_strDestFilePath);
			if(llFileLength == 0)
			{
				FileUtil.FileCopy(p_strInsertFilePath, p_strDestFilePath);
				return true;
			}

			// An insert position at or past the end appends the whole insert file in place, and
			// the insert file is kept.
			if(llFileLength <= p_nInsertPositionInBytes)  // 파일 끝에 삽입
			{
				FileStream fsDest = new FileStream(p_strDestFilePath, FileMode.Append);
				FileStream fsInsert = new FileStream(p_strInsertFilePath, FileMode.Open, FileAccess.Read);

				int nReadUnitSize = 144;   // mp3 프레임 단위 고려
				byte[] arrayReadBytes = new byte[nReadUnitSize];
			
				int nReadBytes=0;
				while((nReadBytes = fsInsert.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					fsDest.Write(arrayReadBytes, 0, nReadBytes);
				}
				fsInsert.Close();
				fsInsert.Dispose();
				fsDest.Flush();
				fsDest.Close();
				fsDest.Dispose();
			}
			else if(llFileLength > p_nInsertPositionInBytes)  // 원하는 곳 중간에 삽입
			{
				// Middle insert. The head of the destination, the insert file and the rest of the
				// destination go into mp3inserttemp.dat. Afterwards both originals are deleted and
				// the temp file takes the destination's name.
				FileStream fsInsert = new FileStream(p_strInsertFilePath, FileMode.Open, FileAccess.Read);
				FileStream fsRead = new FileStream(p_strDestFilePath, FileMode.Open, FileAccess.Read);

				string strMp3Path = GetOnlyDir(p_strDestFilePath) + "\\mp3inserttemp.dat";
				FileStream fsWrite = new FileStream(strMp3Path, FileMode.Create, FileAccess.Write);

				int nReadUnitSize = 144;   // mp3 프레임 단위 고려
				byte[] arrayReadBytes = new byte[nReadUnitSize];
			
				int nReadBytes=0;
				int nCurrentPosition=0;
				// The head is copied in whole 144-byte blocks, so position 200 copies 288 bytes
				// before the inserted data. A position of 0 copies nothing and the data goes at
				// the front.
				while(nCurrentPosition < p_nInsertPositionInBytes && (nReadBytes = fsRead.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					fsWrite.Write(arrayReadBytes, 0, nReadBytes);
					nCurrentPosition += nReadBytes;

					if(nCurrentPosition >= p_nInsertPositionInBytes)
						break;
				}
				while((nReadBytes = fsInsert.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					fsWrite.Write(arrayReadBytes, 0, nReadBytes);
					nCurrentPosition += nReadBytes;
				}

				// fsRead continues from where the head loop stopped, so no destination bytes are
				// read twice or skipped.
				while((nReadBytes = fsRead.Read(arrayReadBytes, 0, nReadUnitSize)) > 0)
				{
					fsWrite.Write(arrayReadBytes, 0, nReadBytes);
				}

				fsInsert.Close();
				fsInsert.Dispose();
				fsRead.Close();
				fsRead.Dispose();

				fsWrite.Flush();
				fsWrite.Close();
				fsWrite.Dispose();

				FileDelete(p_strDestFilePath);
				FileDelete(p_strInsertFilePath);
				FileMove(strMp3Path, p_strDestFilePath);
				
				return true;
			}
			return true;
		}

		public static string GetOnlyFileName(string p_strFullPath)
		{
			return Path.GetFileName(p_strFullPath);
		}

		public static string GetOnlyFileExt(string p_strFullPath)
		{
			return Path.GetExtension(p_strFullPath);
		}

		public static string GetOnlyFileNameWithoutExt(string p_strFullPath)
		{
			return Path.GetFileNameWithoutExtension(p_strFullPath);
		}

		public static string GetOnlyDir(string p_strFullPath)
		{
			return Path.GetDirectoryName(p_strFullPath);
		}

		/// <summary>
		/// Packs the whole work master folder into a password-protected archive. Zip64 is off, so
		/// the archive stays readable by plain zip readers. An error is shown in a message box and
		/// gives false, so it needs to be called where UI is allowed.
		/// </summary>
		public static bool CreateLectureFile(string p_strLectureFilePath)
		{
			try
			{
				// The archive always takes everything under the work master folder, whatever the
				// output path.
				string strBaseDir = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir);

				FileStream fs=new FileStream(p_strLectureFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
				ZipOutputStream ZipStream=new ZipOutputStream(fs);
				
				// 9 is SharpZipLib's highest compression level.
				ZipStream.SetLevel(9);
				ZipStream.Password = "LECTURE_ARCHIVE_PASSWORD";

				ZipStream.UseZip64=UseZip64.Off;
				// Passing the base folder as both root and target marks the top level, so files
				// there get bare entry names.
				FileUtil.CompressSubFiles(ZipStream, strBaseDir, strBaseDir);
				// Finish writes the zip central directory, and it has to come before the streams
				// are closed for the archive to be readable.
				ZipStream.Finish();
				ZipStream.Close();
				fs.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds every file in the target folder, which is the root itself or a path relative to it,
		/// as an entry named by that relative path with backslashes, then recurses into subfolders.
		/// Empty folders produce no entries.
		/// </summary>
		private static void CompressSubFiles(ZipOutputStream p_zsZipOutputStream, string p_strRootPath, string p_strTargetPath)
		{
			if(p_strTargetPath.Length <= 0)
			{
				return;
			}

			string[]	strFileEntries;

			if(p_strTargetPath.Equals(p_strRootPath) == true)
			{
				strFileEntries = Directory.GetFiles(p_strRootPath);
			}
			else
			{
				strFileEntries = Directory.GetFiles(p_strRootPath + "\\" + p_strTargetPath);
			}

			foreach(string strFileName in strFileEntries)
			{
				ZipEntry theEntry;

				if(p_strTargetPath.Equals(p_strRootPath) == true)
				{
					theEntry = new ZipEntry(Path.GetFileName(strFileName));
				}
				else
				{
					theEntry = new ZipEntry(p_strTargetPath + "\\" + Path.GetFileName(strFileName));
				}
                   
				theEntry.DateTime = DateTime.Now;
				p_zsZipOutputStream.PutNextEntry(theEntry);

				FileStream fsRead = File.OpenRead(strFileName);
				try
				{
					// The buffer is sized to the whole file. The loop therefore usually writes the
					// file once and then ends after a final zero-length read and write.
					byte[] bytesBuffer = new byte[fsRead.Length];
					int readByteLength;
					do
					{
						readByteLength = fsRead.Read(bytesBuffer, 0, bytesBuffer.Length);
						p_zsZipOutputStream.Write(bytesBuffer, 0, readByteLength);
					}
					while(readByteLength > 0);
				}
				finally
				{
					if (fsRead != null)
					{
						fsRead.Dispose();
					}

				}
				p_zsZipOutputStream.CloseEntry();
			}

			string[] strDirEntries;

			if(p_strTargetPath.Equals(p_strRootPath) == true)
			{
				strDirEntries = Directory.GetDirectories(p_strRootPath);
			}
			else
			{
				strDirEntries = Directory.GetDirectories(p_strRootPath + "\\" + p_strTargetPath);
			}
			
			foreach(string strDirName in strDirEntries)
			{
				// The child's path is made relative by cutting off the root plus its separator,
				// for example root C:\m with C:\m\pages\a giving pages\a.
				FileUtil.CompressSubFiles(p_zsZipOutputStream, p_strRootPath, strDirName.Substring(p_strRootPath.Length+1));
			}
		}

		/// <summary>
		/// Unpacks every file entry into the work master folder and overwrites existing files
		/// through File.Create.
		/// </summary>
		public static void ExtractLectureFile(string p_strLectureFilePath)
		{
			string strBaseDir = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir);

			FileStream fileStreamIn = new FileStream(p_strLectureFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			ZipInputStream zipInStream = new ZipInputStream(fileStreamIn);
			zipInStream.Password = "LECTURE_ARCHIVE_PASSWORD";

			ZipEntry theEntry;
			while ((theEntry = zipInStream.GetNextEntry()) != null)
			{
				string strPureDirectory = strBaseDir;
				string strFileName = Path.GetFileName(theEntry.Name);

				if(strPureDirectory != "")
				{
					Directory.CreateDirectory(strPureDirectory);
				}

				// Folder entries, which have an empty file name, and any entry whose name contains
				// .ini anywhere are skipped.
				if(strFileName != string.Empty && theEntry.Name.IndexOf(".ini") < 0)
				{
					string strFullPath = strPureDirectory + "\\" + theEntry.Name;
					// A single space after each backslash is dropped from the joined path.
					strFullPath = strFullPath.Replace("\\ ", "\\");
					// Entries whose path resolves outside the base folder are skipped.
					if(FileUtil.IsPathInsideDir(strPureDirectory, strFullPath) == false)
					{
						continue;
					}

					string strFullDirPath = Path.GetDirectoryName(strFullPath);
					if(Directory.Exists(strFullDirPath) == false)
					{
						Directory.CreateDirectory(strFullDirPath);
					}

					FileStream streamWriter = File.Create(strFullPath);
					int size = 2048;
					byte[] data = new byte[size];
					while (true)
					{
						size = zipInStream.Read(data, 0, data.Length);
						if (size > 0)
						{
							streamWriter.Write(data, 0, size);
						}
						else
						{
							break;
						}
					}
					streamWriter.Close();
					streamWriter.Dispose();
				}
			}
			zipInStream.Close();
		}

		/// <summary>
		/// Works like ExtractLectureFile but unpacks into the given folder. The password is applied
		/// only when it is non-empty, and the zip can optionally be deleted after extraction.
		/// </summary>
		public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
		{
			ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipPathAndFile));

			if(password != null && password != string.Empty)
			{
				zipStream.Password = password;
			}

			ZipEntry theEntry;
			while ((theEntry = zipStream.GetNextEntry()) != null)
			{
				string pureDirectory = outputFolder;
				string fileName = Path.GetFileName(theEntry.Name);

				if(pureDirectory != "")
				{
					Directory.CreateDirectory(pureDirectory);
				}

				if(fileName != string.Empty && theEntry.Name.IndexOf(".ini") < 0)
				{
					string strFullPath = pureDirectory + "\\" + theEntry.Name;
					strFullPath = strFullPath.Replace("\\ ", "\\");
					if(FileUtil.IsPathInsideDir(pureDirectory, strFullPath) == false)
					{
						continue;
					}

					string strFullDirPath = Path.GetDirectoryName(strFullPath);
					if(Directory.Exists(strFullDirPath) == false)
					{
						Directory.CreateDirectory(strFullDirPath);
					}

					FileStream streamWriter = File.Create(strFullPath);
					int size = 2048;
					byte[] data = new byte[2048];
					while (true)
					{
						size = zipStream.Read(data, 0, data.Length);
						if (size > 0)
						{
							streamWriter.Write(data, 0, size);
						}
						else
						{
							break;
						}
					}
					streamWriter.Close();
				}
			}
			zipStream.Close();
			if(deleteZipFile == true)
			{
				File.Delete(zipPathAndFile);
			}
		}
		/// <summary>
		/// Both paths are resolved to full form first, so .. segments are applied before comparing.
		/// A backslash is appended to the folder so that C:\a\work does not match C:\a\workx\f. The
		/// comparison ignores case, and an empty folder resolves to the root of the current drive.
		/// </summary>
		private static bool IsPathInsideDir(string p_strDir, string p_strFullPath)
		{
			string strDir = Path.GetFullPath((p_strDir != null && p_strDir.Length > 0) ? p_strDir : "\\").Replace(Path.DirectorySeparatorChar, '\\');
			if(strDir.EndsWith("\\") == false)
			{
				strDir += "\\";
			}
			string strFull = Path.GetFullPath(p_strFullPath).Replace(Path.DirectorySeparatorChar, '\\');
			return strFull.StartsWith(strDir, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Both arguments must be non-empty, because the last character of each is read with
		/// Substring.
		/// </summary>
		public static string CombineFilePath(string p_strPath1, string p_strPath2)
		{
			string strPath1 = p_strPath1;
			string strPath2 = p_strPath2;
			string strlastChar = "";

			strlastChar = strPath1.Substring(strPath1.Length-1, 1);
			if(strlastChar == "\\")
			{
				strPath1.Remove(strPath1.Length-1, 1);
			}
			
			strlastChar = strPath2.Substring(strPath2.Length-1, 1);
			if(strlastChar == "\\")
			{
				strPath2.Remove(strPath2.Length-1, 1);
			}
			
			return Path.Combine(strPath1, strPath2);
		}

		/// <summary>
		/// Matching ignores case. Any other extension, including none at all, gives Bmp.
		/// </summary>
		public static ImageFormat GetImageFormatFromFileExt(string p_strFullPath)
		{
			string ext = GetOnlyFileExt(p_strFullPath);
			ext = ext.ToLower();

			if(ext == ".jpg" || ext == ".jpeg")
			{
				return ImageFormat.Jpeg;
			}
			else if(ext == ".gif")
			{
				return ImageFormat.Gif;
			}
			else if(ext == ".png")
			{
				return ImageFormat.Png;
			}
			else
			{
				return ImageFormat.Bmp;
			}
		}

		/// <summary>
		/// Matching ignores case, and unknown extensions give None. Both .jpg and .jpeg map to
		/// JpgImage.
		/// </summary>
		public static ResourceType GetResourceTypeFromFileExt(string p_strFullPath)
		{
			string ext = GetOnlyFileExt(p_strFullPath);
			ext = ext.ToLower();

			if(ext == ".jpg" || ext == ".jpeg")
			{
				return ResourceType.JpgImage;
			}
			else if(ext == ".gif")
			{
				return ResourceType.GifImage;
			}
			else if(ext == ".png")
			{
				return ResourceType.PngImage;
			}
			else if(ext == ".rxm")
			{
				return ResourceType.RichXML;
			}
			else if(ext == ".swf")
			{
				return ResourceType.SwfFlash;
			}
			else if(ext == ".flv")
			{
				return ResourceType.FlvFlash;
			}
			else if(ext == ".rxm")
			{
				return ResourceType.RichXML;
			}
			else if(ext == ".mp3")
			{
				return ResourceType.MP3;
			}
			return ResourceType.None;
		}
		/// <summary>
		/// Inverse of GetResourceTypeFromFileExt. None and unlisted values give an empty string,
		/// and JpgImage always comes back as .jpg, even for a file that used .jpeg.
		/// </summary>
		public static string GetFileExtFromResouceType(ResourceType p_enumResourceType)
		{
			switch(p_enumResourceType)
			{
				case ResourceType.JpgImage:
					return ".jpg";
				case ResourceType.GifImage:
					return ".gif";
				case ResourceType.PngImage:
					return ".png";
				case ResourceType.RichXML:
					return ".rxm";
				case ResourceType.SwfFlash:
					return ".swf";
				case ResourceType.FlvFlash:
					return ".flv";
				case ResourceType.MP3:
					return ".mp3";
			}
			return "";
		}
	}
}
