/*
 * Shows CharacterInfo entries three at a time in CharacterItem slots and pages through longer
 * lists with the left and right arrows. setCharacterItems copies the given list into
 * viewCharacterList, and AdjustList places a window of it onto the slots. The arrow handlers set a
 * one-step direction and rerun AdjustList on that stored copy, with the window start kept in
 * intHead between calls. A click on any slot stores its CharacterInfo and raises
 * CharacterViewClick. The slot list is built by Init or on first load, and a non-null list must be
 * passed before either arrow is used, because viewCharacterList starts null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using DataManager.Bean;

namespace UserControls
{
    /// <summary>
    /// 登場キャラクタ一覧UserControl
    /// </summary>
    public partial class CharactersView : UserControl
    {
        /**左ボタンイベント*/
        private const int BUTTON_LEFT = -1;
        /**右ボタンイベント*/
        private const int BUTTON_RIGHT = 1;
        /**アイテム数*/
        private const int MAX_COUNT = 3;
        /**アイテム数*/
        private const int BODY_LENGTH = 3;
        /** 添字 **/
        private const int BODY_START_INDEX = 0;
        /** 添字 **/
        private const int BODY_END_INDEX = 3;

        /** ボタンイベントの添字 **/
        private int intButtonValue;
        /** 主体取得する最初の添字 **/
        private int intStart;
        /** 主体取得する最後の添字 **/
        private int intEnd;
        /** list表示中、初添字とキャラクタの添字の距離 **/
        private int intSubValue;
        /** 初添字 **/
        private int intHead;

        /** 見てもらいたいデータを格納するリスト（view層用） */
        private List<CharacterItem> characterItems;
        /** 見てもらいたいデータを格納するリスト（view層用） */
        private List<CharacterInfo> viewCharacterList;

        /// <summary>
        /// Holds the entry from the most recent slot click.
        /// </summary>
        private CharacterInfo gCharacterInfo = new CharacterInfo();
        public CharactersView()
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
        protected override void OnLoad(EventArgs e)
        {

            // The null check means that if Init already ran, load does not add the slots again.
            if (characterItems == null)
            {
                this.characterItems = new List<CharacterItem>();
                this.characterItems.Add(characterItem1);
                this.characterItems.Add(characterItem2);
                this.characterItems.Add(characterItem3);
                foreach (CharacterItem item in characterItems)
                {
                    item.ButtonClick += new CharacterItem.ItemClickEventHandler(OnItemClick);
                }
            }
        }
        private void OnItemClick(object sender, CharacterItem.CharacterEventArgs e)
        {
            gCharacterInfo = e.characterInfo;
            OnClick(new CharacterViewEventArgs(gCharacterInfo));
        }
        /// <summary>
        /// キャラクタ一覧領域で印象クリック
        /// </summary>
        public class CharacterViewEventArgs : EventArgs
        {
            public CharacterInfo characterInfo;

            public CharacterViewEventArgs(CharacterInfo info)
            {
                this.characterInfo = info;
            }
        }
        public delegate void CharacterClickEventHandler(object sender, CharacterViewEventArgs e);

        /// <summary>
        /// 印象クリックイベント(公開のみ)
        /// </summary>
        [Description("ボタンクリック")]
        [Browsable(true)]
        public event CharacterClickEventHandler CharacterViewClick;
        /// <summary>
        /// This private overload takes CharacterViewEventArgs, so it does not replace
        /// Control.OnClick(EventArgs). It raises CharacterViewClick only when a handler is
        /// attached.
        /// </summary>
        private void OnClick(CharacterViewEventArgs e)
        {
            if (CharacterViewClick != null)
            {
                CharacterViewClick(this, e);
            }
        }
        /// <summary>
        /// 画面のキャラクタ一覧領域を初期化
        /// </summary>
        public void Init()
        {
            // Builds the slot list in screen order (x 50, 150, 250) and subscribes OnItemClick to
            // each slot's ButtonClick, whether or not OnLoad has done so.
            this.characterItems = new List<CharacterItem>();
            this.characterItems.Add(characterItem1);
            this.characterItems.Add(characterItem2);
            this.characterItems.Add(characterItem3);
            foreach (CharacterItem item in characterItems)
            {
                item.ButtonClick += new CharacterItem.ItemClickEventHandler(OnItemClick);
            }
        }
        /// <summary>
        /// 画面のキャラクタ一覧領域をクリア
        /// </summary>
        public void Clear()
        {
            // Needs characterItems to have been built by Init or OnLoad.
            foreach (CharacterItem i in characterItems)
            {
                i.Visible = false;
                i.CharacterInfo = null;
            }
        }
        /// <summary>
        ///  キャラクタ一覧を設定
        /// </summary>
        public void setCharacterItems(List<CharacterInfo> list)
        {
            if (list != null)
            {
                // The entries are copied into a new list, so later changes to the caller's list
                // are not seen until this is called again. A null argument reuses the last copy.
                viewCharacterList = new List<CharacterInfo>();
                viewCharacterList.AddRange(list);
            }
            AdjustList(viewCharacterList);
        }
        /// <summary>
        /// 要素個数多かった場合のlistを調整
        /// </summary>
        private void AdjustList(List<CharacterInfo> list)
        {
            // With three or fewer entries, entry i goes to slot i with no paging, and intHead
            // keeps its value.
            if (list.Count <= MAX_COUNT)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    setCharacterItem(list[i], BODY_START_INDEX, i);
                }
            }
            else
            {
                Clear();
                // The window starts at intHead moved one step by the pressed button, and a new
                // list that is shorter pulls the head back first. From the head 0, right gives
                // 1..4 and left gives -1..2, which isOveride moves back to 0..3.
                intStart = Math.Min(intHead, list.Count - MAX_COUNT) + intButtonValue;
                intEnd = intStart + MAX_COUNT;
                // Passes viewCharacterList.Count, which equals list.Count because every caller
                // passes viewCharacterList.
                isOveride(viewCharacterList.Count);
                // The corrected start is saved as the next head, and the step is cleared so that
                // only one click moves the window.
                intHead = intStart;
                intButtonValue = 0;
                intSubValue = intStart;
                for (int i = intStart; i < intEnd; i++)
                {
                    setCharacterItem(list[i], intSubValue, i);
                }
            }
        }
        /// <summary>
        /// キャラクタ一覧各位置に、画像を設定
        /// </summary>
        public void setCharacterItem(CharacterInfo element, int subValue, int index)
        {
            // With 4 entries and window 1..4, subValue 1 puts entry 3 in slot 2. A result outside
            // 0 to 2 throws ArgumentOutOfRangeException.
            characterItems[index - subValue].CharacterInfo = element;
            characterItems[index - subValue].Visible = true;
        }
        /// <summary>
        /// indexの有効かどうかを判定、越境した場合はintend,intstartを修正
        /// </summary>
        private bool isOveride(int listCount)
        {
            // Neither branch returns early, so both could run in one call, although with more than
            // three entries only one can apply. With 4 entries and a head of 1, the right arrow
            // gives 2..5, which becomes 1..4.
            if (intEnd > listCount)
            {
                intStart = intStart - 1;
                intEnd = intEnd - 1;
            }
            if (intStart < 0)
            {
                intStart = intStart + 1;
                intEnd = intEnd + 1;
            }
            // The result is always false, and AdjustList does not read it.
            return false;
        }
        /// <summary>
        /// 左ボタンクリック
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // AdjustList adds this -1 to the head once and then resets it to 0.
            intButtonValue = BUTTON_LEFT;
            AdjustList(viewCharacterList);
        }
        /// <summary>
        /// 右ボタンクリック
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            intButtonValue = BUTTON_RIGHT;
            AdjustList(viewCharacterList);
        }
    }
}
