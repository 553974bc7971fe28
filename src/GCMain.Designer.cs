namespace GammaControlv4
{
    partial class GCMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCMain));
            this.monitorsleep = new System.Windows.Forms.Label();
            this.options = new System.Windows.Forms.Label();
            this.help = new System.Windows.Forms.Label();
            this.separator1 = new System.Windows.Forms.Label();
            this.separator2 = new System.Windows.Forms.Label();
            this.separatorhorizontal = new System.Windows.Forms.Label();
            this.runatwinstartcheck = new System.Windows.Forms.CheckBox();
            this.savegammacheck = new System.Windows.Forms.CheckBox();
            this.startmincheck = new System.Windows.Forms.CheckBox();
            this.gctrackerlabel = new System.Windows.Forms.Label();
            this.announcementslabel = new System.Windows.Forms.Label();
            this.gammatrackbar = new System.Windows.Forms.TrackBar();
            this.twittericon = new System.Windows.Forms.PictureBox();
            this.facebookicon = new System.Windows.Forms.PictureBox();
            this.twittercover = new System.Windows.Forms.Label();
            this.twittercoverborder = new System.Windows.Forms.Label();
            this.facebookcoverborder = new System.Windows.Forms.Label();
            this.facebookcover = new System.Windows.Forms.Label();
            this.announcementswindow = new System.Windows.Forms.WebBrowser();
            this.mouseKeyEventProvider1 = new MouseKeyboardActivityMonitor.Controls.MouseKeyEventProvider();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.aboutlabel = new System.Windows.Forms.Label();
            this.updatelabel = new System.Windows.Forms.Label();
            this.helppanel = new System.Windows.Forms.Panel();
            this.updateavailable = new System.Windows.Forms.PictureBox();
            this.updatetooltip = new System.Windows.Forms.ToolTip(this.components);
            this.loadtimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gammatrackbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twittericon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facebookicon)).BeginInit();
            this.helppanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateavailable)).BeginInit();
            this.SuspendLayout();
            // 
            // monitorsleep
            // 
            this.monitorsleep.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.monitorsleep, "monitorsleep");
            this.monitorsleep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(216)))));
            this.monitorsleep.Name = "monitorsleep";
            this.monitorsleep.Click += new System.EventHandler(this.monitorsleep_Click);
            this.monitorsleep.MouseEnter += new System.EventHandler(this.monitorsleep_MouseEnter);
            this.monitorsleep.MouseLeave += new System.EventHandler(this.monitorsleep_MouseLeave);
            // 
            // options
            // 
            this.options.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.options, "options");
            this.options.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(216)))));
            this.options.Name = "options";
            this.options.Click += new System.EventHandler(this.options_Click);
            this.options.MouseEnter += new System.EventHandler(this.options_MouseEnter);
            this.options.MouseLeave += new System.EventHandler(this.options_MouseLeave);
            // 
            // help
            // 
            this.help.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.help, "help");
            this.help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(216)))));
            this.help.Name = "help";
            this.help.Click += new System.EventHandler(this.help_Click);
            this.help.MouseEnter += new System.EventHandler(this.help_MouseEnter);
            this.help.MouseLeave += new System.EventHandler(this.help_MouseLeave);
            // 
            // separator1
            // 
            this.separator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // separator2
            // 
            this.separator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.separator2, "separator2");
            this.separator2.Name = "separator2";
            // 
            // separatorhorizontal
            // 
            this.separatorhorizontal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.separatorhorizontal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.separatorhorizontal, "separatorhorizontal");
            this.separatorhorizontal.Name = "separatorhorizontal";
            // 
            // runatwinstartcheck
            // 
            resources.ApplyResources(this.runatwinstartcheck, "runatwinstartcheck");
            this.runatwinstartcheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.runatwinstartcheck.Name = "runatwinstartcheck";
            this.runatwinstartcheck.UseVisualStyleBackColor = true;
            // 
            // savegammacheck
            // 
            resources.ApplyResources(this.savegammacheck, "savegammacheck");
            this.savegammacheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.savegammacheck.Name = "savegammacheck";
            this.savegammacheck.UseVisualStyleBackColor = true;
            // 
            // startmincheck
            // 
            resources.ApplyResources(this.startmincheck, "startmincheck");
            this.startmincheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startmincheck.Name = "startmincheck";
            this.startmincheck.UseVisualStyleBackColor = true;
            // 
            // gctrackerlabel
            // 
            resources.ApplyResources(this.gctrackerlabel, "gctrackerlabel");
            this.gctrackerlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.gctrackerlabel.Name = "gctrackerlabel";
            // 
            // announcementslabel
            // 
            resources.ApplyResources(this.announcementslabel, "announcementslabel");
            this.announcementslabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.announcementslabel.Name = "announcementslabel";
            // 
            // gammatrackbar
            // 
            this.gammatrackbar.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.gammatrackbar, "gammatrackbar");
            this.gammatrackbar.Maximum = 200;
            this.gammatrackbar.Minimum = 12;
            this.gammatrackbar.Name = "gammatrackbar";
            this.gammatrackbar.TickFrequency = 100;
            this.gammatrackbar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.gammatrackbar.Value = 44;
            this.gammatrackbar.ValueChanged += new System.EventHandler(this.gammatrackbar_ValueChanged);
            // 
            // twittericon
            // 
            this.twittericon.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.twittericon, "twittericon");
            this.twittericon.Name = "twittericon";
            this.twittericon.TabStop = false;
            this.twittericon.Click += new System.EventHandler(this.twittericon_Click);
            this.twittericon.MouseEnter += new System.EventHandler(this.twittericon_MouseEnter);
            this.twittericon.MouseLeave += new System.EventHandler(this.twittericon_MouseLeave);
            // 
            // facebookicon
            // 
            this.facebookicon.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.facebookicon, "facebookicon");
            this.facebookicon.Name = "facebookicon";
            this.facebookicon.TabStop = false;
            this.facebookicon.Click += new System.EventHandler(this.facebookicon_Click);
            this.facebookicon.MouseEnter += new System.EventHandler(this.facebookicon_MouseEnter);
            this.facebookicon.MouseLeave += new System.EventHandler(this.facebookicon_MouseLeave);
            // 
            // twittercover
            // 
            resources.ApplyResources(this.twittercover, "twittercover");
            this.twittercover.Name = "twittercover";
            // 
            // twittercoverborder
            // 
            this.twittercoverborder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.twittercoverborder, "twittercoverborder");
            this.twittercoverborder.Name = "twittercoverborder";
            // 
            // facebookcoverborder
            // 
            this.facebookcoverborder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.facebookcoverborder, "facebookcoverborder");
            this.facebookcoverborder.Name = "facebookcoverborder";
            // 
            // facebookcover
            // 
            resources.ApplyResources(this.facebookcover, "facebookcover");
            this.facebookcover.Name = "facebookcover";
            // 
            // announcementswindow
            // 
            this.announcementswindow.AllowNavigation = false;
            this.announcementswindow.AllowWebBrowserDrop = false;
            this.announcementswindow.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.announcementswindow, "announcementswindow");
            this.announcementswindow.Name = "announcementswindow";
            this.announcementswindow.ScriptErrorsSuppressed = true;
            this.announcementswindow.ScrollBarsEnabled = false;
            this.announcementswindow.WebBrowserShortcutsEnabled = false;
            // 
            // mouseKeyEventProvider1
            // 
            this.mouseKeyEventProvider1.Enabled = true;
            this.mouseKeyEventProvider1.HookType = MouseKeyboardActivityMonitor.Controls.HookType.Global;
            this.mouseKeyEventProvider1.MouseClickExt += new System.EventHandler<MouseKeyboardActivityMonitor.MouseEventExtArgs>(this.mouseKeyEventProvider1_MouseClickExt);
            this.mouseKeyEventProvider1.MouseWheel += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.mouseKeyEventProvider1_MouseWheel);
            // 
            // trayIcon
            // 
            resources.ApplyResources(this.trayIcon, "trayIcon");
            this.trayIcon.DoubleClick += new System.EventHandler(this.trayIcon_DoubleClick);
            // 
            // aboutlabel
            // 
            this.aboutlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.aboutlabel, "aboutlabel");
            this.aboutlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(216)))));
            this.aboutlabel.Name = "aboutlabel";
            this.aboutlabel.Click += new System.EventHandler(this.aboutlabel_Click);
            this.aboutlabel.MouseEnter += new System.EventHandler(this.aboutlabel_MouseEnter);
            this.aboutlabel.MouseLeave += new System.EventHandler(this.aboutlabel_MouseLeave);
            // 
            // updatelabel
            // 
            this.updatelabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.updatelabel, "updatelabel");
            this.updatelabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(216)))));
            this.updatelabel.Name = "updatelabel";
            this.updatelabel.Click += new System.EventHandler(this.updatelabel_Click);
            this.updatelabel.MouseEnter += new System.EventHandler(this.updatelabel_MouseEnter);
            this.updatelabel.MouseLeave += new System.EventHandler(this.updatelabel_MouseLeave);
            // 
            // helppanel
            // 
            this.helppanel.Controls.Add(this.updateavailable);
            this.helppanel.Controls.Add(this.updatelabel);
            this.helppanel.Controls.Add(this.aboutlabel);
            this.helppanel.Controls.Add(this.help);
            resources.ApplyResources(this.helppanel, "helppanel");
            this.helppanel.Name = "helppanel";
            // 
            // updateavailable
            // 
            this.updateavailable.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.updateavailable, "updateavailable");
            this.updateavailable.Name = "updateavailable";
            this.updateavailable.TabStop = false;
            this.updatetooltip.SetToolTip(this.updateavailable, resources.GetString("updateavailable.ToolTip"));
            // 
            // updatetooltip
            // 
            this.updatetooltip.IsBalloon = true;
            this.updatetooltip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.updatetooltip.ToolTipTitle = "Update Available!";
            // 
            // loadtimer
            // 
            this.loadtimer.Interval = 1500;
            this.loadtimer.Tick += new System.EventHandler(this.loadtimer_Tick);
            // 
            // GCMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.helppanel);
            this.Controls.Add(this.announcementswindow);
            this.Controls.Add(this.facebookcoverborder);
            this.Controls.Add(this.facebookcover);
            this.Controls.Add(this.twittercoverborder);
            this.Controls.Add(this.twittercover);
            this.Controls.Add(this.facebookicon);
            this.Controls.Add(this.twittericon);
            this.Controls.Add(this.gammatrackbar);
            this.Controls.Add(this.announcementslabel);
            this.Controls.Add(this.gctrackerlabel);
            this.Controls.Add(this.startmincheck);
            this.Controls.Add(this.savegammacheck);
            this.Controls.Add(this.runatwinstartcheck);
            this.Controls.Add(this.separatorhorizontal);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.options);
            this.Controls.Add(this.monitorsleep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GCMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GCMain_FormClosing);
            this.Load += new System.EventHandler(this.GCMain_Load);
            this.MouseEnter += new System.EventHandler(this.GCMain_MouseEnter);
            this.Resize += new System.EventHandler(this.GCMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gammatrackbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twittericon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facebookicon)).EndInit();
            this.helppanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updateavailable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label monitorsleep;
        private System.Windows.Forms.Label options;
        private System.Windows.Forms.Label help;
        private System.Windows.Forms.Label separator1;
        private System.Windows.Forms.Label separator2;
        private System.Windows.Forms.Label separatorhorizontal;
        private System.Windows.Forms.CheckBox runatwinstartcheck;
        private System.Windows.Forms.CheckBox savegammacheck;
        private System.Windows.Forms.CheckBox startmincheck;
        private System.Windows.Forms.Label gctrackerlabel;
        private System.Windows.Forms.Label announcementslabel;
        private System.Windows.Forms.TrackBar gammatrackbar;
        private System.Windows.Forms.PictureBox twittericon;
        private System.Windows.Forms.PictureBox facebookicon;
        private System.Windows.Forms.Label twittercover;
        private System.Windows.Forms.Label twittercoverborder;
        private System.Windows.Forms.Label facebookcoverborder;
        private System.Windows.Forms.Label facebookcover;
        private System.Windows.Forms.WebBrowser announcementswindow;
        public MouseKeyboardActivityMonitor.Controls.MouseKeyEventProvider mouseKeyEventProvider1;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.Label aboutlabel;
        private System.Windows.Forms.Label updatelabel;
        private System.Windows.Forms.Panel helppanel;
        private System.Windows.Forms.PictureBox updateavailable;
        private System.Windows.Forms.ToolTip updatetooltip;
        private System.Windows.Forms.Timer loadtimer;
    }
}
