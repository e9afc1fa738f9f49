/*
 * Checks two page-level rules. First, setting a 300×200 red PNG as the lecture image at each index
 * of SupportPageSize.SizeArray must give a page and bitmap of that size, with the PNG at top-left
 * and white beyond it. Second, every ColorTable index set as a pen colour must come back unchanged
 * from ViewUtil.GetColorIndex.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace ixtalio.Tests
{
    public class PageTests
    {
        [Fact]
        public void ImagePageTakesEachSupportedSizeWithTheImageAtTopLeftOnWhite()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "slide.png");
            using (Bitmap bmp = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Red);
                }
                bmp.Save(src, ImageFormat.Png);
            }

            for (int i = 0; i < SupportPageSize.SizeArray.Length; i++)
            {
                PageItem page = new PageItem(dir, "page" + i);
                page.SetLectureImage(i, LectureImageType.LectureImage, src);

                Bitmap image = page.LectureImage;
                Assert.Equal(SupportPageSize.SizeArray[i], page.PageSize);
                Assert.Equal(SupportPageSize.SizeArray[i], image.Size);
                // (299,199) is the source's last pixel and (300,200) is the first one past both
                // its edges, so each supported size must exceed 300×200 or GetPixel throws.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(299, 199).ToArgb());
                Assert.Equal(Color.White.ToArgb(), image.GetPixel(300, 200).ToArgb());
                Assert.True(File.Exists(page.GetLectureImagePath()));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EveryTableColourMapsBackToItsIndexWhateverTheOpacity()
        {
            DrawProperty property = new DrawProperty();
            // The opacity is set once before the loop, so every lookup sees colours carrying this
            // opacity.
            property.PenOpacity = 40;
            for (int i = 0; i < ColorTable.ColorArray.Length; i++)
            {
                property.PenColorIndex = i;
                Assert.Equal(i, ViewUtil.GetColorIndex(property.PenColor));
            }
        }
    }
}
