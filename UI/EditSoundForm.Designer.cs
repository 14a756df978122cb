namespace UI
{
    partial class EditSoundForm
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
            this.components = new System.ComponentModel.Container();
            this.pnlRecordVoice = new System.Windows.Forms.Panel();
            this.picSoundRecordInstructionbg = new System.Windows.Forms.PictureBox();
            this.picDelSound = new UserControls.ButtonLabel();
            this.picPreview = new UserControls.ButtonLabel();
            this.picPreviewStop = new UserControls.ButtonLabel();
            this.picStartRecord = new UserControls.ButtonLabel();
            this.picStopRecord = new UserControls.ButtonLabel();
            this.skbProgress = new UserControls.SeekBar();
            this.timClock = new System.Windows.Forms.Timer(this.components);
            this.pnlRecordVoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundRecordInstructionbg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRecordVoice
            // 
            this.pnlRecordVoice.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.pnlRecordVoice.Controls.Add(this.picSoundRecordInstructionbg);
            this.pnlRecordVoice.Controls.Add(this.picDelSound);
            this.pnlRecordVoice.Controls.Add(this.picPreview);
            this.pnlRecordVoice.Controls.Add(this.picPreviewStop);
            this.pnlRecordVoice.Controls.Add(this.picStartRecord);
            this.pnlRecordVoice.Controls.Add(this.picStopRecord);
            this.pnlRecordVoice.Controls.Add(this.skbProgress);
            this.pnlRecordVoice.Location = new System.Drawing.Point(1, 1);
            this.pnlRecordVoice.Name = "pnlRecordVoice";
            this.pnlRecordVoice.Size = new System.Drawing.Size(505, 457);
            this.pnlRecordVoice.TabIndex = 1;
            this.pnlRecordVoice.VisibleChanged += new System.EventHandler(this.pnlRecordVoice_VisibleChanged);
            // 
            // picSoundRecordInstructionbg
            // 
            this.picSoundRecordInstructionbg.BackgroundImage = global::UI.Properties.Resources.r_pic_record_voice_instruction;
            this.picSoundRecordInstructionbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSoundRecordInstructionbg.Location = new System.Drawing.Point(5, 3);
            this.picSoundRecordInstructionbg.Name = "picSoundRecordInstructionbg";
            this.picSoundRecordInstructionbg.Size = new System.Drawing.Size(495, 52);
            this.picSoundRecordInstructionbg.TabIndex = 13;
            this.picSoundRecordInstructionbg.TabStop = false;
            // 
            // picDelSound
            // 
            this.picDelSound.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.picDelSound.BackGroundImage = global::UI.Properties.Resources.r_voiceRecordDelete_up;
            this.picDelSound.Checked = false;
            this.picDelSound.CheckedImage = null;
            this.picDelSound.DisableImage = null;
            this.picDelSound.GroupId = "";
            this.picDelSound.Image = global::UI.Properties.Resources.r_voiceRecordDelete_up;
            this.picDelSound.Location = new System.Drawing.Point(366, 418);
            this.picDelSound.MouseDownImage = global::UI.Properties.Resources.r_voiceRecordDelete_down;
            this.picDelSound.MouseEnterImage = global::UI.Properties.Resources.r_voiceRecordDelete_enter;
            this.picDelSound.Name = "picDelSound";
            this.picDelSound.SingleCheck = false;
            this.picDelSound.Size = new System.Drawing.Size(34, 34);
            this.picDelSound.TabIndex = 12;
            this.picDelSound.Click += new System.EventHandler(this.picDelSound_Click);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.picPreview.BackGroundImage = global::UI.Properties.Resources.r_voicePreview_up;
            this.picPreview.Checked = false;
            this.picPreview.CheckedImage = null;
            this.picPreview.DisableImage = null;
            this.picPreview.GroupId = "";
            this.picPreview.Image = global::UI.Properties.Resources.r_voicePreview_up;
            this.picPreview.Location = new System.Drawing.Point(95, 418);
            this.picPreview.MouseDownImage = global::UI.Properties.Resources.r_voicePreview_down;
            this.picPreview.MouseEnterImage = global::UI.Properties.Resources.r_voicePreview_enter;
            this.picPreview.Name = "picPreview";
            this.picPreview.SingleCheck = false;
            this.picPreview.Size = new System.Drawing.Size(34, 34);
            this.picPreview.TabIndex = 10;
            this.picPreview.Click += new System.EventHandler(this.picPreview_Click);
            // 
            // picPreviewStop
            // 
            this.picPreviewStop.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.picPreviewStop.BackGroundImage = global::UI.Properties.Resources.r_voicePreviewStop_up;
            this.picPreviewStop.Checked = false;
            this.picPreviewStop.CheckedImage = null;
            this.picPreviewStop.DisableImage = null;
            this.picPreviewStop.GroupId = "";
            this.picPreviewStop.Image = global::UI.Properties.Resources.r_voicePreviewStop_up;
            this.picPreviewStop.Location = new System.Drawing.Point(95, 418);
            this.picPreviewStop.MouseDownImage = global::UI.Properties.Resources.r_voicePreviewStop_down;
            this.picPreviewStop.MouseEnterImage = global::UI.Properties.Resources.r_voicePreviewStop_enter;
            this.picPreviewStop.Name = "picPreviewStop";
            this.picPreviewStop.SingleCheck = false;
            this.picPreviewStop.Size = new System.Drawing.Size(34, 34);
            this.picPreviewStop.TabIndex = 11;
            this.picPreviewStop.Click += new System.EventHandler(this.picPreviewStop_Click);
            // 
            // picStartRecord
            // 
            this.picStartRecord.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.picStartRecord.BackGroundImage = global::UI.Properties.Resources.r_voiceRecord_up;
            this.picStartRecord.Checked = false;
            this.picStartRecord.CheckedImage = null;
            this.picStartRecord.DisableImage = null;
            this.picStartRecord.GroupId = "";
            this.picStartRecord.Image = global::UI.Properties.Resources.r_voiceRecord_up;
            this.picStartRecord.Location = new System.Drawing.Point(102, 82);
            this.picStartRecord.MouseDownImage = global::UI.Properties.Resources.r_voiceRecord_up;
            this.picStartRecord.MouseEnterImage = global::UI.Properties.Resources.r_voiceRecord_down;
            this.picStartRecord.Name = "picStartRecord";
            this.picStartRecord.SingleCheck = false;
            this.picStartRecord.Size = new System.Drawing.Size(299, 299);
            this.picStartRecord.TabIndex = 8;
            this.picStartRecord.Click += new System.EventHandler(this.picStartRecord_Click);
            // 
            // picStopRecord
            // 
            this.picStopRecord.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.picStopRecord.BackGroundImage = global::UI.Properties.Resources.r_voiceIsRecording;
            this.picStopRecord.Checked = false;
            this.picStopRecord.CheckedImage = null;
            this.picStopRecord.DisableImage = null;
            this.picStopRecord.GroupId = "";
            this.picStopRecord.Image = global::UI.Properties.Resources.r_voiceIsRecording;
            this.picStopRecord.Location = new System.Drawing.Point(25, 82);
            this.picStopRecord.MouseDownImage = global::UI.Properties.Resources.r_voiceIsRecording;
            this.picStopRecord.MouseEnterImage = global::UI.Properties.Resources.r_voiceIsRecording_enter;
            this.picStopRecord.Name = "picStopRecord";
            this.picStopRecord.SingleCheck = false;
            this.picStopRecord.Size = new System.Drawing.Size(455, 299);
            this.picStopRecord.TabIndex = 9;
            this.picStopRecord.Click += new System.EventHandler(this.picStopRecord_Click);
            // 
            // skbProgress
            // 
            this.skbProgress.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.skbProgress.Enable = false;
            this.skbProgress.Location = new System.Drawing.Point(135, 424);
            this.skbProgress.Maximum = 100;
            this.skbProgress.Minimum = 0;
            this.skbProgress.Name = "skbProgress";
            this.skbProgress.Size = new System.Drawing.Size(225, 18);
            this.skbProgress.TabIndex = 7;
            this.skbProgress.Value = 0;
            // 
            // timClock
            // 
            this.timClock.Interval = 500;
            this.timClock.Tick += new System.EventHandler(this.timClock_Tick);
            // 
            // EditSoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 457);
            this.Controls.Add(this.pnlRecordVoice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditSoundForm";
            this.Text = "RecordVoiceForm";
            this.pnlRecordVoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSoundRecordInstructionbg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlRecordVoice;
        private System.Windows.Forms.Timer timClock;
        private UserControls.SeekBar skbProgress;
        private UserControls.ButtonLabel picStartRecord;
        private UserControls.ButtonLabel picStopRecord;
        private UserControls.ButtonLabel picPreview;
        private UserControls.ButtonLabel picPreviewStop;
        private UserControls.ButtonLabel picDelSound;
        private System.Windows.Forms.PictureBox picSoundRecordInstructionbg;
    }
}
