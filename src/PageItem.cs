/*
 * Represents one page stored in its own folder, built from a base directory and a page id. The
 * page holds a background bitmap, a page size and five per-page managers for resources,
 * annotations, actions, packets and MP3 audio. Timeline edits take frame numbers from the caller
 * and pass the same numbers to the MP3, packet and action managers so the three stay aligned.
 * LoadPage and SavePage carry page size, background type, file extension, resources and
 * annotations through pageinfo.xml, while actions and packets use their own files. GetPagePath and
 * GetPageResourcePath create the folder they return, and so do the calls that go through them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ixtalio
{
	/// <summary>
	/// Summary description for PageItem.
	/// </summary>
	/// 
	public class PageItem
	{
		private string		m_strPageId = "";
		/// <summary>
		/// Appended to bgimg to name the stored background file. The LectureImage setter sets it to
		/// .png, and SetLectureImage clears it for non-file backgrounds.
		/// </summary>
		private string		m_strLectureImageFileExt = "";
		private string		m_strPageBaseDir = "";

		/// <summary>
		/// Decides where GetLectureImagePath points and how LoadLectureImage builds the bitmap.
		/// </summary>
		private LectureImageType m_enumLectureImageType;

		private Bitmap		m_imgLectureImage = null;
		private Size		m_sizePageSize;

		private ResourceManager m_rmResourceManager = null;
		private AnnotationManager m_amAnnotationManager = null;
		private ActionManager	m_amActionManager = null;

		private PacketManager   m_pmPacketManager = null;
		private MP3Manager		m_mmMP3Manager = null;
		

		public PageItem(string p_strPageBaseDir, string p_strPageId)
		{
			m_strPageBaseDir = p_strPageBaseDir;
			m_strPageId = p_strPageId;
			m_rmResourceManager = new ResourceManager();
			m_amAnnotationManager = new AnnotationManager();
			m_amActionManager = new ActionManager();
			m_pmPacketManager = new PacketManager();
			m_mmMP3Manager = new MP3Manager();
		}

		~PageItem()
		{
			if(m_imgLectureImage != null)
			{
				m_imgLectureImage.Dispose();
			}

			m_rmResourceManager.Clear();
			m_amAnnotationManager.Clear();
			m_amActionManager.Clear();
			m_pmPacketManager.Clear();
			m_mmMP3Manager.Clear();
		}

		public string PageId
		{
			get
			{
				return m_strPageId;
			}
		}

		public Bitmap LectureImage
		{
			get
			{
				return m_imgLectureImage;
			}
			set
			{
				// The old bitmap is disposed unless the same object is assigned again. In that
				// case it is kept and saved again.
				if(m_imgLectureImage != null && m_imgLectureImage != value)
				{
					m_imgLectureImage.Dispose();
				}

				// 기존강의노트이미지의 파일 삭제
				if(m_enumLectureImageType == LectureImageType.LectureImage)
				{
					// This deletion runs before the extension changes below, because
					// GetLectureImagePath builds the old file name from the current extension. An
					// old bgimg.jpg is removed before bgimg.png is written.
					string strFilePath = GetLectureImagePath();
					FileUtil.FileDelete(strFilePath);
				}

				m_imgLectureImage = value;
				m_strLectureImageFileExt = ".png";
				m_enumLectureImageType = LectureImageType.LectureImage;
				string strNewLectureImagePath = GetLectureImagePath();
				// Whatever bitmap is assigned is stored as PNG, with backslashes replaced by the
				// platform separator. A null value throws NullReferenceException here, after the
				// old file has already been deleted.
				m_imgLectureImage.Save(strNewLectureImagePath.Replace('\\', System.IO.Path.DirectorySeparatorChar), ImageFormat.Png);
			}
		}

		public Size PageSize
		{
			get
			{
				return m_sizePageSize;
			}
		}

		public LectureImageType LectureImageType
		{
			get
			{
				return m_enumLectureImageType;
			}
		}

		public void GetTotalFrames()
		{
			// Has the MP3 manager read the total for this page's audio; the result is read through
			// TotalFrames.
			string strPagePath = GetPagePath();
			m_mmMP3Manager.GetTotalFrames(strPagePath);
		}

		public UInt32 TotalFrames
		{
			get
			{
				return m_mmMP3Manager.TotalFrames;
			}
		}

		public string GetMP3FilePath()
		{
			string strPagePath = GetPagePath();
			return m_mmMP3Manager.GetMP3FilePath(strPagePath);
		}

		public UInt32 InsertRecordedPart(UInt32 p_u32InsertPointMP3FrameNo)
		{
			string strPagePath = GetPagePath();

			// The MP3 manager reports how many frames it inserted. That count and the same insert
			// point go to the packet and action managers so their later items shift by the same
			// amount.
			UInt32 u32PartFrames = m_mmMP3Manager.InsertRecordedPart(strPagePath, p_u32InsertPointMP3FrameNo);

			m_pmPacketManager.InsertRecordedPart(
				p_u32InsertPointMP3FrameNo,
				u32PartFrames);

			m_amActionManager.InsertRecordedPart(
				p_u32InsertPointMP3FrameNo,
				u32PartFrames);

			return u32PartFrames;
		}

		public void InsertPlayedModifyPart()
		{
			// Audio does not change here; packets and actions merge their recorded items at their
			// own frame positions.
			m_pmPacketManager.InsertPlayedModifyPart();
			m_amActionManager.InsertPlayedModifyPart();
		}

		public void DeleteSelectionPart(UInt32 p_u32SelectionStartMP3FrameNo,
										UInt32 p_u32SelectionEndMP3FrameNo)
		{
			string strPagePath = GetPagePath();

			// The total is read once, before the MP3 edit, and the same value goes to both the
			// packet and action managers.
			UInt32 u32TotalMP3Frames = m_mmMP3Manager.TotalFrames;

			// The resource query runs before the packet manager deletes the selection, and its
			// result marks resources as unused.
			ArrayList arrayDeletableResourceNoList = m_pmPacketManager.GetDeletableResourceNoList(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);

			m_rmResourceManager.MarkingUnUseResourceNoList(arrayDeletableResourceNoList);

			m_mmMP3Manager.DeleteSelectionPart(strPagePath, 
										p_u32SelectionStartMP3FrameNo,
										p_u32SelectionEndMP3FrameNo);

			m_pmPacketManager.DeleteSelectionPart(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);

			m_amActionManager.DeleteSelectionPart(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);
		}

		public void DeleteSelectionActionOnly(UInt32 p_u32SelectionStartMP3FrameNo,
											  UInt32 p_u32SelectionEndMP3FrameNo)
		{
			string strPagePath = GetPagePath();

			UInt32 u32TotalMP3Frames = m_mmMP3Manager.TotalFrames;

			ArrayList arrayDeletableResourceNoList = m_pmPacketManager.GetDeletableResourceNoList(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);

			m_rmResourceManager.MarkingUnUseResourceNoList(arrayDeletableResourceNoList);

			// Audio is left untouched. Only packets and actions inside the selection are removed,
			// and later ones keep their frames.
			m_pmPacketManager.DeleteSelectionActionOnly(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);

			m_amActionManager.DeleteSelectionActionOnly(
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);
		}

		public void SyncSelectionActionOnly(int offset,
											UInt32 p_u32SelectionStartMP3FrameNo,
											UInt32 p_u32SelectionEndMP3FrameNo)
		{
			string strPagePath = GetPagePath();
			UInt32 u32TotalMP3Frames = m_mmMP3Manager.TotalFrames;

			// Both managers get the same offset and bounds so packets and actions move together;
			// the audio is not shifted.
			m_pmPacketManager.SyncSelectionActionOnly(
				offset,
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);

			m_amActionManager.SyncSelectionActionOnly(
				offset,
				p_u32SelectionStartMP3FrameNo,
				p_u32SelectionEndMP3FrameNo,
				u32TotalMP3Frames);
		}
		

		public void StartConverting()
		{
			string strPagePath = GetPagePath();
			m_mmMP3Manager.StartConverting(strPagePath);
		}

		public void StopConverting()
		{
			string strPagePath = GetPagePath();
			m_mmMP3Manager.StopConverting(strPagePath);
		}

		public void StartEncoding()
		{
			string strPagePath = GetPagePath();
			m_mmMP3Manager.StartEncoding(strPagePath);
		}

		public void WriteEncodedBuffer(byte[] p_arrayEncodeBuffer, int p_nLength)
		{
			m_mmMP3Manager.WriteEncodedBuffer(p_arrayEncodeBuffer, p_nLength);
		}

		public void StopEncoding()
		{
			m_mmMP3Manager.StopEncoding();
		}
		
		public ResourceItem GetNextUseResourceItem()
		{
			return m_rmResourceManager.GetNextUseResourceItem();
		}
 
		public ResourceItem FindResourceItem(byte	p_byteResourceNo)
		{
			return m_rmResourceManager.FindResourceItem(p_byteResourceNo);
		}

		public void ReOrderResource()
		{
			m_rmResourceManager.ReOrderResource();
		}
 
		public string GetLectureImagePath()
		{
			string strLectureImagePath = "";

			// Only an imported image lives in the page folder. The two built-in backgrounds point
			// to fixed PNG files beside the executable, and any other type yields an empty string.
			if(m_enumLectureImageType == LectureImageType.LectureImage)
			{
				strLectureImagePath = GetPagePath() + "\\bgimg" + m_strLectureImageFileExt;
				return strLectureImagePath;
			}
			else if(m_enumLectureImageType == LectureImageType.WhiteNote)
			{
				strLectureImagePath = FileUtil.GetSolutionDir(SolutionDirType.IxtalioExeDir)+"\\" + "empty_whitenote.png";
				return strLectureImagePath;
			}
			else if(m_enumLectureImageType == LectureImageType.BlackBoard)
			{
				strLectureImagePath = FileUtil.GetSolutionDir(SolutionDirType.IxtalioExeDir)+"\\" + "empty_blackboard.png";
				return strLectureImagePath;
			}

			return "";
		}

		public void SetLectureImage(int p_nSupportPageSizeIndex, LectureImageType p_enumLectureImageType, string p_strOuterLectureImagePath)
		{
			m_enumLectureImageType = p_enumLectureImageType;
			m_strLectureImageFileExt = "";
			
			// Throws if the index is outside SupportPageSize.SizeArray. The page size ends up
			// equal to the chosen entry.
			Size size = SupportPageSize.SizeArray[p_nSupportPageSizeIndex] ;
			if(m_sizePageSize.Width < size.Width)
			{
				m_sizePageSize.Width = size.Width;
			}
			if(m_sizePageSize.Height < size.Height)
			{
				m_sizePageSize.Height = size.Height;
			}

			m_sizePageSize = size;

			
			string strLectureImagePath = "";

			if(p_enumLectureImageType == LectureImageType.LectureImage)
			{
				// The source file's extension is kept, so the copy is named bgimg plus that
				// extension. CreatePagePath runs first so the folder and its resource subfolder
				// exist before the copy.
				m_strLectureImageFileExt = FileUtil.GetOnlyFileExt(p_strOuterLectureImagePath);

				CreatePagePath();

				strLectureImagePath = GetLectureImagePath();
				FileUtil.FileCopy(p_strOuterLectureImagePath, strLectureImagePath);
			}

			// Rebuilds the bitmap from the new type and size. For the built-in types the extension
			// stays empty, and that empty value is what SavePage writes.
			LoadLectureImage();
		}

		public void LoadLectureImage()
		{
			string strLectureImagePath = "";
			TextureBrush brush = null;
			SolidBrush sbrush = null;
			Image imgBackGround = null;
			Graphics gImage = null;

			if(m_enumLectureImageType == LectureImageType.LectureImage)
			{
				// The imported picture is drawn at its own size from the top-left corner onto a
				// white, page-sized bitmap. A 600x400 picture on an 800x600 page leaves white on
				// the right and bottom, and a larger picture is clipped.
				m_imgLectureImage = new Bitmap(m_sizePageSize.Width,m_sizePageSize.Height);
				sbrush = new SolidBrush(Color.White);
				gImage = Graphics.FromImage(m_imgLectureImage);
				
				// 이미지 초기화
				gImage.FillRectangle(
					sbrush,
					0,
					0,
					m_imgLectureImage.Width,
					m_imgLectureImage.Height);
					
				strLectureImagePath = GetLectureImagePath();
			
				Image imgLectureImage = Image.FromFile(strLectureImagePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				gImage.DrawImage(imgLectureImage, 0,0,imgLectureImage.Width,imgLectureImage.Height);
				
				gImage.Dispose();
				sbrush.Dispose();
				// Disposing the Image returned by FromFile releases its lock on the file, which
				// the LectureImage setter may later delete.
				imgLectureImage.Dispose();
			}
			else if(m_enumLectureImageType == LectureImageType.BlackBoard ||
				    m_enumLectureImageType == LectureImageType.WhiteNote )
			{
				imgBackGround = ViewUtil.GetPageBGImage(m_enumLectureImageType);

				// TextureBrush tiles the background image across the whole page by default.
				brush = new TextureBrush(imgBackGround);
					
				if(m_imgLectureImage != null)
				{
					m_imgLectureImage.Dispose();
					m_imgLectureImage = null;
				}

				m_imgLectureImage = new Bitmap(m_sizePageSize.Width,m_sizePageSize.Height);
				gImage = Graphics.FromImage(m_imgLectureImage);
				gImage.FillRectangle(brush, 0,0,m_imgLectureImage.Width,m_imgLectureImage.Height);
			
				gImage.Dispose();
				brush.Dispose();
			}
		}

		public void DeletePage(bool p_boolDeleteFiles)
		{
			// 페이지의 강의노트배경그림 비트맵 객체 해제
			if(m_imgLectureImage != null)
			{
				m_imgLectureImage.Dispose();
				m_imgLectureImage = null;
			}

			// 페이지의 폴더 및 그 아래의 모든 파일 삭제
			// 페이지 추가, 편집 단계에서 취소할 경우 삭제
			if(p_boolDeleteFiles == true)
			{
				// With false, only the bitmap is released and the folder stays on disk.
				DeletePagePath();
			}
		}

		/// <summary>
		///  페이지의 폴더 생성
		/// </summary>
		public void CreatePagePath()
		{
			string strPageSubDir = "";

			// 페이지 폴더 생성
			strPageSubDir = GetPagePath();
			FileUtil.CheckAndCreateDirectoryMulti(strPageSubDir);
			
			// 페이지 자원 파일 폴더 생성
			strPageSubDir = GetPageResourcePath();
			FileUtil.CheckAndCreateDirectoryMulti(strPageSubDir);
		}

		/// <summary>
		///  페이지의 폴더 및 그 아래의 모든 파일 삭제
		/// </summary>
		public void DeletePagePath()
		{
			string strPageSubDir = "";

			strPageSubDir = GetPagePath();
			// GetPagePath first creates the folder if it is missing, and the folder is then
			// deleted.
			FileUtil.DeleteDirectory(strPageSubDir);
		}
		
		public string GetPagePath()
		{
			// Creates the folder on every call, so callers can write into it without checking.
			string strPagePath = FileUtil.CombineFilePath(m_strPageBaseDir, m_strPageId);
			FileUtil.CheckAndCreateDirectoryMulti(strPagePath);

			return strPagePath;
		}

		public string GetPageResourcePath()
		{
			string strPageResourcePath = GetPagePath() + "\\resource";
			FileUtil.CheckAndCreateDirectoryMulti(strPageResourcePath);

			return strPageResourcePath;
		}
		
		
		private XmlUtil LoadPageInfo()
        {
			string strPageInfoFilePath = "";

			// pageinfo.xml 파일의 경로 만들기
			strPageInfoFilePath = GetPagePath() + "\\pageinfo.xml" ;
			
			XmlUtil xmlUtil = XmlUtil.GetInstance(strPageInfoFilePath);
			string strLectureImageType, strLectureImageFileExt , strPageWidth, strPageHeight;
						
			strLectureImageType = xmlUtil["lectureimage", "type"];
			strLectureImageFileExt = xmlUtil["lectureimage", "fileext"];
			strPageWidth = xmlUtil["pageinfo", "width"];
			strPageHeight = xmlUtil["pageinfo", "height"];
						
			m_enumLectureImageType = (LectureImageType)StringUtil.GetEnumValueFromString(
				"LectureImageType", strLectureImageType);
			m_strLectureImageFileExt = strLectureImageFileExt;
			// Width and height go through Int32.Parse, so a non-numeric value throws
			// FormatException and the page does not load.
			m_sizePageSize.Width = Int32.Parse(strPageWidth);
			m_sizePageSize.Height = Int32.Parse(strPageHeight);

			// The same XmlUtil is returned so that LoadPage can hand it to the resource and
			// annotation managers.
			return xmlUtil;
        }

		private XmlUtil SavePageInfo()
        {
			string strPageInfoFilePath = "";

			// pageinfo.xml 파일의 경로 만들기
			strPageInfoFilePath = GetPagePath() + "\\pageinfo.xml" ;
			
			XmlUtil xmlUtil = XmlUtil.GetInstance(strPageInfoFilePath);
						
			// Only fills in values. Nothing reaches disk until SavePage calls SaveToFile, after
			// the resource and annotation managers have added theirs.
			xmlUtil["pageinfo", "width"] = m_sizePageSize.Width.ToString() ;
			xmlUtil["pageinfo", "height"] = m_sizePageSize.Height.ToString() ;
			xmlUtil["lectureimage", "type"] = 
				StringUtil.GetEnumStringFromValue(m_enumLectureImageType) ;
			xmlUtil["lectureimage", "fileext"] = m_strLectureImageFileExt ;

			return xmlUtil;
        }

		public void LoadPage()
		{
			// Page info must load first, because LoadLectureImage depends on the type, extension
			// and size it sets.
			XmlUtil xmlUtil = LoadPageInfo();
			LoadLectureImage();

			string strPageResourcePath = GetPageResourcePath();

			m_rmResourceManager.LoadResourceList	(xmlUtil, 
													strPageResourcePath);
			m_amAnnotationManager.LoadAnnotationList(xmlUtil);

			string strPagePath = GetPagePath();
			m_amActionManager.LoadActionList(strPagePath);

			m_pmPacketManager.LoadPacketList(strPagePath);

			// Only the audio's total frame count is read, so TotalFrames is current for the
			// selection methods that use it.
			m_mmMP3Manager.GetTotalFrames(strPagePath);
		}

		public void SavePage()
		{
			XmlUtil xmlUtil = SavePageInfo();

			m_rmResourceManager.SaveResourceList(xmlUtil);
			m_amAnnotationManager.SaveAnnotationList(xmlUtil);
			// Saved only after both managers have written into the same document.
			xmlUtil.SaveToFile();

			string strPagePath = GetPagePath();

			m_amActionManager.SaveActionList(strPagePath);

			// SavePage writes no MP3 data itself.
			m_pmPacketManager.SavePacketList(strPagePath);
		}

		

		public ResourceItem CreateResource()
		{
			string strResourceBaseDir = GetPageResourcePath();
			// Resources are created under the page's resource subfolder, which GetPageResourcePath
			// creates if it is missing.
			return m_rmResourceManager.CreateResource(strResourceBaseDir);
		}

		public void DeleteResource(ResourceItem p_riResourceItem)
		{
			m_rmResourceManager.DeleteResource(p_riResourceItem);
		}

		public int GetResourceCount()
		{
			return m_rmResourceManager.GetResourceCount();
		}
 
		public ResourceItem GetResourceItem(int p_nIndex)
		{
			return m_rmResourceManager.GetResourceItem(p_nIndex);
		}

		public bool CheckupUseResource(byte p_byteResourceNo)
		{
			return m_amActionManager.CheckupUseResource(p_byteResourceNo);
		}

		public PacketItem CreatePacket(
										Byte p_bytePacketType, 
										UInt32 p_u32FrameNo,
										UInt32 p_u32DrawNo)
		{
			return m_pmPacketManager.CreatePacket(p_bytePacketType, p_u32FrameNo, p_u32DrawNo);
		}

		public PacketItem GetNextPacket(UInt32 p_u32FrameNo)
		{
			return m_pmPacketManager.GetNextPacket(p_u32FrameNo);
		}

		public void PreparePacketIndex()
		{
			m_pmPacketManager.PreparePacketIndex();
		}
		public void SetPlayStartPacketIndex(UInt32 p_u32FrameNo)
		{
			m_pmPacketManager.SetPlayStartPacketIndex(p_u32FrameNo);
		}

		public ActionItem CreateAction(byte p_byteActionType, uint p_u32FrameNo, uint p_u32DrawNo)
		{
			// Actions created here go to the action manager's recording list, not the saved list,
			// until an insert method merges them.
			return m_amActionManager.CreateAction(p_byteActionType, p_u32FrameNo, p_u32DrawNo);
		}

		public int GetActionCount()
		{
			// Counts only merged actions; ones still in the recording list are not included.
			return m_amActionManager.GetActionCount();

		}

		public ActionItem GetAction(int p_nIndex)
		{
			return m_amActionManager.GetAction(p_nIndex);
 
		}
	}
}
