using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;
using ZZBox;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZZBox.Tests
{
    /// <summary>
    /// What the tests share: a clean database, a private field or method of a form, and an answer
    /// to the next modal dialog.
    /// </summary>
    static class Helpers
    {
        public static void ClearDatabase()
        {
            foreach (string table in new[] { "ZZ_Monitor_WebSite", "ZZ_Monitor_Log", "ZZ_History" })
            {
                Assert.True(DbHelper.GetInstance().ExecuteSql("DELETE FROM [" + table + "]"));
            }
            Assert.True(AccessManager.UpdateSystem(new MonitorSystemInfo()));
        }

        /// <summary>The copy of stubs/web/sites that the web stand-in of this run serves.</summary>
        public static string Sites
        {
            get { return Environment.GetEnvironmentVariable("STUBS_WEB_SITES"); }
        }

        /// <summary>Pumps this thread's messages until done() holds, for at most seconds.</summary>
        public static void WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            Type type = owner.GetType();
            while (type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Waits on this thread's message loop for a new modal form whose type name holds typeName,
        /// hands it to answer, and returns what it was titled.
        /// </summary>
        public static Func<string> Answer(string typeName, Action<Form> answer)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            string title = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.GetType().FullName.Contains(typeName) && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    // a message box draws its text, which it keeps in a string field
                    title = dialog.Text + "|" + string.Join("|", dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
                    answer(dialog);
                }
            };
            timer.Start();
            return () => { timer.Stop(); return title; };
        }

        /// <summary>Answers the next message box with result and returns its texts.</summary>
        public static Func<string> AnswerMessage(DialogResult result)
        {
            return Answer("MessageBox", f => f.DialogResult = result);
        }
    }
}
