/*
 * Shows up to eight AdornItem tiles in two rows of four, and passes a click on any tile on as one
 * itemClick event that carries the tile's AdornInfo and its position. OnLoad collects the tiles
 * into adornItems and subscribes to each tile's click. The fill methods, cachClear and the click
 * index all depend on that list, so before load they do nothing or throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Services;
using DataManager;
using DataManager.Bean;

namespace UserControls
{
    public partial class AdornView : UserControl
    {
        /// <summary>
        /// Empty until OnLoad fills it, and its order defines every index used by the setters and
        /// by the click event.
        /// </summary>
        private List<AdornItem> adornItems = new List<AdornItem>();

        public AdornInfo AdornInfo 
        { 
            get 
            {
                return gAdornInfo;
            }
            set 
            {
                gAdornInfo = value;
            }
        }

        /// <summary>
        /// Starts as a fresh AdornInfo, so the property is not null until a click replaces it with
        /// the info the clicked tile reports.
        /// </summary>
        private AdornInfo gAdornInfo = new AdornInfo();

        public AdornView()
        {
            InitializeComponent();

            this.SetStyle(
                    ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer,
                    true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        public event AdornClickEventHandler itemClick;
        private void OnClick(AdornEventArgs e) 
        {
            if (this.itemClick != null)
            {
                this.itemClick(this, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list order matches the designer layout: items 1 to 4 sit left to right on the
            // top row and 5 to 8 on the bottom row, so adornItem7 at (207,109) gets index 6.
            adornItems = new List<AdornItem>();
            adornItems.Add(adornItem1);
            adornItems.Add(adornItem2);
            adornItems.Add(adornItem3);
            adornItems.Add(adornItem4);
            adornItems.Add(adornItem5);
            adornItems.Add(adornItem6);
            adornItems.Add(adornItem7);
            adornItems.Add(adornItem8);
            foreach (AdornItem item in adornItems)
            {
                item.itemClick += new AdornItem.AdornClickEventHandler(this.ItemClick);
            }
        }

        private void ItemClick(object sender, AdornItem.AdornEventArgs e) 
        {
            this.AdornInfo = e.adornInfo;
            // This is the position of the sending tile in adornItems, or -1 if the sender is not
            // one of them.
            int index = adornItems.IndexOf(sender as AdornItem);
            OnClick(new AdornEventArgs(this.AdornInfo, index));
        }

        public void cachClear()
        {
            foreach (AdornItem item in adornItems) 
            {
                item.Visible = false;
                item.AdornInfo = null;
            }
        }

        public void setAdornItems(List<AdornInfo> list) 
        {
            // Tile i receives list[i], and a list of more than eight entries throws
            // ArgumentOutOfRangeException at index 8. Tiles past the end of the list keep their
            // current info and visibility.
            for (int i = 0; i < list.Count; i++) 
            {
                this.setAdornItem(list[i], i);
            }
        }

        public void setAdornItem(AdornInfo element, int index)
        {
            this.adornItems[index].AdornInfo = element;
            this.adornItems[index].Visible = true;
        }

        public delegate void AdornClickEventHandler(object sender, AdornEventArgs e);
        public class AdornEventArgs : EventArgs
        {
            public AdornInfo adornInfo;
            public int clickIndex;
            public AdornEventArgs(AdornInfo adornInfo, int index)
            {
                this.adornInfo = adornInfo;
                this.clickIndex = index;
            }
        }
    }
}
