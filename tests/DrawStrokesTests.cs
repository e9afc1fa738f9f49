using System.Drawing;
using Xunit;

namespace ixtalio.Tests
{
    public class DrawStrokesTests
    {
        // Stroke packets replayed in StopModeProcessor.PacketPlay's order: group create (bounds
        // Empty), property, start/point/end, then a move packet (6) that keeps the size.
        [Fact]
        public void ReplayedStrokeGroupGrowsFromItsPointsAndMovesWithAMovePacket()
        {
            DrawManager dmDraws = new DrawManager();
            DrawStrokes dsStrokes = new DrawStrokes(new InkPanel(), 1, null, 0, 0, LineThickness.Thin);
            dsStrokes.Bounds = RectangleF.Empty;
            dmDraws.AddDraw(dsStrokes);

            DrawStrokes dsTarget = (DrawStrokes)dmDraws.FindDrawByDrawNo(1);
            dsTarget.StrokeColorIndex = 6;
            dsTarget.StrokeThickness = LineThickness.Thick;
            dsTarget.StrokeOpacity = 100;
            dsTarget.PrepareStroke();
            dsTarget.AddNewPoint(new PointF(10, 20));
            dsTarget.AddNewPoint(new PointF(50, 20));
            dsTarget.AddNewPoint(new PointF(50, 40));
            dsTarget.AddNewStroke();
            Assert.Equal(new RectangleF(10, 20, 40, 20), dsTarget.Bounds);

            dsTarget.Bounds = new RectangleF(110, 70, dsTarget.Bounds.Width, dsTarget.Bounds.Height);
            Assert.Equal(new RectangleF(110, 70, 40, 20), dsTarget.Bounds);

            // The ink itself moved: the stroke's start point is drawn at the new place only.
            using (Bitmap bmpPage = new Bitmap(200, 120))
            {
                using (Graphics g = Graphics.FromImage(bmpPage))
                {
                    dmDraws.DrawAllDraw(g);
                }
                Assert.NotEqual(0, bmpPage.GetPixel(110, 70).A);
                Assert.Equal(0, bmpPage.GetPixel(10, 20).A);
            }
        }
    }
}
