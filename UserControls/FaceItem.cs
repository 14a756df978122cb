/*
 * Draws one face image into a PictureBox with a frame and, when FaceId is positive, a delete mark,
 * and it reports clicks on it. Callers set FacePath, FaceId, UserId and ChoosedFace and then call
 * Draw. Draw loads the file, composes the frame, face and mark into a fresh bitmap and swaps that
 * bitmap into picFace. The frame and mark bitmaps that Draw keeps are reused by picFace_MouseDown
 * to tell a press on the mark from one elsewhere, and the result is recorded in OperateFlag.
 * Clicks raise ChoosePicFaceClick with the current id, path and user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DataManager.Bean;

namespace UserControls
{
    /// <summary>
    /// アイコンパーツ
    /// </summary>
    public partial class FaceItem : UserControl
    {
        /// <summary>
        /// すべてのdata読込フラグ
        /// </summary>
        private bool loadCompleteFlag;
        /// <summary>
        /// 顔枠の画像
        /// </summary>
        private Bitmap bitBg;
        /// <summary>
        /// 削除ボタンの画像
        /// </summary>
        private Bitmap bitDel;
        /// <summary>
        /// Carries the FaceId, FacePath and UserId values read when the event is raised, in
        /// readonly fields.
        /// </summary>
        public class FaceEventArgs : EventArgs
        {
           public readonly int faceId;
            public readonly string facePath;
            public readonly string userId;
            public FaceEventArgs(int faceId, string facePath, string userId)
            {
                this.faceId = faceId;
                this.facePath = facePath;
                this.userId = userId;
            }
        }
        public delegate void ChooseFaceEventHandler(object sender, FaceEventArgs e);
        [Description("顔クリック")]
        [Browsable(true)]
        public event ChooseFaceEventHandler ChoosePicFaceClick;
        protected virtual void OnChoosePicFaceClick(FaceEventArgs e)
        {
            if (ChoosePicFaceClick != null)
            {
                ChoosePicFaceClick(this, e);
            }
        }
        public delegate void DeleteFaceEventHandler(object sender, FaceEventArgs e);
        [Description("顔削除クリック")]
        [Browsable(true)]
        public event DeleteFaceEventHandler DeletePicFaceClick;
        protected virtual void OnDeletePicFaceClick(FaceEventArgs e)
        {
            if (DeletePicFaceClick != null)
            {
                DeletePicFaceClick(this, e);
            }
        }

        private void picFace_Click(object sender, EventArgs e)
        {
            // In Windows Forms, MouseDown fires before Click, so OperateFlag already tells
            // handlers whether the press was on the delete mark.
            OnChoosePicFaceClick(new FaceEventArgs(this.FaceId, this.FacePath, this.UserId));
        }
        private void picDelete_Click(object sender, EventArgs e)
        {
            if (loadCompleteFlag)
            {
                OnDeletePicFaceClick(new FaceEventArgs(this.FaceId, this.FacePath, this.UserId));
            }

        }
        private void picFace_MouseMove(object sender, MouseEventArgs e)
        {
            // A hand cursor appears only when there is a path, that is, when Draw shows a face
            // rather than a blank bitmap.
            if (string.IsNullOrEmpty(this.FacePath))
            {
                picFace.Cursor = Cursors.Default;
            }
            else
            {
                picFace.Cursor = Cursors.Hand;
            }
        }
        /// <summary>
        /// 描く
        /// </summary>
        public void Draw()
        {
            Bitmap bitmap = new Bitmap(picFace.Width, picFace.Height);
            Graphics g = Graphics.FromImage(bitmap);
            // The tile drawn before is released once the new one is shown.
            Image old = picFace.Image;

            if (string.IsNullOrEmpty(this.FacePath))
            {
                // With no path a blank bitmap replaces the old image, and bitBg and bitDel keep
                // whatever the last face draw set.
                picFace.Image = bitmap;
            }
            else
            {
                Bitmap face;
                // The face is copied into a new 95x95 Bitmap while the stream is still open. An
                // image from Bitmap.FromStream needs its stream alive, so the copy lets the file
                // close right away. A missing file throws here.
                using (var fs = new FileStream(this.FacePath, FileMode.Open, FileAccess.Read))
                using (Image decoded = Bitmap.FromStream(fs))
                {
                    face = new Bitmap(decoded, new Size(95, 95));
                }

                // Both frames are scaled to 114x114. The 95 px face drawn at x 9 leaves 9 px on
                // the left and 10 on the right.
                bitBg = new Bitmap(Properties.Resources.r_pic_face,
                    new Size(114, 114));
                Bitmap bitFaceEnter = new Bitmap(Properties.Resources.r_pic_face_enter,
                    new Size(114, 114));
                // bitBg and bitDel are kept in fields because picFace_MouseDown hit-tests against
                // them.
                bitDel = Properties.Resources.r_btn_face_del;

                // 顔枠
                if (FacePath.Equals(ChoosedFace))
                {
                    g.DrawImage(bitFaceEnter, new Point(0, bitDel.Width / 2));
                }
                else
                {
                    g.DrawImage(bitBg, new Point(0, bitDel.Width / 2));
                }

                // 顔
                g.DrawImage(face, new Point(9, bitDel.Height / 2 + 9));

                // 削除ボタン
                if (faceId > 0)
                {
                    g.DrawImage(bitDel, new Point(bitBg.Width - bitDel.Width, 5));
                }
                // face and bitFaceEnter are only needed while composing and are released here,
                // while the composed bitmap stays with picFace.
                picFace.Image = bitmap;
                face.Dispose();
                bitFaceEnter.Dispose();
            }
            g.Dispose();
            // The previous image is released only after picFace shows the new one, so the box
            // never holds a disposed image.
            if (old != null)
            {
                old.Dispose();
            }
        }
        private Bitmap faceBitmap;
        /// <summary>
        /// 顔表示用のBitmapオブジェクト
        /// </summary>
        public Bitmap FaceBitmap
        {
            get { return faceBitmap; }
            set { faceBitmap = value; }
        }
        private String choosedFace;
        /// <summary>
        /// choosedFaceプロパティ
        /// </summary>
        public String ChoosedFace
        {
            get { return choosedFace; }
            set { choosedFace = value; }
        }
        private bool operateFlag = false;
        /// <summary>
        /// operateFlagプロパティ
        /// </summary>
        public bool OperateFlag
        {
            get { return operateFlag; }
            set { operateFlag = value; }
        }
        /// <summary>
        /// 選択した顔アイコン
        /// </summary>
        public PictureBox ChoosedPicFace
        {
            get { return picFace; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private PictureBox picFace;

        #region Component Designer generated code
        public FaceItem()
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

        /// アイコンパータId
        [Description("顔ID")]
        [Browsable(true)]
        private int faceId = 0;
        public int FaceId
        {
            get
            {
                return faceId;
            }

            set
            {
                faceId = value;
            }
        }

        /// アイコン画像がサーバ上のパス
        [Browsable(true)]
        [Description("顔パス")]
        private string facePath;
        public string FacePath
        {
            get
            {
                return facePath;
            }

            set
            {
                facePath = value;
            }
        }
        /// アイコン画像所属ユーザのId
        [Browsable(true)]
        [Description("ユーザID")]
        private string userId;
        public string UserId
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        private void InitializeComponent()
        {
            this.picFace = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFace)).BeginInit();
            this.SuspendLayout();
            // 
            // picFace
            // 
            this.picFace.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFace.Location = new System.Drawing.Point(0, 0);
            this.picFace.Margin = new System.Windows.Forms.Padding(0);
            this.picFace.Name = "picFace";
            this.picFace.Size = new System.Drawing.Size(122, 141);
            this.picFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace.TabIndex = 0;
            this.picFace.TabStop = false;
            this.picFace.Click += new System.EventHandler(this.picFace_Click);
            this.picFace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFace_MouseDown);
            this.picFace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFace_MouseMove);
            // 
            // FaceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.picFace);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FaceItem";
            this.Size = new System.Drawing.Size(122, 141);
            ((System.ComponentModel.ISupportInitialize)(this.picFace)).EndInit();
            this.ResumeLayout(false);
        }

        private void picFace_MouseDown(object sender, MouseEventArgs e)
        {
            // Until Draw has drawn a face, both bitmaps are null and OperateFlag keeps its last
            // value.
            if (bitBg == null || bitDel == null) return;

            // All bounds are strict: a press with x above bitBg.Width - bitDel.Width and below
            // bitBg.Width, and y above 0 and below bitDel.Height, counts as the mark and clears
            // the flag. Any other point sets it.
            if (e.X > bitBg.Width - bitDel.Width && e.X < bitBg.Width 
                && e.Y > 0 && e.Y < bitDel.Height)
            {
                operateFlag = false; 
            }
            else
            {
                operateFlag = true;
            }
        }

        #endregion
    }
}
