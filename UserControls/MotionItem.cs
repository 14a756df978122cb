/*
 * Shows one motion as a tile. Setting MotionInfo fills the label with the name and deadline, loads
 * the preview picture from previewPath, and sets the cast, favourite and new icons from the
 * motion's fields. A preview for a motion that is not downloaded is redrawn through an
 * EffectFactory colour matrix before it is shown. Clicking the picture or the favourite icon sets
 * isFavBtn on the current MotionInfo and raises motionClick with it, so one subscriber handles
 * both clicks. The favourite icon swaps between hover and normal images according to isFavoried,
 * which setMotionInfo keeps in step with the motion.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using DataManager.Bean;
using Factory;
using System.IO;
using Services.Manager;
namespace UserControls
{
    public partial class MotionItem : UserControl
    {
        MotionInfo motion = new MotionInfo();
        /// <summary>
        /// Mirrors motion.isFavorited so the hover handlers pick the matching pair of favourite
        /// images; it is only updated when the favourite icon is shown.
        /// </summary>
        bool isFavoried;

        public MotionInfo MotionInfo
        {
            set
            {
                // All work is done in setMotionInfo, so assigning the same object again reloads
                // the preview and the icons.
                setMotionInfo(value);
            }
            get
            {
                return motion;
            }
        }
        public MotionItem()
        {
            this.InitializeComponent();
            // These styles paint the control in one double-buffered pass, which keeps the tile
            // from flickering over its background image while the icons change.
            this.SetStyle(ControlStyles.UserPaint
               | ControlStyles.ResizeRedraw
               | ControlStyles.SupportsTransparentBackColor
               | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        #region 绘制未加载状态
        /// <summary>
        /// Redraws the bitmap onto itself through the matrix that EffectFactory returns for 1 and
        /// returns the same instance. The caller owns that bitmap and later disposes it as the
        /// previous picImage image.
        /// </summary>
        private Bitmap setDownLoadState(Bitmap bgImage)
        {
            int nImageWidth = bgImage.Width;
            int nImageHeight = bgImage.Height;
            Graphics grp = Graphics.FromImage(bgImage);
            ImageAttributes imgAttr = new ImageAttributes();
            ColorMatrix cMatrix = new ColorMatrix(EffectFactory.GetMatrix(1));
            imgAttr.SetColorMatrix(cMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // Source and destination rectangles have the same size, so only the colours change and
            // there is no scaling.
            grp.DrawImage(bgImage, new Rectangle(0, 0, nImageWidth, nImageHeight)
                , 0, 0, bgImage.Width, bgImage.Height, System.Drawing.GraphicsUnit.Pixel, imgAttr);
            grp.Dispose();
            imgAttr.Dispose();
            return bgImage;
        }
        #endregion
        /// <summary>
        /// A null motion only clears the preview and the label text; the icons keep whatever the
        /// previous motion set.
        /// </summary>
        private void setMotionInfo(MotionInfo motionInfo)
        {
            motion = motionInfo;
            if (motion != null)
            {
                lblDeadline.Visible = true;
                lblDeadline.Text = motion.name + " " + motion.deadLine;
                // When previewPath is null, the old picture stays on screen unchanged.
                if (motionInfo.previewPath != null)
                {
                    // The picture shown before is released with the preview file it holds.
                    Image old = picImage.Image;
                    if (motion.isDownLoad)
                    {
                        if (System.IO.File.Exists(motion.previewPath))
                        {

                            picImage.Image = new Bitmap(motion.previewPath);
                        }
                        else
                        {
                            picImage.Image = null;
                        }
                    }
                    else //未加载
                    {
                        if (System.IO.File.Exists(motion.previewPath))
                        {
                            Bitmap bgImage = new Bitmap(motion.previewPath);
                            picImage.Image = setDownLoadState(bgImage);

                        }
                        else
                        {
                            picImage.Image = null;
                        }
                    }
                    // The old image is disposed only after picImage holds the new one, so the
                    // control never paints a disposed bitmap.
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }

                //剩余次数
                switch (motion.remainTimes)
                {
                    // Values from -1 to 5 each pick an icon or hide it. Any other value leaves
                    // picCast as it was from the previous motion.
                    case -1:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_money;
                        this.picCast.Visible = true;
                        break;
                    case 0:
                        this.picCast.Image = null;
                        this.picCast.Visible = false;
                        break;
                    //number
                    case 1:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_num_one;
                        this.picCast.Visible = true;
                        break;
                    case 2:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_num_two;
                        this.picCast.Visible = true;
                        break;
                    case 3:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_num_three;
                        this.picCast.Visible = true;
                        break;
                    case 4:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_num_four;
                        this.picCast.Visible = true;
                        break;
                    case 5:
                        this.picCast.Image = global::UserControls.Properties.Resources.r_pic_num_five;
                        this.picCast.Visible = true;
                        break;
                }

                //收藏
                if (!"Common".Equals(LoginUserManager.getInstance().getUserId()))
                {

                    if (motion.isFavorited)
                    {
                        this.picFavorites.Image = global::UserControls.Properties.Resources.r_btn_favoried_done;
                        this.picFavorites.Visible = true;
                        isFavoried = true;
                    }
                    else
                    {
                        this.picFavorites.Image = global::UserControls.Properties.Resources.r_btn_not_favoried;
                        this.picFavorites.Visible = true;
                        isFavoried = false;
                    }
                }
                else
                {
                    this.picFavorites.Visible = false;
                }

                //new
                if (motion.isNew)
                {
                    this.picNew.Image = global::UserControls.Properties.Resources.r_pic_new;
                    this.picNew.Visible = true;
                }
                else
                {
                    this.picNew.Visible = false;
                }
            }
            else
            {
                this.picImage.Image = null;
                this.lblDeadline.Text = string.Empty;
            }
        }

        void picImage_Click(object sender, EventArgs e)
        {
            // isFavBtn is written on the shared MotionInfo object before the event fires, so a
            // handler can tell a picture click from a favourite click.
            MotionInfo.isFavBtn = false;
            onMotionPic_Click(new MotionEventArgs(MotionInfo));
        }

        //收藏按钮
        void picFavImage_Click(object sender, EventArgs e)
        {
            MotionInfo.isFavBtn = true;
            onMotionPic_Click(new MotionEventArgs(MotionInfo));
        }

        /// <summary>
        /// Swaps to the hover image that matches the current favourite state; MouseLeave restores
        /// the normal one.
        /// </summary>
        private void picFavorites_MouseEnter(object sender, EventArgs e)
        {
            if (this.isFavoried)
            {
                this.picFavorites.Image = Properties.Resources.r_btn_favoried_done_enter;
            }
            else
            {
                this.picFavorites.Image = Properties.Resources.r_btn_not_favoried_enter;
            }
        }

        private void picFavorites_MouseLeave(object sender, EventArgs e)
        {
            if (this.isFavoried)
            {
                this.picFavorites.Image = Properties.Resources.r_btn_favoried_done;
            }
            else
            {
                this.picFavorites.Image = Properties.Resources.r_btn_not_favoried;
            }
        }

        void motionPic_MouseEnter(object sender, EventArgs e)
        {

        }

        void motionPic_MouseLeave(object sender, EventArgs e)
        {

        }

        void motionItem_MouseLeave(object sender, EventArgs e)
        {

        }

        //动作点击
        public event MotionClickEventHandler motionClick;
        public delegate void MotionClickEventHandler(object sender, MotionEventArgs e);

        public class MotionEventArgs : EventArgs
        {
            /// <summary>
            /// motionIndex is not set by the constructor, so it stays 0 unless the receiver sets
            /// it.
            /// </summary>
            public MotionInfo motionInfo;
            public int motionIndex;

            public MotionEventArgs(MotionInfo motionInfo)
            {
                this.motionInfo = motionInfo;
            }
        }

        private void onMotionPic_Click(MotionEventArgs e)
        {
            // The null check covers a tile with no subscriber, where a click does nothing.
            if (motionClick != null)
            {
                this.motionClick(this, e);
            }
        }


    }
}
