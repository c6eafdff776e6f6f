using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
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

        /// <summary>The requests that the web stand-in has been asked so far, one a line.</summary>
        public static string[] WebLog()
        {
            return File.ReadAllLines(Environment.GetEnvironmentVariable("STUBS_WEB_LOG"));
        }

        public class Mail
        {
            public string From, To, Subject, Body;
        }

        /// <summary>The messages that the mail stand-in has stored so far, oldest first.</summary>
        public static Mail[] Mails()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("STUBS_MAIL"), "new");
            return Directory.GetFiles(folder).OrderBy(f => File.GetLastWriteTimeUtc(f)).ThenBy(f => f).Select(f =>
            {
                string text = File.ReadAllText(f).Replace("\r\n", "\n");
                int split = text.IndexOf("\n\n");
                string headers = Regex.Replace(text.Substring(0, split), @"\n[ \t]+", " ");
                Func<string, string> header = name => DecodeWords(Regex.Match(headers, "^" + name + ": (.*)$", RegexOptions.Multiline).Groups[1].Value);
                string body = text.Substring(split + 2);
                if (headers.Contains("Content-Transfer-Encoding: base64"))
                {
                    body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, @"\s", "")));
                }
                return new Mail { From = header("From"), To = header("To"), Subject = header("Subject"), Body = body };
            }).ToArray();
        }

        /// <summary>Decodes a header's =?utf-8?Q?...?= and =?utf-8?B?...?= words.</summary>
        private static string DecodeWords(string value)
        {
            return Regex.Replace(value, @"=\?utf-8\?([QB])\?(.*?)\?=\s*", m =>
            {
                if (m.Groups[1].Value.ToUpper() == "B")
                {
                    return Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value));
                }
                string q = m.Groups[2].Value.Replace('_', ' ');
                byte[] bytes = Regex.Matches(q, "=[0-9A-F]{2}|.").Cast<Match>()
                    .Select(b => b.Value.Length == 3 ? Convert.ToByte(b.Value.Substring(1), 16) : (byte)b.Value[0]).ToArray();
                return Encoding.UTF8.GetString(bytes);
            }, RegexOptions.IgnoreCase);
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
        /// hands it to answer, and returns what it was titled. A box that a thread of its own opens
        /// may come late, so the return waits two seconds for one before it gives null.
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
            return () =>
            {
                for (DateTime end = DateTime.Now.AddSeconds(2); title == null && DateTime.Now < end; Thread.Sleep(50))
                {
                    Application.DoEvents();
                }
                timer.Stop();
                return title;
            };
        }

        /// <summary>Answers the next message box with result and returns its texts.</summary>
        public static Func<string> AnswerMessage(DialogResult result)
        {
            return Answer("MessageBox", f => f.DialogResult = result);
        }
    }
}
