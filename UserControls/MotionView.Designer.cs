namespace UserControls
{
    partial class MotionView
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

        private void InitializeComponent()
        {
            global::DataManager.Bean.MotionInfo motionInfo3 = new global::DataManager.Bean.MotionInfo();
            global::DataManager.Bean.MotionInfo motionInfo2 = new global::DataManager.Bean.MotionInfo();
            global::DataManager.Bean.MotionInfo motionInfo6 = new global::DataManager.Bean.MotionInfo();
            global::DataManager.Bean.MotionInfo motionInfo1 = new global::DataManager.Bean.MotionInfo();
            global::DataManager.Bean.MotionInfo motionInfo5 = new global::DataManager.Bean.MotionInfo();
            global::DataManager.Bean.MotionInfo motionInfo4 = new global::DataManager.Bean.MotionInfo();
            this.motionItem3 = new UserControls.MotionItem();
            this.motionItem2 = new UserControls.MotionItem();
            this.motionItem6 = new UserControls.MotionItem();
            this.motionItem1 = new UserControls.MotionItem();
            this.motionItem5 = new UserControls.MotionItem();
            this.motionItem4 = new UserControls.MotionItem();
            this.SuspendLayout();
            // 
            // motionItem3
            // 
            this.motionItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem3.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem3.Location = new System.Drawing.Point(281, 1);
            this.motionItem3.MotionInfo = motionInfo3;
            this.motionItem3.Name = "motionItem3";
            this.motionItem3.Size = new System.Drawing.Size(133, 150);
            this.motionItem3.TabIndex = 2;
            // 
            // motionItem2
            // 
            this.motionItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem2.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem2.Location = new System.Drawing.Point(142, 1);
            this.motionItem2.MotionInfo = motionInfo2;
            this.motionItem2.Name = "motionItem2";
            this.motionItem2.Size = new System.Drawing.Size(133, 150);
            this.motionItem2.TabIndex = 2;
            // 
            // motionItem6
            // 
            this.motionItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem6.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem6.Location = new System.Drawing.Point(281, 148);
            this.motionItem6.MotionInfo = motionInfo6;
            this.motionItem6.Name = "motionItem6";
            this.motionItem6.Size = new System.Drawing.Size(133, 150);
            this.motionItem6.TabIndex = 2;
            // 
            // motionItem1
            // 
            this.motionItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem1.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem1.Location = new System.Drawing.Point(1, 1);
            this.motionItem1.MotionInfo = motionInfo1;
            this.motionItem1.Name = "motionItem1";
            this.motionItem1.Size = new System.Drawing.Size(133, 150);
            this.motionItem1.TabIndex = 2;
            // 
            // motionItem5
            // 
            this.motionItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem5.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem5.Location = new System.Drawing.Point(142, 148);
            this.motionItem5.MotionInfo = motionInfo5;
            this.motionItem5.Name = "motionItem5";
            this.motionItem5.Size = new System.Drawing.Size(133, 150);
            this.motionItem5.TabIndex = 2;
            // 
            // motionItem4
            // 
            this.motionItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.motionItem4.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.motionItem4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.motionItem4.Location = new System.Drawing.Point(1, 148);
            this.motionItem4.MotionInfo = motionInfo4;
            this.motionItem4.Name = "motionItem4";
            this.motionItem4.Size = new System.Drawing.Size(133, 150);
            this.motionItem4.TabIndex = 2;
            // 
            // MotionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.motionItem3);
            this.Controls.Add(this.motionItem2);
            this.Controls.Add(this.motionItem6);
            this.Controls.Add(this.motionItem1);
            this.Controls.Add(this.motionItem5);
            this.Controls.Add(this.motionItem4);
            this.Name = "MotionView";
            this.Size = new System.Drawing.Size(418, 307);
            this.ResumeLayout(false);
        }

        private MotionItem motionItem3;
        private MotionItem motionItem2;
        private MotionItem motionItem6;
        private MotionItem motionItem5;
        private MotionItem motionItem4;
        private MotionItem motionItem1;
    }
}
