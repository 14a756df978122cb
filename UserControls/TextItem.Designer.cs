namespace UserControls
{
    partial class TextItem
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
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.Image = global::UserControls.Properties.Resources.r_btn_not_favoried_enter;
            this.picImage.Location = new System.Drawing.Point(19, 20);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(50, 50);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picText_Click);
            this.picImage.MouseEnter += new System.EventHandler(this.picImage_MouseEnter);
            // 
            // TextItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.picImage);
            this.DoubleBuffered = true;
            this.Name = "TextItem";
            this.Size = new System.Drawing.Size(90, 90);
            this.MouseLeave += new System.EventHandler(this.TextItem_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.TextItem_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picImage;
    }
}
