/*
 * Shows one accessory thumbnail with a deadline label, a "new" marker and a cost-or-count badge,
 * and raises itemClick with the shown AdornInfo when the picture is clicked. Setting the AdornInfo
 * property runs SetAdornInfo, which reloads the preview from previewPath and disposes the previous
 * picture. When isDownLoad is false, the preview is redrawn through setDownLoadState. It then sets
 * the label, picNew and picCast from deadLine, isNew and remainTimes. A click reads the property
 * back, so the event carries the most recently assigned info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DataManager.Bean;
using Factory;

namespace UserControls
{
	/// <summary>
	/// 配件缩略图
	/// </summary>
	public class AdornItem : UserControl
	{
		/// <summary>
		/// 配件缩略图点击事件
		/// </summary>
		public event AdornClickEventHandler itemClick;
		/// <summary>
		/// 配件缩略图点击事件参数信息
		/// </summary>
		public class AdornEventArgs : EventArgs
		{
            /// <summary>
            /// 配件缩略图点击事件参数信息
            /// </summary>
			public AdornInfo adornInfo;
			/// <summary>
			/// 构造
			/// </summary>
			/// <param name="adornInfo"></param>
			public AdornEventArgs(AdornInfo adornInfo)
			{
				this.adornInfo = adornInfo;
			}
		}
        /// <summary>
        /// 配件缩略图点击事件委托
        /// </summary>
        public delegate void AdornClickEventHandler(object sender, AdornEventArgs e);

		#region Component

		private IContainer components;
		private PictureBox picAdorn;
		private FixFontLabel label1;
		private PictureBox picNew;
		private PictureBox picCast;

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

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new UserControls.FixFontLabel();
			this.picAdorn = new System.Windows.Forms.PictureBox();
			this.picNew = new System.Windows.Forms.PictureBox();
			this.picCast = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picAdorn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCast)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(15, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "限3月5日前";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label1.Visible = false;
			// 
			// picAdorn
			// 
			this.picAdorn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.picAdorn.BackColor = System.Drawing.Color.Transparent;
			this.picAdorn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAdorn.Location = new System.Drawing.Point(16, 13);
			this.picAdorn.Name = "picAdorn";
			this.picAdorn.Size = new System.Drawing.Size(78, 81);
			this.picAdorn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAdorn.TabIndex = 0;
			this.picAdorn.TabStop = false;
			this.picAdorn.Click += new System.EventHandler(this.picImage_Click);
			// 
			// picNew
			// 
			this.picNew.BackColor = System.Drawing.Color.Transparent;
			this.picNew.Image = global::UserControls.Properties.Resources.r_pic_new;
			this.picNew.Location = new System.Drawing.Point(74, 10);
			this.picNew.Name = "picNew";
			this.picNew.Size = new System.Drawing.Size(21, 33);
			this.picNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picNew.TabIndex = 20;
			this.picNew.TabStop = false;
			// 
			// picCast
			// 
			this.picCast.BackColor = System.Drawing.Color.Transparent;
			this.picCast.Image = global::UserControls.Properties.Resources.r_pic_money;
			this.picCast.Location = new System.Drawing.Point(13, 11);
			this.picCast.Name = "picCast";
			this.picCast.Size = new System.Drawing.Size(25, 25);
			this.picCast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCast.TabIndex = 18;
			this.picCast.TabStop = false;
			this.picCast.Visible = false;
			// 
			// AdornItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
			this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.picNew);
			this.Controls.Add(this.picCast);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.picAdorn);
			this.DoubleBuffered = true;
			this.Name = "AdornItem";
			this.Size = new System.Drawing.Size(113, 106);
			((System.ComponentModel.ISupportInitialize)(this.picAdorn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCast)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// 配件信息
		/// </summary>
		private AdornInfo gAdornInfo = new AdornInfo();
		/// <summary>
		/// 配件信息
		/// </summary>
		public AdornInfo AdornInfo
		{
			// The backing field starts as a new AdornInfo, so a click before any assignment still
			// passes a non-null object.
			get { return gAdornInfo; }
			set { SetAdornInfo(value); }
		}
		/// <summary>
		/// 配件缩略图点击事件
		/// </summary>
		/// <param name="e"></param>
		private void OnClick(AdornEventArgs e)
		{
			// With no handler attached, the click is dropped.
			if (itemClick != null)
			{
				itemClick.Invoke(this, e);
			}
		}
		/// <summary>
		/// 配件缩略图点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picImage_Click(object sender, EventArgs e)
		{
			OnClick(new AdornEventArgs(AdornInfo));
		}
		/// <summary>
		/// 设置配件信息
		/// </summary>
		/// <param name="adornInfo"></param>
		private void SetAdornInfo(AdornInfo adornInfo)
		{
			// The field is stored even when null, but a null value skips every update below. The
			// child controls keep showing the previous item, and later clicks pass null.
			gAdornInfo = adornInfo;
			if (adornInfo != null)
			{
				// The picture shown before is released with the preview file it holds.
				Image old = picAdorn.Image;
				// Downloaded items show the preview unchanged. Other items have it redrawn through
				// the color matrix in setDownLoadState.
				if (adornInfo.isDownLoad)
				{
					if (File.Exists(adornInfo.previewPath))
					{
						picAdorn.Image = new Bitmap(adornInfo.previewPath);
						picAdorn.Visible = true;
					}
					else
					{
						// A missing preview file hides the picture instead of letting the Bitmap
						// constructor throw.
						picAdorn.Visible = false;
						picAdorn.Image = null;
					}
				}
				else
				{
					if (File.Exists(adornInfo.previewPath))
					{
						Bitmap bg = new Bitmap(adornInfo.previewPath);
						picAdorn.Image = setDownLoadState(bg);
						picAdorn.Visible = true;
					}
					else
					{
						picAdorn.Image = null;
						picAdorn.Visible = false;
					}
					
				}
				// The old image is disposed only after its replacement is assigned, so picAdorn is
				// never left holding a disposed image.
				if (old != null)
				{
					old.Dispose();
				}
				// A null deadline hides the label; otherwise it shows the deadline.
				if (adornInfo.deadLine != null)
				{
					label1.Text = adornInfo.deadLine;
					label1.Visible = true;
				}
				else
				{
					label1.Visible = false;
				}
				if (adornInfo.isNew)
				{
					picNew.Visible = true;
				}
				else
				{
					picNew.Visible = false;
				}
				int remainTimes = adornInfo.remainTimes;
				// Example: 3 shows r_pic_num_three, -1 shows the money icon and 0 hides the badge.
				// A value outside -1 to 5 matches no case and leaves the previous badge as it was.
				switch (remainTimes)
				{
				case -1:
					picCast.Image = Properties.Resources.r_pic_money;
					picCast.Visible = true;
					break;
				case 0:
					picCast.Image = null;
					picCast.Visible = false;
					break;
				case 1:
					picCast.Image = Properties.Resources.r_pic_num_one;
					picCast.Visible = true;
					break;
				case 2:
					picCast.Image = Properties.Resources.r_pic_num_two;
					picCast.Visible = true;
					break;
				case 3:
					picCast.Image = Properties.Resources.r_pic_num_three;
					picCast.Visible = true;
					break;
				case 4:
					picCast.Image = Properties.Resources.r_pic_num_four;
					picCast.Visible = true;
					break;
				case 5:
					picCast.Image = Properties.Resources.r_pic_num_five;
					picCast.Visible = true;
					break;
				}
			}
		}

		/// <summary>
		/// 构造
		/// </summary>
		public AdornItem()
		{
			InitializeComponent();

			// Painting is done in one buffered pass, which keeps the transparent child pictures
			// over the background image from flickering.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
		}

		private Bitmap setDownLoadState(Bitmap bgImage)
		{
			int width = bgImage.Width;//获取图像width
			
			int height = bgImage.Height;//获取图像height
			// The bitmap is drawn onto itself through the matrix. It is changed in place, and the
			// same object is returned rather than a new one.
			Graphics g = Graphics.FromImage(bgImage);//获取当前image的画布
			System.Drawing.Imaging.ImageAttributes attr = new ImageAttributes();
			// The matrix is fetched from EffectFactory by index 1. Changing that index changes how
			// items that are not downloaded are drawn.
			ColorMatrix cMatrix = new ColorMatrix(EffectFactory.GetMatrix(1));
			attr.SetColorMatrix(cMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			g.DrawImage(bgImage, new Rectangle(0, 0, width, height), 0, 0, bgImage.Width, bgImage.Height, GraphicsUnit.Pixel, attr);			
			g.Dispose();
			attr.Dispose();
			return bgImage;
		}
	}
}
