/*
 * Keeps a page's timeline of ActionItem entries, each placed by a start and end frame number, and
 * edits that timeline alongside audio edits. New actions go into a separate recording list and
 * join the main list only when InsertRecordedPart or InsertPlayedModifyPart merges them and
 * empties the recording list. The delete and sync methods rebuild or shift the main list and
 * renumber the existing ActionItem objects in place. When a removed action has one of the listed
 * action types, later actions that share its DrawNo are dropped as well. The main list is read
 * from and written to action.dat in a page folder.
 */
using System;
using System.Collections;

namespace ixtalio
{
	public class ActionManager
	{
		/// <summary>
		/// Committed actions: the list that is counted, indexed, saved and edited by the selection
		/// methods.
		/// </summary>
		private ArrayList m_arrayActionList;
		/// <summary>
		/// Holds actions made by CreateAction. GetActionCount and GetAction do not see them until
		/// one of the two insert methods moves them into the main list.
		/// </summary>
		private ArrayList m_arrayRecordingActionList;

		public ActionManager()
		{
			m_arrayActionList = new ArrayList();
			m_arrayRecordingActionList = new ArrayList();
		}

		~ActionManager()
		{
			Clear();

			m_arrayActionList = null;
			m_arrayRecordingActionList = null;
		}

		public void Clear()
		{
			// The null checks let Clear run even after the finalizer has set both fields to null.
			if(m_arrayActionList != null)
			{
				m_arrayActionList.Clear();
			}

			if(m_arrayRecordingActionList != null)
			{
				m_arrayRecordingActionList.Clear();
			}
		}
		
		public void LoadActionList(string p_strPagePath)
		{
			// Clear also discards any pending recorded actions, so a load starts with both lists
			// empty.
			Clear();

			// SaveActionList builds the same file name, so the two paths must change together.
			string strActionFilePath = p_strPagePath + "\\action.dat";
			FileUtil.LoadObjectArray(strActionFilePath, m_arrayActionList, typeof(ActionItem));
		}

		public void SaveActionList(string p_strPagePath)
		{
			string strActionFilePath = p_strPagePath + "\\action.dat";
			FileUtil.SaveObjectArray(strActionFilePath, m_arrayActionList);
		}

		public bool CheckupUseResource(byte p_byteResourceNo)
		{
			return false;
		}

		public int GetActionCount()
		{
			return m_arrayActionList.Count;

		}

		public ActionItem GetAction(int p_nIndex)
		{
			// The index is not checked, so an out-of-range value throws
			// ArgumentOutOfRangeException from ArrayList. The cast expects every entry to be an
			// ActionItem.
			return (ActionItem)m_arrayActionList[p_nIndex];
 
		}

		public ActionItem CreateAction(byte p_byteActionType, uint p_u32FrameNo, uint p_u32DrawNo)
		{
			// A new action starts and ends on the same frame, with both byte parameters zero. The
			// returned reference is the same object held in the recording list, so later changes
			// to it carry into the merge.
			ActionItem action = new ActionItem();
			action.ActionType = p_byteActionType;
			action.FrameNo = p_u32FrameNo;
			action.EndFrameNo = p_u32FrameNo;
			action.DrawNo = p_u32DrawNo ;
			action.Byte1Param = 0;
			action.Byte2Param = 0;

			m_arrayRecordingActionList.Add(action);

			return action;
		}

