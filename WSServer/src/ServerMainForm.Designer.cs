namespace WSServer
{
    partial class ServerMainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_startServer = new System.Windows.Forms.Button();
            this.btn_closeServer = new System.Windows.Forms.Button();
            this.btn_clearConsole = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.timer_server = new System.Windows.Forms.Timer(this.components);
            this.lab_timer = new System.Windows.Forms.Label();
            this.lab_timeText = new System.Windows.Forms.Label();
            this.btn_showConsole = new System.Windows.Forms.Button();
            this.btn_closeConsole = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_importInfo = new System.Windows.Forms.Button();
            this.btn_checkInfo = new System.Windows.Forms.Button();
            this.btn_getSerInfo = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_startServer
            // 
            this.btn_startServer.Location = new System.Drawing.Point(18, 20);
            this.btn_startServer.Name = "btn_startServer";
            this.btn_startServer.Size = new System.Drawing.Size(140, 23);
            this.btn_startServer.TabIndex = 0;
            this.btn_startServer.Text = "启动服务";
            this.btn_startServer.UseVisualStyleBackColor = true;
            this.btn_startServer.Click += new System.EventHandler(this.btn_startServer_Click);
            // 
            // btn_closeServer
            // 
            this.btn_closeServer.Location = new System.Drawing.Point(18, 50);
            this.btn_closeServer.Name = "btn_closeServer";
            this.btn_closeServer.Size = new System.Drawing.Size(140, 23);
            this.btn_closeServer.TabIndex = 1;
            this.btn_closeServer.Text = "关闭服务";
            this.btn_closeServer.UseVisualStyleBackColor = true;
            this.btn_closeServer.Click += new System.EventHandler(this.btn_closeServer_Click);
            // 
            // btn_clearConsole
            // 
            this.btn_clearConsole.Location = new System.Drawing.Point(5, 67);
            this.btn_clearConsole.Name = "btn_clearConsole";
            this.btn_clearConsole.Size = new System.Drawing.Size(75, 23);
            this.btn_clearConsole.TabIndex = 2;
            this.btn_clearConsole.Text = "清空控制台";
            this.btn_clearConsole.UseVisualStyleBackColor = true;
            this.btn_clearConsole.Click += new System.EventHandler(this.btn_clearConsole_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(18, 79);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(140, 23);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "退 出";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // timer_server
            // 
            this.timer_server.Interval = 1000;
            this.timer_server.Tick += new System.EventHandler(this.timer_server_Tick);
            // 
            // lab_timer
            // 
            this.lab_timer.AutoSize = true;
            this.lab_timer.Location = new System.Drawing.Point(9, 234);
            this.lab_timer.Name = "lab_timer";
            this.lab_timer.Size = new System.Drawing.Size(53, 12);
            this.lab_timer.TabIndex = 4;
            this.lab_timer.Text = "计时器：";
            // 
            // lab_timeText
            // 
            this.lab_timeText.AutoSize = true;
            this.lab_timeText.Location = new System.Drawing.Point(68, 234);
            this.lab_timeText.Name = "lab_timeText";
            this.lab_timeText.Size = new System.Drawing.Size(137, 12);
            this.lab_timeText.TabIndex = 5;
            this.lab_timeText.Text = "从启动开始已经持续时间";
            // 
            // btn_showConsole
            // 
            this.btn_showConsole.Location = new System.Drawing.Point(5, 10);
            this.btn_showConsole.Name = "btn_showConsole";
            this.btn_showConsole.Size = new System.Drawing.Size(75, 23);
            this.btn_showConsole.TabIndex = 6;
            this.btn_showConsole.Text = "显示控制台";
            this.btn_showConsole.UseVisualStyleBackColor = true;
            this.btn_showConsole.Click += new System.EventHandler(this.btn_showConsole_Click);
            // 
            // btn_closeConsole
            // 
            this.btn_closeConsole.Location = new System.Drawing.Point(5, 39);
            this.btn_closeConsole.Name = "btn_closeConsole";
            this.btn_closeConsole.Size = new System.Drawing.Size(75, 23);
            this.btn_closeConsole.TabIndex = 7;
            this.btn_closeConsole.Text = "隐藏控制台";
            this.btn_closeConsole.UseVisualStyleBackColor = true;
            this.btn_closeConsole.Click += new System.EventHandler(this.btn_closeConsole_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_startServer);
            this.groupBox1.Controls.Add(this.btn_closeServer);
            this.groupBox1.Controls.Add(this.btn_exit);
            this.groupBox1.Location = new System.Drawing.Point(11, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(176, 112);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "主控管理";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_showConsole);
            this.groupBox2.Controls.Add(this.btn_clearConsole);
            this.groupBox2.Controls.Add(this.btn_closeConsole);
            this.groupBox2.Location = new System.Drawing.Point(11, 126);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(86, 97);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_importInfo);
            this.groupBox3.Controls.Add(this.btn_checkInfo);
            this.groupBox3.Controls.Add(this.btn_getSerInfo);
            this.groupBox3.Location = new System.Drawing.Point(101, 126);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(86, 97);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            // 
            // btn_importInfo
            // 
            this.btn_importInfo.Location = new System.Drawing.Point(5, 39);
            this.btn_importInfo.Name = "btn_importInfo";
            this.btn_importInfo.Size = new System.Drawing.Size(75, 23);
            this.btn_importInfo.TabIndex = 6;
            this.btn_importInfo.Text = "导入许可证";
            this.btn_importInfo.UseVisualStyleBackColor = true;
            this.btn_importInfo.Click += new System.EventHandler(this.btn_importInfo_Click);
            // 
            // btn_checkInfo
            // 
            this.btn_checkInfo.Location = new System.Drawing.Point(5, 67);
            this.btn_checkInfo.Name = "btn_checkInfo";
            this.btn_checkInfo.Size = new System.Drawing.Size(75, 23);
            this.btn_checkInfo.TabIndex = 2;
            this.btn_checkInfo.Text = "验证许可证";
            this.btn_checkInfo.UseVisualStyleBackColor = true;
            this.btn_checkInfo.Click += new System.EventHandler(this.btn_checkInfo_Click);
            // 
            // btn_getSerInfo
            // 
            this.btn_getSerInfo.Location = new System.Drawing.Point(5, 10);
            this.btn_getSerInfo.Name = "btn_getSerInfo";
            this.btn_getSerInfo.Size = new System.Drawing.Size(75, 23);
            this.btn_getSerInfo.TabIndex = 7;
            this.btn_getSerInfo.Text = "获取申请证";
            this.btn_getSerInfo.UseVisualStyleBackColor = true;
            this.btn_getSerInfo.Click += new System.EventHandler(this.btn_getSerInfo_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(9, 252);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 12);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "[Info：WS服务管理器]";
            // 
            // ServerMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(203, 271);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lab_timeText);
            this.Controls.Add(this.lab_timer);
            this.Name = "ServerMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WS服务管理器";
            this.Load += new System.EventHandler(this.ServerMainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_startServer;
        private System.Windows.Forms.Button btn_closeServer;
        private System.Windows.Forms.Button btn_clearConsole;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Timer timer_server;
        private System.Windows.Forms.Label lab_timer;
        private System.Windows.Forms.Label lab_timeText;
        private System.Windows.Forms.Button btn_showConsole;
        private System.Windows.Forms.Button btn_closeConsole;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_importInfo;
        private System.Windows.Forms.Button btn_checkInfo;
        private System.Windows.Forms.Button btn_getSerInfo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
