using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace ixtalio.Tests
{
    public class ToolTests
    {
        // A shape button and a line colour picked in the ToolBox are what the next drawing uses.
        [Fact]
        public void ShapeButtonAndLineColourSetTheToolAndStyleOfTheNextDrawing()
        {
            using (ToolBox tb = new ToolBox())
            {
                KryptonCheckButton btnEllipse = MainFormDriver.Field<KryptonCheckButton>(tb, "btnEllipse");
                MainFormDriver.Call(tb, "btnShape_Click", btnEllipse, EventArgs.Empty);
                Assert.Equal(ToolType.ShapeTool, tb.ToolType);
                Assert.Equal(ShapeType.Ellipse, tb.ShapeType);
                Assert.True(btnEllipse.Checked);
                Assert.False(MainFormDriver.Field<KryptonCheckButton>(tb, "btnPen").Checked);

                // as picking a colour in the drop-down does
                int nIndex = tb.DrawProperty.ShapeBorderColorIndex == 11 ? 12 : 11;
                MainFormDriver.Field<KryptonColorButton>(tb, "btnLineColor").SelectedColor = ColorTable.ColorArray[nIndex];
                Assert.Equal(nIndex, tb.DrawProperty.ShapeBorderColorIndex);
            }
        }

        // What the text box editor saves as .rxm is what the page's text box and the editor read back.
        [Fact]
        public void TextBoxSavedAsRxmIsReadBackByThePageAndTheEditor()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "jobstools-text.rxm");
            File.Delete(strPath);
            using (TextEditor te = new TextEditor())
            {
                MainFormDriver.Call(te, "LoadXML", strPath);
                TextBox tbContent = MainFormDriver.Field<TextBox>(te, "tbContent");
                tbContent.Text = "A";
                tbContent.SelectionStart = 1;  // the caret after the typed text
                MainFormDriver.Call(te, "charButton_Click", MainFormDriver.Field<KryptonButton>(te, "kryptonButton21"), EventArgs.Empty);
                MainFormDriver.Field<KryptonCheckButton>(te, "btnFontBold").Checked = true;
                MainFormDriver.Click(te, "btnFontBold_Click");
                te.SaveXML(strPath);
            }

            DrawRichXML drText = new DrawRichXML(new InkPanel(), 1, strPath);
            Assert.Equal("A㉩", MainFormDriver.Field<string>(drText, "m_strCotentText"));
            using (TextEditor te = new TextEditor())
            {
                MainFormDriver.Call(te, "LoadXML", strPath);
                Assert.Equal("A㉩", MainFormDriver.Field<TextBox>(te, "tbContent").Text);
                Assert.True(MainFormDriver.Field<KryptonCheckButton>(te, "btnFontBold").Checked);
                // An edit that empties the text, reread as EditContent does after saving, leaves
                // the page's text box nothing to draw.
                MainFormDriver.Field<TextBox>(te, "tbContent").Text = "";
                te.SaveXML(strPath);
            }
            MainFormDriver.Call(drText, "LoadXMLFile");
            Assert.Equal("", MainFormDriver.Field<string>(drText, "m_strCotentText"));
        }

        // Tab on an active page collapses the action panel and, through it, the audio panel; Tab again opens both.
        [Fact]
        public void TabCollapsesBothPanelsAndTabAgainOpensThem()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                KryptonHeaderGroup hgAction = MainFormDriver.Field<KryptonHeaderGroup>(f, "hgActionModifyTool");
                KryptonHeaderGroup hgAudio = MainFormDriver.Field<KryptonHeaderGroup>(f, "hgLectureAudioModifyTool");
                MethodInfo miKey = typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);

                miKey.Invoke(f, new object[] { new Message(), Keys.Tab });
                Assert.True(hgAction.Collapsed);
                Assert.True(hgAudio.Collapsed);

                miKey.Invoke(f, new object[] { new Message(), Keys.Tab });
                Assert.False(hgAction.Collapsed);
                Assert.False(hgAudio.Collapsed);
            }
        }

        // In a Choice box, N answers No (a guard cancels the box if the key does nothing).
        [Fact]
        public void ChoiceBoxAnswersNoToTheNKey()
        {
            using (InteractiveBox box = new InteractiveBox("?", MessageBoxButtons.YesNoCancel))
            using (Timer guard = new Timer())
            {
                guard.Interval = 3000;
                guard.Tick += (s, e) => { guard.Stop(); box.DialogResult = DialogResult.Abort; };
                box.Shown += (s, e) =>
                {
                    guard.Start();
                    MainFormDriver.Call(box, "InteractiveBox_KeyDown", box, new KeyEventArgs(Keys.N));
                };
                Assert.Equal(DialogResult.No, box.ShowBox());
            }
        }
    }
}
