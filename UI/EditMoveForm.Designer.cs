namespace UI
{
    partial class EditMoveForm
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
            this.pnlRecordLocus = new System.Windows.Forms.Panel();
            this.picInstructionBg = new System.Windows.Forms.PictureBox();
            this.picboxBeginRecording = new System.Windows.Forms.PictureBox();
            this.picboxRecording = new System.Windows.Forms.PictureBox();
            this.picboxRecordLocus = new UserControls.ButtonLabel();
            this.picboxDelete = new System.Windows.Forms.PictureBox();
            this.picboxDelLocus = new UserControls.ButtonLabel();
            this.btnlabRecording = new UserControls.ButtonLabel();
            this.picboxRecordOver = new UserControls.ButtonLabel();
            this.pnlRecordLocus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInstructionBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxBeginRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRecordLocus
            // 
            this.pnlRecordLocus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.pnlRecordLocus.Controls.Add(this.picInstructionBg);
            this.pnlRecordLocus.Controls.Add(this.picboxBeginRecording);
            this.pnlRecordLocus.Controls.Add(this.picboxRecording);
            this.pnlRecordLocus.Controls.Add(this.picboxRecordLocus);
            this.pnlRecordLocus.Controls.Add(this.picboxDelete);
            this.pnlRecordLocus.Controls.Add(this.picboxDelLocus);
            this.pnlRecordLocus.Controls.Add(this.btnlabRecording);
            this.pnlRecordLocus.Controls.Add(this.picboxRecordOver);
            this.pnlRecordLocus.Location = new System.Drawing.Point(69, 24);
            this.pnlRecordLocus.Name = "pnlRecordLocus";
            this.pnlRecordLocus.Size = new System.Drawing.Size(505, 495);
            this.pnlRecordLocus.TabIndex = 0;
            this.pnlRecordLocus.VisibleChanged += new System.EventHandler(this.pnlRecordLocus_VisibleChanged);
            // 
            // picInstructionBg
            // 
            this.picInstructionBg.BackgroundImage = global::UI.Properties.Resources.r_pic_move_instructionbg;
            this.picInstructionBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picInstructionBg.Location = new System.Drawing.Point(5, 3);
            this.picInstructionBg.Name = "picInstructionBg";
            this.picInstructionBg.Size = new System.Drawing.Size(495, 80);
            this.picInstructionBg.TabIndex = 7;
            this.picInstructionBg.TabStop = false;
            // 
            // picboxBeginRecording
            // 
            this.picboxBeginRecording.BackgroundImage = global::UI.Properties.Resources.r_pic_beginRecordMove;
            this.picboxBeginRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picboxBeginRecording.Location = new System.Drawing.Point(246, 220);
            this.picboxBeginRecording.Name = "picboxBeginRecording";
            this.picboxBeginRecording.Size = new System.Drawing.Size(127, 31);
            this.picboxBeginRecording.TabIndex = 4;
            this.picboxBeginRecording.TabStop = false;
            // 
            // picboxRecording
            // 
            this.picboxRecording.BackgroundImage = global::UI.Properties.Resources.r_pic_recordMoving;
            this.picboxRecording.Location = new System.Drawing.Point(246, 220);
            this.picboxRecording.Name = "picboxRecording";
            this.picboxRecording.Size = new System.Drawing.Size(127, 31);
            this.picboxRecording.TabIndex = 6;
            this.picboxRecording.TabStop = false;
            // 
            // picboxRecordLocus
            // 
            this.picboxRecordLocus.BackColor = System.Drawing.Color.Transparent;
            this.picboxRecordLocus.BackGroundImage = global::UI.Properties.Resources.r_btn_beginRecordMove;
            this.picboxRecordLocus.Checked = false;
            this.picboxRecordLocus.CheckedImage = null;
            this.picboxRecordLocus.DisableImage = null;
            this.picboxRecordLocus.GroupId = "";
            this.picboxRecordLocus.Image = global::UI.Properties.Resources.r_btn_beginRecordMove;
            this.picboxRecordLocus.Location = new System.Drawing.Point(131, 181);
            this.picboxRecordLocus.MouseDownImage = global::UI.Properties.Resources.r_btn_beginRecordMove_down;
            this.picboxRecordLocus.MouseEnterImage = global::UI.Properties.Resources.r_btn_beginRecordMove_enter;
            this.picboxRecordLocus.Name = "picboxRecordLocus";
            this.picboxRecordLocus.SingleCheck = false;
            this.picboxRecordLocus.Size = new System.Drawing.Size(79, 86);
            this.picboxRecordLocus.TabIndex = 2;
            this.picboxRecordLocus.Click += new System.EventHandler(this.picboxRecordLocus_Click);
            // 
            // picboxDelete
            // 
            this.picboxDelete.BackgroundImage = global::UI.Properties.Resources.r_pic_deleteMove;
            this.picboxDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picboxDelete.Location = new System.Drawing.Point(246, 353);
            this.picboxDelete.Name = "picboxDelete";
            this.picboxDelete.Size = new System.Drawing.Size(127, 31);
            this.picboxDelete.TabIndex = 5;
            this.picboxDelete.TabStop = false;
            // 
            // picboxDelLocus
            // 
            this.picboxDelLocus.BackColor = System.Drawing.Color.Transparent;
            this.picboxDelLocus.BackGroundImage = global::UI.Properties.Resources.r_btn_deleteMove;
            this.picboxDelLocus.Checked = false;
            this.picboxDelLocus.CheckedImage = null;
            this.picboxDelLocus.DisableImage = null;
            this.picboxDelLocus.GroupId = "";
            this.picboxDelLocus.Image = global::UI.Properties.Resources.r_btn_deleteMove;
            this.picboxDelLocus.Location = new System.Drawing.Point(131, 315);
            this.picboxDelLocus.MouseDownImage = global::UI.Properties.Resources.r_btn_deleteMove_down;
            this.picboxDelLocus.MouseEnterImage = global::UI.Properties.Resources.r_btn_deleteMove_enter;
            this.picboxDelLocus.Name = "picboxDelLocus";
            this.picboxDelLocus.SingleCheck = false;
            this.picboxDelLocus.Size = new System.Drawing.Size(79, 86);
            this.picboxDelLocus.TabIndex = 3;
            this.picboxDelLocus.Click += new System.EventHandler(this.picboxDelLocus_Click);
            // 
            // btnlabRecording
            // 
            this.btnlabRecording.BackColor = System.Drawing.Color.Transparent;
            this.btnlabRecording.BackGroundImage = global::UI.Properties.Resources.r_btn_recordMoving;
            this.btnlabRecording.Checked = false;
            this.btnlabRecording.CheckedImage = null;
            this.btnlabRecording.DisableImage = null;
            this.btnlabRecording.GroupId = "";
            this.btnlabRecording.Image = global::UI.Properties.Resources.r_btn_recordMoving;
            this.btnlabRecording.Location = new System.Drawing.Point(131, 181);
            this.btnlabRecording.MouseDownImage = global::UI.Properties.Resources.r_btn_recordMoving;
            this.btnlabRecording.MouseEnterImage = global::UI.Properties.Resources.r_btn_recordMoving;
            this.btnlabRecording.Name = "btnlabRecording";
            this.btnlabRecording.SingleCheck = false;
            this.btnlabRecording.Size = new System.Drawing.Size(79, 86);
            this.btnlabRecording.TabIndex = 2;
            // 
            // picboxRecordOver
            // 
            this.picboxRecordOver.BackColor = System.Drawing.Color.Transparent;
            this.picboxRecordOver.BackGroundImage = global::UI.Properties.Resources.r_btn_recordOver;
            this.picboxRecordOver.Checked = false;
            this.picboxRecordOver.CheckedImage = null;
            this.picboxRecordOver.DisableImage = null;
            this.picboxRecordOver.GroupId = "";
            this.picboxRecordOver.Image = global::UI.Properties.Resources.r_btn_recordOver;
            this.picboxRecordOver.Location = new System.Drawing.Point(131, 181);
            this.picboxRecordOver.MouseDownImage = global::UI.Properties.Resources.r_btn_recordOver_down;
            this.picboxRecordOver.MouseEnterImage = global::UI.Properties.Resources.r_btn_recordOver_enter;
            this.picboxRecordOver.Name = "picboxRecordOver";
            this.picboxRecordOver.SingleCheck = false;
            this.picboxRecordOver.Size = new System.Drawing.Size(79, 86);
            this.picboxRecordOver.TabIndex = 2;
            this.picboxRecordOver.Click += new System.EventHandler(this.picboxRecordLocus_Click);
            // 
            // EditMoveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 568);
            this.Controls.Add(this.pnlRecordLocus);
            this.Name = "EditMoveForm";
            this.Text = "RecordLocusForm";
            this.pnlRecordLocus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInstructionBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxBeginRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxDelete)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlRecordLocus;
        private UserControls.ButtonLabel picboxRecordLocus;
        private UserControls.ButtonLabel picboxDelLocus;
        private UserControls.ButtonLabel btnlabRecording;
        private System.Windows.Forms.PictureBox picboxBeginRecording;
        private System.Windows.Forms.PictureBox picboxDelete;
        private System.Windows.Forms.PictureBox picboxRecording;
        private System.Windows.Forms.PictureBox picInstructionBg;
        private UserControls.ButtonLabel picboxRecordOver;
    }
}
