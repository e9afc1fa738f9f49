/*
 * Drives an InkPanel subclass with synthetic mouse events and records as text the stylus pen
 * events it raises. It checks that nothing comes out while ink mode is off, that points arrive in
 * the mouse's pixel coordinates, and that strokes are numbered into groups by their distance from
 * the last stroke and the pause since it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    public class InkPanelTests
    {
        // Lets the test move the panel's mouse, which the stylus stand-in turns into pen packets.
        class MousedInkPanel : InkPanel
        {
            public void Drag(int x1, int y1, int x2, int y2)
            {
                // Each drag is one down, one move and one up, so with ink mode on it yields three
                // events.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
            }
        }

        [Fact]
        public void MouseDragGivesPixelPenEventsGroupedByDistanceAndPause()
        {
            using (MousedInkPanel panel = new MousedInkPanel())
            {
                using (Graphics graphics = panel.CreateGraphics())
                {
                    // The DPI is taken from the panel's own Graphics before any drag, and the
                    // expected points below equal the mouse coordinates given to Drag.
                    panel.DpiX = graphics.DpiX;
                    panel.DpiY = graphics.DpiY;
                }
                List<string> events = new List<string>();
                panel.StylusPenDown += (g, p) => events.Add("down " + g + " " + Math.Round(p.X) + "," + Math.Round(p.Y));
                panel.StylusPenMove += (g, p) => events.Add("move " + g + " " + Math.Round(p.X) + "," + Math.Round(p.Y));
                panel.StylusPenUp += (g, p) => events.Add("up " + g + " " + Math.Round(p.X) + "," + Math.Round(p.Y));

                panel.InkMode = false;
                panel.Drag(10, 10, 20, 20);
                Assert.Empty(events);

                panel.InkMode = true;
                panel.Drag(100, 100, 150, 120);
                // From the previous end at (150,120) to (160,130) is about 14 px, so group 1 goes
                // on.
                panel.Drag(160, 130, 170, 140);     // near and soon: same group
                // From (170,140) to (300,140) is 130 px, so group 2 starts.
                panel.Drag(300, 140, 310, 150);     // more than 70 px away: new group
                Thread.Sleep(2100);
                // Only 10 px from (310,150), but the 2.1 s sleep is past the pause limit, so group
                // 3 starts.
                panel.Drag(320, 150, 330, 160);     // near but after 2000 ms: new group

                Assert.Equal(new[]
                {
                    "down 1 100,100", "move 1 150,120", "up 1 150,120",
                    "down 1 160,130", "move 1 170,140", "up 1 170,140",
                    "down 2 300,140", "move 2 310,150", "up 2 310,150",
                    "down 3 320,150", "move 3 330,160", "up 3 330,160"
                }, events);
            }
        }
    }
}
