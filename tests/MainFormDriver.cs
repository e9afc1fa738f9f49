using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms drives one X connection: the test classes, which build forms, run one
// after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ixtalio.Tests
{
    /// <summary>
    /// Builds MainForm in the state MainForm_Load leaves it in once the launcher's access check
    /// has passed (the test host cannot hand the form the launcher's arguments), without showing
    /// it, and drives its private handlers as the menus and buttons do.
    /// </summary>
    static class MainFormDriver
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static MainForm Open()
        {
            MainForm f = new MainForm();
            f.CreateControl();
            FileUtil.CheckAndCreateDirectoryMulti(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir));
            FileUtil.CheckAndCreateDirectoryMulti(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));
            Call(f, "SetScreenDpi");
            Call(f, "SetDefaultPageSize", Setting("LastPageSizeType"));
            Call(f, "NewLecture");
            Call(f, "SetUIByCurrentWorkMode");
            return f;
        }

        /// <summary>A value of the program's (internal) Properties.Settings.Default.</summary>
        public static object Setting(string name)
        {
            PropertyInfo pDefault = typeof(MainForm).Assembly.GetType("ixtalio.Properties.Settings").GetProperty("Default");
            object oSettings = pDefault.GetValue(null);
            return oSettings.GetType().GetProperty(name).GetValue(oSettings);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(Members))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name == name && ps.Length == args.Length
                    && Array.TrueForAll(ps, p => args[p.Position] == null || p.ParameterType.IsInstanceOfType(args[p.Position])))
                {
                    return m.Invoke(o, args);
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>A menu item's or button's Click handler, as the control raises it.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Answers each modal dialog that opens while it runs, a tenth of a second after it shows,
        /// with what the function gives for it, as a person's click would.
        /// </summary>
        public static Timer Answer(Func<Form, DialogResult> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        open.DialogResult = answer(open);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Members).GetValue(o);
        }
    }
}
