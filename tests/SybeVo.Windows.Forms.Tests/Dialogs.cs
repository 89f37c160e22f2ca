using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace SybeVo.Windows.Forms.Tests
{
    /// <summary>
    /// Opens a dialog modally, as the programs do, and plays a user's steps once it is shown.
    /// </summary>
    internal static class Dialogs
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_CHAR = 0x102;
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Sets the platform type that the coredll.dll stand-in reports.
        /// </summary>
        public static void Platform(string platformType)
        {
            Environment.SetEnvironmentVariable("COREDLL_PLATFORM", platformType);
        }

        /// <summary>
        /// Steps that leave the dialog open end it with Abort, so a test never hangs.
        /// </summary>
        public static DialogResult Run(Form dialog, Action steps)
        {
            ExceptionDispatchInfo failure = null;
            dialog.Shown += delegate
            {
                dialog.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        steps();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    if (dialog.DialogResult == DialogResult.None)
                    {
                        dialog.DialogResult = DialogResult.Abort;
                    }
                }));
            };
            DialogResult result = dialog.ShowDialog();
            if (failure != null)
            {
                failure.Throw();
            }
            return result;
        }

        /// <summary>
        /// Presses each key on the innermost focused control, through the key messages that the loop
        /// hands it, and lets the dialog handle them.
        /// </summary>
        public static void Keys(Form dialog, params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                Send(dialog, WM_KEYDOWN, (int)key);
                Send(dialog, WM_KEYUP, (int)key);
            }
        }

        /// <summary>
        /// Types each character on the innermost focused control, as the character message that follows its key.
        /// </summary>
        public static void Type(Form dialog, string text)
        {
            foreach (char c in text)
            {
                Send(dialog, WM_CHAR, c);
            }
        }

        private static void Send(Form dialog, int message, int wParam)
        {
            Control focused = All<Control>(dialog).FindLast(control => control.Focused);
            Message m = Message.Create(focused.Handle, message, (IntPtr)wParam, IntPtr.Zero);
            if (focused.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
            {
                WndProc.Invoke(focused, new object[] { m });
            }
            Application.DoEvents();
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The controls of a type under parent, depth first in the order they were added.
        /// </summary>
        public static List<T> All<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(All<T>(child));
            }
            return found;
        }

        /// <summary>
        /// The palette's 48 cells, in palette order.
        /// </summary>
        public static Control.ControlCollection Cells(Form dialog)
        {
            return All<Panel>(dialog).Find(panel => panel.Controls.Count == 48).Controls;
        }
    }
}
