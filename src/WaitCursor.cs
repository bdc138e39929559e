/*
 * Small UI helpers. WaitCursor shows the wait cursor for as long as the object lives and is meant
 * for a using block. VistaUI turns on double buffering or the Explorer theme for a control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 对象存在期间显示等待光标
    /// </summary>
    public class WaitCursor : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so _old keeps the cursor from
        /// before the change; nested instances restore in reverse order.
        /// </summary>
        readonly Cursor _old = Cursor.Current;

        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _old;
        }
    }

    public static class VistaUI
    {
        public static void SetDoubleBuffered(Control control)
        {
            // DoubleBuffered is protected on Control, so it can only be set on another control
            // through non-public reflection.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(control, true, null);
        }

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        static extern int SetWindowTheme(IntPtr hwnd, string appName, string idList);

        /// <summary>
        /// 使用 Windows 资源管理器主题; 没有主题库时不做任何事
        /// </summary>
        public static void SetVistaTheme(Control control)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            try
            {
                SetWindowTheme(control.Handle, "explorer", null);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
