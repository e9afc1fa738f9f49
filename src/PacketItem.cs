using System;
using System.Runtime.InteropServices;

namespace ixtalio
{
	/// <summary>
	/// One replayable event of a page. Saved raw into packet.dat by FileUtil.SaveObjectArray,
	/// so the layout is sequential and every field is blittable.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class PacketItem
	{
		public byte PacketType;
		public uint FrameNo;
		public uint DrawNo;
		public byte ByteParam;
		public float FloatParam1;
		public float FloatParam2;
		public float FloatParam3;
		public float FloatParam4;

		public PacketItem()
		{
		}
	}
}
