using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    // Tests that open MainForm share its work folders, so they run one at a time.
    [Collection("MainForm")]
    public class MainFormTests
    {
        [Fact]
        public void StartsWithAnEmptyLectureInStopMode()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                Assert.Equal(WorkMode.Stop, MainFormDriver.Field<WorkMode>(f, "m_enumWorkMode"));
                Assert.Equal(0, MainFormDriver.Field<TabControl>(f, "tcLecturePages").TabCount);
                Assert.False(f.Updated);
            }
        }

        [Fact]
        public void AddingAWhiteNotePageMakesAnActiveFramedTab()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                TabControl tabs = MainFormDriver.Field<TabControl>(f, "tcLecturePages");
                Assert.Equal(1, tabs.TabCount);
                ScrollTabPage page = (ScrollTabPage)tabs.TabPages[0];
                Assert.Equal(LectureImageType.WhiteNote, page.PageItem.LectureImageType);
                Assert.Same(page.PageItem, f.CurrentPageItem);
                Assert.True(f.Updated);
            }
        }
    }
}
