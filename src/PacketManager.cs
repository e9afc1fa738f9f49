using System;
using System.Collections;

namespace ixtalio
{
	/// <summary>
	/// The replay packets of a page. Packets are kept in frame order, like the actions of
	/// ActionManager, and the timeline edits move them with the same frame arithmetic.
	/// </summary>
	public class PacketManager
	{
		private ArrayList m_arrayPacketList;
		private ArrayList m_arrayRecordingPacketList;
		private int m_nPlayPacketIndex;

		public PacketManager()
		{
			m_arrayPacketList = new ArrayList();
			m_arrayRecordingPacketList = new ArrayList();
			m_nPlayPacketIndex = 0;
		}

		~PacketManager()
		{
			Clear();

			m_arrayPacketList = null;
			m_arrayRecordingPacketList = null;
		}

		public void Clear()
		{
			if(m_arrayPacketList != null)
			{
				m_arrayPacketList.Clear();
			}

			if(m_arrayRecordingPacketList != null)
			{
				m_arrayRecordingPacketList.Clear();
			}

			m_nPlayPacketIndex = 0;
		}

		public void LoadPacketList(string p_strPagePath)
		{
			Clear();

			string strPacketFilePath = p_strPagePath + "\\packet.dat";
			FileUtil.LoadObjectArray(strPacketFilePath, m_arrayPacketList, typeof(PacketItem));
		}

		public void SavePacketList(string p_strPagePath)
		{
			string strPacketFilePath = p_strPagePath + "\\packet.dat";
			FileUtil.SaveObjectArray(strPacketFilePath, m_arrayPacketList);
		}

		public PacketItem CreatePacket(byte p_bytePacketType, uint p_u32FrameNo, uint p_u32DrawNo)
		{
			PacketItem packet = new PacketItem();
			packet.PacketType = p_bytePacketType;
			packet.FrameNo = p_u32FrameNo;
			packet.DrawNo = p_u32DrawNo;

			m_arrayRecordingPacketList.Add(packet);

			return packet;
		}

		//
		// 재생 커서
		//

		public void PreparePacketIndex()
		{
			m_nPlayPacketIndex = 0;
		}

