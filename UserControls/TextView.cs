/*
 * Shows five TextItem tiles in one row, and passes a tile click on as itemClick with a copy of
 * that tile's TextInfo and its position. OnLoad gathers the tiles into textItems and subscribes to
 * their clicks. Before that the list is empty, so setTextItems does nothing and setTextItem
 * throws.
 */
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Info;
using System;
using System.Windows.Forms;

namespace UserControls
{
    public partial class TextView : UserControl
    {
        public event TextClickEventHandler itemClick;

        public TextInfo TextInfo 
        { 
            get 
            { 
                return this.textInfo; 
            }
            set 
            {
                this.textInfo = value;
            }
        }
        private TextInfo textInfo = new TextInfo();

        /// <summary>
        /// The order set in OnLoad follows x position, from textItem1 at 3 through textItem5 at
        /// 383, so clicking textItem4 gives index 3.
        /// </summary>
        List<TextItem> textItems = new List<TextItem>();

        public TextView()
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

        private void OnViewItemClick(TextEventArgs e) 
        {
            if (this.itemClick != null)
            {
                this.itemClick(this, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            textItems = new List<TextItem>();
            textItems.Add(textItem1);
            textItems.Add(textItem2);
            textItems.Add(textItem3);
            textItems.Add(textItem4);
            textItems.Add(textItem5);
            foreach (TextItem textItem in textItems) 
            {
                textItem.ChooseTextClick += new TextItem.ChooseTextEventHandler(item_ChooseTextClick);   
            }
        }

        /// <summary>
        /// 重设文字列表
        /// </summary>
        /// <param name="list"></param>
        public void setTextItems(List<TextInfo> list) 
        {
            // The loop counts tiles, not list entries, so after load the list needs at least five
            // items, and any extra entries are ignored.
            for (int i = 0; i < textItems.Count; ++i) 
            {
                this.setTextItem(list[i], i);
            }
        }

        public void setTextItem(TextInfo info, int index) 
        {
            // Loads the tile's image and background before the tile is shown.
            this.textItems[index].setTextInfo(info);
            this.textItems[index].Visible = true;
        }

        public delegate void TextClickEventHandler(object sender, TextEventArgs e);

        void item_ChooseTextClick(object sender, TextItem.TextEventArgs e)
        {
            // Copies six fields into a fresh TextInfo so that a handler which changes it leaves
            // the tile's own info untouched. isSecected is not copied and keeps the default of the
            // new object.
            TextInfo info = new TextInfo();
            info.id = e.info.id;
            info.path = e.info.path;
            info.locatePoint = e.info.locatePoint;
            info.realHeight = e.info.realHeight;
            info.realWidth = e.info.realWidth;
            info.textColor = e.info.textColor;
            // This is -1 if the sender is not one of the five tiles.
            int index = textItems.IndexOf(sender as TextItem);
            this.OnViewItemClick(new TextEventArgs(info,index));
        }

        public class TextEventArgs : EventArgs 
        {
            public   TextInfo infoArg;
            public int index;
            public TextEventArgs(TextInfo info, int index) 
            {
                infoArg = info;
                this.index = index;
            }
        }
    }
}
