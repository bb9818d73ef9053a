using System;
using System.Linq;
using System.Windows.Forms;

namespace PayAdmin.Tests
{
    /// <summary>
    /// Answers the message boxes that open while action runs (Yes) and keeps their texts. The forms
    /// tests share Application.OpenForms, so they run one at a time ([Collection("forms")]).
    /// </summary>
    static class Dialogs
    {
        public static string Answer(Action action)
        {
            var texts = new System.Text.StringBuilder();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Mono's MessageBoxForm draws its text and buttons itself.
                        texts.AppendLine(box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) as string);
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                action();
            }
            return texts.ToString();
        }

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
    }
}
