/*
 * Declares the delegate signatures used for callbacks on draw objects, stylus input and media
 * playback.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ixtalio
{
	public delegate void INVOKERECORDPROC();
	/// <summary>
	/// Draw-object callbacks pass the DrawParent first; stroke start and end carry nothing else.
	/// </summary>
	public delegate void eventDrawStrokesStrokeStart(DrawParent p_dpDraw);
	public delegate void eventDrawStrokesStrokePoint(DrawParent p_dpDraw, float p_fX, float p_fY);
	public delegate void eventDrawStrokesStrokeEnd(DrawParent p_dpDraw);
	/// <summary>
	/// Line events carry both endpoints, (X1, Y1) and (X2, Y2); the Changing and Changed forms
	/// share one signature.
	/// </summary>
	public delegate void eventDrawLinePointChanging(DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2);
	public delegate void eventDrawLinePointChanged(DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2);
	/// <summary>
	/// Bounds events carry the position followed by the width and height.
	/// </summary>
	public delegate void eventDrawBoundsChanging(DrawParent p_dpDraw, float p_fX, float p_fY, float p_fWidth, float p_fHeight);
	public delegate void eventDrawBoundsChanged(DrawParent p_dpDraw, float p_fX, float p_fY, float p_fWidth, float p_fHeight);
	/// <summary>
	/// Media positions are ints; only play and position report one.
	/// </summary>
	public delegate void eventDrawMediaPlay(DrawParent p_dpDraw, int p_nPosition);
	public delegate void eventDrawMediaPause(DrawParent p_dpDraw);
	public delegate void eventDrawMediaStop(DrawParent p_dpDraw);
	public delegate void eventDrawMediaPosition(DrawParent p_dpDraw, int p_nPosition);
	/// <summary>
	/// Mouse-down callbacks carry the pressed buttons and the point as floats.
	/// </summary>
	public delegate void eventDrawMouseDown(DrawParent p_dpDraw, MouseButtons p_enumMouseButtons, float p_fX, float p_fY);
	public delegate void eventDrawMove(DrawParent p_dpDraw, float p_fX, float p_fY);
	/// <summary>
	/// Stylus callbacks carry a strokes group number and the point.
	/// </summary>
	public delegate void eventStylusPenDown(int p_nStrokesGroupNo, PointF p_ptPoint);
	public delegate void eventStylusPenUp(int p_nStrokesGroupNo, PointF p_ptPoint);
	public delegate void eventStylusPenMove(int p_nStrokesGroupNo, PointF p_ptPoint);
	/// <summary>
	/// The FLV forms mirror the draw-media ones but omit the DrawParent.
	/// </summary>
	public delegate void eventFLVPlay(int p_nPosition);
	public delegate void eventFLVPause();
	public delegate void eventFLVStop();
	public delegate void eventFLVMouseDown(MouseButtons p_enumMouseButtons, float p_fX, float p_fY);
	public delegate void eventFLVPosition(int p_nPosition);
	/// <summary>
	/// The MP3 forms have the same shape as the FLV ones.
	/// </summary>
	public delegate void eventMP3MouseDown(MouseButtons p_enumMouseButtons, float p_fX, float p_fY);
	public delegate void eventMP3Play(int p_nPosition);
	public delegate void eventMP3Pause();
	public delegate void eventMP3Stop();
	public delegate void eventMP3Position(int p_nPosition);
	public delegate void eventTextInputComplete();
}
