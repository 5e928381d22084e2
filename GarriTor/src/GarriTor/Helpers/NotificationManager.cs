using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Shows a message as a balloon of a tray icon.
    /// </summary>
    public static class NotificationManager
    {
        private const int BalloonTimeout = 10000;

        /// <summary>
        /// isInformation false shows the balloon with the error icon. The icon leaves the tray when
        /// the balloon is closed or clicked, or when the process ends.
        /// </summary>
        public static void ShowBalloon(string title, string text, bool isInformation)
        {
            var icon = isInformation ? ToolTipIcon.Info : ToolTipIcon.Error;
            var notifyIcon = new NotifyIcon
            {
                Icon = isInformation ? SystemIcons.Information : SystemIcons.Error,
                Text = title,
                Visible = true
            };
            EventHandler remove = (s, e) => notifyIcon.Dispose();
            notifyIcon.BalloonTipClosed += remove;
            notifyIcon.BalloonTipClicked += remove;
            // Also removed when the process ends, which usually follows a fatal error.
            AppDomain.CurrentDomain.ProcessExit += remove;
            // The balloon text is limited to 255 characters.
            notifyIcon.ShowBalloonTip(BalloonTimeout, title, text.Length > 255 ? text.Substring(0, 255) : text, icon);
        }
    }
}
