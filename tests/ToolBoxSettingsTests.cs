using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    public class ToolBoxSettingsTests
    {
        [Fact]
        public void QuickSlotStoredByDoubleClickSurvivesSaveAndReload()
        {
            // Slot 1 is saved empty with the default pen first, so only this run's Save() can pass.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(ToolBox).Assembly
                .GetType("ixtalio.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Quick1ToolType"] = (byte)ToolType.SelectorTool;
            settings["Quick1PenColorIndex"] = 6;
            settings["Quick1PenOpacity"] = 100;
            settings["Quick1PenThickness"] = (byte)LineThickness.Thin;
            settings.Save();

            ToolBox tb = new ToolBox();
            tb.Show();  // Load clears the loading flag, so the slot is saved
            tb.SetDefaultPen();
            tb.DrawProperty.PenColorIndex = 11;
            tb.DrawProperty.PenOpacity = 40;
            tb.DrawProperty.PenThickness = LineThickness.VeryThick;
            typeof(ToolBox).GetMethod("panelQuickTool1_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tb, new object[] { null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            tb.Close();

            // Reload drops whatever was not saved to the user settings file.
            settings.Reload();

            ToolBox fresh = new ToolBox();
            Assert.Equal(ToolType.PenTool, fresh.Quick1ToolType);
            Assert.Equal(11, fresh.Quick1DrawProperty.PenColorIndex);
            Assert.Equal(40, fresh.Quick1DrawProperty.PenOpacity);
            Assert.Equal(LineThickness.VeryThick, fresh.Quick1DrawProperty.PenThickness);
            fresh.Close();
        }
    }
}
