namespace UserControls
{
    partial class TextView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextView));
            this.textItem1 = new UserControls.TextItem();
            this.textItem2 = new UserControls.TextItem();
            this.textItem3 = new UserControls.TextItem();
            this.textItem4 = new UserControls.TextItem();
            this.textItem5 = new UserControls.TextItem();
            this.SuspendLayout();
            // 
            // textItem1
            // 
            this.textItem1.BackColor = System.Drawing.Color.Transparent;
            this.textItem1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textItem1.BackgroundImage")));
            this.textItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.textItem1.Location = new System.Drawing.Point(3, 3);
            this.textItem1.Name = "textItem1";
            this.textItem1.Size = new System.Drawing.Size(90, 90);
            this.textItem1.TabIndex = 0;
            // 
            // textItem2
            // 
            this.textItem2.BackColor = System.Drawing.Color.Transparent;
            this.textItem2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textItem2.BackgroundImage")));
            this.textItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.textItem2.Location = new System.Drawing.Point(95, 3);
            this.textItem2.Name = "textItem2";
            this.textItem2.Size = new System.Drawing.Size(90, 90);
            this.textItem2.TabIndex = 0;
            // 
            // textItem3
            // 
            this.textItem3.BackColor = System.Drawing.Color.Transparent;
            this.textItem3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textItem3.BackgroundImage")));
            this.textItem3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.textItem3.Location = new System.Drawing.Point(191, 3);
            this.textItem3.Name = "textItem3";
            this.textItem3.Size = new System.Drawing.Size(90, 90);
            this.textItem3.TabIndex = 0;
            // 
            // textItem4
            // 
            this.textItem4.BackColor = System.Drawing.Color.Transparent;
            this.textItem4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textItem4.BackgroundImage")));
            this.textItem4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.textItem4.Location = new System.Drawing.Point(287, 3);
            this.textItem4.Name = "textItem4";
            this.textItem4.Size = new System.Drawing.Size(90, 90);
            this.textItem4.TabIndex = 0;
            // 
            // textItem5
            // 
            this.textItem5.BackColor = System.Drawing.Color.Transparent;
            this.textItem5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textItem5.BackgroundImage")));
            this.textItem5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.textItem5.Location = new System.Drawing.Point(383, 3);
            this.textItem5.Name = "textItem5";
            this.textItem5.Size = new System.Drawing.Size(90, 90);
            this.textItem5.TabIndex = 0;
            // 
            // TextView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.textItem5);
            this.Controls.Add(this.textItem4);
            this.Controls.Add(this.textItem3);
            this.Controls.Add(this.textItem2);
            this.Controls.Add(this.textItem1);
            this.Name = "TextView";
            this.Size = new System.Drawing.Size(477, 99);
            this.ResumeLayout(false);
        }

        private TextItem textItem1;
        private TextItem textItem2;
        private TextItem textItem3;
        private TextItem textItem4;
        private TextItem textItem5;
    }
}
