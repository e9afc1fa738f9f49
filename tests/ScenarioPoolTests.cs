/*
 * Runs the scenario pool through a full save and reload. A page in a unique temp folder gets three
 * resources from AddResource; two of them swap order, one is deleted, and the page is saved. A new
 * PageItem for the same folder and id then loads it back, and the result is compared field by
 * field with what was set. The finally block removes the folder whether or not an assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace ixtalio.Tests
{
    public class ScenarioPoolTests
    {
        // The scenario editor's pool work on a temp page: add, reorder, delete, save, then reload.
        [Fact]
        public void PoolAddedReorderedAndDeletedSurvivesSaveAndReload()
        {
            // A GUID without hyphens keeps the folder unique per run, and the page id uses the
            // braced GUID form.
            string baseDir = Path.Combine(Path.GetTempPath(), "ixtalio-pool-" + Guid.NewGuid().ToString("N"));
            string pageId = Guid.NewGuid().ToString("B");
            try
            {
                PageItem page = new PageItem(baseDir, pageId);
                page.SetLectureImage(0, LectureImageType.WhiteNote, "");

                // A real 64×48 PNG is written at the image resource's path so its file can be
                // found after the reload.
                ResourceItem image = AddResource(page, ResourceType.PngImage, "그림.png", new RectangleF(20, 30, 64, 48));
                using (Bitmap bitmap = new Bitmap(64, 48))
                using (FileStream fs = new FileStream(image.GetResourceFilePath(), FileMode.Create))
                {
                    bitmap.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                }
                ResourceItem text = AddResource(page, ResourceType.RichXML, "글상자", new RectangleF(100, 200, 80, 20));
                ResourceItem sound = AddResource(page, ResourceType.MP3, "소리.mp3", new RectangleF(5, 5, 160, 60));

                // The text box moves up before the image.
                text.OrderNo = 1;
                image.OrderNo = 2;
                // After ReOrderResource, the reload is expected to list the text box first.
                page.ReOrderResource();

                // Deleting the sound before the save leaves two resources to reload.
                page.DeleteResource(sound);
                page.SavePage();

                PageItem reloaded = new PageItem(baseDir, pageId);
                reloaded.LoadPage();

                Assert.Equal(2, reloaded.GetResourceCount());
                ResourceItem first = reloaded.GetResourceItem(0);
                ResourceItem second = reloaded.GetResourceItem(1);
                // Packing the fields into arrays lets one assertion cover them all; Deployed must
                // survive as true and Used as false.
                Assert.Equal(new object[] { text.ResourceNo, ResourceType.RichXML, "글상자", (byte)1, new RectangleF(100, 200, 80, 20), true, false },
                    new object[] { first.ResourceNo, first.ResourceType, first.ResourceName, first.OrderNo, first.Bounds, first.Deployed, first.Used });
                Assert.Equal(new object[] { image.ResourceNo, ResourceType.PngImage, "그림.png", (byte)2, new RectangleF(20, 30, 64, 48), true, false },
                    new object[] { second.ResourceNo, second.ResourceType, second.ResourceName, second.OrderNo, second.Bounds, second.Deployed, second.Used });
                Assert.True(File.Exists(second.GetResourceFilePath()));
                // Recording inserts the pool in this order.
                Assert.Same(first, reloaded.GetNextUseResourceItem());
            }
            finally
            {
                if (Directory.Exists(baseDir))
                {
                    Directory.Delete(baseDir, true);
                }
            }
        }

        static ResourceItem AddResource(PageItem page, ResourceType type, string name, RectangleF bounds)
        {
            ResourceItem item = page.CreateResource();
            item.ResourceType = type;
            item.ResourceName = name;
            // OrderNo starts from the page's current resource count, cast to a byte.
            item.OrderNo = (byte)page.GetResourceCount();
            item.Bounds = bounds;
            item.Deployed = true;
            return item;
        }
    }
}
