/*
 * A single clickable tile that shows a picture loaded from the file path of a TextInfo, on a
 * background that marks whether that info is selected. setTextInfo stores the info, swaps in the
 * image and picks the background. A click on the picture box, not on the surrounding tile, raises
 * ChooseTextClick with the stored TextInfo. The mouse handlers keep a hand cursor over the
 * picture.
 */
using System.Drawing.Drawing2D;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Info;
using System.IO;
using System.Drawing.Imaging;

namespace UserControls
{
    public partial class TextItem : UserControl
    {
        [Description("文字インフォ")]
        [Browsable(true)]
        private TextInfo textInfo;
        public event ChooseTextEventHandler ChooseTextClick;

        public TextItem()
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

        public TextInfo TextInfos
        {
            get { return this.textInfo; }
            set { this.textInfo = value; }
        }

        public delegate void ChooseTextEventHandler(object sender, TextEventArgs e);

        public void setTextInfo(TextInfo info) 
        {
            // info must not be null because its path is read next, and a null path keeps whatever
            // image is already shown.
            this.TextInfos = info;
            if (info.path != null)
            {
                // Read only, so a balloon in a read-only folder opens too.
                using (FileStream fs = new FileStream(info.path, FileMode.Open, FileAccess.Read))
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(fs))
                {
                    // Copying into a new Bitmap lets the stream and the decoded image close at the
                    // end of the using blocks, since an image read with Image.FromStream needs its
                    // stream kept open.
                    System.Drawing.Bitmap bm = new System.Drawing.Bitmap(image);
                    // The old image is disposed only after the picture box points at the new one,
                    // so the box never paints a disposed image.
                    System.Drawing.Image old = this.picImage.Image;
                    this.picImage.Image = bm;
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }

            if (info.isSecected)
            {
                this.BackgroundImage = Properties.Resources.r_pic_character_enter;
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else
            {
                this.BackgroundImage = Properties.Resources.r_pic_character_back;
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        protected virtual void OnTextClick(TextEventArgs e)
        {
            if (this.ChooseTextClick != null)
            {
                this.ChooseTextClick(this,e);
            }
        }

        private void picText_Click(object sender, EventArgs e)
        {
            // Passes the same TextInfo object the tile holds, not a copy of it.
            OnTextClick(new TextEventArgs(TextInfos));
        }

        public class TextEventArgs : EventArgs
        {
            public readonly TextInfo info;
            public TextEventArgs(TextInfo info)
            {
                this.info = info;
            }
        }

        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            this.picImage.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Moving from the tile onto the picture box also fires this handler, which is why
        /// picImage_MouseEnter sets the hand cursor again.
        /// </summary>
        private void TextItem_MouseLeave(object sender, EventArgs e)
        {
            picImage.Cursor = Cursors.Default;
        }

        private void TextItem_MouseEnter(object sender, EventArgs e)
        {
            picImage.BorderStyle = BorderStyle.None;
            picImage.Cursor = Cursors.Hand;
        }
    }
}
