namespace UI
{
    partial class MainApplyOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainApplyOptions));
            this.chkStartWithWin = new System.Windows.Forms.CheckBox();
            this.chkToTray = new System.Windows.Forms.CheckBox();
            this.btnOk = new UserControls.ButtonLabel();
            this.btnCancel = new UserControls.ButtonLabel();
            this.picB = new System.Windows.Forms.PictureBox();
            this.picA = new System.Windows.Forms.PictureBox();
            this.picStartWithWin = new System.Windows.Forms.PictureBox();
            this.picToTray = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new UserControls.ButtonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStartWithWin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToTray)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkStartWithWin
            // 
            this.chkStartWithWin.AutoSize = true;
            this.chkStartWithWin.Location = new System.Drawing.Point(42, 97);
            this.chkStartWithWin.Name = "chkStartWithWin";
            this.chkStartWithWin.Size = new System.Drawing.Size(15, 14);
            this.chkStartWithWin.TabIndex = 0;
            this.chkStartWithWin.UseVisualStyleBackColor = true;
            this.chkStartWithWin.Visible = false;
            this.chkStartWithWin.CheckedChanged += new System.EventHandler(this.chkStartWithWin_CheckedChanged);
            // 
            // chkToTray
            // 
            this.chkToTray.AutoSize = true;
            this.chkToTray.Location = new System.Drawing.Point(42, 159);
            this.chkToTray.Name = "chkToTray";
            this.chkToTray.Size = new System.Drawing.Size(15, 14);
            this.chkToTray.TabIndex = 1;
            this.chkToTray.UseVisualStyleBackColor = true;
            this.chkToTray.Visible = false;
            this.chkToTray.CheckedChanged += new System.EventHandler(this.chkToTray_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackGroundImage = global::UI.Properties.Resources.r_btn_confirm;
            this.btnOk.Checked = false;
            this.btnOk.CheckedImage = null;
            this.btnOk.DisableImage = null;
            this.btnOk.GroupId = "";
            this.btnOk.Image = global::UI.Properties.Resources.r_btn_confirm;
            this.btnOk.Location = new System.Drawing.Point(48, 231);
            this.btnOk.MouseDownImage = global::UI.Properties.Resources.r_btn_confirm_down;
            this.btnOk.MouseEnterImage = global::UI.Properties.Resources.r_btn_confirm_enter;
            this.btnOk.Name = "btnOk";
            this.btnOk.SingleCheck = false;
            this.btnOk.Size = new System.Drawing.Size(90, 39);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackGroundImage = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedImage = null;
            this.btnCancel.DisableImage = null;
            this.btnCancel.GroupId = "";
            this.btnCancel.Image = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 231);
            this.btnCancel.MouseDownImage = global::UI.Properties.Resources.r_btn_cancel_down;
            this.btnCancel.MouseEnterImage = global::UI.Properties.Resources.r_btn_cancel_enter;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SingleCheck = false;
            this.btnCancel.Size = new System.Drawing.Size(90, 39);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCannel_Click);
            // 
            // picB
            // 
            this.picB.BackColor = System.Drawing.Color.Transparent;
            this.picB.BackgroundImage = global::UI.Properties.Resources.r_pic_setting_b;
            this.picB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picB.Location = new System.Drawing.Point(70, 160);
            this.picB.Name = "picB";
            this.picB.Size = new System.Drawing.Size(214, 20);
            this.picB.TabIndex = 4;
            this.picB.TabStop = false;
            // 
            // picA
            // 
            this.picA.BackColor = System.Drawing.Color.Transparent;
            this.picA.BackgroundImage = global::UI.Properties.Resources.r_pic_setting_a;
            this.picA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picA.Location = new System.Drawing.Point(70, 96);
            this.picA.Name = "picA";
            this.picA.Size = new System.Drawing.Size(61, 20);
            this.picA.TabIndex = 5;
            this.picA.TabStop = false;
            // 
            // picStartWithWin
            // 
            this.picStartWithWin.BackColor = System.Drawing.Color.Transparent;
            this.picStartWithWin.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picStartWithWin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStartWithWin.Location = new System.Drawing.Point(37, 95);
            this.picStartWithWin.Name = "picStartWithWin";
            this.picStartWithWin.Size = new System.Drawing.Size(25, 22);
            this.picStartWithWin.TabIndex = 6;
            this.picStartWithWin.TabStop = false;
            this.picStartWithWin.Click += new System.EventHandler(this.picStartWithWin_Click);
            // 
            // picToTray
            // 
            this.picToTray.BackColor = System.Drawing.Color.Transparent;
            this.picToTray.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picToTray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picToTray.Location = new System.Drawing.Point(37, 159);
            this.picToTray.Name = "picToTray";
            this.picToTray.Size = new System.Drawing.Size(25, 22);
            this.picToTray.TabIndex = 7;
            this.picToTray.TabStop = false;
            this.picToTray.Click += new System.EventHandler(this.picToTray_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(316, 42);
            this.pnlTitle.TabIndex = 25;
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
            this.btnClose.Location = new System.Drawing.Point(283, 11);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(25, 23);
            this.btnClose.TabIndex = 24;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MainApplyOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_setting_back;
            this.ClientSize = new System.Drawing.Size(316, 305);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.picToTray);
            this.Controls.Add(this.picStartWithWin);
            this.Controls.Add(this.picA);
            this.Controls.Add(this.picB);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkToTray);
            this.Controls.Add(this.chkStartWithWin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainApplyOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.TitleCtrl = this.pnlTitle;
            this.Load += new System.EventHandler(this.ApplyOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStartWithWin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToTray)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkStartWithWin;
        private System.Windows.Forms.CheckBox chkToTray;
        private UserControls.ButtonLabel btnOk;
        private UserControls.ButtonLabel btnCancel;
        private System.Windows.Forms.PictureBox picB;
        private System.Windows.Forms.PictureBox picA;
        private System.Windows.Forms.PictureBox picStartWithWin;
        private System.Windows.Forms.PictureBox picToTray;
        private System.Windows.Forms.Panel pnlTitle;
        private UserControls.ButtonLabel btnClose;
    }
}
