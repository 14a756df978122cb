/*
 * Shows up to six fixed AnimationItem tiles in a three-by-two grid, fills them from a list of
 * LocalAnimeInfo, and re-raises clicks on a tile, on its button or on the shared context menu as
 * events of the view. The tile list is built only in OnLoad, so SetAnimationItems,
 * SetAnimationItem, Clear and the ItemContextMenuStrip setter all need the control to have loaded
 * first. Each click handler stores the clicked tile's position in selectIndex before raising its
 * event, which lets subscribers read SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataManager.Bean;

namespace UserControls
{
	public class AnimationItemsView : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private AnimationItem animationItem5;
		private AnimationItem animationItem2;
		private AnimationItem animationItem4;
		private AnimationItem animationItem6;
		private AnimationItem animationItem3;
		private AnimationItem animationItem1;

		/// <summary>
		/// Tiles in row-major order, animationItem1 to animationItem6; its indexes are the ones
		/// SetAnimationItem and selectIndex use.
		/// </summary>
		private List<AnimationItem> animationItems;
		/// <summary>
		/// Starts at 0, so SelectedItem returns the first tile before any click; Clear sets it to
		/// -1, meaning nothing is selected.
		/// </summary>
		private int selectIndex;

		private ContextMenuStrip itemContextMenuStrip;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.animationItem2 = new AnimationItem();
			this.animationItem3 = new AnimationItem();
			this.animationItem1 = new AnimationItem();
			this.animationItem6 = new AnimationItem();
			this.animationItem5 = new AnimationItem();
			this.animationItem4 = new AnimationItem();
			this.SuspendLayout();
			//
			// animationItem2
			//
			this.animationItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem2.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem2.BackgroundImageLayout = ImageLayout.None;
			this.animationItem2.Location = new System.Drawing.Point(170, 0);
			this.animationItem2.Name = "animationItem2";
			this.animationItem2.Size = new System.Drawing.Size(164, 188);
			this.animationItem2.TabIndex = 2;
			//
			// animationItem3
			//
			this.animationItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem3.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem3.BackgroundImageLayout = ImageLayout.None;
			this.animationItem3.Location = new System.Drawing.Point(340, 0);
			this.animationItem3.Name = "animationItem3";
			this.animationItem3.Size = new System.Drawing.Size(164, 188);
			this.animationItem3.TabIndex = 3;
			//
			// animationItem1
			//
			this.animationItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem1.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem1.BackgroundImageLayout = ImageLayout.None;
			this.animationItem1.Location = new System.Drawing.Point(0, 0);
			this.animationItem1.Name = "animationItem1";
			this.animationItem1.Size = new System.Drawing.Size(164, 188);
			this.animationItem1.TabIndex = 1;
			//
			// animationItem6
			//
			this.animationItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem6.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem6.BackgroundImageLayout = ImageLayout.None;
			this.animationItem6.Location = new System.Drawing.Point(340, 194);
			this.animationItem6.Name = "animationItem6";
			this.animationItem6.Size = new System.Drawing.Size(164, 189);
			this.animationItem6.TabIndex = 6;
			//
			// animationItem5
			//
			this.animationItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem5.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem5.BackgroundImageLayout = ImageLayout.None;
			this.animationItem5.Location = new System.Drawing.Point(170, 194);
			this.animationItem5.Name = "animationItem5";
			this.animationItem5.Size = new System.Drawing.Size(164, 189);
			this.animationItem5.TabIndex = 5;
			//
			// animationItem4
			//
			this.animationItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.animationItem4.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
			this.animationItem4.BackgroundImageLayout = ImageLayout.None;
			this.animationItem4.Location = new System.Drawing.Point(0, 194);
			this.animationItem4.Name = "animationItem4";
			this.animationItem4.Size = new System.Drawing.Size(164, 189);
			this.animationItem4.TabIndex = 4;
			//
			// AnimationItemsView
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
			this.Controls.Add(this.animationItem2);
			this.Controls.Add(this.animationItem3);
			this.Controls.Add(this.animationItem4);
			this.Controls.Add(this.animationItem1);
			this.Controls.Add(this.animationItem5);
			this.Controls.Add(this.animationItem6);
			this.Name = "AnimationItemsView";
			this.Size = new System.Drawing.Size(509, 387);
			this.ResumeLayout(false);

		}

#region 事件

		private ContextMenuClickedEventHandler itemContextMenuClicked;
		/// <summary>
		/// 动画右边按钮的点击菜单点击事件
		/// </summary>
		[Browsable(true)]
		public event ContextMenuClickedEventHandler ItemContextMenuClicked {
			add { itemContextMenuClicked += value; }
			remove { itemContextMenuClicked -= value; }
		}

		private EventHandler itemClick;
		/// <summary>
		/// 动画主体的点击事件
		/// </summary>
		[Browsable(true)]
		public event EventHandler ItemClick {
			add { itemClick += value; }
			remove { itemClick -= value; }
		}

#endregion

#region 构造/加载

		/// <summary>
		/// 构造函数
		/// </summary>
		public AnimationItemsView()
		{
			this.InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint, true);  // 自行引发绘制事件
			this.SetStyle(ControlStyles.ResizeRedraw, true);  // 调整大小的时候重绘控件
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			this.UpdateStyles();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// The tiles are hidden here, and each one is shown only when SetAnimationItem gives it
			// data.
			this.animationItems = new List<AnimationItem>();
			this.animationItems.Add(this.animationItem1);
			this.animationItems.Add(this.animationItem2);
			this.animationItems.Add(this.animationItem3);
			this.animationItems.Add(this.animationItem4);
			this.animationItems.Add(this.animationItem5);
			this.animationItems.Add(this.animationItem6);

			foreach (AnimationItem item in this.animationItems) {
				item.Click += new EventHandler(this.animationItem_ItemClick);
				item.ButtonClick += new EventHandler(this.animationItem_ButtonClick);
				item.Visible = false;
			}
	   }

		private void animationItem_ItemClick(object sender, EventArgs e)
		{
			if (this.itemClick != null) {
				// The selection changes only when a subscriber exists. IndexOf gives -1 when the
				// sender is not one of the listed tiles.
				this.selectIndex = this.animationItems.IndexOf(sender as AnimationItem);
				this.itemClick(this, e);
			}
		}

		private void animationItem_ButtonClick(object sender, EventArgs e)
		{
			// 更多按钮点击只发送右键菜单的项
			if (this.itemContextMenuClicked != null) {
				this.selectIndex = this.animationItems.IndexOf(sender as AnimationItem);
				// The menu's fourth item is sent as the clicked item, so the menu must be assigned
				// and hold at least four items.
				this.itemContextMenuClicked(this, new ToolStripItemClickedEventArgs(this.ItemContextMenuStrip.Items[3]));
			}
		}

		private void animationItem_ContextMenuClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (this.itemContextMenuClicked != null) {
				Control source = (sender as ContextMenuStrip).SourceControl;
				// SourceControl is the tile the menu was opened on, because every tile shares this
				// one menu.
				this.selectIndex = this.animationItems.IndexOf(source as AnimationItem);
				this.itemContextMenuClicked(this, e);
			}
		}

#endregion

#region 公开方法

		/// <summary>
		/// 设置动画列表
		/// </summary>
		/// <param name="list"></param>
		public void SetAnimationItems(List<LocalAnimeInfo> list)
		{
			// Walks the six tiles, not the list. For example, a list of 4 fills tiles 0 to 3 and
			// hides 4 and 5; entries past the sixth are ignored.
			for (int i = 0; i < this.animationItems.Count; i++) {
				if (i < list.Count) {
					this.SetAnimationItem(list[i], i);
				} else {
					this.SetAnimationItem(null, i);
				}
			}
		}

		/// <summary>
		/// 设置动画的单个项
		/// </summary>
		/// <param name="animeInfo"></param>
		/// <param name="index"></param>
		public void SetAnimationItem(LocalAnimeInfo animeInfo, int index)
		{
			// Null hides the tile. A tile is made visible only when it had no info or its animeKey
			// differs, so setting the same key again leaves its visibility as it is.
			if (animeInfo == null) {
				this.animationItems[index].Visible = false;
			} else if (this.animationItems[index].AnimeInfo == null || this.animationItems[index].AnimeInfo.animeKey != animeInfo.animeKey) {
				this.animationItems[index].Visible = true;
			}

			this.animationItems[index].AnimeInfo = animeInfo;
		}
		
		/// <summary>
		/// 清空列表
		/// </summary>
		public void Clear()
		{
			// The tiles lose their info but keep their current visibility.
			this.selectIndex = -1;
			foreach (AnimationItem item in this.animationItems) {
				item.AnimeInfo = null;
			}
		}

#endregion

#region 公开属性

		/// <summary>
		/// 获取选中项
		/// </summary>
		[Browsable(false)]
		public AnimationItem SelectedItem
		{
			get {
				if (this.selectIndex < 0) {
					return null;
				} else {
					return this.animationItems[this.selectIndex];	
				}
			}
		}

		/// <summary>
		/// 项目的右键菜单
		/// </summary>
		[Browsable(true)]
		public ContextMenuStrip ItemContextMenuStrip
		{
			set {
				if (value == null) {
					return;
				}

				this.itemContextMenuStrip = value;
				ToolStripItemClickedEventHandler handler = new ToolStripItemClickedEventHandler (this.animationItem_ContextMenuClicked);
				// Removing before adding keeps a single subscription when the same menu is
				// assigned again, since these delegates compare equal by target and method.
				this.itemContextMenuStrip.ItemClicked -= handler;
				this.itemContextMenuStrip.ItemClicked += handler;
				foreach (AnimationItem item in this.animationItems) {
					item.ContextMenuStrip = this.itemContextMenuStrip;
				}
			}
			get {
				return this.itemContextMenuStrip;
			}
		}

#endregion
	}
}
