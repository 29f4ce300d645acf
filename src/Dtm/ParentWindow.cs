/*
 * Wraps a raw window handle as an IWin32Window so WinForms dialogs can take a native window as
 * owner. ForegroundWindow asks the Win32 GetForegroundWindow function for the window that
 * currently has the foreground and wraps that handle; the object only stores the handle and does
 * not own or release it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELBERO.PF.UCL2M.Dtm
{
    public class ParentWindow : IWin32Window
    {
        /// <summary>
        /// P/Invoke into user32; it can return IntPtr.Zero when no window is in the foreground, and
        /// that value is then stored as is.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Needed for showing dialog as modal with no parent
        /// </summary>
        /// <returns>new ParentWindow object with the foregroundwindow</returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotationsShouldNotConflict")]
        public static ParentWindow ForegroundWindow()
        {
            return new ParentWindow(GetForegroundWindow());
        }

        /// <summary>
        /// Set once in the constructor and read through Handle.
        /// </summary>
        private IntPtr m_Handle;
        public ParentWindow(IntPtr handle)
        {
            this.m_Handle = handle;
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return m_Handle; }
        }

        #endregion
    }
}