		/// <summary>
		/// Removes the actions inside a selection cut from the audio and closes the gap. It picks
		/// one of four cases by whether the selection touches frame 0 and whether it reaches the
		/// total frame count. If the end is past the total, no branch matches and the list is left
		/// as it is.
		/// </summary>
		public void DeleteSelectionPart(System.UInt32 p_u32SelectionStartMP3FrameNo,
										System.UInt32 p_u32SelectionEndMP3FrameNo,
										System.UInt32 p_u32TotalMP3Frames)
		{
			// Whole timeline selected: nothing survives.
			if(p_u32SelectionStartMP3FrameNo == 0 && p_u32SelectionEndMP3FrameNo == p_u32TotalMP3Frames)
			{
				m_arrayActionList.Clear();
			}
			else if(p_u32SelectionStartMP3FrameNo == 0 && p_u32SelectionEndMP3FrameNo < p_u32TotalMP3Frames)
			{
				ArrayList arrayTempActionList = new ArrayList();
				ActionItem item  = null;
				ActionItem itemtemp = null;
				int index = -1;
				if(m_arrayActionList.Count > 0)
				{
					for(int i = 0; i<m_arrayActionList.Count;i++ )
					{
						item = (ActionItem)m_arrayActionList[i];

						// Start is 0, so the gap length equals the end frame. With end 100, an
						// action at 150 moves to 50. An action exactly at frame 100 counts as
						// inside the selection and is dropped.
						if(item.FrameNo > p_u32SelectionEndMP3FrameNo)
						{
							item.FrameNo -= p_u32SelectionEndMP3FrameNo;
							item.EndFrameNo -= p_u32SelectionEndMP3FrameNo;

							arrayTempActionList.Add(item);
						}
						else
						{
							// index ends as the last removed position. A value of -1 means nothing
							// was removed, and the cleanup loop below does not run.
							index = i;
						}
					}

					// When the list is in frame order, positions 0..index are exactly the removed
					// actions. For each of the listed types, every surviving action with the same
					// DrawNo is also dropped. The scan runs backwards so that RemoveAt does not
					// skip entries.
					for(int i = 0; i <= index; i++)
					{
						itemtemp = (ActionItem)m_arrayActionList[i];
						if( itemtemp.ActionType == (byte)ActionType.FLVRemove || 
							itemtemp.ActionType == (byte)ActionType.FLVUse ||
							itemtemp.ActionType == (byte)ActionType.ImageRemove ||
							itemtemp.ActionType == (byte)ActionType.ImageUse ||
							itemtemp.ActionType == (byte)ActionType.LineRemove ||
							itemtemp.ActionType == (byte)ActionType.LineDraw ||
							itemtemp.ActionType == (byte)ActionType.MP3Remove ||
							itemtemp.ActionType == (byte)ActionType.MP3Use ||
							itemtemp.ActionType == (byte)ActionType.PointerStickStart ||
							itemtemp.ActionType == (byte)ActionType.PointerStickEnd ||
							itemtemp.ActionType == (byte)ActionType.PopBlinkerRemove ||
							itemtemp.ActionType == (byte)ActionType.PopBlinkerShow ||
							itemtemp.ActionType == (byte)ActionType.ShapeRemove ||
							itemtemp.ActionType == (byte)ActionType.ShapeDraw ||
							itemtemp.ActionType == (byte)ActionType.StrokesRemove ||
							itemtemp.ActionType == (byte)ActionType.StrokesGroupCreate ||
							itemtemp.ActionType == (byte)ActionType.SWFRemove ||
							itemtemp.ActionType == (byte)ActionType.SWFUse ||
							itemtemp.ActionType == (byte)ActionType.XMLTextRemove ||
							itemtemp.ActionType == (byte)ActionType.XMLTextUse)
						{
							for(int j = arrayTempActionList.Count - 1; j>=0 ; j--)
							{
								item = (ActionItem)arrayTempActionList[j];
								if(item.DrawNo == itemtemp.DrawNo)
								{
									arrayTempActionList.RemoveAt(j);
								}
							}
						}
					}
				}

				// The shifted items are the same objects that were already renumbered above.
				m_arrayActionList.Clear();
				m_arrayActionList.AddRange(arrayTempActionList);

				arrayTempActionList.Clear();
			}
			else if(p_u32SelectionStartMP3FrameNo > 0 && p_u32SelectionEndMP3FrameNo == p_u32TotalMP3Frames)
			{
				ArrayList arrayTempActionList = new ArrayList();
				ActionItem item = null;
				if(m_arrayActionList.Count > 0)
				{
					for(int i = 0; i<m_arrayActionList.Count;i++ )
					{
						item = (ActionItem)m_arrayActionList[i];
						// The selection runs to the end, so only actions before the start survive,
						// with unchanged frames. No DrawNo cleanup is needed because nothing
						// follows the cut.
						if(item.FrameNo < p_u32SelectionStartMP3FrameNo)
						{
							arrayTempActionList.Add(item);
						}
					}
				}

				m_arrayActionList.Clear();
				m_arrayActionList.AddRange(arrayTempActionList);

				arrayTempActionList.Clear();
			}
			else if(p_u32SelectionStartMP3FrameNo > 0 && p_u32SelectionEndMP3FrameNo < p_u32TotalMP3Frames)
			{
				ArrayList arrayTempActionList1 = new ArrayList();
				ArrayList arrayTempActionList2 = new ArrayList();
				ActionItem item = null;
				bool boolSetIndex = false;
				int indexStart = 0;
				int indexEnd = 0;
				ActionItem itemModify = null;

				if(m_arrayActionList.Count > 0)
				{
					for(int i = 0; i<m_arrayActionList.Count;i++ )
					{
						item = (ActionItem)m_arrayActionList[i];
						if(item.FrameNo < p_u32SelectionStartMP3FrameNo)
						{
							arrayTempActionList1.Add(item);
						}
						else if(item.FrameNo > p_u32SelectionEndMP3FrameNo)
						{
							// Later actions move back by the selection length: with start 100 and
							// end 150, an action at 200 becomes 150.
							item.FrameNo -= (p_u32SelectionEndMP3FrameNo - p_u32SelectionStartMP3FrameNo);
							item.EndFrameNo -= (p_u32SelectionEndMP3FrameNo - p_u32SelectionStartMP3FrameNo);

							arrayTempActionList2.Add(item);
						}
						else
						{
							// indexStart marks the first removed position and indexEnd the last
							// one.
							if(boolSetIndex == false)
							{
								indexStart = i;
								boolSetIndex = true;
							}
							indexEnd = i;
						}
					}

					// boolSetIndex sits in the loop condition so that an empty removal range
					// (indexStart and indexEnd both 0) does not process position 0.
					for(int i = indexStart; boolSetIndex && i<= indexEnd; i++)
					{
						itemModify = (ActionItem)m_arrayActionList[i];
						if( itemModify.ActionType == (byte)ActionType.FLVRemove ||
							itemModify.ActionType == (byte)ActionType.FLVUse ||
							itemModify.ActionType == (byte)ActionType.ImageRemove ||
							itemModify.ActionType == (byte)ActionType.ImageUse ||
							itemModify.ActionType == (byte)ActionType.LineRemove ||
							itemModify.ActionType == (byte)ActionType.LineDraw ||
							itemModify.ActionType == (byte)ActionType.MP3Remove ||
							itemModify.ActionType == (byte)ActionType.MP3Use ||
							itemModify.ActionType == (byte)ActionType.PointerStickStart ||
							itemModify.ActionType == (byte)ActionType.PointerStickEnd ||
							itemModify.ActionType == (byte)ActionType.PopBlinkerRemove ||
							itemModify.ActionType == (byte)ActionType.PopBlinkerShow ||
							itemModify.ActionType == (byte)ActionType.ShapeRemove ||
							itemModify.ActionType == (byte)ActionType.ShapeDraw ||
							itemModify.ActionType == (byte)ActionType.StrokesRemove ||
							itemModify.ActionType == (byte)ActionType.StrokesGroupCreate ||
							itemModify.ActionType == (byte)ActionType.SWFRemove ||
							itemModify.ActionType == (byte)ActionType.SWFUse ||
							itemModify.ActionType == (byte)ActionType.XMLTextRemove ||
							itemModify.ActionType == (byte)ActionType.XMLTextUse)
						{
							// Only actions after the selection are checked for a shared DrawNo.
							// Those before it stay even if they share one.
							for(int j = arrayTempActionList2.Count - 1; j>=0 ; j--)
							{
								item = (ActionItem)arrayTempActionList2[j];
								if(item.DrawNo == itemModify.DrawNo)
								{
									arrayTempActionList2.RemoveAt(j);
								}
							}
						}
					}
				}

				// Putting the before-part ahead of the after-part keeps the original relative
				// order.
				m_arrayActionList.Clear();
				m_arrayActionList.AddRange(arrayTempActionList1);
				m_arrayActionList.AddRange(arrayTempActionList2);

				arrayTempActionList1.Clear();
				arrayTempActionList2.Clear();
			}
		}
		/// <summary>
		/// Works like the middle-selection case of DeleteSelectionPart but does not move later
		/// actions, so their frame numbers stay as they were. A start of 0 works here because no
		/// unsigned FrameNo is below 0, which leaves the before-part empty.
		/// </summary>
		public void DeleteSelectionActionOnly(System.UInt32 p_u32SelectionStartMP3FrameNo,
											  System.UInt32 p_u32SelectionEndMP3FrameNo,
											  System.UInt32 p_u32TotalMP3Frames)
		{
			ArrayList arrayTempActionList1 = new ArrayList();
			ArrayList arrayTempActionList2 = new ArrayList();
			ActionItem item = null;
			ActionItem itemModify = null;
			bool boolSetIndex = false;
			int indexStart = 0;
			int indexEnd = 0;

			if(m_arrayActionList.Count > 0)
			{
				for(int i = 0; i<m_arrayActionList.Count;i++ )
				{
					item = (ActionItem)m_arrayActionList[i];
					if(item.FrameNo < p_u32SelectionStartMP3FrameNo)
					{
						arrayTempActionList1.Add(item);
					}
					else if(item.FrameNo > p_u32SelectionEndMP3FrameNo)
					{
						arrayTempActionList2.Add(item);
					}
					else
					{
						if(boolSetIndex == false)
						{
							indexStart = i;
							boolSetIndex = true;
						}
						indexEnd = i;
					}
				}

				// Same DrawNo cleanup as in DeleteSelectionPart, applied to the actions that
				// follow the selection.
				for(int i = indexStart; boolSetIndex && i<= indexEnd; i++)
				{
					itemModify = (ActionItem)m_arrayActionList[i];
					if( itemModify.ActionType == (byte)ActionType.FLVRemove ||
						itemModify.ActionType == (byte)ActionType.FLVUse ||
						itemModify.ActionType == (byte)ActionType.ImageRemove ||
						itemModify.ActionType == (byte)ActionType.ImageUse ||
						itemModify.ActionType == (byte)ActionType.LineRemove ||
						itemModify.ActionType == (byte)ActionType.LineDraw ||
						itemModify.ActionType == (byte)ActionType.MP3Remove ||
						itemModify.ActionType == (byte)ActionType.MP3Use ||
						itemModify.ActionType == (byte)ActionType.PointerStickStart ||
						itemModify.ActionType == (byte)ActionType.PointerStickEnd ||
						itemModify.ActionType == (byte)ActionType.PopBlinkerRemove ||
						itemModify.ActionType == (byte)ActionType.PopBlinkerShow ||
						itemModify.ActionType == (byte)ActionType.ShapeRemove ||
						itemModify.ActionType == (byte)ActionType.ShapeDraw ||
						itemModify.ActionType == (byte)ActionType.StrokesRemove ||
						itemModify.ActionType == (byte)ActionType.StrokesGroupCreate ||
						itemModify.ActionType == (byte)ActionType.SWFRemove ||
						itemModify.ActionType == (byte)ActionType.SWFUse ||
						itemModify.ActionType == (byte)ActionType.XMLTextRemove ||
						itemModify.ActionType == (byte)ActionType.XMLTextUse)
					{
						for(int j = arrayTempActionList2.Count - 1; j>=0 ; j--)
						{
							item = (ActionItem)arrayTempActionList2[j];
							if(item.DrawNo == itemModify.DrawNo)
							{
								arrayTempActionList2.RemoveAt(j);
							}
						}
					}
				}
			}

			m_arrayActionList.Clear();
			m_arrayActionList.AddRange(arrayTempActionList1);
			m_arrayActionList.AddRange(arrayTempActionList2);

			arrayTempActionList1.Clear();
			arrayTempActionList2.Clear();

		}

