/*
 * Shows a list of AdornGroupInfo entries three at a time in fixed slots and pages through longer
 * lists with the left and right buttons. SetItems stores the list, and AdjustList maps a window of
 * it onto the slots. The button handlers set a one-step direction and call AdjustList again on the
 * stored list. The window start is kept in intHead between calls, so each page turn moves on from
 * where the last one stopped. Clicking a slot copies its info into the AdornGroupInfo property and
 * raises adornGroupViewClick. OnLoad must run before any list is set, because the slot list stays
 * empty until then and setItem would index past it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using DataManager.Bean;
namespace UserControls
{
    /// <summary>
    /// アイコンパーツグループView
    /// </summary>
    public partial class AdornGroupsView : UserControl
    {
        /** 左ボタンイベント **/
        private const int BTN_LEFT = -1;
        /** 右ボタンイベント **/
        private const int BTN_RIGHT = 1;
        /** アイテム数 **/
        private const int MAX_COUNT = 3;
        /// <summary>
        /// アイテム数
        /// </summary>
        private const int BODY_LENGTH = 4;
        ///<summary>
        /// 添字
        /// </summary>
        private const int BODY_START_INDEX = 0;
        ///<summary>
        /// 添字
        /// </summary>
        private const int BODY_END_INDEX = 3;
        /// <summary>
        /// ボタンイベントの添字
        /// </summary>
        private int intButtonValue;
        /// <summary>
        /// 主体取得する最初の添字
        /// </summary>
        private int intStart = 0;
        /// <summary>
        /// 主体取得する最後の添字
        /// </summary>
        private int intEnd;
        /// <summary>
        /// list表示中、初添字とキャラクタの添字の距離
        /// </summary>
        private int intSubValue = 0;
        /// <summary>
        /// 初添字
        /// </summary>
        private int intHead = 0;
        /// <summary>
        /// アイコンパーツ群を格納するリスト
        /// </summary>
        private List<AdornGroupItems> adornGroupItems = new List<AdornGroupItems>();

        /// アイコンパーツGroupInfo
        private DataManager.Bean.AdornGroupInfo gAdornGroupInfo = new AdornGroupInfo();

        /// アイコンパーツGroupInfo
        private List<DataManager.Bean.AdornGroupInfo> gList = new List<DataManager.Bean.AdornGroupInfo>();
        /// <summary>
        /// Turns on user painting with double buffering so the control redraws on resize without
        /// flicker.
        /// </summary>
        public AdornGroupsView()
        {
            InitializeComponent();
            this.SetStyle(
              ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.SupportsTransparentBackColor |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// アイコンパーツグループクリック（公開のみ）
        /// </summary>
        public class AdornGroupViewEventArgs : EventArgs
        {

            /// <summary>
            /// index is the slot position found by IndexOf, 0 to 2 from left to right. It is not
            /// the entry's position in the full list once that list is paged.
            /// </summary>
            public AdornGroupInfo adornInfo;
            public int index;
            public AdornGroupViewEventArgs(AdornGroupInfo adornInfo, int index)
            {
                this.index = index;
                this.adornInfo = adornInfo;
            }
        }
        public delegate void AdornGroupViewClickEventHandler(object sender, AdornGroupViewEventArgs e);
        /// <summary>
        /// アイテムクリックイベント(公開のみ)
        /// </summary>
        public event AdornGroupViewClickEventHandler adornGroupViewClick;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Slots are added in screen order (x 92, 199, 306), so slot 0 is the leftmost and
            // setItem's slot numbers follow the layout.
            this.adornGroupItems.Add(adorngroupItems1);
            this.adornGroupItems.Add(adorngroupItems2);
            this.adornGroupItems.Add(adorngroupItems3);
            foreach (AdornGroupItems item in adornGroupItems)
            {
                item.itemClick += new AdornGroupItems.AdornGroupClickEventHandler(ItemClick);
            }
        }
        //アイコンパーツGroupInfo(publicのみ)
        public DataManager.Bean.AdornGroupInfo AdornGroupInfo
        {
            get { return this.gAdornGroupInfo; }
            set { SetAdornGroupInfo(value); }
        }
        /// <summary>
        /// Only stores the reference; nothing is redrawn.
        /// </summary>
        private void SetAdornGroupInfo(DataManager.Bean.AdornGroupInfo groupInfo)
        {
            this.gAdornGroupInfo = groupInfo;
        }

        /// <summary>
        /// indexの有効かどうかを判定、越境した場合はintend,intstartを修正
        /// </summary>
        private bool isOveride(int listCount)
        {
            // Moves the window by one step only and returns true when it moved. AdjustList
            // ignores the result.
            if (intEnd > listCount)
            {
                // This is reached when the right button pushes past the end. With 5 entries and a
                // head of 2, the window 3..6 becomes 2..5.
                intStart = intStart - 1;
                intEnd = intEnd - 1;
                return true;
            }
            if (intStart < 0)
            {
                intStart = intStart + 1;
                intEnd = intEnd + 1;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 業務管理用アイコンパーツ画面項目をすべて非表示へ
        /// </summary>
        public void Clear()
        {
            // AdjustList calls this before filling a paged window, so every slot is hidden and
            // emptied first.
            foreach (AdornGroupItems item in adornGroupItems)
            {
                item.Visible = false;
                item.AdornGroupInfo = null;
            }
        }
        /// <summary>
        /// 業務管理用アイコンパーツ画面各項目に値をセット
        /// </summary>
        /// <param name="info">値</param>
        /// <param name="subValue">差分</param>
        /// <param name="index">添字</param>
        public void setItem(AdornGroupInfo info, int subValue, int index)
        {
            // index - subValue turns a list position into a slot position; with window 2..5 and
            // subValue 2, entry 4 goes to slot 2. The result must be 0 to 2, or the List indexer
            // throws ArgumentOutOfRangeException.
            adornGroupItems[index - subValue].AdornGroupInfo = info;
            adornGroupItems[index - subValue].Visible = true;
        }
        /// <summary>
        /// 公開用（アイコンパーツグループ）
        /// </summary>
        /// <param name="list">アイコンパーツグループ情報集合</param>
        public void SetItems(List<AdornGroupInfo> list)
        {
            // A null list keeps the previous gList and just lays it out again. The list is kept by
            // reference, not copied.
            if (list != null)
            {
                this.gList = list;
            }
            AdjustList(gList);
        }

        //要素個数多かった場合のlistを調整
        private void AdjustList(List<DataManager.Bean.AdornGroupInfo> list)
        {
            // With three or fewer entries everything fits, so entry i goes to slot i with no
            // window, and intHead is left as it was.
            if (list.Count <= MAX_COUNT)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    setItem(list[i], BODY_START_INDEX, i);
                }
            }
            else
            {
                //表示する項目を初期化
                Clear();
                // The window starts at intHead moved one step by the pressed button, and a new
                // list that is shorter pulls the head back first. From the head 0, right gives
                // 1..4 and left gives -1..2, which isOveride moves to 0..3.
                intStart = Math.Min(intHead, list.Count - MAX_COUNT) + intButtonValue;
                intEnd = intStart + MAX_COUNT;
                isOveride(list.Count);
                // The corrected start becomes the head for the next click. The step is reset so
                // that a later SetItems without a click keeps the same page.
                intHead = intStart;
                intButtonValue = 0;
                intSubValue = intStart;
                for (int i = intStart; i < intEnd; i++)
                {
                    setItem(list[i], intSubValue, i);
                }
            }
        }

        private void onAdornGroupView_Click(AdornGroupViewEventArgs e)
        {
            if (adornGroupViewClick != null)
            {
                adornGroupViewClick(this, e);
            }
        }
       
        /// <summary>
        /// アイテムクリック定義
        /// </summary>
        private void ItemClick(object sender, AdornGroupItems.AdornGroupEventArgs e)
        {
            // The property setter only stores the value, so AdornGroupInfo holds the last clicked
            // entry.
            this.AdornGroupInfo = e.adornGroupInfo;
            // IndexOf gives -1 if sender is not one of the three slots.
            int index = this.adornGroupItems.IndexOf(sender as AdornGroupItems);
            onAdornGroupView_Click(new AdornGroupViewEventArgs(this.AdornGroupInfo, index));
        }

       
        //左ボタンクリック
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // AdjustList adds this -1 to the head once and then resets the step to 0; the right
            // button does the same with +1.
            intButtonValue = BTN_LEFT;
            AdjustList(gList);
        }
        //右ボタンクリック
        private void btnRight_Click(object sender, EventArgs e)
        {
            intButtonValue = BTN_RIGHT;
            AdjustList(gList);
        }
    }
}
