using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the controls from the tests the way a user does: shown on a form, keys pressed,
/// dialogs answered while they are open.
/// </summary>
static class UI
{
    static UI()
    {
        // A failure inside a timer would otherwise open an exception dialog and stop the run.
        Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
    }

    public static Form Host(params Control[] controls)
    {
        var form = new Form { ClientSize = new Size(1000, 700) };
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Runs the action on the first shown form of type T (that matches, where given) from a
    /// timer, so it runs inside ShowDialog or MessageBox.Show; a dialog left open is closed.
    /// </summary>
    public static void OnDialog<T>(Action<T> action, Func<T, bool> matches = null) where T : Form
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (matches == null || matches(f)));
            if (dialog == null) return;
            timer.Stop();
            try { action(dialog); }
            finally { if (dialog.Visible && dialog.DialogResult == DialogResult.None) dialog.Close(); }
        };
        timer.Start();
    }

    public static void OnMessageBox(Action<Form> action)
    {
        OnDialog<Form>(action, f => f.GetType().Name == "MessageBoxForm");
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    public static void Press(Control root, params string[] captions)
    {
        foreach (string caption in captions)
            All(root).OfType<EnhancedButton>().Single(b => b.Text == caption).ClickMe();
    }

    /// <summary>Calls a protected member, such as OnMouseDown, as the framework would.</summary>
    public static object Call(Control control, string method, params object[] args)
    {
        return control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
            args.Select(a => a.GetType()).ToArray(), null).Invoke(control, args);
    }

    public static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }
}