		//
		// Sync [offset] When Selection 
		//

		public void SyncSelectionActionOnly(int offset,
											System.UInt32 p_u32SelectionStartMP3FrameNo,
											System.UInt32 p_u32SelectionEndMP3FrameNo,
											System.UInt32 p_u32TotalMP3Frames)
		{
			// Moves by offset only the actions that lie wholly inside the selection: FrameNo at or
			// after the start and EndFrameNo at or before the end. An offset of 0 changes nothing.
			ActionItem item = null;
			
			if(m_arrayActionList.Count > 0)
			{
				for(int i = 0; i<m_arrayActionList.Count;i++ )
				{
					item = (ActionItem)m_arrayActionList[i];
					if(    (item.FrameNo >= p_u32SelectionStartMP3FrameNo)
						&& (item.EndFrameNo <= p_u32SelectionEndMP3FrameNo))
					{
						if(offset < 0)
						{
							
							// A backward move is skipped for any action that would go below frame
							// 0. With offset -30, an action at 20 stays and one at 50 moves to 20.
							// The uint and int operands are compared as long, so the comparison
							// does not wrap.
							if(item.FrameNo >= offset*(-1))
							{
								item.FrameNo = (uint)(item.FrameNo+offset);
								item.EndFrameNo = (uint)(item.EndFrameNo+offset);
							}
						}
						else if(offset > 0)
						{
							// A forward move is skipped if the end would pass the total. With
							// total 1000 and offset 40, an action ending at 970 stays put and one
							// ending at 960 moves. Actions that cannot move keep their frames
							// while their neighbours shift.
							if(item.EndFrameNo <= (p_u32TotalMP3Frames - offset))
							{
								item.FrameNo = (uint)(item.FrameNo+offset);
								item.EndFrameNo = (uint)(item.EndFrameNo+offset);
							}
						}
					}
				}
			}
		}
		
