/*
 * Shows one character as a clickable tile: a 70x70 picture loaded from the character's preview
 * file, centred over a background image that changes while the pointer is on the picture.
 * Assigning CharacterInfo stores the object and reloads the picture. Clicking the picture raises
 * ButtonClick with whichever CharacterInfo is stored at that moment. The hover and click handlers
 * hang off the picture box, so only the picture area reacts to the pointer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataManager.Bean;
using System.Runtime.CompilerServices;
using Info;
using Factory;
using DataManager;
namespace UserControls
{
    public class CharacterItem : System.Windows.Forms.UserControl
    {
        #region 变量
        /// <summary>
        /// 人物信息
        /// </summary>
        private CharacterInfo characterInfo = new CharacterInfo();
        /// <summary>
        /// The getter returns the stored object itself; the setter goes through SetCharacterInfo so
        /// the picture is refreshed along with the stored value.
        /// </summary>
        [Description("人物インフォ"), Browsable(true)]
        public CharacterInfo CharacterInfo
        {
            get
            {
                return characterInfo;
            }
            set
            {
                SetCharacterInfo(value);
            }
        }
        #endregion
        #region 组件变量

        #endregion
        #region 成员
        /// <summary>
        /// ボタンクリック
        /// </summary>
        [Description("ボタンクリック"), Browsable(true)]
        public event ItemClickEventHandler ButtonClick;
        #endregion
        #region 内部类定义
        /// <summary>
        /// イベント管理クラス
        /// </summary>
        public class CharacterEventArgs : EventArgs
        {
            /// <summary>
            /// Set once by the constructor; handlers get a reference to the same object the control
            /// holds, not a copy.
            /// </summary>
            public CharacterInfo characterInfo;

            public CharacterEventArgs(CharacterInfo info)
            {
                this.characterInfo = info;
            }
        }

        /// <summary>
        /// ボタンクリックイベントハンドラ
        /// </summary>
        public delegate void ItemClickEventHandler(object sender, CharacterEventArgs e);
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CharacterItem():base()
        {
            InitializeComponent();
            // These flags draw the tile off-screen in one pass, which stops flicker when the
            // background image is swapped on hover; UpdateStyles applies them at once.
            this.SetStyle(
                 ControlStyles.UserPaint |
                 ControlStyles.ResizeRedraw |
                 ControlStyles.SupportsTransparentBackColor |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        #endregion
        #region 资源清理

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 构造界面定义部分
        private System.ComponentModel.IContainer components = null;
        private PictureBox picImage;
        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Location = new System.Drawing.Point(19, 21);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(70, 70);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 12;
            this.picImage.TabStop = false;
            this.picImage.MouseLeave += new System.EventHandler(this.picImage_MouseLeave);
            this.picImage.Click += new System.EventHandler(this.btnExecute_Click);
            this.picImage.MouseEnter += new System.EventHandler(this.picImage_MouseEnter);
            // 
            // CharacterItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(72)))), ((int)(((byte)(111)))));
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.picImage);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CharacterItem";
            this.Size = new System.Drawing.Size(111, 115);
            this.MouseLeave += new System.EventHandler(this.CharacterItem_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region 内部方法

        /// <summary>
        /// 人物情報設定
        /// </summary>
        /// <param name="info"></param>
        private void SetCharacterInfo(CharacterInfo info)
        {
            this.characterInfo = info;
            // A null info or null previewPath leaves the current picture as it is, but the null
            // info is still stored above, so later clicks send null.
            if (info != null && info.previewPath != null)
            {
                // The picture shown before is released with the preview file it holds.
                Image old = picImage.Image;
                if (System.IO.File.Exists(info.previewPath))
                {
                    // A missing file clears the picture but keeps the box visible, so only the
                    // background shows.
                    picImage.Image = new Bitmap(info.previewPath);
                    picImage.Visible = true;
                }
                else
                {
                    picImage.Image = null;
                    picImage.Visible = true;
                }
                // The old image is disposed only after the box holds the new one, so the box never
                // paints an image that has already been released.
                if (old != null)
                {
                    old.Dispose();
                }
            }
           
        }
        #endregion
        #region 外部接口定义
        protected virtual void OnButtonClick(CharacterEventArgs e)
        {

            if (ButtonClick != null)
            {

                ButtonClick(this, e);
            }
        }
        #endregion

        #region 内部回调
        /// <summary>
        /// ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Wired only to the picture's Click, so clicks on the tile's border around the picture
            // raise nothing; with no subscriber the click is dropped.
            this.OnButtonClick( new CharacterEventArgs(this.CharacterInfo));
        }

        /// <summary>
        /// マウス進入時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_enter;
        }

        /// <summary>
        /// マウス離開時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseLeave(object sender, EventArgs e)
        {
             // Leaving the picture restores the normal background; the control's own MouseLeave
             // below resets the same image.
             this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
        }
        /// <summary>
        /// マウス離開時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CharacterItem_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
        }
        #endregion
    }
}
