/*
 * Turns a Label into an image button whose displayed Image is swapped between normal, hover,
 * pressed, disabled and checked bitmaps as the mouse, the Enabled state and the Checked state
 * change. The mouse overrides track whether the pointer is inside and skip all work while the
 * control is disabled or checked, so a checked button keeps its checked image. Setting Checked
 * with SingleCheck on clears every sibling ButtonLabel under the same parent that shares the
 * GroupId, which gives radio-button behaviour. PerformClick raises Click from code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MessageService
{
    /// <summary>
    /// ButtonLabel ボタンコンポーネント
    /// </summary>
    public class ButtonLabel : System.Windows.Forms.Label
    {
        #region [ メンバー変数 ]

        /// <summary>通常イメージ</summary>
        private Bitmap mNormalImage;
        /// <summary>エンターイメージ</summary>
        private Bitmap mEnterImage;
        /// <summary>マウスダウンイメージ</summary>
        private Bitmap mDownImage;
        /// <summary>無効イメージ</summary>
        private Bitmap mDisableImage;
        /// <summary>選択状態イメージ</summary>
        private Bitmap mCheckedImage;
        /// <summary>選択状態</summary>
        private bool mChecked = false;
        /// <summary>ラジオボタンモード</summary>
        private bool mSingleCheck = false;

        /// <summary>
        /// Matched against siblings' GroupId only when SingleCheck is on; the empty default puts
        /// every ungrouped button in one shared group.
        /// </summary>
        private string mGroupId = ""; 

        /// <summary>
        /// Set on enter and cleared on leave so OnMouseUp can tell a release inside the control
        /// from one outside it.
        /// </summary>
        private bool mMouseIn = false;

        #endregion

        #region [ コンストラクタ ]

        public ButtonLabel()
        {
            // Lets the parent show through transparent parts of the button images.
            this.BackColor = Color.Transparent;
        }
        #endregion

        #region [ プロパティ ]

        /// <summary>
        /// マウスエンターイメージを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("マウスエンターイメージを取得または設定する")]
        public Bitmap MouseEnterImage
        {
            get { return this.mEnterImage; }
            set { this.mEnterImage = value; }
        }

        /// <summary>
        /// マウスダウンイメージを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("マウスエンターイメージを取得または設定する")]
        public Bitmap MouseDownImage
        {
            get { return this.mDownImage; }
            set { this.mDownImage = value; }
        }

        /// <summary>
        /// バックグラウンドイメージを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("バックグラウンドイメージを取得または設定する")]
        public Bitmap BackGroundImage
        {
            get { return this.mNormalImage; }
            set
            {
                this.mNormalImage = value;
                // Only this image setter updates Image at once; the other images take effect on
                // the next mouse or state event.
                this.Image = mNormalImage;

            }
        }

        /// <summary>
        /// 無効イメージを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("バックグラウンドイメージを取得または設定する")]
        public Bitmap DisableImage
        {
            get { return this.mDisableImage; }
            set { this.mDisableImage = value; }
        }
        /// <summary>
        /// 選択状態イメージを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("選択状態イメージを取得または設定する")]
        public Bitmap CheckedImage
        {
            get { return this.mCheckedImage; }
            set { this.mCheckedImage = value; }
        }

        /// <summary>
        /// グループIDを取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("グループIDを取得または設定する")]
        public string GroupId
        {
            get { return this.mGroupId; }
            set { this.mGroupId = value; }
        }

        /// <summary>
        /// シングル選択状態を取得または設定する
        /// </summary>
        [Browsable(true)]
        [Description("シングル選択状態を取得または設定する")]
        public bool SingleCheck
        {
            get { return this.mSingleCheck; }
            set { this.mSingleCheck = value; }
        }

        public bool Checked
        {
            get { return this.mChecked; }
            set
            {
                // The flag is stored first, so a true value sticks even when no checked image
                // exists and the display is left unchanged.
                this.mChecked = value;

                if (!mChecked)
                {
                    this.Image = mNormalImage;
                }
                else
                {
                    // Group clearing sits inside this check, so checking a button that has no
                    // CheckedImage leaves its siblings checked.
                    if (mCheckedImage != null)
                    {
                        this.Image = mCheckedImage;

                        if (this.mSingleCheck)
                        {
                            // Only direct children of the same parent are searched.
                            foreach (Control ctl in this.Parent.Controls)
                            {
                                // The exact-type test skips classes derived from ButtonLabel.
                                if (ctl != this && ctl.GetType() == typeof(ButtonLabel))
                                {
                                    ButtonLabel lbl = (ButtonLabel)ctl;
                                    if (lbl.GroupId == this.mGroupId)
                                    {
                                        // Resets the sibling's flag and image directly rather than
                                        // through the Checked setter.
                                        lbl.UnChecked();
                                    }
                                   
                                }
                            }
                        }
                    }
                }
            }
        }

        private void UnChecked()
        {
            this.mChecked = false;
            this.Image = mNormalImage;

        }

        #endregion

        #region [ 共通関数]

        /// <summary>
        /// 有効・無効状態が変更された場合に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (this.Enabled)
            {
                // Re-enabling restores the checked image only when one is set, otherwise the
                // normal image.
                Image = mChecked && mCheckedImage != null ? mCheckedImage : mNormalImage;
            }
            else
            {
                // With no DisableImage, disabling leaves whatever image was showing.
                if (DisableImage != null)
                {
                    Image = DisableImage;
                }

            }
        }

        
        /// <summary>
        /// マウスがコントロールに入った場合に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // Returning before the base call means MouseEnter subscribers are not notified while
            // the button is disabled or checked; the same holds for the other three mouse
            // overrides.
            if (!this.Enabled) return;
            if (mChecked) return;

            mMouseIn = true;
            this.Image = mEnterImage;

            base.OnMouseEnter(e);
        }

        /// <summary>
        /// マウスボタンが押された場合に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.Enabled) return;
            if (mChecked) return;

            this.Image = mDownImage;

            base.OnMouseDown(e);
        }

        /// <summary>
        /// マウスボタンが解放された場合に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.Enabled) return;
            if (mChecked) return;

            // A release with the pointer still inside returns to the hover image; after dragging
            // out, OnMouseLeave has cleared the flag, so the normal image shows.
            if (mMouseIn)
            {
                this.Image = mEnterImage;
            }
            else
            {
                this.Image = mNormalImage;
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// マウスポインタがコントロールから離れた場合に発生するイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!this.Enabled) return;
            if (mChecked) return;

            mMouseIn = false;
            this.Image = mNormalImage;
            
            base.OnMouseLeave(e);
        }

        public void PerformClick()
        {
            // Calls OnClick directly, so Click is raised without the Enabled or Checked checks the
            // mouse handlers make.
            this.OnClick(new EventArgs()); 
        }
           
        #endregion

    }
}
