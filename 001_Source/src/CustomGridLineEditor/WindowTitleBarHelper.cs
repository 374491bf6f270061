/*
 * Colors a window's native frame through the Desktop Window Manager: a gray border, a near-black
 * caption and white caption text. It only acts once the window has a native handle; before
 * SourceInitialized the handle is zero and the call does nothing. The return value of each
 * attribute call is ignored, so each attribute is applied on its own.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace CustomGridLineEditor
{
    static class WindowTitleBarHelper
    {
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        private const int DWMWA_BORDER_COLOR = 34;
        private const int DWMWA_CAPTION_COLOR = 35;
        private const int DWMWA_TEXT_COLOR = 36;

        public static void SetTitleBarColor(Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;

            if (hwnd != IntPtr.Zero)
            {
                // 枠線の色を灰色に設定 (R: 118, G: 118, B: 118)
                int borderColor = 0x767676; // 枠線の色
                DwmSetWindowAttribute(hwnd, DWMWA_BORDER_COLOR, ref borderColor, sizeof(int));

                // タイトルバーの背景色をほぼ黒に設定 (R: 3, G: 3, B: 3)
                int captionColor = 0x030303; // 背景色
                DwmSetWindowAttribute(hwnd, DWMWA_CAPTION_COLOR, ref captionColor, sizeof(int));

                // テキスト色を白に設定 (R: 255, G: 255, B: 255)
                int textColor = 0x00FFFFFF; // テキストの色
                DwmSetWindowAttribute(hwnd, DWMWA_TEXT_COLOR, ref textColor, sizeof(int));
            }
        }
    }
}
