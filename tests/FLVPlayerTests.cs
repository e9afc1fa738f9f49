/*
 * Builds a minimal FLV file in the temp folder from the header and tag bytes, gives its path to an
 * FLVPlayer, places the player as a scenario would, then clicks the middle of its progress bar
 * through the private handler and checks the reported position. The file is deleted in finally
 * whether or not the asserts pass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    public class FLVPlayerTests
    {
        [Fact]
        public void PlacedPlayerKeepsItsBarAndClickOnItGivesSecondsOfTheMovie()
        {
            // FLV header and an onMetaData script tag whose duration is 20 s.
            byte[] amf = { 0x02, 0, 10, (byte)'o', (byte)'n', (byte)'M', (byte)'e', (byte)'t', (byte)'a', (byte)'D', (byte)'a', (byte)'t', (byte)'a',
                0x08, 0, 0, 0, 1, 0, 8, (byte)'d', (byte)'u', (byte)'r', (byte)'a', (byte)'t', (byte)'i', (byte)'o', (byte)'n',
                0x00, 0x40, 0x34, 0, 0, 0, 0, 0, 0, 0, 0, 9 };
            // GetTempFileName creates an empty file; the player gets a second path with ".flv"
            // added, and that second path is the one deleted below.
            string flv = Path.GetTempFileName() + ".flv";
            using (BinaryWriter writer = new BinaryWriter(File.Create(flv)))
            {
                writer.Write(new byte[] { (byte)'F', (byte)'L', (byte)'V', 1, 5, 0, 0, 0, 9, 0, 0, 0, 0, 0x12, 0, 0, (byte)amf.Length, 0, 0, 0, 0, 0, 0, 0 });
                writer.Write(amf);
            }
            try
            {
                using (FLVPlayer player = new FLVPlayer())
                {
                    int position = -1;
                    player.MovieURL = flv;
                    player.FLVPosition += p => position = p;
                    // as the scenario places an FLV
                    player.Bounds = new Rectangle(20, 20, 320, 240);

                    ProgressBar bar = MainFormDriver.Field<ProgressBar>(player, "pbFLVProgressBar");
                    // After the resize the bar must still lie inside the player's client area.
                    Assert.True(bar.Bottom <= bar.Parent.ClientSize.Height);

                    MainFormDriver.Call(player, "pbFLVProgressBar_MouseClick", bar, new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, 5, 0));
                    // A click at half the bar's width maps to half of the 20-second duration,
                    // reported as 10.
                    Assert.Equal(10, position);
                }
            }
            finally
            {
                File.Delete(flv);
            }
        }
    }
}
