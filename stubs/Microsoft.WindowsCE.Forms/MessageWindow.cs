// Stand-in for MessageWindow and Message of the .NET Compact Framework's Microsoft.WindowsCE.Forms,
// which runs only on Windows CE. The window is an entry in the table of windows kept by the coredll
// stand-in (stubs/native/coredll.c), which delivers each message posted to it to WndProc.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsCE.Forms
{
    /// <summary>
    /// One window message.
    /// </summary>
    public struct Message
    {
        public IntPtr HWnd;
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
    }

    /// <summary>
    /// A hidden window that receives the messages posted to its handle in WndProc.
    /// </summary>
    public class MessageWindow
    {
        private delegate IntPtr WndProcCallback(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("coredll.dll", EntryPoint = "CreateMessageWindow")]
        private static extern IntPtr CreateMessageWindow(WndProcCallback pfnWndProc);

        /// <summary>
        /// A window lives as long as the process, so its callback is kept alive here for as long.
        /// </summary>
        private static readonly List<WndProcCallback> s_rgCallbacks = new List<WndProcCallback>();

        private IntPtr m_hWnd;

        public MessageWindow()
        {
            WndProcCallback pfnWndProc = new WndProcCallback(this.Dispatch);
            lock (s_rgCallbacks)
            {
                s_rgCallbacks.Add(pfnWndProc);
            }
            this.m_hWnd = CreateMessageWindow(pfnWndProc);
        }

        public IntPtr Hwnd
        {
            get { return this.m_hWnd; }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        private IntPtr Dispatch(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam)
        {
            Message msg = new Message();
            msg.HWnd = hWnd;
            msg.Msg = nMsg;
            msg.WParam = wParam;
            msg.LParam = lParam;
            this.WndProc(ref msg);
            return IntPtr.Zero;
        }
    }
}
