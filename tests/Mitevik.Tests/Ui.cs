using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using PELBETOR.XControl;
using Xunit;

namespace Mitevik.Tests
{
    /// <summary>Drives the forms as a user would: typing into editors, clicking buttons, answering dialogs.</summary>
    static class Ui
    {
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> queue = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>Every test runs on one UI thread, where all its forms live.</summary>
        public static void Run(Action test)
        {
            lock (queue)
            {
                if (uiThread == null)
                {
                    uiThread = new System.Threading.Thread(() => { foreach (var a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                    uiThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    uiThread.Start();
                }
            }
            Exception error = null;
            using (var done = new System.Threading.ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    unexpected.Clear();
                    var watchdog = new Timer { Interval = 1500 };
                    var seen = new HashSet<Form>(); // a box is closed at the second tick that sees it, so that a step's answer comes first
                    watchdog.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList().Where(x => !seen.Add(x)))
                        {
                            unexpected.Add(Texts(box));
                            box.DialogResult = DialogResult.Cancel;
                        }
                    };
                    watchdog.Start();
                    try { test(); Assert.Empty(unexpected); }
                    catch (Exception ex) { error = unexpected.Any() ? new Exception("Message boxes: " + string.Join(" | ", unexpected), ex) : ex; }
                    finally
                    {
                        watchdog.Dispose();
                        pending.ForEach(x => x.Dispose());
                        pending.Clear();
                        foreach (var f in Application.OpenForms.Cast<Form>().ToList()) { try { f.Dispose(); } catch { } }
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static System.Threading.Thread uiThread;

        /// <summary>Steps waiting for a window; a step that no window met ends with its test.</summary>
        private static readonly List<Timer> pending = new List<Timer>();

        /// <summary>Message boxes that no step of the test answered (closed after a while).</summary>
        private static readonly List<string> unexpected = new List<string>();

        /// <summary>Once a visible form matching the test opens (a modal loop runs the timer), runs the action on it.</summary>
        public static void When(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                pending.Remove(timer);
                action(form);
            };
            timer.Start();
        }

        public static void WhenDialog(string name, Action<Form> action) => When(x => x.Name == name, action);

        /// <summary>Answers the next message box, keeping its text.</summary>
        public static void Answer(DialogResult result, List<string> texts = null) =>
            When(x => x.GetType().Name == "MessageBoxForm", x => { texts?.Add(Texts(x)); x.DialogResult = result; });

        /// <summary>The text of a form: its controls' texts and, for a message box that draws its text, its text fields.</summary>
        public static string Texts(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texts))
            + string.Join(" ", c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(c)));

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).First();

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Types a value into an editor and leaves it (the binding takes the value).</summary>
        public static void Set(BaseEdit edit, object value)
        {
            edit.EditValue = value;
            foreach (Binding b in edit.DataBindings) b.WriteValue();
        }

        /// <summary>Types text into an editor's box, as the keyboard does, and leaves it.</summary>
        public static void Type(BaseEdit edit, string text)
        {
            edit.Controls.OfType<TextBox>().First().Text = text;
            edit.DoValidate();
        }

        public static void Click(XButton xButton, string button)
        {
            ((Button)xButton.GetType().GetField(button).GetValue(xButton)).PerformClick();
            Pump();
        }

        public static void Click(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
            Pump();
        }

        /// <summary>Clicks a row of a grid (the stand-in grid is a DataGridView).</summary>
        public static void ClickRow(DevExpress.XtraGrid.GridControl grid, int index)
        {
            var g = (DataGridView)typeof(DevExpress.XtraGrid.GridControl).GetField("Grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            g.CurrentCell = g.Rows[index].Cells.Cast<DataGridViewCell>().First(x => x.Visible);
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }

        /// <summary>Clicks a ribbon item of the main window and returns the form it opened.</summary>
        public static T Ribbon<T>(Form main, string item) where T : Form
        {
            var ribbon = Field<RibbonControl>(main, "ribMain");
            ribbon.Items.Cast<BarItem>().First(x => x.Name == item).PerformClick();
            Pump();
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
