using System;
using System.Runtime.InteropServices;

namespace ixtalio
{
	/// <summary>
	/// One row of a page's action list. Saved raw into action.dat by FileUtil.SaveObjectArray,
	/// so the layout is sequential and every field is blittable.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class ActionItem
	{
		public byte ActionType;
		public uint FrameNo;
		public uint EndFrameNo;
		public uint DrawNo;
		public byte Byte1Param;
		public byte Byte2Param;

		public ActionItem()
		{
		}
	}
}
