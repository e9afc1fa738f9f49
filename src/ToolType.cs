/*
 * Byte-backed tool kinds; SelectorTool is set apart at 100, after JumpPointTool at 8.
 */
namespace ixtalio
{
	public enum ToolType : byte
	{
		None,
		PenTool,
		ShapeTool,
		LineTool,
		PointerStickTool,
		PopBlinker1Tool,
		PopBlinker2Tool,
		PopBlinker3Tool,
		JumpPointTool,
		SelectorTool = 100
	}
}
