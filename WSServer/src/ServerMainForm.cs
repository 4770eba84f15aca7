/*
 * Drives the host's control panel: every action except exit, request export and license import
 * first calls WSEncryptionLibrary.DES.checkServerEnalbe and goes on only when it returns "1".
 * Starting, from the button or automatically when the form loads, reads the server name and port
 * and appends the port to the shared ServerManager.serverURL. It then brings up the cross-domain,
 * public and verification hosts held in ServerManager's static fields. Stopping hands teardown to
 * ServerManager.closeServer and halts the uptime timer, whose ticks measure from
 * sysItem.serverTimer, which is set at start. Request export and license import pass file paths to
 * XMLMethod and show the message it returns.
 */
using System;
using System.Windows.Forms;

using WSServer.sysClass;

using System.ServiceModel;
using System.ServiceModel.Web;

using WSServiceLibrary;
using WSEncryptionLibrary;

namespace WSServer
{
    public partial class ServerMainForm : Form
    {
        public ServerMainForm()
        {
            InitializeComponent();
        }
        #region 启动服务
        /// <summary>
        /// The license check comes first, so an unlicensed host never reaches the confirmation
        /// prompt or changes serverURL.
        /// </summary>
        private void btn_startServer_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            // Any value other than "1" counts as failure and is shown in brackets, so the returned
            // text doubles as the reason.
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }

            string serparamname = des.getServerName("YOUR_KEY");
            string serparamport = des.getServerPort("YOUR_KEY");
            // The dialog result becomes its enum name, "OK" or "Cancel", which is lowercased and
            // compared below.
            string dr = MessageBox.Show("是否确定启动WSServer服务[" + serparamname +"]？", "提示信息", MessageBoxButtons.OKCancel).ToString();
            if (!ServerManager.serverURL.EndsWith(serparamport + "/"))
                ServerManager.serverURL = ServerManager.serverURL + serparamport + "/";

