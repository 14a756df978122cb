/*
 * Resizes one layer of the shared animation (person, background, decoration or text) with a single
 * slider. Each layer button checks that its layer can be selected, works out slider bounds from
 * the layer's image size, and sets the manager's touch code. It then loads the layer's current
 * scale into the slider between LockLayout(true) and LockLayout(false) and redraws.
 * skbZoom_ValueChanged reads the same touch code to decide which layer's scale gets the new slider
 * value, so the code must be set before the slider moves. InitSeekBar starts on the person layer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Util;
using Info;
using Services.Manager;

namespace UI
{
    /// <summary>
    /// Panel that picks one layer (person, background, decoration or text) and resizes it with one
    /// slider. The slider holds integers, so scales are stored times MULTIPLE (1000): a scale of
    /// 0.75 is slider value 750.
    /// </summary>
    public class EditLayoutForm : BaseForm
    {
        /** 大きさによって倍率を変える */
        private const float MULTIPLE = 1000;

        private System.ComponentModel.IContainer components;
        private Panel pnlReviseSize;
        private UserControls.SeekBar skbZoom;
        private Label lblZoom;
        private UserControls.ButtonLabel lblLayoutPerson;
        private UserControls.ButtonLabel lblLayoutAdorn;
        private UserControls.ButtonLabel lblLayoutBackground;
        private Panel pnlLayoutbg;
        private Label lblPerson;
        private Label lblAdorn;
        private Label lblBackground;
        private Label lblLayout;
        private Label lblText;
        private UserControls.ButtonLabel lblLayoutText;

        public EditLayoutForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it configures from
            // "EditLayoutForm.xml" already exist. The slider stays disabled until a layer is
            // chosen.
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");

            //シークバー   
            skbZoom.Enable = false;
        }

        private void lblLayoutPerson_Click(object sender, EventArgs e)
        {
            if (!lblLayoutPerson.Checked)
            {
                lblLayoutPerson.Checked = true;
            }

            // Manager returns the shared animation; scales written here or in ValueChanged change
            // it directly.
            AnimeInfo animeInfo = Manager.GetAnime();

            // Bounds keep the scaled person within 300 by 200 pixels and each side at least 50.
            // For 600x400: max = min(0.5, 0.5) = 0.5 (500), min = max(0.083, 0.125) = 0.125 (125).
            float maxP_W = Math.Min(300f / animeInfo.width, 200f / animeInfo.height);
            float minP_W = Math.Max(50f / animeInfo.width, 50f / animeInfo.height);

            // The layer code is set before the slider is changed. Any ValueChanged raised below
            // then writes to this layer, not the one selected before.
            Manager.SetTouchKubun(AnimeManager.T_ANIME);
            // Enabled only once a layer has been chosen, because the constructor leaves the slider
            // disabled.
            skbZoom.Enable = true;
            skbZoom.LockLayout(true);
            skbZoom.Maximum = (int)(maxP_W * MULTIPLE);
            skbZoom.Minimum = (int)(minP_W * MULTIPLE);
            // The cast truncates, so a scale of 0.7555 shows as 755. If the handler runs, it
            // stores it back as 0.755.
            skbZoom.Value = (int)(animeInfo.motion.scale * MULTIPLE);
            skbZoom.LockLayout(false);
            // Redraws so the selection shows even if the slider value did not change.
            Manager.ShowFirstBitmap();
        }

        private void lblLayoutBackground_Click(object sender, EventArgs e)
        {
            AnimeInfo animeInfo = Manager.GetAnime();
            // Without a background image the click does nothing: the selection and slider stay as
            // they were.
            if (animeInfo.bgImage.image == null)
            {
                return;
            }
            else
            {
                if (!lblLayoutBackground.Checked)
                {
                    lblLayoutBackground.Checked = true;
                }
            }
            
            Bitmap bg = animeInfo.bgImage.image;

            // Same rule as for the person, taken from the bitmap. For 1200x800: max = min(0.25,
            // 0.25) = 0.25 (250); min = max(0.0417, 0.0625) = 0.0625, truncated to 62.
            float maxBG_W = Math.Min(300f / bg.Width, 200f / bg.Height);
            float minBG_W = Math.Max(50f / bg.Width, 50f / bg.Height);

            Manager.SetTouchKubun(AnimeManager.T_BGROUND);
            skbZoom.Enable = true;
            skbZoom.LockLayout(true);
            skbZoom.Maximum = (int)(maxBG_W * MULTIPLE);
            skbZoom.Minimum = (int)(minBG_W * MULTIPLE);
            skbZoom.Value = (int)(animeInfo.bgImage.scale * MULTIPLE);
            skbZoom.LockLayout(false);
            Manager.ShowFirstBitmap();
        }

        private void lblLayoutAdorn_Click(object sender, EventArgs e)
        {
            AnimeInfo animeInfo = Manager.GetAnime();
            // A decoration whose id is the empty string cannot be selected. Nothing changes.
            if ("".Equals(animeInfo.adorn.id))
            {
                return;
            }
            else
            {
                if (!lblLayoutAdorn.Checked)
                {
                    lblLayoutAdorn.Checked = true;
                }
            }

            Bitmap adornImage = animeInfo.adorn.image;
            // For a 100x100 decoration: max = min(3, 2) = 2 (2000), min = max(0.5, 0.5) = 0.5
            // (500).
            float maxD_W = Math.Min(300f / adornImage.Width, 200f / adornImage.Height);
            float minD_W = Math.Max(50f / adornImage.Width, 50f / adornImage.Height);

            // Selects the decoration layer before the slider values change, so a ValueChanged
            // raised below updates the decoration's scale.
            Manager.SetTouchKubun(AnimeManager.T_ADORN);
            skbZoom.Enable = true;
            skbZoom.LockLayout(true);
            skbZoom.Maximum = (int)(maxD_W * MULTIPLE);
            skbZoom.Minimum = (int)(minD_W * MULTIPLE);
            skbZoom.Value = (int)(animeInfo.adorn.scale * MULTIPLE);
            skbZoom.LockLayout(false);
            Manager.ShowFirstBitmap();
        }

        private void lblLayoutText_Click(object sender, EventArgs e)
        {
            AnimeInfo animeInfo = Manager.GetAnime();
            // Text still at the default id cannot be selected.
            if (Factory.TextFactory.TEXT_DEFAULT.Equals(animeInfo.text.id))
            {
                return;
            }
            else
            {
                if (!lblLayoutText.Checked)
                {
                    lblLayoutText.Checked = true;
                }
            }

            Bitmap textImage = animeInfo.text.image;
            // Unlike the other layers, these bounds are multiplied by the current text scale. They
            // depend on the scale at the moment the button is pressed. For 150x50 at scale 1.5:
            // max = min(2, 4) × 1.5 = 3.0 (3000).
            float maxD_W = Math.Min(300f / textImage.Width * animeInfo.text.scale, 200f / textImage.Height * animeInfo.text.scale);
            // Because the current scale is a factor, pressing the button again after resizing
            // moves the range. With 150x50 at scale 1.5 the max is 3.0. After the slider is set to
            // 3.0, a second press gives min(2, 4) × 3 = 6.0 (6000).
            float minD_W = Math.Max(50f / textImage.Width * animeInfo.text.scale, 50f / textImage.Height * animeInfo.text.scale);

            // The text layer uses the literal code 6, and skbZoom_ValueChanged tests the same
            // literal, so the two must change together.
            Manager.SetTouchKubun(6);
            skbZoom.Enable = true;
            skbZoom.LockLayout(true);
            skbZoom.Maximum = (int)(maxD_W * MULTIPLE);
            skbZoom.Minimum = (int)(minD_W * MULTIPLE);
            skbZoom.Value = (int)(animeInfo.text.scale * MULTIPLE);
            skbZoom.LockLayout(false);
            Manager.ShowFirstBitmap();
        }

        /// <summary>
        /// シークバーの初期設定
        /// </summary>
        public void InitSeekBar()
        {
            // Runs the person handler, so the slider starts on the person layer.
            lblLayoutPerson.PerformClick();
        }

        /// <summary>
        ///  シークバーの値を取得して選択中の対象に反映
        /// </summary>
        private void skbZoom_ValueChanged(object sender, EventArgs e)
        {
            // Codes 1, 2, 3 and 6 match the layer handlers above. Any other code changes nothing
            // and skips the redraw.
            int touchKubun = Manager.GetTouchKubun();
            AnimeInfo animeInfo = Manager.GetAnime();
            //人体
            if (AnimeManager.T_ANIME == touchKubun)
            {
                // The slider value becomes the scale, e.g. 500 gives 0.5.
                animeInfo.motion.scale = skbZoom.Value / MULTIPLE;
            }
            //背景
            else if (AnimeManager.T_BGROUND == touchKubun)
            {
                animeInfo.bgImage.scale = skbZoom.Value / MULTIPLE;
            }
            //かざり
            else if (AnimeManager.T_ADORN == touchKubun)
            {
                animeInfo.adorn.scale = skbZoom.Value / MULTIPLE;
            }
            //テキスト
            else if (6 == touchKubun)
            {
                // Only the text layer is passed back to the manager with SetText after its scale
                // changes. The other layers just have their scale field set.
                animeInfo.text.scale = skbZoom.Value / MULTIPLE;

                //文字の大きさを再設定する
                Manager.SetText(animeInfo.text);
            }
            //何も選択していない場合
            else
            {
                return;
            }
            // Runs once after a single layer's scale is written.
            Manager.ShowFirstBitmap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the four layer buttons, which share GroupId "layout" and SingleCheck. The
        /// slider sits inside pnlLayoutbg, starting at 0 to 100 with value 0. Its ValueChanged is
        /// wired here, so changes made by the layer handlers reach skbZoom_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlReviseSize = new Panel();
            this.lblText = new Label();
            this.lblLayoutText = new UserControls.ButtonLabel();
            this.lblLayout = new Label();
            this.lblAdorn = new Label();
            this.lblBackground = new Label();
            this.lblPerson = new Label();
            this.pnlLayoutbg = new Panel();
            this.lblZoom = new Label();
            this.skbZoom = new UserControls.SeekBar();
            this.lblLayoutAdorn = new UserControls.ButtonLabel();
            this.lblLayoutBackground = new UserControls.ButtonLabel();
            this.lblLayoutPerson = new UserControls.ButtonLabel();
            this.pnlReviseSize.SuspendLayout();
            this.pnlLayoutbg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReviseSize
            // 
            this.pnlReviseSize.BackColor = Color.FromArgb(66, 127, 183);
            this.pnlReviseSize.Controls.Add(this.lblText);
            this.pnlReviseSize.Controls.Add(this.lblLayoutText);
            this.pnlReviseSize.Controls.Add(this.lblLayout);
            this.pnlReviseSize.Controls.Add(this.lblAdorn);
            this.pnlReviseSize.Controls.Add(this.lblBackground);
            this.pnlReviseSize.Controls.Add(this.lblPerson);
            this.pnlReviseSize.Controls.Add(this.pnlLayoutbg);
            this.pnlReviseSize.Controls.Add(this.lblLayoutAdorn);
            this.pnlReviseSize.Controls.Add(this.lblLayoutBackground);
            this.pnlReviseSize.Controls.Add(this.lblLayoutPerson);
            this.pnlReviseSize.Location = new Point(11, 11);
            this.pnlReviseSize.Name = "pnlReviseSize";
            this.pnlReviseSize.Size = new Size(505, 419);
            this.pnlReviseSize.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.Image = UI.Properties.Resources.r_lbl_layout_text;
            this.lblText.Location = new Point(281, 242);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(61, 25);
            this.lblText.TabIndex = 9;
            // 
            // lblLayoutText
            // 
            this.lblLayoutText.BackColor = Color.FromArgb(66, 127, 183);
            this.lblLayoutText.BackGroundImage = UI.Properties.Resources.r_btn_layout_text;
            this.lblLayoutText.Checked = false;
            this.lblLayoutText.CheckedImage = UI.Properties.Resources.r_btn_layout_text_down;
            this.lblLayoutText.DisableImage = null;
            this.lblLayoutText.GroupId = "layout";
            this.lblLayoutText.Image = UI.Properties.Resources.r_btn_layout_text;
            this.lblLayoutText.Location = new Point(256, 113);
            this.lblLayoutText.MouseDownImage = UI.Properties.Resources.r_btn_layout_text_down;
            this.lblLayoutText.MouseEnterImage = UI.Properties.Resources.r_btn_layout_text_enter;
            this.lblLayoutText.Name = "lblLayoutText";
            this.lblLayoutText.SingleCheck = true;
            this.lblLayoutText.Size = new Size(110, 94);
            this.lblLayoutText.TabIndex = 4;
            this.lblLayoutText.Click += new EventHandler(this.lblLayoutText_Click);
            // 
            // lblLayout
            // 
            this.lblLayout.Anchor = AnchorStyles.None;
            this.lblLayout.Image = UI.Properties.Resources.r_pic_fix_explain;
            this.lblLayout.Location = new Point(5, 3);
            this.lblLayout.Margin = new Padding(0);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new Size(495, 68);
            this.lblLayout.TabIndex = 7;
            // 
            // lblAdorn
            // 
            this.lblAdorn.Image = UI.Properties.Resources.r_lbl_layout_adorn;
            this.lblAdorn.Location = new Point(155, 243);
            this.lblAdorn.Name = "lblAdorn";
            this.lblAdorn.Size = new Size(61, 25);
            this.lblAdorn.TabIndex = 6;
            // 
            // lblBackground
            // 
            this.lblBackground.Image = UI.Properties.Resources.r_lbl_layout_background;
            this.lblBackground.Location = new Point(406, 243);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new Size(61, 25);
            this.lblBackground.TabIndex = 6;
            // 
            // lblPerson
            // 
            this.lblPerson.Image = UI.Properties.Resources.r_lbl_layout_person;
            this.lblPerson.Location = new Point(39, 243);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new Size(61, 25);
            this.lblPerson.TabIndex = 6;
            // 
            // pnlLayoutbg
            // 
            this.pnlLayoutbg.BackgroundImage = UI.Properties.Resources.r_pnl_layoutbg;
            this.pnlLayoutbg.Controls.Add(this.lblZoom);
            this.pnlLayoutbg.Controls.Add(this.skbZoom);
            this.pnlLayoutbg.Location = new Point(4, 328);
            this.pnlLayoutbg.Name = "pnlLayoutbg";
            this.pnlLayoutbg.Size = new Size(495, 46);
            this.pnlLayoutbg.TabIndex = 5;
            // 
            // lblZoom
            // 
            this.lblZoom.BackColor = Color.Transparent;
            this.lblZoom.Image = UI.Properties.Resources.r_lbl_zoom;
            this.lblZoom.Location = new Point(96, 12);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(46, 21);
            this.lblZoom.TabIndex = 3;
            this.lblZoom.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // skbZoom
            // 
            this.skbZoom.BackColor = Color.Transparent;
            this.skbZoom.Enable = true;
            this.skbZoom.Location = new Point(157, 15);
            this.skbZoom.Maximum = 100;
            this.skbZoom.Minimum = 0;
            this.skbZoom.Name = "skbZoom";
            this.skbZoom.Size = new Size(212, 17);
            this.skbZoom.TabIndex = 2;
            this.skbZoom.Value = 0;
            this.skbZoom.ValueChanged += new EventHandler(this.skbZoom_ValueChanged);
            // 
            // lblLayoutAdorn
            // 
            this.lblLayoutAdorn.BackColor = Color.FromArgb(66, 127, 183);
            this.lblLayoutAdorn.BackGroundImage = UI.Properties.Resources.r_btn_layout_adorn;
            this.lblLayoutAdorn.Checked = false;
            this.lblLayoutAdorn.CheckedImage = UI.Properties.Resources.r_btn_layout_adorn_down;
            this.lblLayoutAdorn.DisableImage = null;
            this.lblLayoutAdorn.GroupId = "layout";
            this.lblLayoutAdorn.Image = UI.Properties.Resources.r_btn_layout_adorn;
            this.lblLayoutAdorn.Location = new Point(130, 114);
            this.lblLayoutAdorn.MouseDownImage = UI.Properties.Resources.r_btn_layout_adorn_down;
            this.lblLayoutAdorn.MouseEnterImage = UI.Properties.Resources.r_btn_layout_adorn_enter;
            this.lblLayoutAdorn.Name = "lblLayoutAdorn";
            this.lblLayoutAdorn.SingleCheck = true;
            this.lblLayoutAdorn.Size = new Size(110, 94);
            this.lblLayoutAdorn.TabIndex = 4;
            this.lblLayoutAdorn.Click += new EventHandler(this.lblLayoutAdorn_Click);
            // 
            // lblLayoutBackground
            // 
            this.lblLayoutBackground.BackColor = Color.FromArgb(66, 127, 183);
            this.lblLayoutBackground.BackGroundImage = UI.Properties.Resources.r_btn_layout_background;
            this.lblLayoutBackground.Checked = false;
            this.lblLayoutBackground.CheckedImage = UI.Properties.Resources.r_btn_layout_background_down;
            this.lblLayoutBackground.DisableImage = null;
            this.lblLayoutBackground.GroupId = "layout";
            this.lblLayoutBackground.Image = UI.Properties.Resources.r_btn_layout_background;
            this.lblLayoutBackground.Location = new Point(381, 114);
            this.lblLayoutBackground.MouseDownImage = UI.Properties.Resources.r_btn_layout_background_down;
            this.lblLayoutBackground.MouseEnterImage = UI.Properties.Resources.r_btn_layout_background_enter;
            this.lblLayoutBackground.Name = "lblLayoutBackground";
            this.lblLayoutBackground.SingleCheck = true;
            this.lblLayoutBackground.Size = new Size(110, 94);
            this.lblLayoutBackground.TabIndex = 4;
            this.lblLayoutBackground.Click += new EventHandler(this.lblLayoutBackground_Click);
            // 
            // lblLayoutPerson
            // 
            this.lblLayoutPerson.BackColor = Color.FromArgb(66, 127, 183);
            this.lblLayoutPerson.BackGroundImage = UI.Properties.Resources.r_btn_layout_person;
            this.lblLayoutPerson.Checked = false;
            this.lblLayoutPerson.CheckedImage = UI.Properties.Resources.r_btn_layout_person_down;
            this.lblLayoutPerson.DisableImage = null;
            this.lblLayoutPerson.GroupId = "layout";
            this.lblLayoutPerson.Image = UI.Properties.Resources.r_btn_layout_person;
            this.lblLayoutPerson.Location = new Point(14, 114);
            this.lblLayoutPerson.MouseDownImage = UI.Properties.Resources.r_btn_layout_person_down;
            this.lblLayoutPerson.MouseEnterImage = UI.Properties.Resources.r_btn_layout_person_enter;
            this.lblLayoutPerson.Name = "lblLayoutPerson";
            this.lblLayoutPerson.SingleCheck = true;
            this.lblLayoutPerson.Size = new Size(110, 94);
            this.lblLayoutPerson.TabIndex = 4;
            this.lblLayoutPerson.Click += new EventHandler(this.lblLayoutPerson_Click);
            // 
            // EditLayoutForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 11F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 443);
            this.Controls.Add(this.pnlReviseSize);
            this.Name = "EditLayoutForm";
            this.Text = "ReviseSizeForm";
            this.pnlReviseSize.ResumeLayout(false);
            this.pnlLayoutbg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
