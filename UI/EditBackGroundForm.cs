/*
 * Lets the user load a picture from disk and place it behind a dashed crop frame in a preview. The
 * user drags the picture with the mouse, scales it by percent and rotates it, while the width and
 * height sliders resize the frame around the centre. Picture placement is kept in imageInfo and
 * the frame in rangeInfo. Each mouse or slider handler updates one of them and then calls
 * RefreshBgImage, which redraws the shared preview bitmap mShowImage. A newly loaded picture must
 * pass through InitPictureData before redrawing, and confirming repeats the preview transform into
 * a frame-sized bitmap that is handed to AnimeManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UI.Properties;
using UserControls;
using Util;
using Services.Manager;

namespace UI
{
    /// <summary>
    /// Dialog that positions, zooms and rotates a loaded picture behind a fixed-centre crop frame,
    /// then crops it to the frame for the animation background.
    /// </summary>
    public class EditBackGroundForm : Form
    {
        /// <summary>
        /// Zoom slider values are percentages, so with this top value the zoomScale is at most 1
        /// and the picture is never drawn larger than its file size.
        /// </summary>
        private const int MAX_ZOOM = 100;
        private const int MAX_ANGLE = 360;
        private const int MIN_ANGLE = 0;
        /// <summary>
        /// Used twice: as the angle slider's maximum before any picture is loaded, and as the
        /// slider position that means zero rotation.
        /// </summary>
        private const int INIT_ANGLE = 180;

        private IContainer components;
        private Panel pnlBackGroundImageEdit;
        private Label lblHight;
        private Label lblWidth;
        private SeekBar skbHeight;
        private SeekBar skbWidth;
        private SeekBar skbZoom;
        private Label lblZoom;
        private ButtonLabel lblConfirm;
        private ButtonLabel lblSelectBgImageFromLocal;
        private ButtonLabel lblClearBgImage;
        private Panel pnlSize;
        private PictureBox picBackgroundImage;
        private Panel pnlBackgroundImageBg;
        private Label lblBgExplain;
        private SeekBar skbAngle;
        private Label lblAngle;
        /// <summary>
        /// Signed degrees last taken from the angle slider; the same value is copied into
        /// imageInfo.angle.
        /// </summary>
        private int realAngle;

        /// <summary>
        /// True only between a mouse-down on a loaded picture and the next mouse-up.
        /// </summary>
        private bool mMoving = false;
        /// <summary>
        /// Last mouse position seen during a drag, in picture-box pixels.
        /// </summary>
        private Point mMousePoint;

        /// <summary>
        /// Position is in picture-box pixels, width and height are the zoomed size, angle is in
        /// degrees.
        /// </summary>
        public struct ImageInfo
        {
            public Bitmap bitmap;
            public int leftTopX;
            public int leftTopY;
            public int width;
            public int height;
            public float zoomScale;
            public int angle;
        }

        /// <summary>
        /// Crop frame in picture-box pixels.
        /// </summary>
        public struct RangeInfo
        {
            public int leftTopX;
            public int leftTopY;
            public int width;
            public int height;
        }

        /// <summary>
        /// Picture-box-sized bitmap that every refresh draws on and then assigns to
        /// picBackgroundImage.Image.
        /// </summary>
        private Bitmap mShowImage;
        /// <summary>
        /// A null bitmap field means no picture is loaded, and most handlers return early on it.
        /// </summary>
        private ImageInfo imageInfo;
        private RangeInfo rangeInfo;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every SeekBar is created with a 0..100 range here, and the constructor and
        /// InitPictureData replace those ranges. The 324x224 picture box sits at (13, 13) in a
        /// 350x250 panel, and its three mouse events drive dragging.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBackGroundImageEdit = new System.Windows.Forms.Panel();
            this.lblBgExplain = new System.Windows.Forms.Label();
            this.pnlSize = new System.Windows.Forms.Panel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblConfirm = new UserControls.ButtonLabel();
            this.lblSelectBgImageFromLocal = new UserControls.ButtonLabel();
            this.lblClearBgImage = new UserControls.ButtonLabel();
            this.skbZoom = new UserControls.SeekBar();
            this.skbAngle = new UserControls.SeekBar();
            this.skbWidth = new UserControls.SeekBar();
            this.lblHight = new System.Windows.Forms.Label();
            this.lblAngle = new System.Windows.Forms.Label();
            this.lblZoom = new System.Windows.Forms.Label();
            this.skbHeight = new UserControls.SeekBar();
            this.pnlBackgroundImageBg = new System.Windows.Forms.Panel();
            this.picBackgroundImage = new System.Windows.Forms.PictureBox();
            this.pnlBackGroundImageEdit.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.pnlBackgroundImageBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackGroundImageEdit
            // 
            this.pnlBackGroundImageEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBackGroundImageEdit.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.pnlBackGroundImageEdit.Controls.Add(this.lblBgExplain);
            this.pnlBackGroundImageEdit.Controls.Add(this.pnlSize);
            this.pnlBackGroundImageEdit.Controls.Add(this.pnlBackgroundImageBg);
            this.pnlBackGroundImageEdit.Location = new System.Drawing.Point(12, 20);
            this.pnlBackGroundImageEdit.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackGroundImageEdit.Name = "pnlBackGroundImageEdit";
            this.pnlBackGroundImageEdit.Size = new System.Drawing.Size(505, 457);
            this.pnlBackGroundImageEdit.TabIndex = 1;
            // 
            // lblBgExplain
            // 
            this.lblBgExplain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblBgExplain.Image = global::UI.Properties.Resources.r_pic_bg_explain;
            this.lblBgExplain.Location = new System.Drawing.Point(5, 3);
            this.lblBgExplain.Margin = new System.Windows.Forms.Padding(0);
            this.lblBgExplain.Name = "lblBgExplain";
            this.lblBgExplain.Size = new System.Drawing.Size(495, 52);
            this.lblBgExplain.TabIndex = 7;
            // 
            // pnlSize
            // 
            this.pnlSize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSize.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.pnlSize.BackgroundImage = global::UI.Properties.Resources.r_pnl_sizebg;
            this.pnlSize.Controls.Add(this.lblWidth);
            this.pnlSize.Controls.Add(this.lblConfirm);
            this.pnlSize.Controls.Add(this.lblSelectBgImageFromLocal);
            this.pnlSize.Controls.Add(this.lblClearBgImage);
            this.pnlSize.Controls.Add(this.skbZoom);
            this.pnlSize.Controls.Add(this.skbAngle);
            this.pnlSize.Controls.Add(this.skbWidth);
            this.pnlSize.Controls.Add(this.lblHight);
            this.pnlSize.Controls.Add(this.lblAngle);
            this.pnlSize.Controls.Add(this.lblZoom);
            this.pnlSize.Controls.Add(this.skbHeight);
            this.pnlSize.Location = new System.Drawing.Point(25, 313);
            this.pnlSize.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.Size = new System.Drawing.Size(456, 133);
            this.pnlSize.TabIndex = 1;
            // 
            // lblWidth
            // 
            this.lblWidth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.Image = global::UI.Properties.Resources.r_lbl_width;
            this.lblWidth.Location = new System.Drawing.Point(27, 50);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(46, 21);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblConfirm.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirm.BackGroundImage = global::UI.Properties.Resources.r_btn_ok;
            this.lblConfirm.Checked = false;
            this.lblConfirm.CheckedImage = null;
            this.lblConfirm.DisableImage = null;
            this.lblConfirm.GroupId = "";
            this.lblConfirm.Image = global::UI.Properties.Resources.r_btn_ok;
            this.lblConfirm.Location = new System.Drawing.Point(169, 9);
            this.lblConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.lblConfirm.MouseDownImage = global::UI.Properties.Resources.r_btn_ok_down;
            this.lblConfirm.MouseEnterImage = global::UI.Properties.Resources.r_btn_ok_enter;
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.SingleCheck = false;
            this.lblConfirm.Size = new System.Drawing.Size(123, 40);
            this.lblConfirm.TabIndex = 3;
            this.lblConfirm.Click += new System.EventHandler(this.lblConfirm_Click);
            // 
            // lblSelectBgImageFromLocal
            // 
            this.lblSelectBgImageFromLocal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSelectBgImageFromLocal.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectBgImageFromLocal.BackGroundImage = global::UI.Properties.Resources.r_btn_selectimage;
            this.lblSelectBgImageFromLocal.Checked = false;
            this.lblSelectBgImageFromLocal.CheckedImage = null;
            this.lblSelectBgImageFromLocal.DisableImage = null;
            this.lblSelectBgImageFromLocal.GroupId = "";
            this.lblSelectBgImageFromLocal.Image = global::UI.Properties.Resources.r_btn_selectimage;
            this.lblSelectBgImageFromLocal.Location = new System.Drawing.Point(9, 9);
            this.lblSelectBgImageFromLocal.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectBgImageFromLocal.MouseDownImage = global::UI.Properties.Resources.r_btn_selectimage_down;
            this.lblSelectBgImageFromLocal.MouseEnterImage = global::UI.Properties.Resources.r_btn_selectimage_enter;
            this.lblSelectBgImageFromLocal.Name = "lblSelectBgImageFromLocal";
            this.lblSelectBgImageFromLocal.SingleCheck = false;
            this.lblSelectBgImageFromLocal.Size = new System.Drawing.Size(123, 40);
            this.lblSelectBgImageFromLocal.TabIndex = 3;
            this.lblSelectBgImageFromLocal.Click += new System.EventHandler(this.lblSelectBg_Click);
            // 
            // lblClearBgImage
            // 
            this.lblClearBgImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblClearBgImage.BackColor = System.Drawing.Color.Transparent;
            this.lblClearBgImage.BackGroundImage = global::UI.Properties.Resources.r_btn_clear_bgimage;
            this.lblClearBgImage.Checked = false;
            this.lblClearBgImage.CheckedImage = null;
            this.lblClearBgImage.DisableImage = null;
            this.lblClearBgImage.GroupId = "";
            this.lblClearBgImage.Image = global::UI.Properties.Resources.r_btn_clear_bgimage;
            this.lblClearBgImage.Location = new System.Drawing.Point(326, 9);
            this.lblClearBgImage.Margin = new System.Windows.Forms.Padding(0);
            this.lblClearBgImage.MouseDownImage = global::UI.Properties.Resources.r_btn_clear_bgimage_down;
            this.lblClearBgImage.MouseEnterImage = global::UI.Properties.Resources.r_btn_clear_bgimage_enter;
            this.lblClearBgImage.Name = "lblClearBgImage";
            this.lblClearBgImage.SingleCheck = false;
            this.lblClearBgImage.Size = new System.Drawing.Size(123, 40);
            this.lblClearBgImage.TabIndex = 3;
            this.lblClearBgImage.Click += new System.EventHandler(this.lblClearBgImage_Click);
            // 
            // skbZoom
            // 
            this.skbZoom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skbZoom.BackColor = System.Drawing.Color.Transparent;
            this.skbZoom.Enable = true;
            this.skbZoom.Location = new System.Drawing.Point(81, 74);
            this.skbZoom.Margin = new System.Windows.Forms.Padding(0);
            this.skbZoom.Maximum = 100;
            this.skbZoom.Minimum = 0;
            this.skbZoom.Name = "skbZoom";
            this.skbZoom.Size = new System.Drawing.Size(138, 17);
            this.skbZoom.TabIndex = 8;
            this.skbZoom.Value = 0;
            this.skbZoom.ValueChanged += new System.EventHandler(this.skbZoom_ValueChanged);
            // 
            // skbAngle
            // 
            this.skbAngle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skbAngle.BackColor = System.Drawing.Color.Transparent;
            this.skbAngle.Enable = true;
            this.skbAngle.Location = new System.Drawing.Point(269, 74);
            this.skbAngle.Margin = new System.Windows.Forms.Padding(0);
            this.skbAngle.Maximum = 100;
            this.skbAngle.Minimum = 0;
            this.skbAngle.Name = "skbAngle";
            this.skbAngle.Size = new System.Drawing.Size(138, 17);
            this.skbAngle.TabIndex = 7;
            this.skbAngle.Value = 0;
            this.skbAngle.ValueChanged += new System.EventHandler(this.skbAngle_ValueChanged);
            // 
            // skbWidth
            // 
            this.skbWidth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skbWidth.BackColor = System.Drawing.Color.Transparent;
            this.skbWidth.Enable = true;
            this.skbWidth.Location = new System.Drawing.Point(81, 52);
            this.skbWidth.Margin = new System.Windows.Forms.Padding(0);
            this.skbWidth.Maximum = 100;
            this.skbWidth.Minimum = 0;
            this.skbWidth.Name = "skbWidth";
            this.skbWidth.Size = new System.Drawing.Size(138, 17);
            this.skbWidth.TabIndex = 7;
            this.skbWidth.Value = 0;
            this.skbWidth.ValueChanged += new System.EventHandler(this.skbWidth_ValueChanged);
            // 
            // lblHight
            // 
            this.lblHight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHight.BackColor = System.Drawing.Color.Transparent;
            this.lblHight.Image = global::UI.Properties.Resources.r_lbl_hight;
            this.lblHight.Location = new System.Drawing.Point(219, 47);
            this.lblHight.Margin = new System.Windows.Forms.Padding(0);
            this.lblHight.Name = "lblHight";
            this.lblHight.Size = new System.Drawing.Size(46, 21);
            this.lblHight.TabIndex = 0;
            this.lblHight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAngle
            // 
            this.lblAngle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAngle.BackColor = System.Drawing.Color.Transparent;
            this.lblAngle.Image = global::UI.Properties.Resources.r_lbl_angle;
            this.lblAngle.Location = new System.Drawing.Point(219, 70);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(46, 21);
            this.lblAngle.TabIndex = 0;
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblZoom.Image = global::UI.Properties.Resources.r_lbl_zoom;
            this.lblZoom.Location = new System.Drawing.Point(27, 74);
            this.lblZoom.Margin = new System.Windows.Forms.Padding(0);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(46, 21);
            this.lblZoom.TabIndex = 0;
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skbHeight
            // 
            this.skbHeight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skbHeight.BackColor = System.Drawing.Color.Transparent;
            this.skbHeight.Enable = true;
            this.skbHeight.Location = new System.Drawing.Point(269, 52);
            this.skbHeight.Margin = new System.Windows.Forms.Padding(0);
            this.skbHeight.Maximum = 100;
            this.skbHeight.Minimum = 0;
            this.skbHeight.Name = "skbHeight";
            this.skbHeight.Size = new System.Drawing.Size(138, 17);
            this.skbHeight.TabIndex = 6;
            this.skbHeight.Value = 0;
            this.skbHeight.ValueChanged += new System.EventHandler(this.skbHeight_ValueChanged);
            // 
            // pnlBackgroundImageBg
            // 
            this.pnlBackgroundImageBg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBackgroundImageBg.BackgroundImage = global::UI.Properties.Resources.r_pic_backgroundimage;
            this.pnlBackgroundImageBg.Controls.Add(this.picBackgroundImage);
            this.pnlBackgroundImageBg.Location = new System.Drawing.Point(82, 62);
            this.pnlBackgroundImageBg.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackgroundImageBg.Name = "pnlBackgroundImageBg";
            this.pnlBackgroundImageBg.Size = new System.Drawing.Size(350, 250);
            this.pnlBackgroundImageBg.TabIndex = 6;
            // 
            // picBackgroundImage
            // 
            this.picBackgroundImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBackgroundImage.BackColor = System.Drawing.Color.Transparent;
            this.picBackgroundImage.Location = new System.Drawing.Point(13, 13);
            this.picBackgroundImage.Margin = new System.Windows.Forms.Padding(0);
            this.picBackgroundImage.Name = "picBackgroundImage";
            this.picBackgroundImage.Size = new System.Drawing.Size(324, 224);
            this.picBackgroundImage.TabIndex = 5;
            this.picBackgroundImage.TabStop = false;
            this.picBackgroundImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBackgroundImage_MouseMove);
            this.picBackgroundImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBackgroundImage_MouseDown);
            this.picBackgroundImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBackgroundImage_MouseUp);
            // 
            // EditBackGroundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 525);
            this.Controls.Add(this.pnlBackGroundImageEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditBackGroundForm";
            this.Text = "AnimationBackGroundImageEditFrom";
            this.pnlBackGroundImageEdit.ResumeLayout(false);
            this.pnlSize.ResumeLayout(false);
            this.pnlBackgroundImageBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).EndInit();
            this.ResumeLayout(false);

        }

        public EditBackGroundForm()
        {
            InitializeComponent();

            // Applies the settings file named after the form, EditBackGroundForm.xml, before the
            // slider ranges below are set.
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");

            skbWidth.Maximum = AnimeManager.MAX_WIDTH;
            skbWidth.Minimum = AnimeManager.MIN_WIDTH;
            skbHeight.Maximum = AnimeManager.MAX_HEIGHT;
            skbHeight.Minimum = AnimeManager.MIN_HEIGHT;
            skbZoom.Maximum = MAX_ZOOM;
            // Until a picture loads, the angle slider runs from 0 to 180. InitPictureData first
            // sets its value to 180 and only then widens the range to 360.
            skbAngle.Maximum = INIT_ANGLE;
            // Sliders stay disabled until a picture is loaded.
            skbZoom.Enable = false;
            skbWidth.Enable = false;
            skbHeight.Enable = false;
            skbAngle.Enable = false;
        }

        public void FormLoad()
        {

        }

        /// <summary>
        /// Expects imageInfo.bitmap to be set already. It resets the position, size, frame and
        /// slider ranges for that picture.
        /// </summary>
        private void InitPictureData()
        {
            // Created once at the picture box's size and redrawn in place on every change.
            if (mShowImage == null)
            {
                mShowImage = new Bitmap(picBackgroundImage.Width, picBackgroundImage.Height);
            }

            imageInfo.leftTopX = 0;
            imageInfo.leftTopY = 0;
            // The unzoomed size is only a starting point, because skbZoom_ValueChanged rewrites
            // width and height from the zoom percentage.
            imageInfo.width = imageInfo.bitmap.Width;
            imageInfo.height = imageInfo.bitmap.Height;
            imageInfo.zoomScale = 1;

            // The frame starts at the slider maxima, which matches the width and height slider
            // values set just below.
            rangeInfo.width = AnimeManager.MAX_WIDTH;
            rangeInfo.height = AnimeManager.MAX_HEIGHT;
            // Centres the default 300x200 frame, e.g. (324 - 300) / 2 = 12.
            rangeInfo.leftTopX = (picBackgroundImage.Width - AnimeManager.MAX_WIDTH) / 2;
            rangeInfo.leftTopY = (picBackgroundImage.Height - AnimeManager.MAX_HEIGHT) / 2;

            skbWidth.Value = skbWidth.Maximum;
            skbHeight.Value = skbHeight.Maximum;

            // Slider position 180 means no rotation; with the range widened to 0..360 the angle
            // runs from -180 to +180 degrees.
            skbAngle.Value = INIT_ANGLE;
            skbAngle.Maximum = MAX_ANGLE;

            skbZoom.Enable = true;
            skbWidth.Enable = true;
            skbHeight.Enable = true;
            skbAngle.Enable = true;

            // Lowest zoom keeps the zoomed picture about 50 px on its larger-ratio side, e.g.
            // 1000x400 gives max(0.05, 0.125) = 12%. Pictures under 50 px are held at 100%.
            float endRatio = Math.Max((float)AnimeManager.MIN_WIDTH / imageInfo.width, (float)AnimeManager.MIN_HEIGHT / imageInfo.height);
            if (endRatio > 1)
            {
                endRatio = 1;
            }
            skbZoom.Minimum = (int) (endRatio * skbZoom.Maximum);

            // Smallest percent that covers the whole picture box, capped at 100: box 324x224 and
            // image 648x300 give max(50, 74.67) rounded up to 75, so 486x225.
            float w = picBackgroundImage.Width * 100f / imageInfo.width;
            float h = picBackgroundImage.Height * 100f / imageInfo.height;
            int scale = (int) Math.Ceiling(Math.Max(w, h));
            // A picture smaller than the box would need more than 100%, so it is held at full size
            // and leaves part of the box uncovered.
            if (scale >= skbZoom.Maximum)
                scale = skbZoom.Maximum;

            skbZoom.Value = scale;
        }

        private void picBackgroundImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Drags are ignored before a picture is loaded, so mMoving cannot become true then.
            if (imageInfo.bitmap == null)
            {
                return;
            }
            mMoving = true;
            mMousePoint = e.Location;
            picBackgroundImage.Cursor = Cursors.SizeAll;
        }

        private void picBackgroundImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMoving)
            {
                // For example, a mouse moving from (10, 10) to (14, 7) shifts the picture by (4,
                // -3).
                int dX = e.X - mMousePoint.X;
                int dY = e.Y - mMousePoint.Y;
                imageInfo.leftTopX += dX;
                imageInfo.leftTopY += dY;
                // Moving the reference point makes each event add only the movement since the
                // previous one.
                mMousePoint = e.Location;
                RefreshBgImage();
            }
        }

        private void picBackgroundImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse always ends the drag, even when no drag was running.
            mMoving = false;
            picBackgroundImage.Cursor = Cursors.Default;
        }

        private void skbZoom_ValueChanged(object sender, EventArgs e)
        {
            if (imageInfo.bitmap == null)
            {
                return;
            }
            // Zoom is a percentage; sizes are truncated, e.g. 75% of 1001 gives 750.
            imageInfo.zoomScale = skbZoom.Value / 100f;
            // Sizes are always computed from the original bitmap, so repeated zoom changes do not
            // pile up rounding.
            imageInfo.width = (int) (imageInfo.bitmap.Width * imageInfo.zoomScale);
            imageInfo.height = (int) (imageInfo.bitmap.Height * imageInfo.zoomScale);
            RefreshBgImage();
        }

        private void skbAngle_ValueChanged(object sender, EventArgs e)
        {
            // Shifts slider position into signed degrees, e.g. 270 gives 90 and 0 gives -180.
            realAngle = skbAngle.Value - INIT_ANGLE;
            // This handler has no bitmap check of its own; RefreshBgImage returns early when no
            // picture is loaded.
            imageInfo.angle = realAngle;
            RefreshBgImage();
        }

        private void skbWidth_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the frame horizontally centred while its width changes.
            rangeInfo.leftTopX = (picBackgroundImage.Width - skbWidth.Value) / 2;
            rangeInfo.width = skbWidth.Value;
            RefreshBgImage();
        }

        private void skbHeight_ValueChanged(object sender, EventArgs e)
        {
            // Same centring rule as the width handler, applied to the vertical axis.
            rangeInfo.leftTopY = (picBackgroundImage.Height - skbHeight.Value) / 2;
            rangeInfo.height = skbHeight.Value;
            RefreshBgImage();
        }

        private void lblSelectBg_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Image Files(*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png";
            // The dialog is owned by AnimationEditForm.CommonAnimationEditForm, as is the error
            // message below.
            if (openFile.ShowDialog(AnimationEditForm.CommonAnimationEditForm) == DialogResult.OK)
            {
                Bitmap bitmap;
                try
                {
                    bitmap = new Bitmap(openFile.FileName);
                }
                catch (Exception)
                {
                    // A file that is no readable picture keeps the current one, as the face
                    // import does.
                    MessageService.MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageService.MessageOutput.E001, null);
                    return;
                }
                // The old picture is disposed only after the new file has loaded, so a failed load
                // leaves the old one in place.
                if (imageInfo.bitmap != null)
                {
                    imageInfo.bitmap.Dispose();
                    imageInfo.bitmap = null;
                    // The bitmap field is already null here, so any zoom handler that runs now
                    // returns early.
                    skbZoom.Value = skbZoom.Maximum;
                }

                imageInfo.bitmap = bitmap;
                // InitPictureData must run first, because it creates mShowImage and the sizes that
                // the refresh draws with.
                InitPictureData();
                RefreshBgImage();
            }
        }

        private void lblConfirm_Click(object sender, EventArgs e)
        {
            // Without a loaded picture, confirming does nothing.
            if (imageInfo.bitmap != null)
            {
                // Output has the frame's size; areas the rotated picture does not reach stay
                // transparent.
                Bitmap finalBgImage = new Bitmap(rangeInfo.width, rangeInfo.height);
                Matrix matrix = new Matrix();

                using (Graphics g = Graphics.FromImage(finalBgImage))
                {
                    // The copy is resized to the zoomed size, so drawing it at (0, 0) at its
                    // natural size matches the preview's target rectangle.
                    Bitmap temp = new Bitmap(imageInfo.bitmap, imageInfo.width, imageInfo.height);

                    // Same transform as the preview, shifted by the frame corner so the frame's
                    // top-left becomes the output origin.
                    matrix.Translate(imageInfo.leftTopX - rangeInfo.leftTopX, imageInfo.leftTopY - rangeInfo.leftTopY);
                    // Matrix operations prepend by default, so rotation about the zoomed image's
                    // centre happens before the translation, matching the preview.
                    matrix.RotateAt(imageInfo.angle, new Point(imageInfo.width / 2, imageInfo.height / 2));
                    // For example, a picture corner at (20, 30) and a frame corner at (12, 12)
                    // place the picture at (8, 18) in the output.
                    g.Transform = matrix;
                    g.DrawImage(temp, 0, 0);

                    temp.Dispose();
                }
                matrix.Dispose();

                // The cropped bitmap is handed over and not disposed here.
                Services.Manager.AnimeManager.GetInstance().SetBgImage(finalBgImage);
                Services.Manager.AnimeManager.GetInstance().ShowFirstBitmap();
            }
        }

        /// <summary>
        /// Only the manager's background is cleared; the picture, sliders and frame in this form
        /// keep their state.
        /// </summary>
        private void lblClearBgImage_Click(object sender, EventArgs e)
        {
            Services.Manager.AnimeManager.GetInstance().SetBgImage(null);
            Services.Manager.AnimeManager.GetInstance().ShowFirstBitmap();
        }

        private void RefreshBgImage()
        {
            // Until a picture is loaded there is nothing to draw, so slider moves before that do
            // nothing.
            if (imageInfo.bitmap == null || mShowImage == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage(mShowImage);
            // Clearing first means earlier positions of a dragged or rotated picture leave no
            // trails.
            g.Clear(Color.Transparent);

            Matrix matrix = new Matrix();

            int cenX = imageInfo.width / 2;
            int cenY = imageInfo.height / 2;
            // The translation and rotation are applied in the same order as in lblConfirm_Click,
            // so the preview and the cropped output agree.
            matrix.Translate(imageInfo.leftTopX, imageInfo.leftTopY);
            matrix.RotateAt(imageInfo.angle, new Point(cenX, cenY));
            g.Transform = matrix;
            g.DrawImage(imageInfo.bitmap, new Rectangle(0, 0, imageInfo.width, imageInfo.height));
            // The frame is drawn in unrotated picture-box coordinates.
            g.ResetTransform();

            Pen dotLine = new Pen(Color.Red);
            dotLine.Width = 1;
            dotLine.DashStyle = DashStyle.Dash;
            g.DrawRectangle(dotLine, rangeInfo.leftTopX, rangeInfo.leftTopY, rangeInfo.width, rangeInfo.height);
            // The same bitmap object is assigned on each refresh, and its contents have been
            // redrawn in place.
            picBackgroundImage.Image = mShowImage;

            g.Dispose();
            matrix.Dispose();
            dotLine.Dispose();
        }
    }
}
