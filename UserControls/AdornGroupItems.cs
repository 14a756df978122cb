/*
 * Shows an AdornGroupInfo as a 102-pixel square tile with a preview picture and reports clicks on
 * it. Assigning the AdornGroupInfo property stores the group and loads its preview file into the
 * inner picture box. Hovering swaps the control's background between two resource images. A click
 * on the picture box wraps the stored group in AdornGroupEventArgs and raises itemClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataManager.Bean;

namespace UserControls
{
	public class AdornGroupItems : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Starts as an empty AdornGroupInfo, so a click before any assignment reports that object
		/// rather than null.
		/// </summary>
		private AdornGroupInfo gAdornGroupInfo = new AdornGroupInfo();
		private System.ComponentModel.IContainer components;
		private PictureBox picAdornGroupItems;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.picAdornGroupItems = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picAdornGroupItems)).BeginInit();
			this.SuspendLayout();
			//
			// picAdornGroupItems
			//
			this.picAdornGroupItems.BackColor = System.Drawing.Color.Transparent;
			this.picAdornGroupItems.BackgroundImageLayout = ImageLayout.None;
			this.picAdornGroupItems.Location = new System.Drawing.Point(0, 0);
			this.picAdornGroupItems.Name = "picAdornGroupItems";
			this.picAdornGroupItems.Size = new System.Drawing.Size(102, 102);
			this.picAdornGroupItems.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picAdornGroupItems.TabIndex = 0;
			this.picAdornGroupItems.TabStop = false;
			this.picAdornGroupItems.MouseLeave += new System.EventHandler(this.picAdornGroupItems_MouseLeave);
			this.picAdornGroupItems.Click += new System.EventHandler(this.picAdornGroupItems_Click);
			this.picAdornGroupItems.MouseEnter += new System.EventHandler(this.picAdornGroupItems_MouseEnter);
			//
			// AdornGroupItems
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Controls.Add(this.picAdornGroupItems);
			this.DoubleBuffered = true;
			this.Name = "AdornGroupItems";
			this.Size = new System.Drawing.Size(102, 102);
			this.MouseLeave += new System.EventHandler(this.picAdornGroupItems_MouseLeave);
			this.MouseEnter += new System.EventHandler(this.picAdornGroupItems_MouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.picAdornGroupItems)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public AdornGroupItems()
		{
			this.InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint, true);  // 自行引发绘制事件
			this.SetStyle(ControlStyles.ResizeRedraw, true);  // 调整大小的时候重绘控件
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// With OptimizedDoubleBuffer, painting goes through a buffer, which limits flicker
			// when hover swaps the background.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			this.UpdateStyles();
		}

#region 属性

		/// <summary>
		/// 披风套装的信息
		/// </summary>
		public AdornGroupInfo AdornGroupInfo 
		{
			get { return this.gAdornGroupInfo; }
			// Setting goes through SetAdornGroupInfo so the picture is refreshed, while getting
			// only returns the stored group.
			set { this.SetAdornGroupInfo(value); }
		}

#endregion

#region 事件

		public event AdornGroupClickEventHandler itemClick;

#endregion

#region 事件触发

		private void OnClick(AdornGroupItems.AdornGroupEventArgs e)
		{
			// With no subscriber a click does nothing.
			if (this.itemClick != null) {
				this.itemClick(this, e);
			}
		}

#endregion

#region 辅助函数

		private void SetAdornGroupInfo(AdornGroupInfo groupInfo)
		{
			this.gAdornGroupInfo = groupInfo;
			// A null group is stored but leaves the last picture shown, and a later click then
			// reports null.
			if (groupInfo != null) {
				if (groupInfo.previewPath != null) {
					if (System.IO.File.Exists(groupInfo.previewPath) == true) {
						// The preview is scaled to 80 by 80 and centred in the 102 by 102 box,
						// leaving 11 pixels on each side.
						// The file's bitmap is released once scaled, so the file is not held.
						using (Bitmap preview = new Bitmap(groupInfo.previewPath)) {
							// The new image is assigned before the old one is disposed, so the box
							// never holds a disposed image.
							Image old = this.picAdornGroupItems.Image;
							this.picAdornGroupItems.Image = new Bitmap(preview, 80, 80);
							if (old != null) {
								old.Dispose();
							}
						}
						this.picAdornGroupItems.Visible = true;
					} else {
						// With no preview file the box stays visible without an image, so it still
						// catches clicks and hover.
						this.picAdornGroupItems.Image = null;
						this.picAdornGroupItems.Visible = true;
					}
				} else {
					// A null path is handled like a missing file.
					this.picAdornGroupItems.Image = null;
					this.picAdornGroupItems.Visible = true;
				}
			}
		}

		/// <summary>
		/// The picture box covers the whole control, so both the control and the box raise these
		/// hover handlers.
		/// </summary>
		private void picAdornGroupItems_MouseEnter(object sender, System.EventArgs e)
		{
			this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_enter;
		}

		private void picAdornGroupItems_MouseLeave(object sender, System.EventArgs e)
		{
			this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_adorn_group_back;
		}
		private void picAdornGroupItems_Click(object sender, System.EventArgs e)
		{
			// Sends whatever group is stored at click time, read through the property.
			this.OnClick(new AdornGroupItems.AdornGroupEventArgs(this.AdornGroupInfo));
		}

#endregion

		public class AdornGroupEventArgs : System.EventArgs
		{
			/// <summary>
			/// Holds the same reference the control stores, so changes made by a handler reach the
			/// control's group.
			/// </summary>
			public AdornGroupInfo adornGroupInfo;

			public AdornGroupEventArgs(AdornGroupInfo adornInfo)
			{
				this.adornGroupInfo = adornInfo;
			}
		}

		public delegate void AdornGroupClickEventHandler(object sender, AdornGroupItems.AdornGroupEventArgs e);
	}
}
