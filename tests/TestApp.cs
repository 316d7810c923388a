using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TLCEditor.Tests
{
    /// <summary>
    /// Starts the program as TLCMain.Main does and reaches the main window's parts by name.
    /// </summary>
    public static class TestApp
    {
        /// <summary>
        /// Under dotnet test the exe's folder (Application.StartupPath) is the test host's, so the
        /// data that ships beside TLCEditor.exe is laid there; shapes saved by earlier runs go.
        /// </summary>
        static TestApp()
        {
            string sFrom = AppDomain.CurrentDomain.BaseDirectory;
            string sTo = Application.StartupPath;
            Directory.CreateDirectory(Path.Combine(sTo, "SpotInfo"));
            foreach (string sFile in Directory.GetFiles(Path.Combine(sTo, "SpotInfo")))
            {
                File.Delete(sFile);
            }
            foreach (string sFile in Directory.GetFiles(Path.Combine(sFrom, "SpotInfo")))
            {
                File.Copy(sFile, Path.Combine(sTo, "SpotInfo", Path.GetFileName(sFile)), true);
            }
            File.Copy(Path.Combine(sFrom, "TLCSettings.xml"), Path.Combine(sTo, "TLCSettings.xml"), true);
        }

        /// <summary>
        /// Each start gets an empty per-user folder unless keepSettings asks for the last one.
        /// </summary>
        public static fMain start(bool keepSettings = false)
        {
            if (!keepSettings)
            {
                string sDir = Path.Combine(Path.GetTempPath(), "tlc-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDir);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir);
            }
            Assert.True(TLCSpotBase.init());
            TLCUtility.getDefaultInfo(out TLCPlate.default_Plate_Info, out TLCPlate.default_Spot_Info);
            TLCUtility.getSpotTempInfo(out TLCPlate.templateSpotList);
            // A new process starts without the panel and the selection of an earlier test's window.
            typeof(TLCPlate).GetField("pPlate", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(TLCPlate).GetField("Current_Selected_Spot", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return new fMain();
        }

        /// <summary>
        /// Runs a test body on its own STA thread, as Windows Forms needs, and rethrows its failure.
        /// </summary>
        public static void run(Action body)
        {
            Exception failure = null;
            Thread t = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    foreach (Form f in new List<Form>(openForms())) f.Dispose();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        public static T get<T>(object owner, string sName)
        {
            FieldInfo fi = owner.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)fi.GetValue(owner);
        }

        public static object call(object owner, string sMethod, params object[] args)
        {
            MethodInfo mi = owner.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance);
            return mi.Invoke(owner, args);
        }

        public static object getStatic(Type t, string sName)
        {
            return t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        public static List<Form> openForms()
        {
            List<Form> list = new List<Form>();
            foreach (Form f in Application.OpenForms) list.Add(f);
            return list;
        }

        public static void pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action that opens modal windows. Each window that opens is handed to onOpen
        /// (which may fill it in) and then closed; the texts of the windows are returned.
        /// </summary>
        public static List<string> answer(Action act, Action<Form> onOpen = null)
        {
            List<string> texts = new List<string>();
            List<Form> before = openForms();
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            // onOpen runs from the window's own queue, not inside the tick, so that a message
            // box it opens is handled by the next tick.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in openForms())
                {
                    if (before.Contains(f) || !f.Visible) continue;
                    before.Add(f);
                    texts.Add(windowText(f));
                    Form form = f;
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (onOpen != null) onOpen(form);
                        }
                        catch (Exception ex)
                        {
                            if (failure == null) failure = ex;
                        }
                        if (!form.IsDisposed && form.Visible) form.Close();
                    }));
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            return texts;
        }

        /// <summary>
        /// Clicks the button with the given text anywhere inside a window.
        /// </summary>
        public static bool pressButton(Control root, string sText)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Button && c.Text.Replace("&", "") == sText)
                {
                    ((Button)c).PerformClick();
                    return true;
                }
                if (pressButton(c, sText)) return true;
            }
            return false;
        }

        /// <summary>
        /// The caption and, for a message box, its message.
        /// </summary>
        private static string windowText(Form f)
        {
            string s = f.Text;
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi != null) s += "|" + fi.GetValue(f);
            return s;
        }
    }
}
