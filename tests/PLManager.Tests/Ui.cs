// Test helper: runs the program's forms under Xvfb. Message boxes and the dialogs the forms open
// are answered by a timer on the UI thread, so no test waits on a modal window.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace PLManager.Tests
{
    public sealed class Ui : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<Form> _seen = new List<Form>();
        private readonly List<Form> _shown = new List<Form>();

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The answer to a Yes/No message box.</summary>
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        /// <summary>Called once with each other modal form; the form is closed after it unless it closed itself.</summary>
        public Action<Form> OnDialog { get; set; } = f => { };

        public Ui()
        {
            if (SynchronizationContext.Current == null)
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _timer.Tick += (s, e) => HandleModals();
            _timer.Start();
        }

        private void HandleModals()
        {
            foreach (Form form in new List<Form>(EnumerateForms()))
            {
                // Busy windows (ModalForm) are the program's to close.
                if (!form.Modal || !form.Visible || _seen.Contains(form) || form is global::PLManager.ModalForm)
                    continue;
                // A dialog is answered on the tick after it was first seen, once it is fully shown.
                if (!_shown.Remove(form))
                {
                    _shown.Add(form);
                    continue;
                }
                _seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    FieldInfo buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                    bool yesNo = (MessageBoxButtons)buttons.GetValue(form) == MessageBoxButtons.YesNo;
                    form.DialogResult = yesNo ? Answer : DialogResult.OK;
                    continue;
                }
                // Run outside the timer's tick, so message boxes the dialog shows meanwhile are answered too.
                form.BeginInvoke(new Action(() =>
                {
                    // While a busy window (ModalForm) is up, wait for a later tick: pumping under its modal
                    // loop lets the program close and dispose it there, and Mono then never ends that loop.
                    foreach (Form busy in EnumerateForms())
                        if (busy is global::PLManager.ModalForm && busy != form && busy.Visible) { _seen.Remove(form); return; }
                    try { OnDialog(form); }
                    finally { if (!form.IsDisposed && form.Visible) form.DialogResult = DialogResult.Cancel; }
                }));
            }
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        /// <summary>Calls a private method of the program, as its button or event does.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        /// <summary>A private field of a form, usually one of its controls.</summary>
        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