		/// <summary>
		/// The packets up to and including the frame have been replayed; the cursor moves to the
		/// first packet after it.
		/// </summary>
		public void SetPlayStartPacketIndex(uint p_u32FrameNo)
		{
			m_nPlayPacketIndex = m_arrayPacketList.Count;
			for(int i = 0; i<m_arrayPacketList.Count; i++)
			{
				if(((PacketItem)m_arrayPacketList[i]).FrameNo > p_u32FrameNo)
				{
					m_nPlayPacketIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Returns the next packet due at or before the frame and advances; null ends the frame.
		/// </summary>
		public PacketItem GetNextPacket(uint p_u32FrameNo)
		{
			if(m_nPlayPacketIndex < m_arrayPacketList.Count)
			{
				PacketItem packet = (PacketItem)m_arrayPacketList[m_nPlayPacketIndex];
				if(packet.FrameNo <= p_u32FrameNo)
				{
					m_nPlayPacketIndex++;
					return packet;
				}
			}
			return null;
		}

		//
		// 구간 편집
		//

		/// <summary>
		/// The resource numbers of the Use packets inside the selection, as boxed bytes.
		/// </summary>
		public ArrayList GetDeletableResourceNoList(System.UInt32 p_u32SelectionStartMP3FrameNo,
													System.UInt32 p_u32SelectionEndMP3FrameNo,
													System.UInt32 p_u32TotalMP3Frames)
		{
			ArrayList arrayResourceNoList = new ArrayList();

			foreach(PacketItem item in m_arrayPacketList)
			{
				if(item.FrameNo >= p_u32SelectionStartMP3FrameNo && item.FrameNo <= p_u32SelectionEndMP3FrameNo)
				{
					if( item.PacketType == (byte)PacketType.FLVUse ||
						item.PacketType == (byte)PacketType.SWFUse ||
						item.PacketType == (byte)PacketType.ImageUse ||
						item.PacketType == (byte)PacketType.MP3Use ||
						item.PacketType == (byte)PacketType.XMLTextUse)
					{
						arrayResourceNoList.Add(item.ByteParam);
					}
				}
			}

			return arrayResourceNoList;
		}

		/// <summary>
		/// Same cases as ActionManager.DeleteSelectionPart: packets at or between start and end
		/// are dropped, later ones move back by the cut length, and the later packets of a
		/// drawing whose start or end packet was dropped go with it.
		/// </summary>
		public void DeleteSelectionPart(System.UInt32 p_u32SelectionStartMP3FrameNo,
										System.UInt32 p_u32SelectionEndMP3FrameNo,
										System.UInt32 p_u32TotalMP3Frames)
		{
			if(p_u32SelectionStartMP3FrameNo == 0 && p_u32SelectionEndMP3FrameNo == p_u32TotalMP3Frames)
			{
				m_arrayPacketList.Clear();
			}
			else if(p_u32SelectionEndMP3FrameNo == p_u32TotalMP3Frames)
			{
				SplitSelection(p_u32SelectionStartMP3FrameNo, p_u32SelectionEndMP3FrameNo, 0, false);
			}
			else if(p_u32SelectionEndMP3FrameNo < p_u32TotalMP3Frames)
			{
				SplitSelection(p_u32SelectionStartMP3FrameNo, p_u32SelectionEndMP3FrameNo,
					p_u32SelectionEndMP3FrameNo - p_u32SelectionStartMP3FrameNo, true);
			}
		}

		/// <summary>
		/// Removes the packets inside the span but leaves the timing alone.
		/// </summary>
		public void DeleteSelectionActionOnly(System.UInt32 p_u32SelectionStartMP3FrameNo,
											  System.UInt32 p_u32SelectionEndMP3FrameNo,
											  System.UInt32 p_u32TotalMP3Frames)
		{
			SplitSelection(p_u32SelectionStartMP3FrameNo, p_u32SelectionEndMP3FrameNo, 0, true);
		}

		/// <summary>
		/// Keeps the packets before the start, drops the ones from start to end, and keeps the
		/// later ones (moved back by p_u32Shift) if p_boolKeepAfter, minus the later packets of
		/// the drawings whose start or end packet was dropped.
		/// </summary>
		private void SplitSelection(uint p_u32StartFrameNo, uint p_u32EndFrameNo, uint p_u32Shift, bool p_boolKeepAfter)
		{
			ArrayList arrayTempPacketList1 = new ArrayList();
			ArrayList arrayTempPacketList2 = new ArrayList();
			ArrayList arrayRemovedPacketList = new ArrayList();

			foreach(PacketItem item in m_arrayPacketList)
			{
				if(item.FrameNo < p_u32StartFrameNo)
				{
					arrayTempPacketList1.Add(item);
				}
				else if(item.FrameNo > p_u32EndFrameNo)
				{
					if(p_boolKeepAfter == true)
					{
						item.FrameNo -= p_u32Shift;
						arrayTempPacketList2.Add(item);
					}
				}
				else
				{
					arrayRemovedPacketList.Add(item);
				}
			}

			foreach(PacketItem itemModify in arrayRemovedPacketList)
			{
				if( itemModify.PacketType == (byte)PacketType.StrokesGroupCreate ||
					itemModify.PacketType == (byte)PacketType.StrokesRemove ||
					itemModify.PacketType == (byte)PacketType.LineDraw ||
					itemModify.PacketType == (byte)PacketType.LineRemove ||
					itemModify.PacketType == (byte)PacketType.ShapeDraw ||
					itemModify.PacketType == (byte)PacketType.ShapeRemove ||
					itemModify.PacketType == (byte)PacketType.FLVUse ||
					itemModify.PacketType == (byte)PacketType.FLVRemove ||
					itemModify.PacketType == (byte)PacketType.SWFUse ||
					itemModify.PacketType == (byte)PacketType.SWFRemove ||
					itemModify.PacketType == (byte)PacketType.ImageUse ||
					itemModify.PacketType == (byte)PacketType.ImageRemove ||
					itemModify.PacketType == (byte)PacketType.MP3Use ||
					itemModify.PacketType == (byte)PacketType.MP3Remove ||
					itemModify.PacketType == (byte)PacketType.XMLTextUse ||
					itemModify.PacketType == (byte)PacketType.XMLTextRemove ||
					itemModify.PacketType == (byte)PacketType.PopBlinkerShow ||
					itemModify.PacketType == (byte)PacketType.PopBlinkerRemove ||
					itemModify.PacketType == (byte)PacketType.PointerStickStart ||
					itemModify.PacketType == (byte)PacketType.PointerStickEnd)
				{
					for(int j = arrayTempPacketList2.Count - 1; j>=0 ; j--)
					{
						if(((PacketItem)arrayTempPacketList2[j]).DrawNo == itemModify.DrawNo)
						{
							arrayTempPacketList2.RemoveAt(j);
						}
					}
				}
			}

			m_arrayPacketList.Clear();
			m_arrayPacketList.AddRange(arrayTempPacketList1);
			m_arrayPacketList.AddRange(arrayTempPacketList2);
		}

		//
		// Sync [offset] When Selection 
		//

		public void SyncSelectionActionOnly(int offset,
											System.UInt32 p_u32SelectionStartMP3FrameNo,
											System.UInt32 p_u32SelectionEndMP3FrameNo,
											System.UInt32 p_u32TotalMP3Frames)
		{
			foreach(PacketItem item in m_arrayPacketList)
			{
				// Only packets inside the selection move, and never below 0 or past the total.
				if(item.FrameNo >= p_u32SelectionStartMP3FrameNo && item.FrameNo <= p_u32SelectionEndMP3FrameNo)
				{
					if(offset < 0)
					{
						if(item.FrameNo >= offset*(-1))
						{
							item.FrameNo = (uint)(item.FrameNo+offset);
						}
					}
					else if(offset > 0)
					{
						if(item.FrameNo <= (p_u32TotalMP3Frames - offset))
						{
							item.FrameNo = (uint)(item.FrameNo+offset);
						}
					}
				}
			}
		}

		public void InsertRecordedPart(System.UInt32 p_u32InsertPointMP3FrameNo,
									   System.UInt32 p_u32PartFrames)
		{
			// Recorded packets hold frames relative to the start of the recording.
			foreach(PacketItem item in m_arrayRecordingPacketList)
			{
				item.FrameNo += p_u32InsertPointMP3FrameNo;
			}

			int index = m_arrayPacketList.Count;
			bool boolIndexSetted = false;
			PacketItem itemTemp = null;
			for(int i = 0; i<m_arrayPacketList.Count;i++ )
			{
				itemTemp = (PacketItem)m_arrayPacketList[i];
				if(itemTemp.FrameNo >= p_u32InsertPointMP3FrameNo)
				{
					if(boolIndexSetted == false)
					{
						index = i;
						boolIndexSetted = true;
					}
					itemTemp.FrameNo += p_u32PartFrames;
				}
			}

			m_arrayPacketList.InsertRange(index, m_arrayRecordingPacketList);

			m_arrayRecordingPacketList.Clear();
		}

		public void InsertPlayedModifyPart()
		{
			if(m_arrayRecordingPacketList.Count == 0) return;

			int index = m_arrayPacketList.Count;

			// The re-recorded packets hold absolute frames; they go before the first packet at
			// or after the first of them, and nothing is shifted.
			uint u32SetStartToIndex = ((PacketItem)m_arrayRecordingPacketList[0]).FrameNo;

			for(int i = 0; i<m_arrayPacketList.Count;i++ )
			{
				if(((PacketItem)m_arrayPacketList[i]).FrameNo >= u32SetStartToIndex)
				{
					index = i;
					break;
				}
			}

			m_arrayPacketList.InsertRange(index, m_arrayRecordingPacketList);

			m_arrayRecordingPacketList.Clear();
		}
	}
}
