/*
 * A WinForms Label that acts as an image button, swapping its Image among normal, hover, pressed,
 * disabled and checked bitmaps as mouse, enabled and checked state change. While Checked is true,
 * mouse handlers return early, so the checked image stays in place. With SingleCheck on, checking
 * one label unchecks sibling ButtonLabels under the same parent that share its GroupId, which
 * gives radio-style groups. The mMouseIn flag is set on enter and cleared on leave, and it decides
 * which image mouse-up restores.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
    public class ButtonLabel : System.Windows.Forms.Label
    {
        private System.Drawing.Bitmap mNormalImage;
        private System.Drawing.Bitmap mEnterImage;
        private System.Drawing.Bitmap mDownImage;
        private System.Drawing.Bitmap mDisableImage;
        private System.Drawing.Bitmap mCheckedImage;
        private string mGroupId = "";
        private bool mChecked = false;
        private bool mSingleCheck;
        private bool mMouseIn = false;

        public ButtonLabel()
        {
            // A transparent background lets the parent show through around the bitmaps.
            this.BackColor = System.Drawing.Color.Transparent;
        }


        /// <summary>
        /// マウスエンターイメージを取得または設定する
        /// </summary>
        [Browsable(true), Description("マウスエンターイメージを取得または設定する")]
        public Bitmap MouseEnterImage
        {
            get
            {
                return mEnterImage;
            }
            set
            {
                mEnterImage = value;
            }
        }

        /// <summary>
        /// マウスダウンイメージを取得または設定する
        /// </summary>
        [Browsable(true), Description("マウスエンターイメージを取得または設定する")]
        public Bitmap MouseDownImage
        {
            get
            {
                return mDownImage;
            }
            set
            {
                mDownImage = value;
            }
        }

        /// <summary>
        /// バックグラウンドイメージを取得または設定する
        /// </summary>
        [Browsable(true), Description("バックグラウンドイメージを取得または設定する")]
        public Bitmap BackGroundImage
        {
            get
            {
                return mNormalImage;
            }
            set
            {
                this.mNormalImage = value;
                // Unlike the other image setters, this one shows the bitmap at once; the others
                // take effect only on the next state change.
                this.Image = this.mNormalImage;
            }
        }

        /// <summary>
        /// 無効状態イメージを取得または設定する
        /// </summary>
        [Browsable(true), Description("バックグラウンドイメージを取得または設定する")]
        public Bitmap DisableImage
        {
            get
            {
                return mDisableImage;
            }
            set
            {
                this.mDisableImage = value;
            }
        }

        /// <summary>
        /// 選択状態イメージを取得または設定する
        /// </summary>
        [Browsable(true), Description("選択状態イメージを取得または設定する")]
        public Bitmap CheckedImage
        {
            get
            {
                return mCheckedImage;
            }
            set
            {
                this.mCheckedImage = value;
            }
        }

        /// <summary>
        /// グループIDを取得または設定する
        /// </summary>
        [Browsable(true), Description("グループIDを取得または設定する")]
        public string GroupId
        {
            get { return mGroupId; }
            set { mGroupId = value; }
        }

        /// <summary>
        /// シングル選択状態を取得または設定する
        /// </summary>
        [Browsable(true), Description("シングル選択状態を取得または設定する")]
        public bool SingleCheck
        {
            get { return mSingleCheck; }
            set { mSingleCheck = value; }
        }

        public bool Checked
        {
            get
            {
                return mChecked;
            }
            set
            {
                mChecked = value;
                // Unchecking restores the normal image and leaves sibling labels untouched.
                if (!mChecked)
                {
                    this.Image = this.mNormalImage;
                    return;
                }

                // With no checked image, mChecked is still true and mouse handling stops, but the
                // image does not change and siblings are not unchecked.
                if (mCheckedImage != null)
                {
                    this.Image = this.mCheckedImage;

                    // A label not yet added to a parent has no siblings to scan, so no group
                    // exclusion happens.
                    if (mSingleCheck && this.Parent != null)
                    {
                        foreach (Control ctl in this.Parent.Controls)
                        {
                            if (ctl != this)
                            {
                                // This is an exact type comparison, so controls of types derived
                                // from ButtonLabel are skipped.
                                if(ctl.GetType()==typeof(ButtonLabel))
                                {
                                    ButtonLabel bl = (ButtonLabel)ctl;
                                    if(bl.GroupId == mGroupId)
                                    {
                                        // UnChecked sets the field directly instead of going
                                        // through the Checked setter, so a sibling never starts
                                        // its own group scan.
                                        bl.UnChecked();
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
            mChecked = false;
            this.Image = this.mNormalImage;
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                // Re-enabling shows the checked image again while Checked is true.
                this.Image = mChecked && mCheckedImage != null ? this.mCheckedImage : this.mNormalImage;
                return;
            }

            // When no disable image is set, the label keeps whatever image it showed before being
            // disabled.
            if (DisableImage != null)
            {
                this.Image = this.DisableImage;
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            // Returning before the base call also suppresses the MouseEnter event while the label
            // is disabled or checked.
            if (!this.Enabled || mChecked)
            {
                return;
            }
            mMouseIn = true;

            // If no enter image was set, this clears the label's image while hovering.
            this.Image = this.mEnterImage;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.Enabled || mChecked)
            {
                return;
            }
            this.Image = this.mDownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.Enabled || mChecked)
            {
                return;
            }

            // For example, press inside, drag out, then release: leave has already cleared
            // mMouseIn, so the normal image is restored instead of the hover image.
            if (mMouseIn)
            {
                this.Image = this.mEnterImage;
            }
            else
            {
                this.Image = this.mNormalImage;
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (!this.Enabled || mChecked)
            {
                return;
            }
            mMouseIn = false;
            this.Image = this.mNormalImage;

            base.OnMouseLeave(e);
        }
        public void PerformClick()
        {
            // This raises Click without changing images and without checking Enabled.
            this.OnClick(new System.EventArgs());
        }
    }
}
