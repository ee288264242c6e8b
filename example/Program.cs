using System;
using System.Windows.Forms;
using IELogUI;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Shows the tool panel, or the pop-up menu when given the argument "menu".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "menu")
            {
                var menu = new FrmLogin();
                // The owner handles 一键登录; the menu opens the pages of the other entries itself.
                menu.ItemClick += (sender, e) => Console.WriteLine((sender as Label).Text);
                menu.SetLoginUserState(true);
                Application.Run(menu);
            }
            else
            {
                Application.Run(new ToolsShowFrom());
            }
        }
    }
}
