using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs that open while an action runs on this thread, one answer a
    /// dialog in order: a message box gets its button with that text clicked, a file dialog gets
    /// that path typed and accepted, an input box gets that text and OK, and an Action&lt;Form&gt;
    /// answers a form of the program's own. Returns the texts of the message boxes shown.
    /// </summary>
    internal static class Dialogs
    {
        public static List<string> Answer(Action action, params object[] answers)
        {
            var shown = new List<string>();
            var open = Application.OpenForms.Cast<Form>().ToList();
            var pending = new Queue<object>(answers);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !open.Contains(f)).ToList())
                {
                    open.Add(form);
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    var answer = pending.Count > 0 ? pending.Dequeue() : "OK";
                    var fileName = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (answer is Action<Form>)
                    {
                        ((Action<Form>)answer)(form);
                    }
                    else if (message != null)
                    {
                        shown.Add((string)message.GetValue(form));
                        form.Controls.OfType<Button>().First(b => b.Text == (string)answer).PerformClick();
                    }
                    else if (fileName != null)
                    {
                        fileName.Text = (string)answer;
                        form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                    {
                        form.Controls.OfType<TextBox>().First().Text = (string)answer;
                        form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return shown;
        }
    }
}
