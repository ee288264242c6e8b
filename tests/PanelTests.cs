/*
 * Tests for ToolsShowFrom that click its buttons by calling their protected OnClick through
 * reflection instead of moving a pointer. Open sets SimpleSetting.IsOpen before constructing the
 * panel, since a new panel reads the setting then, and shows it. Button then finds a top-level
 * control by name, and each test checks the setting, the button texts and icons, config.ini, or
 * the panel's closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IELogUI.Properties;
using Xunit;

// The forms share SimpleSetting and one display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IELogUI.Tests
{
    public class PanelTests
    {
        /// <summary>Calls a control's protected On... method, as a real event would.</summary>
        internal static void Raise(Control control, string method, EventArgs e)
        {
            // Searches only non-public instance methods; a wrong name makes GetMethod return null
            // and Invoke fail with NullReferenceException, and an exception thrown by the method
            // arrives wrapped in TargetInvocationException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static ToolsShowFrom Open(bool isOpen)
        {
            SimpleSetting.IsOpen = isOpen;
            var panel = new ToolsShowFrom();
            panel.Show();
            return panel;
        }

        static TalnoVikButton Button(Form panel, string name)
        {
            // Controls[name] looks only at direct children and returns null when none matches, so
            // a wrong name fails at its first use.
            return (TalnoVikButton)panel.Controls[name];
        }

        [Fact]
        public void OpenShowsSixButtonsAndTheStateFromTheSetting()
        {
            using (var panel = Open(false))
            {
                // Sorting by Top makes the expected texts follow the panel's top-to-bottom order
                // rather than collection order.
                var buttons = panel.Controls.OfType<TalnoVikButton>().OrderBy(b => b.Top).ToList();
                Assert.Equal(new[] { "开启助手", "检测更新", "加载插件", "功能介绍", "意见反馈", "退出" }, buttons.Select(b => b.ButtonText));
                Assert.All(buttons, b => { Assert.NotNull(b.showIcon); Assert.NotNull(b.BackgroundImage); });
            }
            using (var panel = Open(true))
            {
                Assert.Equal("停止助手", Button(panel, "talnoVikButtonOpen").ButtonText);
                // Compares only the icon's top-left pixel with that of Resources.停止助手1.
                Assert.Equal(Resources.停止助手1.GetPixel(0, 0), ((Bitmap)Button(panel, "talnoVikButtonOpen").showIcon).GetPixel(0, 0));
            }
        }

        [Fact]
        public void OnOffFlipsTheSettingEachClick()
        {
            using (var panel = Open(false))
            {
                var onOff = Button(panel, "talnoVikButtonOpen");
                // OnClick raises the button's Click event, the same path a real click on the bare
                // control takes.
                Raise(onOff, "OnClick", EventArgs.Empty);
                Assert.True(SimpleSetting.IsOpen);
                Assert.Equal("停止助手", onOff.ButtonText);
                Raise(onOff, "OnClick", EventArgs.Empty);
                Assert.False(SimpleSetting.IsOpen);
                Assert.Equal("开启助手", onOff.ButtonText);
            }
        }

        [Fact]
        public void LoadPluginRewritesConfigWithTheCurrentSetting()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            using (var panel = Open(true))
            {
                var load = Button(panel, "talnoVikButtonPlugin");
                Raise(load, "OnClick", EventArgs.Empty);
                Assert.Equal("IsOpen=True", File.ReadAllText(file).Trim());
                // Changing the setting after the panel exists must still change the file: each
                // click writes the value held at that click.
                SimpleSetting.IsOpen = false;
                Raise(load, "OnClick", EventArgs.Empty);
                Assert.Equal("IsOpen=False", File.ReadAllText(file).Trim());
            }
        }

        [Fact]
        public void ExitClosesAndDisposesThePanel()
        {
            var panel = Open(false);
            Raise(Button(panel, "talnoVikButtonExit"), "OnClick", EventArgs.Empty);
            // Exit must both hide and dispose the panel, so it is not wrapped in using.
            Assert.False(panel.Visible);
            Assert.True(panel.IsDisposed);
        }
    }
}
