/*
 * Arranges six MotionItem tiles in two rows of three, and turns a click on any tile into a
 * motionViewClick event that carries the tile's MotionInfo and its position. The tile list is
 * built only by an explicit Init call, not on load. Init must therefore come before
 * setMotionItems, setMotionItem or the click mapping can work, and Clear returns at once until
 * then. The info of the last clicked tile is kept in the MotionInfo property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataManager.Bean;
using System.Media;

namespace UserControls
{
    public partial class MotionView : UserControl
    {
        private List<MotionItem> motionItems;
        /// <summary>
        /// Clear sets this to -1; otherwise it holds a tile's position in motionItems.
        /// </summary>
        private int selectIndex;
        public MotionInfo MotionInfo 
        { 
            get 
            {
                return viewMotionInfo;
            } 
            set 
            {
                viewMotionInfo = value;
            }
        
        }
        /// <summary>
        /// Null until the first tile click stores that tile's info.
        /// </summary>
        private MotionInfo viewMotionInfo;

        public event EventHandler ItemClick;
        public event MotionViewClickEventHandler motionViewClick;

        public MotionView()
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

        private void onMotionView_Click(MotionViewEventArgs e) 
        {
            if (motionViewClick != null)
            {
                motionViewClick(this, e);
            }
        }

        public void Init()
        {
            // The null check lets Init be called more than once without subscribing each tile's
            // click handler again.
            if (motionItems == null) 
            {
                motionItems = new List<MotionItem>();
                // The order follows the layout: tiles 1 to 3 form the top row from left to right
                // and 4 to 6 the bottom row, so motionItem5 at (142,148) gets index 4.
                motionItems.Add(motionItem1);
                motionItems.Add(motionItem2);
                motionItems.Add(motionItem3);
                motionItems.Add(motionItem4);
                motionItems.Add(motionItem5);
                motionItems.Add(motionItem6);
                foreach (MotionItem item in motionItems)
                {
                    item.motionClick += new MotionItem.MotionClickEventHandler(this.motionView_item_Click);
                }
            }
        }

        public void Clear()
        {
            if (motionItems == null) 
            {
                return;
            }
            selectIndex = -1;
            foreach (MotionItem item in motionItems)
            {
                // Hidden tiles drop their MotionInfo, so a later setMotionItem must supply it
                // again before the tile reappears.
                item.Visible = false;
                item.MotionInfo = null;
            }
        }
        public delegate void MotionViewClickEventHandler(object sender, MotionViewEventArgs e);
        public class MotionViewEventArgs : EventArgs
        {
            public MotionInfo motionInfo;
            public int motionIndex;
            public MotionViewEventArgs(MotionInfo motionInfo, int index)
            {
                this.motionInfo = motionInfo;
                this.motionIndex = index;
            }
        }

        public void setMotionItems(List<MotionInfo> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                this.setMotionItem(list[i], i);
            }
        }
        public void setMotionItem(MotionInfo element, int index) 
        {
            // Throws NullReferenceException if Init has not run, and ArgumentOutOfRangeException
            // for an index outside 0 to 5.
            this.motionItems[index].MotionInfo = element;
            this.motionItems[index].Visible = true;
        }
        private void motionItem_ItemClick(object sender, EventArgs e)
        {
            if (this.ItemClick != null) 
            {
                
                selectIndex = motionItems.IndexOf(sender as MotionItem);
                this.ItemClick(this, e);
            }
        }

        private void motionView_item_Click(object sender, MotionItem.MotionEventArgs e)
        {
            this.MotionInfo = e.motionInfo;
            int index = motionItems.IndexOf(sender as MotionItem);
            this.onMotionView_Click(new MotionViewEventArgs(this.MotionInfo, index));
        }
    }
}