            if (dr.ToLower() == "ok")
            {
                // Opens the debug console before the start message and any per-host failure are
                // printed.
                debug.AllocConsole();
                debug.print("开始启动:" + serparamname + "[" + ServerManager.serverURL + "]...");

                //基础服务
                if (ServerManager.crossDomainHost == null) //开启跨域文件服务
                {
                    // Each host starts only while its field is null, so pressing start again
                    // leaves running hosts alone. Each has its own try, so one failure is logged
                    // and the others still start.
                    try
                    {
                        // The host field is passed by ref so satrtServer can store the created
                        // host straight into ServerManager's static field.
                        ServerManager.satrtServer("crossDomain", typeof(WSServiceLibrary.PolicyRetriever), typeof(WSServiceLibrary.IPolicyRetriever), ref ServerManager.crossDomainHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("crossDomain启动失败：" + ex.Message);
                    }
                }
                //公共服务
                if (ServerManager.publicHost == null) //开启公共服务
                {
                    try
                    {
                        ServerManager.satrtServer("public", typeof(WSServiceLibrary.WSPublicService), typeof(WSServiceLibrary.IWSPublicService), ref ServerManager.publicHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("public启动失败：" + ex.Message);
                    }
                }
                if (ServerManager.verificationHost == null) //开启消息认证服务
                {
                    try
                    {
                        ServerManager.satrtServer("verification", typeof(WSServiceLibrary.DrateNorService), typeof(WSServiceLibrary.IDrateNorService), ref ServerManager.verificationHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("verification启动失败：" + ex.Message);
                    }
                }

                //允许计时器工作
                sysItem.serverTimer = DateTime.Now;
                // The clock is reset and the timer is enabled whichever hosts came up, because
                // failures above are only printed.
                timer_server.Enabled = true;
                // Shows the licensed server name in the link label as a sign that start ran.
                linkLabel1.Text = "[Info:" + serparamname + "]";
            }
        }
        #endregion
        #region 服务停止
        /// <summary>
        /// Stopping sits behind the same license gate as starting.
        /// </summary>
        private void btn_closeServer_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }
            string dr = MessageBox.Show("是否确定关闭WSServer服务？", "提示信息", MessageBoxButtons.OKCancel).ToString();

            // On OK every host is torn down by ServerManager.closeServer and the timer stops, so
            // the label keeps the last uptime text.
            if (dr.ToLower() == "ok")
            {
                //关闭服务
                ServerManager.closeServer();
                //禁止计时器工作
                timer_server.Enabled = false;
            }
        }
        #endregion
        #region 清空控制台
        /// <summary>
        /// Clearing the console is gated by the license check, like the other console buttons.
        /// </summary>
        private void btn_clearConsole_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }
            debug.ClearConsole();
        }
        #endregion
        #region 退出服务管理器
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing the form passed to Application.Run ends the message loop in Program, which
            // exits the application.
            Close();
        }
        #endregion
        #region 主控计时器
        //计时器
        private void timer_server_Tick(object sender, EventArgs e)
        {
            // The elapsed TimeSpan is shown in its default form: started at 10:00:00 and ticking
            // at 10:01:05.5, the label reads "00:01:05.5000000". The designer sets a 1000 ms
            // interval, so it updates about once a second.
            lab_timeText.Text = (DateTime.Now - sysItem.serverTimer).ToString();
        }
        #endregion
        #region 显示调试控制台
        /// <summary>
        /// Reopens the debug console after a license check, for example after it was hidden.
        /// </summary>
        private void btn_showConsole_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }
            debug.AllocConsole();
        }
        #endregion
        #region 关闭调试控制台
        private void btn_closeConsole_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }
            debug.FreeConsole();
        }
        #endregion
        #region 获取申请信息
        /// <summary>
        /// Runs without the license check, so the registration request can be exported from a host
        /// that is not licensed yet.
        /// </summary>
        private void btn_getSerInfo_Click(object sender, EventArgs e)
        {
            string path = "";
            saveFileDialog1.Filter = "XML文件(*.xml)|*.xml|所有文件(*.*)|*.*";
            saveFileDialog1.Title = "保存导出数据......";
            saveFileDialog1.InitialDirectory = @"C:\Users\Administrator\Desktop";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so later relative paths are not affected.
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.ShowHelp = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                path = saveFileDialog1.FileName; //将所选的路径赋给path
                string serInfo = "";

                serEncryp se = new serEncryp();
                // The request data comes from serEncryp.getSerInfoM as one string, which
                // XMLMethod.saveToXML then writes to the chosen path.
                serInfo = se.getSerInfoM("softElec");

                XMLMethod x = new XMLMethod();
                string dr = x.saveToXML(path, serInfo, "anything");

                // saveToXML reports by returning text: only the exact success string gets the
                // prompt to send the file to the vendor, and anything else is shown as the error.
                if (dr == "保存成功")
                {
                    MessageBox.Show("已成功获取申请信息至：\n\n[" + path + "]\n\n请及时发送给厂商进行注册操作！");
                }
                else
                {
                    MessageBox.Show(dr); //提示信息
                }
            }
        }
        #endregion
        #region 导入申请信息反馈
        /// <summary>
        /// Also runs without the license check, so a license file can be imported before the host
        /// passes it.
        /// </summary>
        private void btn_importInfo_Click(object sender, EventArgs e)
        {
            //OpenFileDialog:对话框;FilterIndex:类型;Filter:限定类型;InitialDirectory:初始路径;
            string path = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //过滤类型
            openFileDialog.InitialDirectory = @"C:\Users\Administrator\Desktop";
            openFileDialog.Filter = "XML文件|*.xml|所有文件|*.*";
            openFileDialog.RestoreDirectory = true;
            // FilterIndex is 1-based, so 1 preselects the XML entry of the filter.
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                path = openFileDialog.FileName;

                // Imported files go to a reg folder beside the executable. For an application
                // started from C:\App the target is C:\App\reg\.
                string conpath = Application.StartupPath + @"\reg\";
                string oripath = path;

                XMLMethod x = new XMLMethod();
                // ImportXML returns a message that is shown as-is, whether the import worked or
                // not.
                string dr = x.ImportXML(oripath, conpath);

                MessageBox.Show(dr);
            }
        }
        #endregion
        #region 核实许可证信息
        private void btn_checkInfo_Click(object sender, EventArgs e)
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            // Only reports the result: "1" means licensed, and any other value is shown as the
            // reason.
            if (check == "1")
            {
                MessageBox.Show("验证通过！");
            }
            else
            {
                MessageBox.Show(check);
            }
        }
        #endregion
        #region 自动启动服务
        /// <summary>
        /// Runs the same start sequence as the start button but without confirmation.
        /// </summary>
        private void autoStartServer()
        {
            WSEncryptionLibrary.DES des = new WSEncryptionLibrary.DES();
            string check = des.checkServerEnalbe("YOUR_KEY");//进行验证服务器启动条件
            if (check != "1")
            {
                MessageBox.Show("未经过验证，无法启动服务！\n\n[" + check + "]", "系统提示");
                return;
            }

            string serparamname = des.getServerName("YOUR_KEY");
            string serparamport = des.getServerPort("YOUR_KEY");
            // dr is fixed to "ok", so the start branch always runs once the license check passes.
            string dr = "ok";
            if (!ServerManager.serverURL.EndsWith(serparamport + "/"))
                ServerManager.serverURL = ServerManager.serverURL + serparamport + "/";

            if (dr.ToLower() == "ok")
            {
                debug.AllocConsole();
                debug.print("开始启动:" + serparamname + "[" + ServerManager.serverURL + "]...");

                //基础服务
                if (ServerManager.crossDomainHost == null) //开启跨域文件服务
                {
                    try
                    {
                        ServerManager.satrtServer("crossDomain", typeof(WSServiceLibrary.PolicyRetriever), typeof(WSServiceLibrary.IPolicyRetriever), ref ServerManager.crossDomainHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("crossDomain启动失败：" + ex.Message);
                    }
                }
                //公共服务
                if (ServerManager.publicHost == null) //开启公共服务
                {
                    try
                    {
                        ServerManager.satrtServer("public", typeof(WSServiceLibrary.WSPublicService), typeof(WSServiceLibrary.IWSPublicService), ref ServerManager.publicHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("public启动失败：" + ex.Message);
                    }
                }
                if (ServerManager.verificationHost == null) //开启消息认证服务
                {
                    try
                    {
                        ServerManager.satrtServer("verification", typeof(WSServiceLibrary.DrateNorService), typeof(WSServiceLibrary.IDrateNorService), ref ServerManager.verificationHost);
                    }
                    catch (Exception ex)
                    {
                        debug.print("verification启动失败：" + ex.Message);
                    }
                }

                //允许计时器工作
                sysItem.serverTimer = DateTime.Now;
                timer_server.Enabled = true;
                linkLabel1.Text = "[Info:" + serparamname + "]";
            }
        }      
     
        #endregion
        #region 更新日志
        private void ServerMainForm_Load(object sender, EventArgs e)
        {
            // Load fires before the form is first shown, so the hosts start, or the license
            // failure message appears, as soon as the application opens.
            autoStartServer();//自动启动
        }
        #endregion
    }
}
