/*
 * xUnit tests that drive the FrmLogin pop-up menu with the real pointer through xdotool and check
 * its entry images, ItemClick reports, opened pages, closing on deactivation and dragging. Open
 * builds the menu as the example does and records each reported entry's text in clicked, which
 * starts empty for every test because xUnit creates a new instance per test. Mouse waits past the
 * double-click time after each action so that consecutive clicks stay separate, and Pump keeps
 * window messages flowing during every wait.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IELogUI.Properties;
using Xunit;

namespace IELogUI.Tests
{
    public class MenuTests
    {
        readonly List<string> clicked = new List<string>();

        /// <summary>The menu as the example opens it: the owner's ItemClick, the user logged in, shown.</summary>
        FrmLogin Open()
        {
            var menu = new FrmLogin();
            menu.ItemClick += (sender, e) => clicked.Add((sender as Label).Text);
            menu.SetLoginUserState(true);
            menu.Show();
            // Gives the shown menu 200 ms of message processing before a test starts moving the
            // pointer.
            Pump();
            return menu;
        }

        static Label Entry(Form menu, string name)
        {
            // Searches child controls recursively and takes the first match; a name with no match
            // throws IndexOutOfRangeException.
            return (Label)menu.Controls.Find(name, true)[0];
        }

        static void Pump(int milliseconds = 200)
        {
            // Runs milliseconds / 10 rounds, so 200 gives 20 rounds of DoEvents plus a 10 ms
            // sleep, and values under 10 pump nothing.
            for (var i = 0; i < milliseconds / 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Moves the real pointer to a point of the control, then does the xdotool actions and waits
        /// until a next click would not be taken for a double click.
        /// </summary>
        static void Mouse(Control control, int x, int y, string actions = "")
        {
            var p = control.PointToScreen(new Point(x, y));
            // The actions follow the move in one xdotool command, so they happen at the new
            // position; WaitForExit keeps the steps in order.
            Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " " + actions).WaitForExit();
            Pump(SystemInformation.DoubleClickTime + 100);
        }

        static void AssertShows(Bitmap expected, Label entry)
        {
            // Compares only the top-left pixel of each image, so two images that share that pixel
            // count as equal.
            Assert.Equal(expected.GetPixel(0, 0), ((Bitmap)entry.Image).GetPixel(0, 0));
        }

        [Fact]
        public void OpenShowsFourEntriesAndSetsTheShadow()
        {
            using (var menu = Open())
            {
                // Reads the labels of the menu's first child control in collection order, so the
                // expected array fixes that order.
                var entries = menu.Controls[0].Controls.Cast<Label>().Select(l => l.Text);
                Assert.Equal(new[] { "一键登录", "已收录网站", "检测更新", "意见反馈" }, entries);
                // Reads the window class long at index -26 and requires its 0x20000 bit, which
                // this test takes as the shadow.
                Assert.NotEqual(0, FrmLogin.GetClassLong(menu.Handle, -26) & 0x20000);
            }
        }

        [Fact]
        public void EntryShowsHoverPressAndNormalImages()
        {
            using (var menu = Open())
            {
                var website = Entry(menu, "lb_website");
                Mouse(website, 20, 12);
                AssertShows(Resources.滑过, website);
                // Pressing button 3 keeps the hover image; only a press of button 1 shows 点击.
                Mouse(website, 20, 12, "mousedown 3");
                AssertShows(Resources.滑过, website);
                Mouse(website, 20, 12, "mouseup 3 mousedown 1");
                AssertShows(Resources.点击, website);
                // Releasing 16 pixels above the entry's top, outside it, must bring back 正常.
                Mouse(website, 20, -16, "mouseup 1");
                AssertShows(Resources.正常, website);
            }
        }

        [Fact]
        public void LeftClickReportsTheEntryAndOtherButtonsNothing()
        {
            using (var menu = Open())
            {
                var login = Entry(menu, "lb_login");
                // A button 3 click must report nothing, so clicked holds exactly one text after
                // the following left click.
                Mouse(login, 20, 12, "click 3");
                Assert.Empty(clicked);
                Mouse(login, 20, 12, "click 1");
                Assert.Equal(new[] { "一键登录" }, clicked);
            }
        }

        [Fact]
        public void LoggedOutLoginEntryIgnoresTheMouse()
        {
            using (var menu = Open())
            {
                var login = Entry(menu, "lb_login");
                // While logged out, a left click changes neither the image nor clicked; after
                // logging back in, the same click reports again.
                menu.SetLoginUserState(false);
                Mouse(login, 20, 12, "click 1");
                AssertShows(Resources.正常, login);
                Assert.Empty(clicked);
                menu.SetLoginUserState(true);
                Mouse(login, 20, 12, "click 1");
                Assert.Equal(new[] { "一键登录" }, clicked);
            }
        }

        [Fact]
        public void EntriesOpenTheirPagesInTheBrowser()
        {
            // Four folders up from the output folder; putting stubs first on PATH makes its
            // programs win over installed ones, and IEXPLORE_LOG names the file whose lines the
            // last assertion reads.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
            using (var menu = Open())
            {
                // Clicks 一键登录 first; since the log must end with three lines, this click is
                // expected to add none.
                Mouse(Entry(menu, "lb_login"), 20, 12, "click 1");
                foreach (var name in new[] { "lb_website", "lb_update", "lb_feedback" })
                {
                    // Counting lines before each click lets the wait below stop once a line is
                    // added, or after 100 tries of 50 ms, about 5 seconds.
                    var before = File.ReadAllLines(log).Length;
                    Mouse(Entry(menu, name), 20, 12, "click 1");
                    // The browser runs on its own: its line comes before the next click.
                    for (var i = 0; i < 100 && File.ReadAllLines(log).Length == before; i++)
                    {
                        Thread.Sleep(50);
                    }
                }
            }
            // Exactly three lines, in click order.
            Assert.Equal(new[] { "http://www.portal.example/website.html", "http://www.portal.example/", "http://www.portal.example/feedbacks.html" }, File.ReadAllLines(log));
        }

        [Fact]
        public void LosingFocusClosesTheMenu()
        {
            var menu = Open();
            // Calls OnDeactivate directly instead of moving focus away; no using block, since the
            // menu must dispose itself.
            PanelTests.Raise(menu, "OnDeactivate", EventArgs.Empty);
            Assert.True(menu.IsDisposed);
        }

        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int to);

        [Fact]
        public void PressOnTheStripDragsTheMenu()
        {
            var stderr = Path.GetTempFileName();
            using (var menu = Open())
            using (var file = new FileStream(stderr, FileMode.Create))
            {
                // The user32 stand-in reports on standard error: lead it into the file meanwhile.
                var saved = dup(2);
                // saved holds a copy of descriptor 2, and the dup2 after the mouse actions puts
                // standard error back before the FileStream is disposed.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                // Presses and releases at (70, 15) in the menu's client coordinates.
                Mouse(menu, 70, 15, "mousedown 1 mouseup 1");
                dup2(saved, 2);
            }
            // Checks only that both texts occur, not their order.
            Assert.Contains("ReleaseCapture()", File.ReadAllText(stderr));
            Assert.Contains("msg=0xA1, wParam=2, lParam=0", File.ReadAllText(stderr));
        }
    }
}
