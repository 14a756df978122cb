namespace UI
{
    partial class AnimationMainForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationMainForm));
            this.lblNewAnime = new UserControls.ButtonLabel();
            this.picEveryone = new System.Windows.Forms.PictureBox();
            this.btnLogOff = new UserControls.ButtonLabel();
            this.plnLogin = new System.Windows.Forms.Panel();
            this.picLoginText = new System.Windows.Forms.PictureBox();
            this.btnRememberPassword = new System.Windows.Forms.PictureBox();
            this.btnAutoLogin = new System.Windows.Forms.PictureBox();
            this.picRememberPassword = new System.Windows.Forms.PictureBox();
            this.picAutoLogin = new System.Windows.Forms.PictureBox();
            this.btnRegister = new UserControls.ButtonLabel();
            this.btnLogin = new UserControls.ButtonLabel();
            this.lblLoginErrorInfo = new UserControls.FixFontLabel();
            this.cmbUserId = new System.Windows.Forms.ComboBox();
            this.chkRememberPassword = new System.Windows.Forms.CheckBox();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblPassWord = new UserControls.FixFontLabel();
            this.lblUser = new UserControls.FixFontLabel();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new UserControls.FixFontLabel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnMenu = new UserControls.ButtonLabel();
            this.btnMinimized = new UserControls.ButtonLabel();
            this.btnClose = new UserControls.ButtonLabel();
            this.menuTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.pageControl1 = new UserControls.PageControl();
            this.animationItemsView1 = new UserControls.AnimationItemsView();
            this.picUrl = new System.Windows.Forms.PictureBox();
            this.pnlLogged = new System.Windows.Forms.Panel();
            this.btnAppDownload = new UserControls.ButtonLabel();
            this.btnUserHome = new UserControls.ButtonLabel();
            this.picTxtA = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picEveryone)).BeginInit();
            this.plnLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRememberPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRememberPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.menuTitle.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.menuNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUrl)).BeginInit();
            this.pnlLogged.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtA)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNewAnime
            // 
            this.lblNewAnime.BackColor = System.Drawing.Color.Transparent;
            this.lblNewAnime.BackGroundImage = global::UI.Properties.Resources.r_btn_main_new;
            this.lblNewAnime.Checked = false;
            this.lblNewAnime.CheckedImage = null;
            this.lblNewAnime.DisableImage = null;
            this.lblNewAnime.Font = new System.Drawing.Font("NSimSun", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewAnime.GroupId = "";
            this.lblNewAnime.Image = global::UI.Properties.Resources.r_btn_main_new;
            this.lblNewAnime.Location = new System.Drawing.Point(416, 93);
            this.lblNewAnime.MouseDownImage = global::UI.Properties.Resources.r_btn_main_new_down;
            this.lblNewAnime.MouseEnterImage = global::UI.Properties.Resources.r_btn_main_new_enter;
            this.lblNewAnime.Name = "lblNewAnime";
            this.lblNewAnime.SingleCheck = false;
            this.lblNewAnime.Size = new System.Drawing.Size(143, 57);
            this.lblNewAnime.TabIndex = 15;
            this.lblNewAnime.Click += new System.EventHandler(this.formControl_Click);
            // 
            // picEveryone
            // 
            this.picEveryone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEveryone.BackColor = System.Drawing.Color.Transparent;
            this.picEveryone.BackgroundImage = global::UI.Properties.Resources.r_pic_everyone;
            this.picEveryone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picEveryone.Location = new System.Drawing.Point(703, 199);
            this.picEveryone.Name = "picEveryone";
            this.picEveryone.Size = new System.Drawing.Size(96, 40);
            this.picEveryone.TabIndex = 18;
            this.picEveryone.TabStop = false;
            // 
            // btnLogOff
            // 
            this.btnLogOff.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLogOff.BackColor = System.Drawing.Color.Transparent;
            this.btnLogOff.BackGroundImage = global::UI.Properties.Resources.r_btnLogOff;
            this.btnLogOff.Checked = false;
            this.btnLogOff.CheckedImage = null;
            this.btnLogOff.DisableImage = null;
            this.btnLogOff.GroupId = "";
            this.btnLogOff.Image = global::UI.Properties.Resources.r_btnLogOff;
            this.btnLogOff.Location = new System.Drawing.Point(707, 233);
            this.btnLogOff.MouseDownImage = global::UI.Properties.Resources.r_btnLogOff_down;
            this.btnLogOff.MouseEnterImage = global::UI.Properties.Resources.r_btnLogOff_enter;
            this.btnLogOff.Name = "btnLogOff";
            this.btnLogOff.SingleCheck = false;
            this.btnLogOff.Size = new System.Drawing.Size(88, 38);
            this.btnLogOff.TabIndex = 5;
            this.btnLogOff.Click += new System.EventHandler(this.formControl_Click);
            // 
            // plnLogin
            // 
            this.plnLogin.BackColor = System.Drawing.Color.Transparent;
            this.plnLogin.Controls.Add(this.picLoginText);
            this.plnLogin.Controls.Add(this.btnRememberPassword);
            this.plnLogin.Controls.Add(this.btnAutoLogin);
            this.plnLogin.Controls.Add(this.picRememberPassword);
            this.plnLogin.Controls.Add(this.picAutoLogin);
            this.plnLogin.Controls.Add(this.btnRegister);
            this.plnLogin.Controls.Add(this.btnLogin);
            this.plnLogin.Controls.Add(this.lblLoginErrorInfo);
            this.plnLogin.Controls.Add(this.cmbUserId);
            this.plnLogin.Controls.Add(this.chkRememberPassword);
            this.plnLogin.Controls.Add(this.chkAutoLogin);
            this.plnLogin.Controls.Add(this.txtPass);
            this.plnLogin.Controls.Add(this.lblPassWord);
            this.plnLogin.Controls.Add(this.lblUser);
            this.plnLogin.Location = new System.Drawing.Point(585, 274);
            this.plnLogin.Name = "plnLogin";
            this.plnLogin.Size = new System.Drawing.Size(230, 213);
            this.plnLogin.TabIndex = 17;
            // 
            // picLoginText
            // 
            this.picLoginText.Image = global::UI.Properties.Resources.r_pic_login_text;
            this.picLoginText.Location = new System.Drawing.Point(26, 0);
            this.picLoginText.Name = "picLoginText";
            this.picLoginText.Size = new System.Drawing.Size(183, 25);
            this.picLoginText.TabIndex = 34;
            this.picLoginText.TabStop = false;
            // 
            // btnRememberPassword
            // 
            this.btnRememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.btnRememberPassword.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.btnRememberPassword.Location = new System.Drawing.Point(8, 125);
            this.btnRememberPassword.Name = "btnRememberPassword";
            this.btnRememberPassword.Size = new System.Drawing.Size(25, 25);
            this.btnRememberPassword.TabIndex = 33;
            this.btnRememberPassword.TabStop = false;
            this.btnRememberPassword.Click += new System.EventHandler(this.formControl_Click);
            // 
            // btnAutoLogin
            // 
            this.btnAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoLogin.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.btnAutoLogin.Location = new System.Drawing.Point(120, 124);
            this.btnAutoLogin.Name = "btnAutoLogin";
            this.btnAutoLogin.Size = new System.Drawing.Size(25, 25);
            this.btnAutoLogin.TabIndex = 32;
            this.btnAutoLogin.TabStop = false;
            this.btnAutoLogin.Click += new System.EventHandler(this.formControl_Click);
            // 
            // picRememberPassword
            // 
            this.picRememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.picRememberPassword.Image = global::UI.Properties.Resources.r_pic_rememberPassword;
            this.picRememberPassword.Location = new System.Drawing.Point(33, 125);
            this.picRememberPassword.Name = "picRememberPassword";
            this.picRememberPassword.Size = new System.Drawing.Size(84, 25);
            this.picRememberPassword.TabIndex = 29;
            this.picRememberPassword.TabStop = false;
            // 
            // picAutoLogin
            // 
            this.picAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.picAutoLogin.Image = global::UI.Properties.Resources.r_pic_autoLogin;
            this.picAutoLogin.Location = new System.Drawing.Point(145, 124);
            this.picAutoLogin.Name = "picAutoLogin";
            this.picAutoLogin.Size = new System.Drawing.Size(82, 25);
            this.picAutoLogin.TabIndex = 28;
            this.picAutoLogin.TabStop = false;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackGroundImage = global::UI.Properties.Resources.r_btnRegister;
            this.btnRegister.Checked = false;
            this.btnRegister.CheckedImage = null;
            this.btnRegister.DisableImage = null;
            this.btnRegister.GroupId = "";
            this.btnRegister.Image = global::UI.Properties.Resources.r_btnRegister;
            this.btnRegister.Location = new System.Drawing.Point(17, 165);
            this.btnRegister.MouseDownImage = global::UI.Properties.Resources.r_btnRegister_down;
            this.btnRegister.MouseEnterImage = global::UI.Properties.Resources.r_btnRegister_enter;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.SingleCheck = false;
            this.btnRegister.Size = new System.Drawing.Size(88, 38);
            this.btnRegister.TabIndex = 4;
            this.btnRegister.Click += new System.EventHandler(this.formControl_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackGroundImage = global::UI.Properties.Resources.r_btnLogin;
            this.btnLogin.Checked = false;
            this.btnLogin.CheckedImage = null;
            this.btnLogin.DisableImage = null;
            this.btnLogin.GroupId = "";
            this.btnLogin.Image = global::UI.Properties.Resources.r_btnLogin;
            this.btnLogin.Location = new System.Drawing.Point(130, 165);
            this.btnLogin.MouseDownImage = global::UI.Properties.Resources.r_btnLogin_down;
            this.btnLogin.MouseEnterImage = global::UI.Properties.Resources.r_btnLogin_enter;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.SingleCheck = false;
            this.btnLogin.Size = new System.Drawing.Size(88, 38);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Click += new System.EventHandler(this.formControl_Click);
            // 
            // lblLoginErrorInfo
            // 
            this.lblLoginErrorInfo.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginErrorInfo.Location = new System.Drawing.Point(66, 27);
            this.lblLoginErrorInfo.Name = "lblLoginErrorInfo";
            this.lblLoginErrorInfo.Size = new System.Drawing.Size(160, 17);
            this.lblLoginErrorInfo.TabIndex = 25;
            // 
            // cmbUserId
            // 
            this.cmbUserId.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbUserId.FormattingEnabled = true;
            this.cmbUserId.Location = new System.Drawing.Point(67, 44);
            this.cmbUserId.Name = "cmbUserId";
            this.cmbUserId.Size = new System.Drawing.Size(148, 20);
            this.cmbUserId.TabIndex = 1;
            this.cmbUserId.SelectedIndexChanged += new System.EventHandler(this.cmbUserId_SelectedIndexChanged);
            this.cmbUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUserId_KeyPress);
            // 
            // chkRememberPassword
            // 
            this.chkRememberPassword.AutoSize = true;
            this.chkRememberPassword.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRememberPassword.Location = new System.Drawing.Point(12, 125);
            this.chkRememberPassword.Name = "chkRememberPassword";
            this.chkRememberPassword.Size = new System.Drawing.Size(15, 14);
            this.chkRememberPassword.TabIndex = 21;
            this.chkRememberPassword.UseVisualStyleBackColor = true;
            this.chkRememberPassword.Visible = false;
            this.chkRememberPassword.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoLogin.Location = new System.Drawing.Point(124, 124);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Size = new System.Drawing.Size(15, 14);
            this.chkAutoLogin.TabIndex = 20;
            this.chkAutoLogin.UseVisualStyleBackColor = true;
            this.chkAutoLogin.Visible = false;
            this.chkAutoLogin.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(68, 83);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(148, 20);
            this.txtPass.TabIndex = 2;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // lblPassWord
            // 
            this.lblPassWord.BackColor = System.Drawing.Color.Transparent;
            this.lblPassWord.Font = new System.Drawing.Font("NSimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPassWord.Image = global::UI.Properties.Resources.r_lblPassWord;
            this.lblPassWord.Location = new System.Drawing.Point(4, 77);
            this.lblPassWord.Name = "lblPassWord";
            this.lblPassWord.Size = new System.Drawing.Size(63, 29);
            this.lblPassWord.TabIndex = 18;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("NSimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.Image = global::UI.Properties.Resources.r_lblUser;
            this.lblUser.Location = new System.Drawing.Point(4, 39);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(63, 29);
            this.lblUser.TabIndex = 17;
            // 
            // picUser
            // 
            this.picUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picUser.Image = global::UI.Properties.Resources.r_picDefaultPortrait;
            this.picUser.Location = new System.Drawing.Point(595, 176);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(95, 95);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUser.TabIndex = 3;
            this.picUser.TabStop = false;
            this.picUser.Click += new System.EventHandler(this.formControl_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("NSimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.Location = new System.Drawing.Point(701, 200);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(114, 31);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Controls.Add(this.btnMenu);
            this.pnlTitle.Controls.Add(this.btnMinimized);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(869, 73);
            this.pnlTitle.TabIndex = 23;
            // 
            // btnMenu
            // 
            this.btnMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu.BackGroundImage = global::UI.Properties.Resources.r_btn_menu;
            this.btnMenu.Checked = false;
            this.btnMenu.CheckedImage = null;
            this.btnMenu.DisableImage = null;
            this.btnMenu.GroupId = "";
            this.btnMenu.Image = global::UI.Properties.Resources.r_btn_menu;
            this.btnMenu.Location = new System.Drawing.Point(720, 10);
            this.btnMenu.MouseDownImage = global::UI.Properties.Resources.r_btn_menu_down;
            this.btnMenu.MouseEnterImage = global::UI.Properties.Resources.r_btn_menu_enter;
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.SingleCheck = false;
            this.btnMenu.Size = new System.Drawing.Size(25, 23);
            this.btnMenu.TabIndex = 26;
            this.btnMenu.Click += new System.EventHandler(this.formControl_Click);
            // 
            // btnMinimized
            // 
            this.btnMinimized.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimized.BackGroundImage = global::UI.Properties.Resources.r_btn_min;
            this.btnMinimized.Checked = false;
            this.btnMinimized.CheckedImage = null;
            this.btnMinimized.DisableImage = null;
            this.btnMinimized.GroupId = "";
            this.btnMinimized.Image = global::UI.Properties.Resources.r_btn_min;
            this.btnMinimized.Location = new System.Drawing.Point(760, 10);
            this.btnMinimized.MouseDownImage = global::UI.Properties.Resources.r_btn_min_down;
            this.btnMinimized.MouseEnterImage = global::UI.Properties.Resources.r_btn_min_enter;
            this.btnMinimized.Name = "btnMinimized";
            this.btnMinimized.SingleCheck = false;
            this.btnMinimized.Size = new System.Drawing.Size(25, 23);
            this.btnMinimized.TabIndex = 25;
            this.btnMinimized.Click += new System.EventHandler(this.formControl_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(797, 10);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(25, 23);
            this.btnClose.TabIndex = 24;
            this.btnClose.Click += new System.EventHandler(this.formControl_Click);
            // 
            // menuTitle
            // 
            this.menuTitle.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSet,
            this.menuItemHelp,
            this.menuItemAbout});
            this.menuTitle.Name = "menuTitle";
            this.menuTitle.Size = new System.Drawing.Size(149, 70);
            this.menuTitle.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
            // 
            // menuItemSet
            // 
            this.menuItemSet.Name = "menuItemSet";
            this.menuItemSet.Size = new System.Drawing.Size(148, 22);
            this.menuItemSet.Text = "menuItemSet";
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.Size = new System.Drawing.Size(148, 22);
            this.menuItemHelp.Text = "menuItemHelp";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Name = "menuItemAbout";
            this.menuItemAbout.Size = new System.Drawing.Size(148, 22);
            this.menuItemAbout.Text = "menuItemAbout";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPlay,
            this.menuItemEdit,
            this.menuItemDel,
            this.menuItemExport});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 92);
            // 
            // menuItemPlay
            // 
            this.menuItemPlay.Name = "menuItemPlay";
            this.menuItemPlay.Size = new System.Drawing.Size(154, 22);
            this.menuItemPlay.Text = "menuItemPlay";
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(154, 22);
            this.menuItemEdit.Text = "menuItemEdit";
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.Size = new System.Drawing.Size(154, 22);
            this.menuItemDel.Text = "menuItemDel";
            // 
            // menuItemExport
            // 
            this.menuItemExport.Name = "menuItemExport";
            this.menuItemExport.Size = new System.Drawing.Size(154, 22);
            this.menuItemExport.Text = "menuItemExport";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.menuNotify;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // menuNotify
            // 
            this.menuNotify.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemClose});
            this.menuNotify.Name = "menuNotify";
            this.menuNotify.Size = new System.Drawing.Size(149, 26);
            this.menuNotify.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.Size = new System.Drawing.Size(148, 22);
            this.menuItemClose.Text = "menuItemClose";
            // 
            // pageControl1
            // 
            this.pageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.pageControl1.Location = new System.Drawing.Point(225, 557);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Size = new System.Drawing.Size(283, 30);
            this.pageControl1.TabIndex = 25;
            this.pageControl1.PageNoChanged += new System.EventHandler(this.pageControl1_PageNoChanged);
            // 
            // animationItemsView1
            // 
            this.animationItemsView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.animationItemsView1.ItemContextMenuStrip = null;
            this.animationItemsView1.Location = new System.Drawing.Point(38, 162);
            this.animationItemsView1.Name = "animationItemsView1";
            this.animationItemsView1.Size = new System.Drawing.Size(505, 382);
            this.animationItemsView1.TabIndex = 24;
            this.animationItemsView1.ItemContextMenuClicked += new UserControls.ContextMenuClickedEventHandler(this.contextMenu_ItemClicked);
            this.animationItemsView1.ItemClick += new System.EventHandler(this.formControl_Click);
            // 
            // picUrl
            // 
            this.picUrl.BackColor = System.Drawing.Color.Transparent;
            this.picUrl.Image = global::UI.Properties.Resources.r_app_url;
            this.picUrl.Location = new System.Drawing.Point(585, 575);
            this.picUrl.Name = "picUrl";
            this.picUrl.Size = new System.Drawing.Size(237, 35);
            this.picUrl.TabIndex = 26;
            this.picUrl.TabStop = false;
            // 
            // pnlLogged
            // 
            this.pnlLogged.BackColor = System.Drawing.Color.Transparent;
            this.pnlLogged.Controls.Add(this.btnAppDownload);
            this.pnlLogged.Controls.Add(this.btnUserHome);
            this.pnlLogged.Location = new System.Drawing.Point(585, 274);
            this.pnlLogged.Name = "pnlLogged";
            this.pnlLogged.Size = new System.Drawing.Size(230, 213);
            this.pnlLogged.TabIndex = 27;
            // 
            // btnAppDownload
            // 
            this.btnAppDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnAppDownload.BackGroundImage = global::UI.Properties.Resources.r_pic_app_download;
            this.btnAppDownload.Checked = false;
            this.btnAppDownload.CheckedImage = null;
            this.btnAppDownload.DisableImage = null;
            this.btnAppDownload.GroupId = "";
            this.btnAppDownload.Image = global::UI.Properties.Resources.r_pic_app_download;
            this.btnAppDownload.Location = new System.Drawing.Point(18, 78);
            this.btnAppDownload.MouseDownImage = global::UI.Properties.Resources.r_pic_app_download_down;
            this.btnAppDownload.MouseEnterImage = global::UI.Properties.Resources.r_pic_app_download_enter;
            this.btnAppDownload.Name = "btnAppDownload";
            this.btnAppDownload.SingleCheck = false;
            this.btnAppDownload.Size = new System.Drawing.Size(198, 58);
            this.btnAppDownload.TabIndex = 1;
            this.btnAppDownload.Click += new System.EventHandler(this.formControl_Click);
            // 
            // btnUserHome
            // 
            this.btnUserHome.BackColor = System.Drawing.Color.Transparent;
            this.btnUserHome.BackGroundImage = global::UI.Properties.Resources.r_pic_user_home;
            this.btnUserHome.Checked = false;
            this.btnUserHome.CheckedImage = null;
            this.btnUserHome.DisableImage = null;
            this.btnUserHome.GroupId = "";
            this.btnUserHome.Image = global::UI.Properties.Resources.r_pic_user_home;
            this.btnUserHome.Location = new System.Drawing.Point(18, 15);
            this.btnUserHome.MouseDownImage = global::UI.Properties.Resources.r_pic_user_home_down;
            this.btnUserHome.MouseEnterImage = global::UI.Properties.Resources.r_pic_user_home_enter;
            this.btnUserHome.Name = "btnUserHome";
            this.btnUserHome.SingleCheck = false;
            this.btnUserHome.Size = new System.Drawing.Size(198, 58);
            this.btnUserHome.TabIndex = 0;
            this.btnUserHome.Click += new System.EventHandler(this.formControl_Click);
            // 
            // picTxtA
            // 
            this.picTxtA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.picTxtA.Image = global::UI.Properties.Resources.r_pic_main_text;
            this.picTxtA.Location = new System.Drawing.Point(87, 455);
            this.picTxtA.Name = "picTxtA";
            this.picTxtA.Size = new System.Drawing.Size(408, 31);
            this.picTxtA.TabIndex = 28;
            this.picTxtA.TabStop = false;
            // 
            // AnimationMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_main_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(869, 614);
            this.Controls.Add(this.picTxtA);
            this.Controls.Add(this.plnLogin);
            this.Controls.Add(this.pnlLogged);
            this.Controls.Add(this.picUrl);
            this.Controls.Add(this.pageControl1);
            this.Controls.Add(this.btnLogOff);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.lblNewAnime);
            this.Controls.Add(this.animationItemsView1);
            this.Controls.Add(this.picUser);
            this.Controls.Add(this.picEveryone);
            this.Controls.Add(this.lblUserName);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnimationMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "动画工房Windows版";
            this.TitleCtrl = this.pnlTitle;
            this.Load += new System.EventHandler(this.AnimationMainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnimationMainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picEveryone)).EndInit();
            this.plnLogin.ResumeLayout(false);
            this.plnLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRememberPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRememberPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.menuTitle.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUrl)).EndInit();
            this.pnlLogged.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTxtA)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private UserControls.ButtonLabel lblNewAnime;
        private System.Windows.Forms.PictureBox picEveryone;
        private UserControls.ButtonLabel btnLogOff;
        private System.Windows.Forms.Panel plnLogin;
        private System.Windows.Forms.PictureBox picLoginText;
        private System.Windows.Forms.PictureBox btnRememberPassword;
        private System.Windows.Forms.PictureBox btnAutoLogin;
        private System.Windows.Forms.PictureBox picRememberPassword;
        private System.Windows.Forms.PictureBox picAutoLogin;
        private UserControls.ButtonLabel btnRegister;
        private UserControls.ButtonLabel btnLogin;
        private UserControls.FixFontLabel lblLoginErrorInfo;
        private System.Windows.Forms.ComboBox cmbUserId;
        private System.Windows.Forms.CheckBox chkRememberPassword;
        private System.Windows.Forms.CheckBox chkAutoLogin;
        private System.Windows.Forms.TextBox txtPass;
        private UserControls.FixFontLabel lblPassWord;
        private UserControls.FixFontLabel lblUser;
        private System.Windows.Forms.PictureBox picUser;
        private UserControls.FixFontLabel lblUserName;
        private System.Windows.Forms.Panel pnlTitle;
        private UserControls.ButtonLabel btnMenu;
        private UserControls.ButtonLabel btnMinimized;
        private UserControls.ButtonLabel btnClose;
        private System.Windows.Forms.ContextMenuStrip menuTitle;
        private System.Windows.Forms.ToolStripMenuItem menuItemSet;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemDel;
        private System.Windows.Forms.ToolStripMenuItem menuItemExport;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip menuNotify;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private UserControls.PageControl pageControl1;
        private UserControls.AnimationItemsView animationItemsView1;
        private System.Windows.Forms.PictureBox picUrl;
        private System.Windows.Forms.Panel pnlLogged;
        private UserControls.ButtonLabel btnAppDownload;
        private UserControls.ButtonLabel btnUserHome;
        private System.Windows.Forms.PictureBox picTxtA;
    }
}
