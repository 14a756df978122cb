namespace MyUninstall
{
    partial class AppRuning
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
            this.lblText = new System.Windows.Forms.Label();
            this.lblOk = new UserControls.ButtonLabel();
            this.buttonLabel1 = new UserControls.ButtonLabel();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.lblText.Image = global::MyUninstall.Properties.Resources.r_pic_running_text;
            this.lblText.Location = new System.Drawing.Point(35, 71);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(234, 65);
            this.lblText.TabIndex = 0;
            // 
            // lblOk
            // 
            this.lblOk.BackColor = System.Drawing.Color.Transparent;
            this.lblOk.BackGroundImage = global::MyUninstall.Properties.Resources.r_btn_ok;
            this.lblOk.Checked = false;
            this.lblOk.CheckedImage = null;
            this.lblOk.DisableImage = null;
            this.lblOk.GroupId = "";
            this.lblOk.Image = global::MyUninstall.Properties.Resources.r_btn_ok;
            this.lblOk.Location = new System.Drawing.Point(191, 155);
            this.lblOk.MouseDownImage = global::MyUninstall.Properties.Resources.r_btn_ok_down;
            this.lblOk.MouseEnterImage = global::MyUninstall.Properties.Resources.r_btn_ok_enter;
            this.lblOk.Name = "lblOk";
            this.lblOk.SingleCheck = false;
            this.lblOk.Size = new System.Drawing.Size(90, 39);
            this.lblOk.TabIndex = 1;
            this.lblOk.Click += new System.EventHandler(this.lblOk_Click);
            // 
            // buttonLabel1
            // 
            this.buttonLabel1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLabel1.BackGroundImage = global::MyUninstall.Properties.Resources.r_btn_close;
            this.buttonLabel1.Checked = false;
            this.buttonLabel1.CheckedImage = null;
            this.buttonLabel1.DisableImage = null;
            this.buttonLabel1.GroupId = "";
            this.buttonLabel1.Image = global::MyUninstall.Properties.Resources.r_btn_close;
            this.buttonLabel1.Location = new System.Drawing.Point(276, 9);
            this.buttonLabel1.MouseDownImage = global::MyUninstall.Properties.Resources.r_btn_close_down;
            this.buttonLabel1.MouseEnterImage = global::MyUninstall.Properties.Resources.r_btn_close_enter;
            this.buttonLabel1.Name = "buttonLabel1";
            this.buttonLabel1.SingleCheck = false;
            this.buttonLabel1.Size = new System.Drawing.Size(30, 30);
            this.buttonLabel1.TabIndex = 2;
            this.buttonLabel1.Click += new System.EventHandler(this.buttonLabel1_Click);
            // 
            // AppRuning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::MyUninstall.Properties.Resources.r_pic_running_bg;
            this.ClientSize = new System.Drawing.Size(318, 220);
            this.Controls.Add(this.buttonLabel1);
            this.Controls.Add(this.lblOk);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AppRuning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AppRuning";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseMove);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private UserControls.ButtonLabel lblOk;
        private UserControls.ButtonLabel buttonLabel1;
    }
}
