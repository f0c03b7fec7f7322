using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelfHost.Helper
{
    /// <summary>
    /// The tray context that Main runs while the service is hosted: a notify icon whose Exit item
    /// ends it.
    /// </summary>
    class AppContext : ApplicationContext
    {
        private NotifyIcon trayIcon;

        public AppContext()
        {
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add("Exit", this.OnExitClick);
            this.trayIcon = new NotifyIcon();
            this.trayIcon.Icon = SystemIcons.Application;
            this.trayIcon.Text = "AlbenorScanner";
            this.trayIcon.ContextMenu = menu;
            this.trayIcon.Visible = true;
        }

        /// <summary>
        /// Hides the icon, so none is left in the tray, then ends the context.
        /// </summary>
        private void OnExitClick(object sender, EventArgs e)
        {
            this.trayIcon.Visible = false;
            this.ExitThread();
        }
    }
}
