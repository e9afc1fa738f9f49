/*
 * Provides stateless static helpers for the view layer: Win32 message and mouse constants,
 * synthetic mouse input through user32, rectangle normalization, point conversions, line-segment
 * intersection, enum-keyed icon, name and frame-image lookups, time formatting, opacity blending,
 * ink-space scaling and Bezier point padding. The ink conversions read ScreenDpi, and the time
 * formatting goes through ValueUtil. The icon and image lookups return null when no case matches.
 * EventMouseClick chains EventMouseDown and EventMouseUp with a short pause between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;

namespace ixtalio {
	/// <summary>
	/// 뷰 작업에 필요한 유틸리티 함수들의 집합 입니다.
	/// </summary>
	public class ViewUtil {
		/// <summary>
		/// 마우스 무브 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_MOUSEMOVE = 0x200;
		/// <summary>
		/// 좌 마우스 버튼 다운 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_LBUTTONDOWN = 0x201;
		/// <summary>
		/// 좌 마우스 버튼 업 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_LBUTTONUP = 0x202;
		/// <summary>
		/// 좌 마우스 버튼 더블클릭 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_LBUTTONDBLCLK = 0x203;
		/// <summary>
		/// 우 마우스 버튼 다운 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_RBUTTONDOWN = 0x204;
		/// <summary>
		/// 우 마우스 버튼 업 이벤트를 의미하는 상수.
		/// </summary>
		public const Int32 WM_RBUTTONUP = 0x205;

		/// <summary>
		/// 좌 마우스 버튼을 의미하는 상수
		/// </summary>
		public const Int32 MK_LBUTTON = 0x0001;
		/// <summary>
		/// 우 마우스 버튼을 의미하는 상수
		/// </summary>
		public const Int32 MK_RBUTTON = 0x0002;
		/// <summary>
		/// Shift 키를 의미하는 상수
		/// </summary>
		public const Int32 MK_SHIFT = 0x0004;
		/// <summary>
		/// Control 키를 의미하는 상수
		/// </summary>
		public const Int32 MK_CONTROL = 0x0008;

		/// <summary>
		/// 마우스 무브 이벤트를 의미하는 상수
		/// </summary>
		public const Int32 ME_MOVE = 0x0001;
		/// <summary>
		/// 마우스 좌측 버튼 다운 이벤트를 의미하는 상수
		/// </summary>
		public const Int32 ME_LEFTDOWN = 0x0002;
		/// <summary>
		/// 마우스 좌측 버튼 업 이벤트를 의미하는 상수
		/// </summary>
		public const Int32 ME_LEFTUP = 0x0004;
		/// <summary>
		/// 마우스 우측 버튼 다운 이벤트를 의미하는 상수
		/// </summary>
		public const Int32 ME_RIGHTDOWN = 0x0008;
		/// <summary>
		/// 마우스 우측 버튼 업 이벤트를 의미하는 상수
		/// </summary>
		public const Int32 ME_RIGHTUP = 0x0010;
		/// <summary>
		/// 마우스 이벤트에서 좌표를 절대값으로 처리하는 플래그
		/// </summary>
		public const Int32 ME_ABSOLUTE = 0x8000;

		/// <summary>
		/// 마우스 입력을 의미하는 상수
		/// </summary>
		public const Int32 INPUT_MOUSE = 0x0000;
		/// <summary>
		/// 키보드 입력을 의미하는 상수
		/// </summary>
		public const Int32 INPUT_KEYBOARD = 0x0001;
		/// <summary>
		/// 하드웨어 입력을 의미하는 상수
		/// </summary>
		public const Int32 INPUT_HARDWARE = 0x0002;

		/// <summary>
		/// Has the same value as ME_LEFTDOWN but is typed UInt32. EventMouseDown uses this one for
		/// the left button.
		/// </summary>
		public const UInt32 MOUSEEVENTF_LEFTDOWN = 0x0002;
		public const UInt32 MOUSEEVENTF_LEFTUP = 0x0004;

		/// <summary>
		/// 윈도우에 메시지를 보냅니다.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern Int32 SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// Receives the button flags built in EventMouseDown or EventMouseUp. Both callers pass
		/// zero for dx, dy, dwData and dwExtraInfo and place the cursor beforehand through
		/// Cursor.Position.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern void mouse_event(UInt32 dwFlags, UInt32 dx, UInt32 dy, UInt32 dwData, Int32 dwExtraInfo);

		/// <summary>
		/// Converts the control-relative point to screen coordinates and moves the cursor there. It
		/// then raises a single button-down event with the ME_ABSOLUTE bit set. Only Left and Right
		/// add a button bit; any other MouseButtons value sends ME_ABSOLUTE alone.
		/// </summary>
		public static void EventMouseDown(Control p_ctlTarget, MouseButtons p_mbButtons, Point p_ptPoint) {
			Point ptScreen = p_ctlTarget.PointToScreen(p_ptPoint);

			UInt32 dwFlags = ME_ABSOLUTE;

			switch(p_mbButtons) {
				case MouseButtons.Left: dwFlags |= MOUSEEVENTF_LEFTDOWN; break;
				case MouseButtons.Right: dwFlags |= ME_RIGHTDOWN; break;
			}

			// The cursor is placed before the event is sent, so the press happens over the target
			// control.
			Cursor.Position = new Point(ptScreen.X, ptScreen.Y);

			mouse_event(dwFlags, 0, 0, 0, 0);
		}

		/// <summary>
		/// Mirrors EventMouseDown but sends the button-up bit. The point should match the one given
		/// to EventMouseDown, or the release lands on a different spot.
		/// </summary>
		public static void EventMouseUp(Control p_ctlTarget, MouseButtons p_mbButtons, Point p_ptPoint) {
			Point ptScreen = p_ctlTarget.PointToScreen(p_ptPoint);

			UInt32 dwFlags = ME_ABSOLUTE;

			switch (p_mbButtons) {
				case MouseButtons.Left: dwFlags |= ME_LEFTUP; break;
				case MouseButtons.Right: dwFlags |= ME_RIGHTUP; break;
			}

			Cursor.Position = new Point(ptScreen.X, ptScreen.Y);

			mouse_event(dwFlags, 0, 0, 0, 0);
		}

		/// <summary>
		/// Blocks the calling thread for 50 ms between press and release. Called on the UI thread,
		/// this freezes the window for that time.
		/// </summary>
		public static void EventMouseClick(Control p_ctlTarget, MouseButtons p_mbButtons, Point p_ptPoint) {
			ViewUtil.EventMouseDown(p_ctlTarget, p_mbButtons, p_ptPoint);
			Thread.Sleep(50);
			ViewUtil.EventMouseUp(p_ctlTarget, p_mbButtons, p_ptPoint);
		}

		//*************************** 기본 기능 함수들 ***************************//
		/// <summary>
		/// 윈도우 메시지를 통해 전송된 파라메터에서 좌표를 추출합니다.
		/// </summary>
		public static Point LParamToPoint(Int32 lParam) {
			UInt32 pos = (UInt32)lParam;

			// The low 16 bits hold x and the high 16 bits hold y. Example: 0x00C80064 gives
			// (100, 200). Both parts come out in 0..65535.
			return new Point((Int32)pos & 0xFFFF, (Int32)((pos & 0xFFFF0000) >> 16));
		}

		/// <summary>
		/// GDI+ 의 Rectangle 은 펜의 중앙이 기준이 되기 때문에, 펜의 굵기에 따른 보정치가 필요합니다.
		/// 이 함수는 펜의 굵기에 따른 보정치가 적용된 Rectangle을 리턴합니다.
		/// </summary>
		public static Rectangle GetRealDrawRectangle(Pen p_pPen, Rectangle p_rtRectangle) {
			// The width is truncated to an integer before use. For example, a pen of width 3.7
			// counts as 3, giving a correction of 1.
			int nPenWidth = (Int32)p_pPen.Width;
			int nCorrectionValue = (nPenWidth / 2);

			// A centred pen of width w spills w/2 on each side, so the left and top move in by w/2
			// and the size shrinks by w. Example: pen width 3 and rectangle (10,10,100,50) give
			// (11,11,97,47). For an even width such as 4, the correction is 2 and the size shrinks
			// by 4.
			return new Rectangle(p_rtRectangle.Left + nCorrectionValue, p_rtRectangle.Top + nCorrectionValue, p_rtRectangle.Width - nPenWidth, p_rtRectangle.Height - nPenWidth);
		}

		/// <summary>
		/// Line-Line 교차 검사를 수행합니다.
		/// </summary>
		public static PointF lineIntersect(PointF a1, PointF a2, PointF b1, PointF b2) {
			// Solves a1 + ua·(a2−a1) = b1 + ub·(b2−b1) with Cramer's rule. The two numerators and
			// the shared denominator u_b are computed first.
			float ua_t = (b2.X - b1.X) * (a1.Y - b1.Y) - (b2.Y - b1.Y) * (a1.X - b1.X);
			float ub_t = (a2.X - a1.X) * (a1.Y - b1.Y) - (a2.Y - a1.Y) * (a1.X - b1.X);
			float u_b = (b2.Y - b1.Y) * (a2.X - a1.X) - (b2.X - b1.X) * (a2.Y - a1.Y);

			// A zero denominator means the lines are parallel or collinear, so no single crossing
			// point exists and PointF.Empty is returned.
			if (u_b != 0) {
				float ua = ua_t / u_b;
				float ub = ub_t / u_b;

				// Both parameters must lie in 0..1, so the crossing lies on both segments and not
				// just on their extended lines. Example: a from (0,0) to (10,10) and b from (0,10)
				// to (10,0) give ua = ub = 0.5, which yields (5,5).
				if (0 <= ua && ua <= 1 && 0 <= ub && ub <= 1) {

					// The coordinates are truncated toward zero before being stored in the PointF,
					// so a crossing at (5.7, 3.2) comes back as (5, 3).
					return new PointF((int) (a1.X + ua * (a2.X - a1.X)), (int) (a1.Y + ua * (a2.Y - a1.Y)));
				} else {
					// Callers cannot tell a crossing at exactly (0,0) from no crossing, because
					// both return PointF.Empty.
					return PointF.Empty;
				}
			}

			return PointF.Empty;
		}

		/// <summary>
		/// Rectangle 을 RectangleF 로 변환할때, 좌표값이 이미 변형된(오른쪽에서 왼쪽으로 그린 경우 등) Rectangle 인 경우
		/// 좌표계 오류가 나기 때문에, Rectangle을 regularize 해야합니다. 이 과정에서 Width, Height는 항상 절대값으로
		/// 변환됩니다.
		/// </summary>
		public static RectangleF NormalizeRectangle(Rectangle p_rtRect) {
			RectangleF rtRect = new RectangleF();

			// Right is X + Width, so a negative width makes Right smaller than Left. Example: X =
			// 50 and Width = −20 give Right = 30, which becomes X = 30 and Width = 20.
			if (p_rtRect.Left <= p_rtRect.Right) {
				rtRect.X = (float) Math.Round((float) (p_rtRect.Left));
				rtRect.Width = (float) Math.Round((float) (p_rtRect.Width));
			} else {
				rtRect.X = (float) Math.Round((float) (p_rtRect.Right));
				rtRect.Width = (float) Math.Round((float) (Math.Abs(p_rtRect.Width)));
			}

			// Handles the vertical axis the same way: a negative height moves Y to Bottom and
			// makes the height positive.
			if (p_rtRect.Top <= p_rtRect.Bottom) {
				rtRect.Y = (float) Math.Round((float) (p_rtRect.Top));
				rtRect.Height = (float) Math.Round((float) (p_rtRect.Height));
			} else {
				rtRect.Y = (float) Math.Round((float) (p_rtRect.Bottom));
				rtRect.Height = (float) Math.Round((float) (Math.Abs(p_rtRect.Height)));
			}

			return rtRect;
		}


		/// <summary>
		/// RectangleF 를 Rectangle 로 변환할때, 좌표값이 이미 변형된(오른쪽에서 왼쪽으로 그린 경우 등) RectangleF 인 경우
		/// 좌표계 오류가 남기 때문에, RectangleF를 regularize 해야합니다. 이 과정에서 Width, Height는 항상 절대값 정수로
		/// 변환됩니다.
		/// </summary>
		public static Rectangle NormalizeRectangle(RectangleF p_rtRect) {
			Rectangle rtRect = new Rectangle();

			// The float variant rounds each edge with Math.Round, which uses banker's rounding.
			// Example: X = 2.5 becomes 2 and X = 3.5 becomes 4.
			if (p_rtRect.Left <= p_rtRect.Right) {
				rtRect.X = (int) Math.Round(p_rtRect.Left);
				rtRect.Width = (int) Math.Round(p_rtRect.Width);
			} else {
				rtRect.X = (int) Math.Round(p_rtRect.Right);
				rtRect.Width = (int) Math.Round((Math.Abs(p_rtRect.Width)));
			}

			// A negative height is flipped the same way as a negative width. Example: Y = 40.4 and
			// Height = −10.6 give Bottom = 29.8, so Y = 30 and Height = 11.
			if (p_rtRect.Top <= p_rtRect.Bottom) {
				rtRect.Y = (int) Math.Round(p_rtRect.Top);
				rtRect.Height = (int) Math.Round(p_rtRect.Height);
			} else {
				rtRect.Y = (int) Math.Round(p_rtRect.Bottom);
				rtRect.Height = (int) Math.Round(Math.Abs(p_rtRect.Height));
			}

			return rtRect;
		}

		/// <summary>
		/// PointF 를 정수화 해서 Point 로 변경합니다.
		/// </summary>
		public static Point PointFToPoint(PointF p_ptPoint) {
			// Each axis is rounded with Math.Round, so 1.5 becomes 2 and 2.5 also becomes 2 (ties
			// go to the even number).
			return new Point((Int32) Math.Round(p_ptPoint.X), (Int32) Math.Round(p_ptPoint.Y));
		}

		/// <summary>
		/// Point 를 부동소수점화 해서 PointF 로 변경합니다.
		/// </summary>
		public static PointF PointToPointF(Point p_ptPoint) {
			return new PointF((float) p_ptPoint.X, (float) p_ptPoint.Y);
		}
		//****************************************************************//

		//*************************** Icon 을 얻어오는 함수들 ***************************//
		/// <summary>
		/// 리소스 타입에 해당하는 Icon 을 얻어옵니다.
		/// </summary>
		public static Icon GetResouceTypeIcon(ResourceType p_enumResourceType) {
			// The GIF, JPG and PNG types share one image icon. Any type not listed returns null.
			Icon iconResult = null;
			switch (p_enumResourceType) {
				case ResourceType.GifImage:
				case ResourceType.JpgImage:
				case ResourceType.PngImage: iconResult = Properties.Resources.이미지1; break;
				case ResourceType.MP3: iconResult = Properties.Resources.mp31; break;
				case ResourceType.SwfFlash: iconResult = Properties.Resources.플래시1; break;
				case ResourceType.FlvFlash: iconResult = Properties.Resources.동영상1; break;
				case ResourceType.RichXML: iconResult = Properties.Resources.텍스트1; break;
			}

			return iconResult;
		}
		//****************************************************************//

		//*************************** 설명서 관련 유틸 함수들 ***************************//
		public static string GetActionName(ActionType p_enumActionType) {
			// Maps each action to its Korean display label, one case per enum member. Any value
			// not listed returns an empty string.
			switch (p_enumActionType) {
				case ActionType.StrokesGroupCreate: return "펜그리기";
				case ActionType.StrokesDrawProperty: return "펜그리기 속성변경";
				case ActionType.StrokesMove: return "펜그리기 이동";
				case ActionType.StrokesBoundsChange: return "펜그리기 크기변경";
				case ActionType.StrokesRemove: return "펜그리기 제거";
				case ActionType.StrokesReserved1: return "펜그리기 예약1";
				case ActionType.StrokesReserved2: return "펜그리기 예약2";
				case ActionType.StrokesReserved3: return "펜그리기 예약3";

				case ActionType.LineDraw: return "직선 그리기";
				case ActionType.LineDrawProperty: return "직선 속성변경";
				case ActionType.LinePointMove: return "직선 끝점변경";
				case ActionType.LineRemove: return "직선 제거";
				case ActionType.LineReserved1: return "직선 예약1";
				case ActionType.LineReserved2: return "직선 예약2";
				case ActionType.LineReserved3: return "직선 예약3";

				case ActionType.ShapeDraw: return "도형 그리기";
				case ActionType.ShapeDrawProperty: return "도형 속성변경";
				case ActionType.ShapeMove: return "도형 이동";
				case ActionType.ShapeBoundsChange: return "도형 크기변경";
				case ActionType.ShapeRemove: return "도형 제거";
				case ActionType.ShapeReserved1: return "도형 예약1";
				case ActionType.ShapeReserved2: return "도형 예약2";
				case ActionType.ShapeReserved3: return "도형 예약3";

				case ActionType.FLVUse: return "FLV 동영상 보이기";
				case ActionType.FLVMediaPlay: return "FLV 동영상 재생";
				case ActionType.FLVMediaPause: return "FLV 동영상 일시정지";
				case ActionType.FLVMediaStop: return "FLV 동영상 정지";
				case ActionType.FLVMediaPosition: return "FLV 동영상 재생위치 변경";
				case ActionType.FLVMove: return "FLV 동영상 이동";
				case ActionType.FLVBoundsChange: return "FLV 동영상 크기변경";
				case ActionType.FLVRemove: return "FLV 동영상 제거";
				case ActionType.FLVReserved1: return "FLV 동영상 예약1";
				case ActionType.FLVReserved2: return "FLV 동영상 예약2";
				case ActionType.FLVReserved3: return "FLV 동영상 예약3";

				case ActionType.SWFUse: return "SWF 플래시 보이기";
				case ActionType.SWFMouseDown: return "SWF 플래시 마우스 클릭";
				case ActionType.SWFMove: return "SWF 플래시 이동";
				case ActionType.SWFBoundsChange: return "SWF 플래시 크기변경";
				case ActionType.SWFRemove: return "SWF 플래시 제거";
				case ActionType.SWFReserved1: return "SWF 플래시 예약1";
				case ActionType.SWFReserved2: return "SWF 플래시 예약2";
				case ActionType.SWFReserved3: return "SWF 플래시 예약3";

				case ActionType.ImageUse: return "IMG 이미지 보이기";
				case ActionType.ImageMove: return "IMG 이미지 이동";
				case ActionType.ImageBoundsChange: return "IMG 이미지 크기변경";
				case ActionType.ImageRemove: return "IMG 이미지 제거";
				case ActionType.ImageReserved1: return "IMG 이미지 예약1";
				case ActionType.ImageReserved2: return "IMG 이미지 예약2";
				case ActionType.ImageReserved3: return "IMG 이미지 예약3";

				case ActionType.MP3Use: return "MP3 플레이어 보이기";
				case ActionType.MP3MediaPlay: return "MP3 플레이어 재생";
				case ActionType.MP3MediaPause: return "MP3 플레이어 일시정지";
				case ActionType.MP3MediaStop: return "MP3 플레이어 정지";
				case ActionType.MP3MediaPosition: return "MP3 플레이어 재생위치 변경";
				case ActionType.MP3Move: return "MP3 플레이어 이동";
				case ActionType.MP3Remove: return "MP3 플레이어 제거";
				case ActionType.MP3Reserved1: return "MP3 플레이어 예약1";
				case ActionType.MP3Reserved2: return "MP3 플레이어 예약2";
				case ActionType.MP3Reserved3: return "MP3 플레이어 예약3";

				case ActionType.XMLTextUse: return "TXT 텍스트 보이기";
				case ActionType.XMLTextMove: return "TXT 텍스트 이동";
				case ActionType.XMLTextRemove: return "TXT 텍스트 제거";
				case ActionType.XMLTextReserved1: return "TXT 텍스트 예약1";
				case ActionType.XMLTextReserved2: return "TXT 텍스트 예약2";
				case ActionType.XMLTextReserved3: return "TXT 텍스트 예약3";

				case ActionType.PopBlinkerShow: return "팝블링커 보이기";
				case ActionType.PopBlinkerMove: return "팝블링커 이동";
				case ActionType.PopBlinkerRemove: return "팝블링커 제거";
				case ActionType.PopBlinkerReserved1: return "팝블링커 예약1";
				case ActionType.PopBlinkerReserved2: return "팝블링커 예약2";
				case ActionType.PopBlinkerReserved3: return "팝블링커 예약3";

				case ActionType.PageViewPortChange: return "화면영역 이동";

				case ActionType.PointerStickStart: return "지시봉 시작";
				case ActionType.PointerStickEnd: return "지시봉 끝";

				case ActionType.JumpPoint: return "구간 설정";
			}

			return "";
		}

		public static string GetMinuteSecondFromMilliseconds(UInt32 p_nMilliseconds) {
			// The millisecond-to-second conversion is left to ValueUtil. Minutes and seconds are
			// then split from the whole seconds.
			UInt32 nSecond = ValueUtil.MillisecondsToSeconds(p_nMilliseconds);

			Int32 nMinute = (Int32) (nSecond / 60);
			Int32 nSecondRest = (Int32) (nSecond % 60);

			// D2 pads to two digits. Example: 125 seconds becomes "02:05". Past 99 minutes the
			// minute part grows, for instance 6000 seconds gives "100:00".
			return String.Format("{0:D2}", nMinute) + ":" + String.Format("{0:D2}", nSecondRest);
		}

		public static string GetMinuteSecondFromMP3Frames(UInt32 p_nMP3Frames) {
			// MP3 frames are turned into milliseconds by ValueUtil and then formatted as "mm:ss"
			// by GetMinuteSecondFromMilliseconds.
			UInt32 nMilliseconds = ValueUtil.ConvertMP3FramesToMilliseconds(p_nMP3Frames);

			return GetMinuteSecondFromMilliseconds(nMilliseconds);
		}

		public static Icon GetActionTypeIcon(ActionType p_enumActionType) {
			// Every action in a family shares one icon, including the Reserved members. Values
			// outside the listed cases return null.
			Icon iconResult = null;

			switch (p_enumActionType) {
				case ActionType.StrokesGroupCreate:
				case ActionType.StrokesDrawProperty:
				case ActionType.StrokesMove:
				case ActionType.StrokesBoundsChange:
				case ActionType.StrokesRemove:
				case ActionType.StrokesReserved1:
				case ActionType.StrokesReserved2:
				case ActionType.StrokesReserved3: iconResult = Properties.Resources.펜그리기; break;

				case ActionType.FLVUse:
				case ActionType.FLVMediaPlay:
				case ActionType.FLVMediaPause:
				case ActionType.FLVMediaStop:
				case ActionType.FLVMediaPosition:
				case ActionType.FLVMove:
				case ActionType.FLVBoundsChange:
				case ActionType.FLVRemove:
				case ActionType.FLVReserved1:
				case ActionType.FLVReserved2:
				case ActionType.FLVReserved3: iconResult = Properties.Resources.동영상1; break;

				case ActionType.ImageUse:
				case ActionType.ImageMove:
				case ActionType.ImageBoundsChange:
				case ActionType.ImageRemove:
				case ActionType.ImageReserved1:
				case ActionType.ImageReserved2:
				case ActionType.ImageReserved3: iconResult = Properties.Resources.이미지1; break;

				case ActionType.JumpPoint: iconResult = Properties.Resources.구간설정1; break;

				case ActionType.LineDraw:
				case ActionType.LineDrawProperty:
				case ActionType.LinePointMove:
				case ActionType.LineRemove:
				case ActionType.LineReserved1:
				case ActionType.LineReserved2:
				case ActionType.LineReserved3: iconResult = Properties.Resources.직선1; break;

				case ActionType.MP3Use:
				case ActionType.MP3MediaPlay:
				case ActionType.MP3MediaPause:
				case ActionType.MP3MediaStop:
				case ActionType.MP3MediaPosition:
				case ActionType.MP3Move:
				case ActionType.MP3Remove:
				case ActionType.MP3Reserved1:
				case ActionType.MP3Reserved2:
				case ActionType.MP3Reserved3: iconResult = Properties.Resources.mp31; break;

				case ActionType.PageViewPortChange: iconResult = Properties.Resources.화면영역이동1; break;

				case ActionType.PointerStickStart:
				case ActionType.PointerStickEnd: iconResult = Properties.Resources.지시봉1; break;

				case ActionType.PopBlinkerShow:
				case ActionType.PopBlinkerMove:
				case ActionType.PopBlinkerRemove:
				case ActionType.PopBlinkerReserved1:
				case ActionType.PopBlinkerReserved2:
				case ActionType.PopBlinkerReserved3: iconResult = Properties.Resources.팝블링커1; break;

				case ActionType.ShapeDraw:
				case ActionType.ShapeDrawProperty:
				case ActionType.ShapeMove:
				case ActionType.ShapeBoundsChange:
				case ActionType.ShapeRemove:
				case ActionType.ShapeReserved1:
				case ActionType.ShapeReserved2:
				case ActionType.ShapeReserved3: iconResult = Properties.Resources.도형1; break;

				case ActionType.SWFUse:
				case ActionType.SWFMouseDown:
				case ActionType.SWFMove:
				case ActionType.SWFBoundsChange:
				case ActionType.SWFRemove:
				case ActionType.SWFReserved1:
				case ActionType.SWFReserved2:
				case ActionType.SWFReserved3: iconResult = Properties.Resources.플래시1; break;

				case ActionType.XMLTextUse:
				case ActionType.XMLTextMove:
				case ActionType.XMLTextRemove:
				case ActionType.XMLTextReserved1:
				case ActionType.XMLTextReserved2:
				case ActionType.XMLTextReserved3: iconResult = Properties.Resources.텍스트1; break;
			}

			return iconResult;
		}



		public static Image GetPageBGImage(LectureImageType p_enumLectureImageType) {
			// The LectureImage type uses the white-board background. Any other value returns null.
			Image imageResult = null;

			switch (p_enumLectureImageType) {
				case LectureImageType.LectureImage: imageResult = Properties.Resources.WhiteBoardFrameBG; break;
				case LectureImageType.BlackBoard: imageResult = Properties.Resources.BlackBoardFrameBG; break;
				case LectureImageType.WhiteNote: imageResult = Properties.Resources.WhiteNoteFrameBG; break;
			}

			return imageResult;
		}

		public static Image GetPageFrameImage(LectureImageType p_enumLectureImageType, DirectionType p_enumDirectionType) {
			Image imageResult = null;

			// Picks a frame piece for one of the eight edges or corners within the chosen board
			// style. Any type or direction not listed returns null.
			switch (p_enumLectureImageType) {
				case LectureImageType.LectureImage: {
					switch (p_enumDirectionType) {
						case DirectionType.Left: imageResult = Properties.Resources.WhiteBoardFrameL; break;
						case DirectionType.Top: imageResult = Properties.Resources.WhiteBoardFrameT; break;
						case DirectionType.Right: imageResult = Properties.Resources.WhiteBoardFrameR; break;
						case DirectionType.Bottom: imageResult = Properties.Resources.WhiteBoardFrameB; break;
						case DirectionType.LeftTop: imageResult = Properties.Resources.WhiteBoardFrameLT; break;
						case DirectionType.RightTop: imageResult = Properties.Resources.WhiteBoardFrameRT; break;
						case DirectionType.LeftBottom: imageResult = Properties.Resources.WhiteBoardFrameLB; break;
						case DirectionType.RightBottom: imageResult = Properties.Resources.WhiteBoardFrameRB; break;
					}
				} break;

				case LectureImageType.WhiteNote: {
					switch (p_enumDirectionType) {
						case DirectionType.Left: imageResult = Properties.Resources.WhiteNoteFrameL; break;
						case DirectionType.Top: imageResult = Properties.Resources.WhiteNoteFrameT; break;
						case DirectionType.Right: imageResult = Properties.Resources.WhiteNoteFrameR; break;
						case DirectionType.Bottom: imageResult = Properties.Resources.WhiteNoteFrameB; break;
						case DirectionType.LeftTop: imageResult = Properties.Resources.WhiteNoteFrameLT; break;
						case DirectionType.RightTop: imageResult = Properties.Resources.WhiteNoteFrameRT; break;
						case DirectionType.LeftBottom: imageResult = Properties.Resources.WhiteNoteFrameLB; break;
						case DirectionType.RightBottom: imageResult = Properties.Resources.WhiteNoteFrameRB; break;
					}
				} break;

				case LectureImageType.BlackBoard: {
					switch (p_enumDirectionType) {
						case DirectionType.Left: imageResult = Properties.Resources.BlackBoardFrameL; break;
						case DirectionType.Top: imageResult = Properties.Resources.BlackBoardFrameT; break;
						case DirectionType.Right: imageResult = Properties.Resources.BlackBoardFrameR; break;
						case DirectionType.Bottom: imageResult = Properties.Resources.BlackBoardFrameB; break;
						case DirectionType.LeftTop: imageResult = Properties.Resources.BlackBoardFrameLT; break;
						case DirectionType.RightTop: imageResult = Properties.Resources.BlackBoardFrameRT; break;
						case DirectionType.LeftBottom: imageResult = Properties.Resources.BlackBoardFrameLB; break;
						case DirectionType.RightBottom: imageResult = Properties.Resources.BlackBoardFrameRB; break;
					}
				} break;
			}

			return imageResult;
		}
		//****************************************************************//

		//*************************** 퀴즈 관련 유틸 함수들 ***************************//
		public static Icon GetOXIcon(bool p_bBool) {
			Icon iconResult = null;

			// True maps to the O icon and false to the X icon, so the method never returns null.
			if (p_bBool) {
				iconResult = Properties.Resources.O;
			} else if (!p_bBool) {
				iconResult = Properties.Resources.X;
			}

			return iconResult;
		}
		//****************************************************************//

		//*************************** 이미지 관련 유틸 함수들 ***************************//
		/// <summary>
		/// 원본 이미지에 불투명도를 적용해서 리턴합니다.
		/// 원본 이미지의 투명한 공간도 불투명하게 변경됩니다.
		/// </summary>
		public static Bitmap GetOpacityImage(Image p_imgImage, Int32 p_nOpacity) {
			// The result is a new bitmap the size of the source. The caller owns it and must
			// dispose of it.
			Bitmap imgResult = new Bitmap(p_imgImage.Width, p_imgImage.Height);

			Graphics gWorking = Graphics.FromImage(imgResult);

			ColorMatrix clmt = new ColorMatrix();
			// Matrix33 scales the alpha channel. p_nOpacity is a percentage, so 50 gives 0.5;
			// dividing by 100F keeps the fraction that integer division would drop.
			clmt.Matrix33 = p_nOpacity / 100F;

			ImageAttributes imgattr = new ImageAttributes();
			imgattr.SetColorMatrix(clmt, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

			// The whole source is drawn at its original size through the colour matrix, so only
			// alpha changes.
			gWorking.DrawImage(p_imgImage, new Rectangle(0, 0, imgResult.Width, imgResult.Height), 0, 0, p_imgImage.Width, p_imgImage.Height, GraphicsUnit.Pixel, imgattr);
			gWorking.Dispose();

			return imgResult;
		}
		//****************************************************************//

		//*************************** 화면 관련 유틸 함수들 ***************************//

		/// <summary>
		/// 지정된 컨트롤 좌표를 월드 스크린 좌표를 거쳐, 다른 컨트롤 좌표로 변환합니다.
		/// </summary>
		public static Point ConvertControlPoint(Control p_ctrlSourc, Point p_ptPoint, Control p_ctlDest) {
			// Goes through screen coordinates so the two controls can sit in different parents or
			// windows.
			return p_ctlDest.PointToClient(p_ctrlSourc.PointToScreen(p_ptPoint));
		}

		/// <summary>
		/// 잉크에서 사용하는 좌표계인 Inch 단위의 En 을 픽셀 좌표로 변환합니다.
		/// </summary>
		public static Point ConvertInkSpaceToPixel(Point p_ptPoint) {

			Point ptResult = p_ptPoint;
			// 2540 ink units make one inch. Example: 2540 units at 96 DPI give 2540 × 96 / 2540 =
			// 96 pixels. The X and Y axes use their own DPI values.
			ptResult.X = (Int32) Math.Round((p_ptPoint.X * ScreenDpi.DpiX) / 2540f);
			ptResult.Y = (Int32) Math.Round((p_ptPoint.Y * ScreenDpi.DpiY) / 2540f);

			return ptResult;
		}

		/// <summary>
		/// 픽셀 좌표를 잉크에서 사용하는 좌표계인 Inch 단위의 En 으로 변환합니다.
		/// </summary>
		public static Point ConvertPixelToInkSpace(Point p_ptPoint) {

			Point ptResult = p_ptPoint;
			// Reverses ConvertInkSpaceToPixel. Example: 96 pixels at 96 DPI give 96 × 2540 / 96 =
			// 2540 units. Because both directions round, a round trip can be off by one.
			ptResult.X = (Int32) Math.Round((p_ptPoint.X * 2540f) / ScreenDpi.DpiX);
			ptResult.Y = (Int32) Math.Round((p_ptPoint.Y * 2540f) / ScreenDpi.DpiY);

			return ptResult;
		}

		/// <summary>
		/// 인식된 포인트들 끝에 3차 베지어 주인공들을 추가함으로 인해, 화면에 라인이 안그려질 현상을 방어한다.
		/// </summary>
		public static PointF[] GetBezierablePoints(PointF[] p_arrayPoints) {

			// Null or empty input returns null, not an empty array.
			if(p_arrayPoints == null) {

				return null;
			}

			int nPointCount = p_arrayPoints.Length;
			
			if(nPointCount == 0) {

				return null;
			}

			// Works on a clone, so the caller's array is never changed.
			PointF[] arrayNewPoints = p_arrayPoints.Clone() as PointF[];

			PointF cubicLastBezierPoint = new PointF();

			// A cubic Bezier array needs 3n+1 points. A single point is padded with three more to
			// reach 4, each one 0.1 further along both axes.
			if(nPointCount == 1) {

				List<PointF> listPoint = arrayNewPoints.ToList();

				cubicLastBezierPoint.X = arrayNewPoints[nPointCount - 1].X;
				cubicLastBezierPoint.Y = arrayNewPoints[nPointCount - 1].Y;
				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				return listPoint.ToArray();

			} else if((nPointCount - 1) % 3 == 1) {

				List<PointF> listPoint = arrayNewPoints.ToList();

				cubicLastBezierPoint.X = arrayNewPoints[nPointCount - 1].X;
				cubicLastBezierPoint.Y = arrayNewPoints[nPointCount - 1].Y;
				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				return listPoint.ToArray();

			} else if((nPointCount - 1) % 3 == 2) {

				List<PointF> listPoint = arrayNewPoints.ToList();

				cubicLastBezierPoint.X = arrayNewPoints[nPointCount - 1].X;
				cubicLastBezierPoint.Y = arrayNewPoints[nPointCount - 1].Y;
				cubicLastBezierPoint.X += 0.1f;
				cubicLastBezierPoint.Y += 0.1f;

				listPoint.Add(cubicLastBezierPoint);

				return listPoint.ToArray();

			}

			// A count that is already 3n+1, such as 4 or 7, is returned as the unchanged clone.
			return arrayNewPoints;
		}

		/// <summary>
		/// 폰트스타일을 얻습니다.
		/// </summary>
		public static FontStyle GetFontStyle(bool p_boolBold, bool p_boolItalic, bool p_boolUnderline) {
			FontStyle enumResult = FontStyle.Regular;

			// Each branch returns the bitwise OR of the flags that are true. All false gives
			// Regular.
			if (!p_boolBold && !p_boolItalic && !p_boolUnderline) {
				enumResult = FontStyle.Regular;
			} else if (p_boolBold && !p_boolItalic && !p_boolUnderline) {
				enumResult = FontStyle.Bold;
			} else if (!p_boolBold && p_boolItalic && !p_boolUnderline) {
				enumResult = FontStyle.Italic;
			} else if (!p_boolBold && !p_boolItalic && p_boolUnderline) {
				enumResult = FontStyle.Underline;
			} else if (p_boolBold && p_boolItalic && !p_boolUnderline) {
				enumResult = FontStyle.Bold | FontStyle.Italic;
			} else if (!p_boolBold && p_boolItalic && p_boolUnderline) {
				enumResult = FontStyle.Italic | FontStyle.Underline;
			} else if (p_boolBold && !p_boolItalic && p_boolUnderline) {
				enumResult = FontStyle.Bold | FontStyle.Underline;
			} else if (p_boolBold && p_boolItalic && p_boolUnderline) {
				enumResult = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
			}

			return enumResult;
		}

		/// <summary>
		/// 펜의 굵기를 얻습니다
		/// </summary>
		public static float GetLineWidth(LineThickness p_enumLineThickness) {

			// Any value not listed falls through to 2.5, the same width as Thin.
			switch (p_enumLineThickness) {
				case LineThickness.VeryThin: return 1.5f;
				case LineThickness.Thin: return 2.5f;
				case LineThickness.Thick: return 4.5f;
				case LineThickness.VeryThick: return 12.5f;
			}

			return 2.5f;
		}

		/// <summary>
		/// Color 테이블의 Index를 구합니다.
		/// </summary>
		public static int GetColorIndex(Color p_colorColor) {
			// Compares only R, G and B, so alpha is ignored. Returns the index of the first table
			// entry whose RGB matches, or −1 if none does.
			foreach (Color colorData in ColorTable.ColorArray) {
				if (colorData.R == p_colorColor.R
					&& colorData.G == p_colorColor.G
					&& colorData.B == p_colorColor.B) {
					return Array.IndexOf(ColorTable.ColorArray, colorData);
				}
			}
			return -1;
		}

		/// <summary>
		/// 콤보박스의 인덱스를 구합니다.
		/// </summary>
		public static int GetComboBoxItemIndex(ComboBox.ObjectCollection p_ocObjectCollection, string p_strItemText) {

			String strItemText = "";

			for (int nCount = 0; nCount < p_ocObjectCollection.Count; nCount++) {

				// Compares each item's ToString result with an ordinal, case-sensitive Equals. The
				// first match wins, and −1 means no match.
				strItemText = p_ocObjectCollection[nCount].ToString();
				if (strItemText.Equals(p_strItemText)) {
					return nCount;
				}
			}

			return -1;
		}
		//****************************************************************//
	}
}
