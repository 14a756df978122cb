namespace UserControls
{
    partial class MotionItem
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDeadline = new UserControls.FixFontLabel();
            this.picNew = new System.Windows.Forms.PictureBox();
            this.picFavorites = new System.Windows.Forms.PictureBox();
            this.picCast = new System.Windows.Forms.PictureBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeadline
            // 
            this.lblDeadline.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDeadline.BackColor = System.Drawing.Color.Transparent;
            this.lblDeadline.Font = new System.Drawing.Font("Arial", 8F);
            this.lblDeadline.ForeColor = System.Drawing.Color.White;
            this.lblDeadline.Image = global::UserControls.Properties.Resources.r_lable_dead_line;
            this.lblDeadline.Location = new System.Drawing.Point(10, 128);
            this.lblDeadline.Name = "lblDeadline";
            this.lblDeadline.Size = new System.Drawing.Size(114, 18);
            this.lblDeadline.TabIndex = 16;
            this.lblDeadline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picNew
            // 
            this.picNew.BackColor = System.Drawing.Color.Transparent;
            this.picNew.Location = new System.Drawing.Point(93, 9);
            this.picNew.Name = "picNew";
            this.picNew.Size = new System.Drawing.Size(28, 40);
            this.picNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNew.TabIndex = 17;
            this.picNew.TabStop = false;
            // 
            // picFavorites
            // 
            this.picFavorites.BackColor = System.Drawing.Color.Transparent;
            this.picFavorites.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFavorites.Location = new System.Drawing.Point(93, 86);
            this.picFavorites.Name = "picFavorites";
            this.picFavorites.Size = new System.Drawing.Size(30, 28);
            this.picFavorites.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFavorites.TabIndex = 17;
            this.picFavorites.TabStop = false;
            this.picFavorites.Visible = false;
            this.picFavorites.MouseLeave += new System.EventHandler(this.picFavorites_MouseLeave);
            this.picFavorites.Click += new System.EventHandler(this.picFavImage_Click);
            this.picFavorites.MouseEnter += new System.EventHandler(this.picFavorites_MouseEnter);
            // 
            // picCast
            // 
            this.picCast.BackColor = System.Drawing.Color.Transparent;
            this.picCast.Location = new System.Drawing.Point(8, 9);
            this.picCast.Name = "picCast";
            this.picCast.Size = new System.Drawing.Size(30, 28);
            this.picCast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCast.TabIndex = 17;
            this.picCast.TabStop = false;
            this.picCast.Visible = false;
            // 
            // picImage
            // 
            this.picImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Location = new System.Drawing.Point(16, 21);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(100, 92);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 15;
            this.picImage.TabStop = false;
            this.picImage.MouseLeave += new System.EventHandler(this.motionPic_MouseLeave);
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            this.picImage.MouseEnter += new System.EventHandler(this.motionPic_MouseEnter);
            // 
            // MotionItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_motion;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.picNew);
            this.Controls.Add(this.picFavorites);
            this.Controls.Add(this.picCast);
            this.Controls.Add(this.lblDeadline);
            this.Controls.Add(this.picImage);
            this.DoubleBuffered = true;
            this.Name = "MotionItem";
            this.Size = new System.Drawing.Size(134, 150);
            this.MouseLeave += new System.EventHandler(this.motionItem_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFavorites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FixFontLabel lblDeadline;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.PictureBox picCast;
        private System.Windows.Forms.PictureBox picNew;
        private System.Windows.Forms.PictureBox picFavorites;
    }
}
