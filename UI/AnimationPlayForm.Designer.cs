namespace UI
{
    partial class AnimationPlayForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationPlayForm));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.btnClose = new UserControls.ButtonLabel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.picboxClose = new System.Windows.Forms.PictureBox();
            this.picAnimation = new System.Windows.Forms.PictureBox();
            this.lblNameTitle = new UserControls.FixFontLabel();
            this.lblName = new UserControls.FixFontLabel();
            this.lblUp = new UserControls.FixFontLabel();
            this.lblDown = new UserControls.FixFontLabel();
            this.btnExport = new UserControls.ButtonLabel();
            this.btnEdit = new UserControls.ButtonLabel();
            this.btnDelete = new UserControls.ButtonLabel();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Controls.Add(this.pictureBox8);
            this.panelTitle.Controls.Add(this.picboxClose);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(376, 40);
            this.panelTitle.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(334, 6);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(30, 28);
            this.btnClose.TabIndex = 10;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(909, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(25, 23);
            this.pictureBox8.TabIndex = 9;
            this.pictureBox8.TabStop = false;
            // 
            // picboxClose
            // 
            this.picboxClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.picboxClose.Location = new System.Drawing.Point(954, 0);
            this.picboxClose.Name = "picboxClose";
            this.picboxClose.Size = new System.Drawing.Size(25, 23);
            this.picboxClose.TabIndex = 9;
            this.picboxClose.TabStop = false;
            // 
            // picAnimation
            // 
            this.picAnimation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.picAnimation.BackgroundImage = global::UI.Properties.Resources.r_pic_view_bg;
            this.picAnimation.Location = new System.Drawing.Point(38, 103);
            this.picAnimation.Name = "picAnimation";
            this.picAnimation.Size = new System.Drawing.Size(300, 200);
            this.picAnimation.TabIndex = 12;
            this.picAnimation.TabStop = false;
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.lblNameTitle.Image = global::UI.Properties.Resources.r_pic_anime_name;
            this.lblNameTitle.Location = new System.Drawing.Point(30, 55);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Size = new System.Drawing.Size(100, 21);
            this.lblNameTitle.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(133, 58);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(220, 22);
            this.lblName.TabIndex = 14;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUp
            // 
            this.lblUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.lblUp.Image = global::UI.Properties.Resources.r_pic_border;
            this.lblUp.Location = new System.Drawing.Point(36, 87);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(305, 13);
            this.lblUp.TabIndex = 15;
            // 
            // lblDown
            // 
            this.lblDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.lblDown.Image = global::UI.Properties.Resources.r_pic_border;
            this.lblDown.Location = new System.Drawing.Point(36, 308);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(305, 13);
            this.lblDown.TabIndex = 15;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.btnExport.BackGroundImage = global::UI.Properties.Resources.r_btn_export;
            this.btnExport.Checked = false;
            this.btnExport.CheckedImage = null;
            this.btnExport.DisableImage = null;
            this.btnExport.GroupId = "";
            this.btnExport.Image = global::UI.Properties.Resources.r_btn_export;
            this.btnExport.Location = new System.Drawing.Point(247, 335);
            this.btnExport.MouseDownImage = global::UI.Properties.Resources.r_btn_export_down;
            this.btnExport.MouseEnterImage = global::UI.Properties.Resources.r_btn_export_enter;
            this.btnExport.Name = "btnExport";
            this.btnExport.SingleCheck = false;
            this.btnExport.Size = new System.Drawing.Size(90, 36);
            this.btnExport.TabIndex = 16;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.btnEdit.BackGroundImage = global::UI.Properties.Resources.r_btn_edit;
            this.btnEdit.Checked = false;
            this.btnEdit.CheckedImage = null;
            this.btnEdit.DisableImage = null;
            this.btnEdit.GroupId = "";
            this.btnEdit.Image = global::UI.Properties.Resources.r_btn_edit;
            this.btnEdit.Location = new System.Drawing.Point(35, 335);
            this.btnEdit.MouseDownImage = global::UI.Properties.Resources.r_btn_edit_down;
            this.btnEdit.MouseEnterImage = global::UI.Properties.Resources.r_btn_edit_enter;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.SingleCheck = false;
            this.btnEdit.Size = new System.Drawing.Size(90, 36);
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.btnDelete.BackGroundImage = global::UI.Properties.Resources.r_btn_delete;
            this.btnDelete.Checked = false;
            this.btnDelete.CheckedImage = null;
            this.btnDelete.DisableImage = null;
            this.btnDelete.GroupId = "";
            this.btnDelete.Image = global::UI.Properties.Resources.r_btn_delete;
            this.btnDelete.Location = new System.Drawing.Point(141, 335);
            this.btnDelete.MouseDownImage = global::UI.Properties.Resources.r_btn_delete_down;
            this.btnDelete.MouseEnterImage = global::UI.Properties.Resources.r_btn_delete_enter;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.SingleCheck = false;
            this.btnDelete.Size = new System.Drawing.Size(90, 36);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // AnimationPlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_play_bg;
            this.ClientSize = new System.Drawing.Size(376, 405);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.lblUp);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameTitle);
            this.Controls.Add(this.picAnimation);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnimationPlayForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AnimationReviveForm";
            this.TitleCtrl = this.panelTitle;
            this.Load += new System.EventHandler(this.AnimationPlayForm_Load);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox picboxClose;
        private System.Windows.Forms.PictureBox picAnimation;
        private UserControls.ButtonLabel btnClose;
        private System.Windows.Forms.Label lblNameTitle;
        private UserControls.FixFontLabel lblName;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblDown;
        private UserControls.ButtonLabel btnExport;
        private UserControls.ButtonLabel btnEdit;
        private UserControls.ButtonLabel btnDelete;
    }
}
