namespace UserControls
{
    partial class AdornView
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
            global::DataManager.Bean.AdornInfo adornInfo8 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo7 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo6 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo5 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo4 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo3 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo2 = new global::DataManager.Bean.AdornInfo();
            global::DataManager.Bean.AdornInfo adornInfo1 = new global::DataManager.Bean.AdornInfo();
            this.adornItem8 = new UserControls.AdornItem();
            this.adornItem7 = new UserControls.AdornItem();
            this.adornItem6 = new UserControls.AdornItem();
            this.adornItem5 = new UserControls.AdornItem();
            this.adornItem4 = new UserControls.AdornItem();
            this.adornItem3 = new UserControls.AdornItem();
            this.adornItem2 = new UserControls.AdornItem();
            this.adornItem1 = new UserControls.AdornItem();
            this.SuspendLayout();
            // 
            // adornItem8
            // 
            this.adornItem8.AdornInfo = adornInfo8;
            this.adornItem8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem8.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem8.Location = new System.Drawing.Point(311, 109);
            this.adornItem8.Name = "adornItem8";
            this.adornItem8.Size = new System.Drawing.Size(106, 113);
            this.adornItem8.TabIndex = 0;
            // 
            // adornItem7
            // 
            this.adornItem7.AdornInfo = adornInfo7;
            this.adornItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem7.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem7.Location = new System.Drawing.Point(207, 109);
            this.adornItem7.Name = "adornItem7";
            this.adornItem7.Size = new System.Drawing.Size(106, 113);
            this.adornItem7.TabIndex = 0;
            // 
            // adornItem6
            // 
            this.adornItem6.AdornInfo = adornInfo6;
            this.adornItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem6.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem6.Location = new System.Drawing.Point(104, 109);
            this.adornItem6.Name = "adornItem6";
            this.adornItem6.Size = new System.Drawing.Size(106, 113);
            this.adornItem6.TabIndex = 0;
            // 
            // adornItem5
            // 
            this.adornItem5.AdornInfo = adornInfo5;
            this.adornItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem5.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem5.Location = new System.Drawing.Point(3, 109);
            this.adornItem5.Name = "adornItem5";
            this.adornItem5.Size = new System.Drawing.Size(106, 113);
            this.adornItem5.TabIndex = 0;
            // 
            // adornItem4
            // 
            this.adornItem4.AdornInfo = adornInfo4;
            this.adornItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem4.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem4.Location = new System.Drawing.Point(311, 1);
            this.adornItem4.Name = "adornItem4";
            this.adornItem4.Size = new System.Drawing.Size(106, 113);
            this.adornItem4.TabIndex = 0;
            // 
            // adornItem3
            // 
            this.adornItem3.AdornInfo = adornInfo3;
            this.adornItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem3.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem3.Location = new System.Drawing.Point(207, 1);
            this.adornItem3.Name = "adornItem3";
            this.adornItem3.Size = new System.Drawing.Size(106, 113);
            this.adornItem3.TabIndex = 0;
            // 
            // adornItem2
            // 
            this.adornItem2.AdornInfo = adornInfo2;
            this.adornItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem2.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem2.Location = new System.Drawing.Point(104, 1);
            this.adornItem2.Name = "adornItem2";
            this.adornItem2.Size = new System.Drawing.Size(106, 113);
            this.adornItem2.TabIndex = 0;
            // 
            // adornItem1
            // 
            this.adornItem1.AdornInfo = adornInfo1;
            this.adornItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adornItem1.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
            this.adornItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornItem1.Location = new System.Drawing.Point(3, 1);
            this.adornItem1.Name = "adornItem1";
            this.adornItem1.Size = new System.Drawing.Size(106, 113);
            this.adornItem1.TabIndex = 0;
            // 
            // AdornView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.adornItem8);
            this.Controls.Add(this.adornItem7);
            this.Controls.Add(this.adornItem6);
            this.Controls.Add(this.adornItem5);
            this.Controls.Add(this.adornItem4);
            this.Controls.Add(this.adornItem3);
            this.Controls.Add(this.adornItem2);
            this.Controls.Add(this.adornItem1);
            this.Name = "AdornView";
            this.Size = new System.Drawing.Size(417, 226);
            this.ResumeLayout(false);
        }

        private AdornItem adornItem1;
        private AdornItem adornItem2;
        private AdornItem adornItem3;
        private AdornItem adornItem4;
        private AdornItem adornItem5;
        private AdornItem adornItem6;
        private AdornItem adornItem7;
        private AdornItem adornItem8;
    }
}
