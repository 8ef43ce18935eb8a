using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GenesisToolBox.Tests
{
    /// <summary>
    /// Drives a form as a user would: sets its controls and calls its own event handlers.
    /// Message boxes shown meanwhile are closed and their texts collected; a file or folder
    /// dialog gets the given path and is confirmed.
    /// </summary>
    internal static class FormDriver
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, Any).GetValue(owner);

        /// <summary>Calls a handler and returns the texts of the message boxes it showed.</summary>
        public static List<string> Click(object owner, string handler, string file = null, object args = null) =>
            Run(_ => owner.GetType().GetMethod(handler, Any).Invoke(owner, new[] { owner, args ?? EventArgs.Empty }), file);

        /// <summary>Runs an action and returns the texts of the message boxes it showed.</summary>
        public static List<string> Do(Action action) => Run(_ => action());

        /// <summary>Keeps the form's messages flowing until the condition holds (30 s at most).</summary>
        public static List<string> WaitFor(Func<bool> condition) => WaitFor(_ => condition());

        /// <summary>The same, with a condition on the texts of the message boxes shown so far.</summary>
        public static List<string> WaitFor(Func<List<string>, bool> condition) => Run(messages =>
        {
            var watch = Stopwatch.StartNew();
            while (!condition(messages))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(30))
                    throw new TimeoutException("The form did not finish.");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        });

        private static List<string> Run(Action<List<string>> action, string file = null)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Get<string>(dialog, "msgbox_text"));
                        dialog.Close();
                    }
                    else if (dialog.GetType().Name == "DialogForm" && Get<CommonDialog>(dialog, "owner") is FileDialog fileDialog)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = file;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
                    }
                    else if (dialog.GetType().Name == "DialogForm" && Get<CommonDialog>(dialog, "owner") is FolderBrowserDialog folderDialog)
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", Any).SetValue(folderDialog, file);
                        dialog.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                action(messages);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }
    }
}
