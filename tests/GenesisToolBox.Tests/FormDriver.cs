using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GenesisToolBox.Tests
{
    /// <summary>
    /// Drives a form as a user would: sets its controls and calls its own event handlers.
    /// Message boxes shown meanwhile are closed and their texts collected.
    /// </summary>
    internal static class FormDriver
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, Any).GetValue(owner);

        /// <summary>Calls a handler and returns the texts of the message boxes it showed.</summary>
        public static List<string> Click(object owner, string handler)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { owner, EventArgs.Empty });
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
