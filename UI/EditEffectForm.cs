/*
 * Builds a grid of clickable effect thumbnails and applies the chosen effect to the shared
 * AnimeManager. SetBackgroundEffect adds one PictureBox per id from 1 up to the factory's count
 * and stores the id in the control's Name. SpecialEffect_Click parses the id back from that name.
 * Both click handlers call SetEffect and then ShowFirstBitmap, so each change is redrawn at once.
 * The grid stays empty until FormLoad is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Util;
using Info;

namespace UI
{
    /// <summary>
    /// Panel with a grid of effect thumbnails and a button that clears the effect.
    /// </summary>
    public class EditEffectForm : Form
    {
        /** 名称及び関連定数 */
        private const string PREFIX_EFFECT = "effect";
        private const string SIGN_LINE = "_";
        private const string SIGN_BLANK = "";

        private System.ComponentModel.IContainer components;
        private Panel pnlSpecialEffect;
        private UserControls.ButtonLabel lblDelSpecialEffect;
        private Label lblEffectExplain;

        /** 窗体生成 */
        public EditEffectForm()
        {
            InitializeComponent();
            // InitializeComponent sets Name to "EditEffectForm", so it must run first for the
            // settings file to be "EditEffectForm.xml".
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");
        }

        /// <summary>
        /// Each call adds a new set of thumbnails and keeps any added before.
        /// </summary>
        public void FormLoad()
        {
            //添加特效図片
            this.SetBackgroundEffect();
        }

        /// <summary>
        /// Effect id 0 clears the effect. The grid never produces it because its loop starts at 1.
        /// </summary>
        private void lblDelSpecialEffect_Click(object sender, EventArgs e)
        {
            //特殊効果-削除
            Services.Manager.AnimeManager.GetInstance().SetEffect(0);
            // Redraws the first frame so the cleared effect shows right away.
            Services.Manager.AnimeManager.GetInstance().ShowFirstBitmap();
        }

        /** 特殊効果の一覧を初期化 */
        private void SetBackgroundEffect()
        {
            PictureBox effect;
            // With a length of n, ids 1 to n−1 get a thumbnail, so an array of length 0 or 1 adds
            // nothing.
            int[] effIds = Factory.EffectFactory.GetEffects();
            // y 123 places the first row below the explanation label, which spans y 3 to 55 in the
            // panel.
            Point point = new Point(30, 123);
            // The index i is the effect id. effIds is used only for its length.
            for (int i = 1; i < effIds.Length; i++)
            {
                effect = new PictureBox();
                effect.Image = Factory.EffectFactory.GetBitmap(i);
                effect.SizeMode = PictureBoxSizeMode.AutoSize; //原寸大に表示
                // This name is the only link between the thumbnail and its id; SpecialEffect_Click
                // depends on it.
                effect.Name = PREFIX_EFFECT + i;
                effect.Location = point;
                effect.Cursor = Cursors.Hand;
                // Every thumbnail shares one handler, which tells them apart by sender.
                effect.Click += new EventHandler(SpecialEffect_Click);
                // Thumbnails go into the panel, so their positions are relative to it.
                this.pnlSpecialEffect.Controls.Add(effect);

                // Items 1–3 sit at y 123 and x 30, 187, 344. After the third, the row restarts at
                // (30, 266). Items 4–6 take the same x positions, and later items continue that
                // row to the right.
                if (i <= 3)
                {
                    point.X += 157;
                }
                else
                {
                    point.X += 157;
                    point.Y = 266;
                }

                if (i == 3)
                {
                    point = new Point(30, 266);
                }
            }

        }

        private void SpecialEffect_Click(object sender, EventArgs e)
        {
            // The id is read back from the name, e.g. "effect5" gives 5. A name that is not the
            // prefix plus digits makes Convert.ToInt32 throw.
            int effId = Convert.ToInt32(((PictureBox)sender).Name.Replace(PREFIX_EFFECT, SIGN_BLANK));
            //特殊効果-設定
            Services.Manager.AnimeManager.GetInstance().SetEffect(effId);
            // The chosen effect takes effect only in the manager; this redraw makes it visible.
            Services.Manager.AnimeManager.GetInstance().ShowFirstBitmap();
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
        /// Builds the blue panel with the explanation label and the clear button, and wires the
        /// button's Click. The thumbnail grid is added to this same panel later.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSpecialEffect = new Panel();
            this.lblEffectExplain = new Label();
            this.lblDelSpecialEffect = new UserControls.ButtonLabel();
            this.pnlSpecialEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSpecialEffect
            // 
            this.pnlSpecialEffect.Anchor = AnchorStyles.None;
            this.pnlSpecialEffect.BackColor = Color.FromArgb(66, 127, 183);
            this.pnlSpecialEffect.Controls.Add(this.lblEffectExplain);
            this.pnlSpecialEffect.Controls.Add(this.lblDelSpecialEffect);
            this.pnlSpecialEffect.Location = new Point(12, 25);
            this.pnlSpecialEffect.Margin = new Padding(0);
            this.pnlSpecialEffect.Name = "pnlSpecialEffect";
            this.pnlSpecialEffect.Size = new Size(505, 457);
            this.pnlSpecialEffect.TabIndex = 0;
            // 
            // lblEffectExplain
            // 
            this.lblEffectExplain.Anchor = AnchorStyles.None;
            this.lblEffectExplain.Image = UI.Properties.Resources.r_pic_effect_explain;
            this.lblEffectExplain.Location = new Point(5, 3);
            this.lblEffectExplain.Margin = new Padding(0);
            this.lblEffectExplain.Name = "lblEffectExplain";
            this.lblEffectExplain.Size = new Size(495, 52);
            this.lblEffectExplain.TabIndex = 4;
            // 
            // lblDelSpecialEffect
            // 
            this.lblDelSpecialEffect.Anchor = AnchorStyles.None;
            this.lblDelSpecialEffect.BackColor = Color.Transparent;
            this.lblDelSpecialEffect.BackGroundImage = UI.Properties.Resources.r_btn_clear_effect;
            this.lblDelSpecialEffect.Checked = false;
            this.lblDelSpecialEffect.CheckedImage = null;
            this.lblDelSpecialEffect.Cursor = Cursors.Hand;
            this.lblDelSpecialEffect.DisableImage = null;
            this.lblDelSpecialEffect.GroupId = "";
            this.lblDelSpecialEffect.Image = UI.Properties.Resources.r_btn_clear_effect;
            this.lblDelSpecialEffect.Location = new Point(379, 408);
            this.lblDelSpecialEffect.Margin = new Padding(0);
            this.lblDelSpecialEffect.MouseDownImage = UI.Properties.Resources.r_btn_clear_effect_down;
            this.lblDelSpecialEffect.MouseEnterImage = UI.Properties.Resources.r_btn_clear_effect_enter;
            this.lblDelSpecialEffect.Name = "lblDelSpecialEffect";
            this.lblDelSpecialEffect.SingleCheck = false;
            this.lblDelSpecialEffect.Size = new Size(123, 47);
            this.lblDelSpecialEffect.TabIndex = 3;
            this.lblDelSpecialEffect.Click += new EventHandler(this.lblDelSpecialEffect_Click);
            // 
            // EditEffectForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(551, 547);
            this.Controls.Add(this.pnlSpecialEffect);
            this.Name = "EditEffectForm";
            this.Text = "SpecialEffectForm";
            this.pnlSpecialEffect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
