using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace Borelii.Tests
{
    static class TestSupport
    {
        public static string ProgramDirectory
        {
            get { return Path.GetDirectoryName(typeof(Settings).Assembly.Location); }
        }

        /// <summary>
        /// Removes the database file beside the program, so the next adapter call creates it anew.
        /// </summary>
        public static void FreshDatabase()
        {
            File.Delete(Path.Combine(ProgramDirectory, "Borelii.db"));
        }

        /// <summary>
        /// Answers the next modal window of the named type (a program dialog, or "MessageBoxForm"
        /// for a message box) from a timer that ticks inside its message loop; after ten seconds
        /// without one it gives up.
        /// </summary>
        public static void Answer(string type, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name == type);
                if (dialog == null && ++ticks < 200)
                    return;
                timer.Stop();
                timer.Dispose();
                if (dialog != null)
                    answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the given result and hands back its text and caption.
        /// </summary>
        public static Func<string> AnswerMessage(DialogResult result)
        {
            string text = null;
            Answer("MessageBoxForm", f =>
            {
                text = string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
                f.DialogResult = result;
            });
            return () => text;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | (owner is Type ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetMethod(name, flags).Invoke(owner is Type ? null : owner, args);
        }
    }
}