		public void InsertRecordedPart(System.UInt32 p_u32InsertPointMP3FrameNo,
									   System.UInt32 p_u32PartFrames)
		{
			// Recorded actions carry frames counted from the start of the recording, and adding
			// the insert point makes them absolute. With the insert point at 500, a recorded
			// action at 10 becomes 510.
			foreach(ActionItem item in m_arrayRecordingActionList)
			{
				item.FrameNo += p_u32InsertPointMP3FrameNo;
				item.EndFrameNo += p_u32InsertPointMP3FrameNo;
			}

			int index = 0;
			bool boolIndexSetted = false;
			ActionItem itemTemp = null;
			if(m_arrayActionList.Count > 0)
			{
				// Defaults to appending at the end when no existing action is at or after the
				// insert point. An empty list inserts at 0.
				index = m_arrayActionList.Count;
				for(int i = 0; i<m_arrayActionList.Count;i++ )
				{
					itemTemp = (ActionItem)m_arrayActionList[i];
					// Every action at or after the insert point is pushed later by the recorded
					// length (with a part of 200 frames, 600 becomes 800). The first such position
					// is where the recording goes.
					if(itemTemp.FrameNo >= p_u32InsertPointMP3FrameNo)
					{
						if(boolIndexSetted == false)
						{
							index = i;
							boolIndexSetted = true;
						}
						itemTemp.FrameNo += p_u32PartFrames;
						itemTemp.EndFrameNo += p_u32PartFrames;
					}
				}
			}

			// InsertRange copies the references, so clearing the recording list afterwards does
			// not empty what was just inserted.
			m_arrayActionList.InsertRange(index, m_arrayRecordingActionList);
				
			m_arrayRecordingActionList.Clear();
		}

		public void InsertPlayedModifyPart()
		{
			// The early return is needed because the next lines read element 0.
			if(m_arrayRecordingActionList.Count == 0) return;
			
			int index = m_arrayActionList.Count;

			ActionItem item = null;
			item = (ActionItem)m_arrayRecordingActionList[0];
			// Recorded frames are used as they are and nothing is shifted. Only the first recorded
			// action's frame picks the insert position: before the first existing action at or
			// after it, or at the end.
			uint u32SetStartToIndex = item.FrameNo;
			
			if(m_arrayActionList.Count > 0)
			{
				for(int i = 0; i<m_arrayActionList.Count;i++ )
				{
					item = (ActionItem)m_arrayActionList[i];
					if(item.FrameNo >= u32SetStartToIndex)
					{
						index = i ;
						break;
					}
				}
			}

			m_arrayActionList.InsertRange(index, m_arrayRecordingActionList);
				
			m_arrayRecordingActionList.Clear();
		}
	}
}
