/*
 * WSServer's window, and the licence gate in front of its start, stop and console buttons, driven through the
 * window under Xvfb. No licence ships: reg/License.xml beside the program is absent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WSEncryptionLibrary;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The collection shares one ServerWindow, and so one display, across these tests. Tests in the
    /// same collection run one after another.
    /// </summary>
    [CollectionDefinition("display")]
    public class DisplayCollection : ICollectionFixture<ServerWindow> { }

    [Collection("display")]
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// This is the refusal text, with the missing-licence reason in brackets.
        /// </summary>
        const string Refused = "未经过验证，无法启动服务！\n\n[注册信息不存在！]";
        readonly ServerWindow window;

        public WindowTests(ServerWindow window)
        {
            this.window = window;
        }

        public void Dispose()
        {
            // Closing after each test lets the next Start launch the program afresh.
            window.Close();
        }

        [Fact]
        public void window_opens_and_load_reports_missing_licence()
        {
            // Start returns the text of the message box shown at load.
            Assert.Equal(Refused, window.Start());
            Assert.Equal("WS服务管理器", window.Form.Text);
        }

        [Fact]
        public void buttons_refuse_without_licence()
        {
            window.Start();
            // Each of the five guarded buttons answers with the same refusal.
            foreach (string button in new[] { "btn_startServer", "btn_closeServer", "btn_showConsole", "btn_clearConsole", "btn_closeConsole" })
            {
                window.Click(button);
                Assert.Equal(Refused, window.Answer());
            }
        }

        [Fact]
        public void exports_registration_request_of_this_machine()
        {
            string path = Path.Combine(Path.GetTempPath(), "wsserver-request-" + Guid.NewGuid() + ".xml");
            window.Start();
            window.Click("btn_getSerInfo");
            window.ChooseFile(path);
            try
            {
                Assert.Equal("已成功获取申请信息至：\n\n[" + path + "]\n\n请及时发送给厂商进行注册操作！", window.Answer());
                var doc = new XmlDocument();
                doc.Load(path);
                var des = new DES();
                // The stored value is decrypted twice, with two keys in turn, to recover the
                // machine fingerprint.
                string fingerprint = des.DESDecrypt(des.DESDecrypt(doc.SelectSingleNode("/WSMInfo/WSK/sv").InnerText, "anything"), "softElec");
                var info = new ComputerInfo();
                Assert.Equal("[CPU序列号：" + info._CUPID + "][硬盘序列号：" + info._HDID + "][网卡地址：" + info._MAC + "]", fingerprint);
                // A non-empty CPU id keeps the comparison from passing on empty values.
                Assert.NotEqual("", info._CUPID);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void imports_file_into_reg_then_check_finds_it_not_valid()
        {
            // a file in the licence's form whose fingerprint is not this machine's
            string path = Path.Combine(Path.GetTempPath(), "wsserver-licence-" + Guid.NewGuid() + ".xml");
            // This writes a file in the licence's layout whose fingerprint is not this machine's.
            new XMLMethod().saveToXML(path, "12345678", "[CPU序列号：other machine]", "YOUR_KEY");
            string imported = Path.Combine(Application.StartupPath, "reg", "License.xml");
            try
            {
                window.Start();
                window.Click("btn_importInfo");
                window.ChooseFile(path);
                Assert.Equal("导入成功！", window.Answer());
                // Import copies the chosen file unchanged into reg/License.xml.
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(imported));
                window.Click("btn_checkInfo");
                Assert.Equal("注册信息不合法！", window.Answer());
            }
            finally
            {
                File.Delete(path);
                // The imported licence is removed so later tests again see no licence.
                File.Delete(imported);
            }
        }

        [Fact]
        public void check_reports_missing_licence()
        {
            window.Start();
            window.Click("btn_checkInfo");
            Assert.Equal("注册信息不存在！", window.Answer());
        }

        [Fact]
        public void exit_closes_window_and_ends_program()
        {
            window.Start();
            window.Click("btn_exit");
            Assert.True(window.Ended());
            // Exit disposes the form as well as ending the message loop.
            Assert.True(window.Form.IsDisposed);
        }
    }
}
