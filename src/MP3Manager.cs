using System;
using System.IO;

namespace ixtalio
{
	/// <summary>
	/// The audio file of a page. The audio is MP3 at 32 kHz mono 32 kbit/s CBR, so one frame is
	/// 144 bytes and 36 ms, and the frame count is the file size divided by 144.
	/// A recording (or a converted outside MP3) is written to a temporary file in the page
	/// folder first, then spliced into the page's file.
	/// </summary>
	public class MP3Manager
	{
		private const int MP3FrameBytes = 144;

		private uint m_u32TotalFrames = 0;
		private FileStream m_fsEncodeFile = null;

		public MP3Manager()
		{
		}

		public void Clear()
		{
			m_u32TotalFrames = 0;
		}

		public uint TotalFrames
		{
			get
			{
				return m_u32TotalFrames;
			}
		}

		public string GetMP3FilePath(string p_strPagePath)
		{
			return p_strPagePath + "\\sound.mp3";
		}

		private string GetRecordFilePath(string p_strPagePath)
		{
			return p_strPagePath + "\\record.mp3";
		}

		public void GetTotalFrames(string p_strPagePath)
		{
			string strMP3FilePath = GetMP3FilePath(p_strPagePath);
			m_u32TotalFrames = 0;
			if(FileUtil.FileExist(strMP3FilePath))
			{
				m_u32TotalFrames = (uint)(FileUtil.GetFileSize(strMP3FilePath) / MP3FrameBytes);
			}
		}

		/// <summary>
		/// Splices the finished recording into the page's file at the frame and returns the
		/// recorded frames.
		/// </summary>
		public uint InsertRecordedPart(string p_strPagePath, uint p_u32InsertPointMP3FrameNo)
		{
			string strRecordFilePath = GetRecordFilePath(p_strPagePath);
			if(FileUtil.FileExist(strRecordFilePath) == false)
			{
				return 0;
			}

			uint u32PartFrames = (uint)(FileUtil.GetFileSize(strRecordFilePath) / MP3FrameBytes);

			FileUtil.InsertMP3FileToMP3File(strRecordFilePath,
				(int)(p_u32InsertPointMP3FrameNo * MP3FrameBytes),
				GetMP3FilePath(p_strPagePath));
			// Appending leaves the recording file behind.
			FileUtil.FileDelete(strRecordFilePath);

			GetTotalFrames(p_strPagePath);

			return u32PartFrames;
		}

		/// <summary>
		/// Cuts the frames from start up to end (end itself is the first frame kept, as Select
		/// All takes 0 to TotalFrames).
		/// </summary>
		public void DeleteSelectionPart(string p_strPagePath, uint p_u32SelectionStartMP3FrameNo, uint p_u32SelectionEndMP3FrameNo)
		{
			FileUtil.DeleteMP3FilePart(GetMP3FilePath(p_strPagePath),
				(int)(p_u32SelectionStartMP3FrameNo * MP3FrameBytes),
				(int)(p_u32SelectionEndMP3FrameNo * MP3FrameBytes));

			GetTotalFrames(p_strPagePath);
		}

		//
		// 녹음 엔코딩
		//

		public void StartEncoding(string p_strPagePath)
		{
			m_fsEncodeFile = new FileStream(GetRecordFilePath(p_strPagePath), FileMode.Create, FileAccess.Write);
		}

		public void WriteEncodedBuffer(byte[] p_arrayEncodeBuffer, int p_nLength)
		{
			if(m_fsEncodeFile != null)
			{
				m_fsEncodeFile.Write(p_arrayEncodeBuffer, 0, p_nLength);
			}
		}

		public void StopEncoding()
		{
			if(m_fsEncodeFile != null)
			{
				m_fsEncodeFile.Close();
				m_fsEncodeFile = null;
			}
		}

		//
		// 외부 MP3 변환: the converted file replaces the page's audio.
		//

		public void StartConverting(string p_strPagePath)
		{
			StartEncoding(p_strPagePath);
		}

		/// <summary>
		/// Also ends a conversion begun with StartEncoding (RecordModeProcessor.LoadOuterMP3).
		/// </summary>
		public void StopConverting(string p_strPagePath)
		{
			StopEncoding();
			FileUtil.FileMove(GetRecordFilePath(p_strPagePath), GetMP3FilePath(p_strPagePath));
		}
	}
}
