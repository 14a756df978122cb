/*
 * Shows one saved animation as a preview picture with name and type labels, and forwards clicks.
 * The picture, the label strip and both labels raise Click; the export button raises ButtonClick
 * instead. Setting AnimeInfo runs SetAnimeInfo, which writes the name and type text from localized
 * prefixes. It also replaces picImage with a copy of the file at previewPath and disposes the
 * previous image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MessageService;
using DataManager.Bean;

namespace UserControls
{
    /// <summary>
    /// 编辑动画项
    /// </summary>
    public class AnimationItem : UserControl
    {
        public AnimationItem()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        #region Variable

        /// <summary>
        /// These texts are read from MessageOutput once per instance, when it is created. The
        /// fields are public, so a replacement takes effect on the next AnimeInfo assignment.
        /// </summary>
        public string LBL_NAME = MessageOutput.GetMessageById(MessageOutput.M019, null);
        public string LBL_TYPE = MessageOutput.GetMessageById(MessageOutput.M020, null);
        public string LBL_TYPE_WK = MessageOutput.GetMessageById(MessageOutput.M022, null);
        public string LBL_TYPE_AVA = MessageOutput.GetMessageById(MessageOutput.M021, null);

        /// <summary>
        /// Wookies类型动画时间
        /// </summary>
        public const int TYPE_WK = 0;

        /// <summary>
        /// Avatar 类型动画时间
        /// </summary>
        public const int TYPE_AVA = 1;

        #endregion


        #region Event

        /// <summary>
        /// 点击显示大视图事件
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// 导出动画范围按钮点击事件
        /// </summary>
        public event EventHandler ButtonClick;

        #endregion

        #region Component

        private IContainer components;
        private PictureBox picImage;
        private Panel panDock;
        private FixFontLabel lblName;
        private ButtonLabel btnExport;
        private FixFontLabel lblType;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            this.panDock = new System.Windows.Forms.Panel();
            this.lblType = new UserControls.FixFontLabel();
            this.lblName = new UserControls.FixFontLabel();
            this.btnExport = new UserControls.ButtonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panDock.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Location = new System.Drawing.Point(10, 13);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(144, 96);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 15;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // panDock
            // 
            this.panDock.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.panDock.BackgroundImage = global::UserControls.Properties.Resources.r_lable_anime_name;
            this.panDock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panDock.Controls.Add(this.lblType);
            this.panDock.Controls.Add(this.btnExport);
            this.panDock.Controls.Add(this.lblName);
            this.panDock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panDock.Location = new System.Drawing.Point(3, 126);
            this.panDock.Name = "panDock";
            this.panDock.Size = new System.Drawing.Size(158, 61);
            this.panDock.TabIndex = 18;
            this.panDock.Click += new System.EventHandler(this.picImage_Click);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Font = new System.Drawing.Font("Arial", 8F);
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(4, 33);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 18);
            this.lblType.TabIndex = 18;
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblType.Click += new System.EventHandler(this.lblName_Click);
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Arial", 8F);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(4, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(150, 16);
            this.lblName.TabIndex = 18;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.BackGroundImage = global::UserControls.Properties.Resources.r_btn_export;
            this.btnExport.Checked = false;
            this.btnExport.CheckedImage = null;
            this.btnExport.DisableImage = null;
            this.btnExport.GroupId = "";
            this.btnExport.Image = global::UserControls.Properties.Resources.r_btn_export;
            this.btnExport.Location = new System.Drawing.Point(129, 31);
            this.btnExport.MouseDownImage = global::UserControls.Properties.Resources.r_btn_export_down;
            this.btnExport.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_export_enter;
            this.btnExport.Name = "btnExport";
            this.btnExport.SingleCheck = false;
            this.btnExport.Size = new System.Drawing.Size(25, 25);
            this.btnExport.TabIndex = 19;
            this.btnExport.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // AnimationItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.BackgroundImage = global::UserControls.Properties.Resources.r_pic_anime_view;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.panDock);
            this.DoubleBuffered = true;
            this.Name = "AnimationItem";
            this.Size = new System.Drawing.Size(165, 190);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panDock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties
        /// <summary>
        /// 动画数据实体类
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocalAnimeInfo AnimeInfo
        {
            get { return animeInfo; }
            // Assigning the property rebuilds the labels and preview immediately.
            set { SetAnimeInfo(value); }
        }
        #endregion

        #region Private Function

        /// <summary>
        /// 内部LocalAnimeInfo
        /// </summary>
        private LocalAnimeInfo animeInfo;

        /// <summary>
        /// 图片点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        /// <summary>
        /// lable点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblName_Click(object sender, EventArgs e)
        {
            // Both labels raise the same Click as the picture, so the whole item acts as one
            // target for opening the large view.
            if (Click != null)
            {
                Click(this, e);
            }
        }

        /// <summary>
        /// 导出动画范围按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            // Export has its own event, so pressing it does not also open the large view.
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="animeInfo"></param>
        private void SetAnimeInfo(LocalAnimeInfo animeInfo)
        {
            // The reference is stored before the null check, so AnimeInfo returns null after a
            // null assignment.
            this.animeInfo = animeInfo;
            if (animeInfo != null)
            {
                lblName.Text = LBL_NAME + animeInfo.name;
                // Only type 1 (TYPE_AVA) gets the avatar text. Every other value, including ones
                // outside 0 and 1, shows the TYPE_WK text.
                if (animeInfo.type == TYPE_AVA)
                {
                    lblType.Text = LBL_TYPE + LBL_TYPE_AVA;
                }
                else
                {
                    lblType.Text = LBL_TYPE + LBL_TYPE_WK;
                }
                // A missing or unreadable previewPath makes this constructor throw, after the
                // labels above have already been updated.
                Bitmap bmp = new Bitmap(animeInfo.previewPath);

                Image old = picImage.Image;
                // The displayed image is a separate copy, so the file-backed bmp can be disposed
                // below without affecting what picImage shows.
                picImage.Image = new Bitmap(bmp, bmp.Width, bmp.Height);
                // The old image is disposed only after picImage holds the new one.
                if (old != null)
                {
                    old.Dispose();
                }

                bmp.Dispose();
                bmp = null;
            }
            else
            {
                // Clearing empties the picture and the name. lblType keeps its last text.
                if (picImage.Image != null)
                {
                    picImage.Image.Dispose();
                    picImage.Image = null;
                }

                lblName.Text = string.Empty;
            }
        }

        #endregion

    }
}
