/*
 * Runs MainForm's lecture save, open, new, page delete, close and page-size jobs against a random
 * temp lecture folder, reaching private handlers and fields through MainFormDriver and the Set
 * helper. Tests that save build their form with OpenWithLectureDir, which supplies the blank page
 * pictures and presets folder, title and type. A saved lecture is checked by reading its package,
 * .dat file and first-page picture, or by extracting and loading the package into the same form
 * after NewLecture. Each folder is removed in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    // The lecture file and page jobs as MainForm runs them, past the dialogs that ask a person
    // (LectureInfo, OpenFileDialog, the delete question).
    public class LectureFileTests
    {
        /// <summary>
        /// Turns backslashes into the platform's separator so that paths the program returns can be
        /// passed to File and Directory here.
        /// </summary>
        static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Writes a private instance field by name; a wrong name makes GetField return null and the
        /// SetValue call throw.
        /// </summary>
        static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        // A form with a lecture folder and the title/type filled in, so SaveLecture shows no
        // LectureInfo. SaveLecture reads the blank first-page pictures from the program folder,
        // which a clean machine does not have yet.
        static MainForm OpenWithLectureDir(string lectureDir)
        {
            // Only missing pictures are copied from the test's output folder, since File.Copy
            // without overwrite throws when the target exists.
            string exeDir = Native(FileUtil.GetSolutionDir(SolutionDirType.IxtalioExeDir));
            Directory.CreateDirectory(exeDir);
            foreach (string name in new[] { "empty_whitenote.png", "empty_blackboard.png" })
            {
                if (!File.Exists(Path.Combine(exeDir, name)))
                {
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(exeDir, name));
                }
            }
            Directory.CreateDirectory(lectureDir);
            MainForm f = MainFormDriver.Open();
            Set(f, "m_strLectureDir", lectureDir);
            // The save test reads the title and type back from the first two lines of the .dat
            // file.
            Set(f, "m_strLectureTitle", "제목");
            Set(f, "m_strLectureType", "유형");
            return f;
        }

        static string NewLectureDir()
        {
            // A random name gives each test its own folder; OpenWithLectureDir creates it, this
            // method does not.
            return Path.Combine(Path.GetTempPath(), "ixtalio-lecture-" + Path.GetRandomFileName());
        }

        // What miAddLectureImagePage_Click does with the file the dialog returns.
        static PageItem AddImagePage(MainForm f, string imagePath)
        {
            // The new page takes the size index kept in settings, which the page-size menu items
            // write.
            int lastIndex = (int)MainFormDriver.Setting("LastPageSizeType");
            PageItem page = MainFormDriver.Field<PageManager>(f, "m_pmPageManager").CreateLecturePage(lastIndex, LectureImageType.LectureImage, imagePath);
            // CreateLecturePage only makes the page item; its tab comes from CreateLecturePageUI.
            MainFormDriver.Call(f, "CreateLecturePageUI", page);
            return page;
        }

        static TabControl Tabs(MainForm f)
        {
            return MainFormDriver.Field<TabControl>(f, "tcLecturePages");
        }

        [Fact]
        public void ASavedLectureOpensAgainWithItsPagesTitleAndFirstPagePicture()
        {
            string dir = NewLectureDir();
            string image = Path.Combine(dir, "red.png");
            try
            {
                using (MainForm f = OpenWithLectureDir(dir))
                {
                    using (Bitmap red = new Bitmap(40, 30))
                    {
                        // A solid red 40 by 30 picture, saved as PNG inside the lecture folder
                        // itself.
                        using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                        red.Save(image, ImageFormat.Png);
                    }
                    // Page order is white note first, then the image page, which the reload checks
                    // by tab index.
                    MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                    AddImagePage(f, image);

                    MainFormDriver.Click(f, "miSaveLecture_Click");

                    // A save that succeeds clears the modified flag.
                    Assert.False(f.Updated);
                    // The first lecture saved in this empty folder gets the number 0000000001 for
                    // its .otl, .png and .dat files.
                    string otl = Path.Combine(dir, "0000000001.otl");
                    Assert.True(File.Exists(otl));
                    using (Image first = Image.FromFile(Path.Combine(dir, "0000000001.png")))
                    {
                        Assert.Equal(80, first.Width);
                    }
                    string[] datLines = File.ReadAllLines(Path.Combine(dir, "0000000001.dat"));
                    Assert.Equal("제목", datLines[0]);
                    Assert.Equal("유형", datLines[1]);

                    // Open as the command line's fourth argument does.
                    MainFormDriver.Call(f, "NewLecture");
                    // The path field is set and the package extracted before LoadLecture runs, in
                    // that order, as on the command line.
                    Set(f, "m_strLectureFilePath", otl);
                    FileUtil.ExtractLectureFile(otl);
                    MainFormDriver.Call(f, "LoadLecture");

                    // Both pages come back, in the order they were saved.
                    Assert.Equal(2, Tabs(f).TabCount);
                    Assert.Equal(LectureImageType.WhiteNote, ((ScrollTabPage)Tabs(f).TabPages[0]).PageItem.LectureImageType);
                    PageItem imagePage = ((ScrollTabPage)Tabs(f).TabPages[1]).PageItem;
                    Assert.Equal(LectureImageType.LectureImage, imagePage.LectureImageType);
                    // Point (5,5) lies inside the 40 by 30 picture and stays red; (50,50) lies
                    // beyond it on the larger page and is white.
                    Assert.Equal(Color.Red.ToArgb(), imagePage.LectureImage.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), imagePage.LectureImage.GetPixel(50, 50).ToArgb());
                    Assert.Equal("제목", MainFormDriver.Field<string>(f, "m_strLectureTitle"));
                }
            }
            finally
            {
                // The recursive delete takes the package, picture, .dat file and test image along
                // with the folder.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NewLectureAfterASaveEmptiesTheWorkFolder()
        {
            string dir = NewLectureDir();
            try
            {
                using (MainForm f = OpenWithLectureDir(dir))
                {
                    MainFormDriver.Click(f, "miAddBlackBoardPage_Click");
                    // One saved page is enough to put files in the work folder before the new
                    // lecture starts.
                    MainFormDriver.Click(f, "miSaveLecture_Click");

                    MainFormDriver.Click(f, "miNewEmptyLecture_Click");

                    // No tabs, an empty work master folder and an empty file path mean the saved
                    // lecture is no longer the open one.
                    Assert.Equal(0, Tabs(f).TabCount);
                    Assert.Empty(Directory.GetFileSystemEntries(Native(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir))));
                    Assert.Equal("", MainFormDriver.Field<string>(f, "m_strLectureFilePath"));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ADeletedPageLeavesTheWorkFolderAndTheSavedLecture()
        {
            string dir = NewLectureDir();
            try
            {
                using (MainForm f = OpenWithLectureDir(dir))
                {
                    MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                    MainFormDriver.Click(f, "miAddBlackBoardPage_Click");
                    // The first tab holds the white note page; its folder path is taken before the
                    // delete.
                    PageItem gone = ((ScrollTabPage)Tabs(f).TabPages[0]).PageItem;
                    string goneDir = Native(gone.GetPagePath());

                    // miDeleteCurrentPage_Click past its question.
                    MainFormDriver.Field<PageManager>(f, "m_pmPageManager").DeleteLecturePage(gone);
                    // The page folder is gone at the delete itself, before any save.
                    Assert.False(Directory.Exists(goneDir));

                    MainFormDriver.Click(f, "miSaveLecture_Click");
                    MainFormDriver.Call(f, "NewLecture");
                    FileUtil.ExtractLectureFile(Path.Combine(dir, "0000000001.otl"));
                    MainFormDriver.Call(f, "LoadLecture");

                    // After saving and reloading, only the black board page is left and the
                    // deleted folder is not made again.
                    Assert.Equal(1, Tabs(f).TabCount);
                    Assert.Equal(LectureImageType.BlackBoard, ((ScrollTabPage)Tabs(f).TabPages[0]).PageItem.LectureImageType);
                    Assert.False(Directory.Exists(goneDir));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A save that is dropped, because the package cannot be written or the lecture info is
        // cancelled, leaves the lecture modified; closing then keeps the window and the work folder.
        [Fact]
        public void ADroppedSaveLeavesTheLectureModifiedAndClosingKeepsItsWork()
        {
            string dir = NewLectureDir();
            try
            {
                using (MainForm f = OpenWithLectureDir(dir))
                {
                    MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                    // A folder holds the lecture file's name, so the package cannot be written.
                    Directory.CreateDirectory(Path.Combine(dir, "0000000001.otl"));
                    // Every modal dialog the failed save shows is answered with OK.
                    using (MainFormDriver.Answer(form => DialogResult.OK))
                    {
                        MainFormDriver.Click(f, "miSaveLecture_Click");
                    }
                    // The lecture stays modified because the package was not written.
                    Assert.True(f.Updated);

                    // Save at the close prompt, then cancel the lecture info it asks for.
                    Set(f, "m_strLectureTitle", "");
                    // Cancel starts false; the closing handler sets it to keep the window open.
                    FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    // The close prompt gets OK, so the form saves, and the LectureInfo that the
                    // empty title calls up gets Cancel.
                    using (MainFormDriver.Answer(form => form is LectureInfo ? DialogResult.Cancel : DialogResult.OK))
                    {
                        MainFormDriver.Call(f, "MainForm_FormClosing", f, closing);
                    }
                    Assert.True(closing.Cancel);
                    Assert.True(f.Updated);
                    // The current page's folder in the work area is still on disk.
                    Assert.True(Directory.Exists(Native(f.CurrentPageItem.GetPagePath())));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // Deleting the last page, the selected one, shows the page before it with its action rows.
        [Fact]
        public void DeletingTheLastPageShowsThePageBeforeItWithItsRows()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                // Reading Handle creates the tab control's window, which the page change after the
                // delete needs, as the tab selection test explains.
                Assert.NotEqual(IntPtr.Zero, Tabs(f).Handle);
                MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                PageItem first = f.CurrentPageItem;
                // One StrokesGroupCreate action at frame 10 for draw 1, followed by
                // InsertPlayedModifyPart, gives the single row checked at the end.
                first.CreateAction((byte)ActionType.StrokesGroupCreate, 10, 1);
                first.InsertPlayedModifyPart();
                MainFormDriver.Click(f, "miAddBlackBoardPage_Click");
                // OK answers the delete question.
                using (MainFormDriver.Answer(form => DialogResult.OK))
                {
                    MainFormDriver.Click(f, "miDeleteCurrentPage_Click");
                }
                // The white note page before the deleted black board page becomes current.
                Assert.Same(first, f.CurrentPageItem);
                Assert.Equal(1, f.ActionListDataGridView.Rows.Count);
            }
        }

        [Fact]
        public void TheDefaultPageSizeIsSavedAndSizesTheNextPage()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                try
                {
                    // The 800x400 handler stores index 1 in LastPageSizeType and checks its menu
                    // item.
                    MainFormDriver.Click(f, "miPageSize800x400_Click");
                    // Read back from the settings file, not from memory.
                    object settings = typeof(MainForm).Assembly.GetType("ixtalio.Properties.Settings").GetProperty("Default").GetValue(null);
                    // Reload drops the values held in memory and reads the settings file again.
                    MainFormDriver.Call(settings, "Reload");
                    Assert.Equal(1, MainFormDriver.Setting("LastPageSizeType"));
                    Assert.True(MainFormDriver.Field<ToolStripMenuItem>(f, "miPageSize800x400").Checked);

                    MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                    Assert.Equal(new Size(800, 400), f.CurrentPageItem.PageSize);
                }
                finally
                {
                    // The finally block restores 800x800, index 0, so the stored setting does not
                    // change page sizes in later tests.
                    MainFormDriver.Click(f, "miPageSize800x800_Click");
                }
                Assert.Equal(0, MainFormDriver.Setting("LastPageSizeType"));
            }
        }

        [Fact]
        public void SelectingAnotherTabMakesItsPageCurrent()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                // Showing the form creates the tab control's window; Mono's TabControl raises
                // SelectedIndexChanged only once it has one.
                Assert.NotEqual(IntPtr.Zero, Tabs(f).Handle);
                MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                MainFormDriver.Click(f, "miAddBlackBoardPage_Click");
                Assert.Equal(LectureImageType.BlackBoard, f.CurrentPageItem.LectureImageType);

                // Selecting tab 0 by index raises SelectedIndexChanged, and that makes its page
                // current.
                Tabs(f).SelectedIndex = 0;

                Assert.Same(((ScrollTabPage)Tabs(f).TabPages[0]).PageItem, f.CurrentPageItem);
                Assert.Equal(LectureImageType.WhiteNote, f.CurrentPageItem.LectureImageType);
            }
        }
    }
}
