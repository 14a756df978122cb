/*
 * Saves the current animation as a draft, a work or both under a user-entered name, and adjusts
 * music and sound volume before saving. SaveAnimation gets the ticked types from GetSaveTypes and
 * checks the name. It then stops playback and runs AnimeManager's Save through StartWaitCallback
 * and WaitCallback, which share one object array for the types, the name and the result. Every
 * outcome is reported through MessageOutput dialogs on the shared AnimationEditForm. When the save
 * panel becomes visible, the sliders are loaded from Manager's music and sound, and each slider
 * change writes its volume back and applies it.
 */
using Services.Manager;
using System.Collections;
using System.Windows.Forms;
using UI.Properties;
using Util;
using MessageService;
namespace UI
{
    public class EditSaveForm : BaseForm
    {
        /// <summary>
        /// These match the anime type values used by AnimeManager and the save list.
        /// </summary>
        private const int ContentTypeDraft = 0;
        /// <summary>
        /// GetSaveTypes adds these values in list order, so ticking both boxes gives the list [0,
        /// 1].
        /// </summary>
        private const int ContentTypeWork = 1;
        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlAnimationSave;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSaveAsAva;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblSaveAsWk;
        private UserControls.ButtonLabel ckbAnimation;
        private UserControls.ButtonLabel ckbAnimationDraft;
        private System.Windows.Forms.Panel pnlSave;
        private UserControls.ButtonLabel lblSaveAnimation;
        private UserControls.ButtonLabel lblGotoAnimation;
        private UserControls.SeekBar skbSound;
        private UserControls.SeekBar skbMusic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            pnlAnimationSave = new System.Windows.Forms.Panel();
            ckbAnimationDraft = new UserControls.ButtonLabel();
            ckbAnimation = new UserControls.ButtonLabel();
            txtName = new System.Windows.Forms.TextBox();
            lblSaveAsWk = new System.Windows.Forms.Label();
            lblSaveAsAva = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            pnlSave = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            skbSound = new UserControls.SeekBar();
            skbMusic = new UserControls.SeekBar();
            lblSaveAnimation = new UserControls.ButtonLabel();
            lblGotoAnimation = new UserControls.ButtonLabel();
            pnlAnimationSave.SuspendLayout();
            pnlSave.SuspendLayout();
            SuspendLayout();
            // 
            // pnlAnimationSave
            // 
            pnlAnimationSave.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(66)))), ((System.Int32)(((System.Byte)(127)))), ((System.Int32)(((System.Byte)(183)))));
            pnlAnimationSave.Controls.Add(ckbAnimationDraft);
            pnlAnimationSave.Controls.Add(ckbAnimation);
            pnlAnimationSave.Controls.Add(txtName);
            pnlAnimationSave.Controls.Add(lblSaveAsWk);
            pnlAnimationSave.Controls.Add(lblSaveAsAva);
            pnlAnimationSave.Controls.Add(lblName);
            pnlAnimationSave.Location = new System.Drawing.Point(449, 11);
            pnlAnimationSave.Name = "pnlAnimationSave";
            pnlAnimationSave.Size = new System.Drawing.Size(505, 457);
            pnlAnimationSave.TabIndex = 0;
            // 
            // ckbAnimationDraft
            // 
            ckbAnimationDraft.BackColor = System.Drawing.Color.Transparent;
            ckbAnimationDraft.BackGroundImage = Resources.r_chk_notchecked;
            ckbAnimationDraft.Checked = false;
            ckbAnimationDraft.CheckedImage = Resources.r_chk_checked;
            ckbAnimationDraft.DisableImage = null;
            ckbAnimationDraft.GroupId = ("");
            ckbAnimationDraft.Image = Resources.r_chk_notchecked;
            ckbAnimationDraft.Location = new System.Drawing.Point(105, 249);
            ckbAnimationDraft.MouseDownImage = Resources.r_chk_notchecked;
            ckbAnimationDraft.MouseEnterImage = Resources.r_chk_notchecked;
            ckbAnimationDraft.Name = "ckbAnimationDraft";
            ckbAnimationDraft.SingleCheck = false;
            ckbAnimationDraft.Size = new System.Drawing.Size(25, 20);
            ckbAnimationDraft.TabIndex = 8;
            ckbAnimationDraft.Click += new System.EventHandler(this.ckbAnimationDraft_Click);
            // 
            // ckbAnimation
            // 
            ckbAnimation.BackColor = System.Drawing.Color.Transparent;
            ckbAnimation.BackGroundImage = Resources.r_chk_notchecked;
            ckbAnimation.Checked = false;
            ckbAnimation.CheckedImage = Resources.r_chk_checked;
            ckbAnimation.DisableImage = null;
            ckbAnimation.GroupId = ("");
            ckbAnimation.Image = Resources.r_chk_notchecked;
            ckbAnimation.Location = new System.Drawing.Point(105, 156);
            ckbAnimation.MouseDownImage = Resources.r_chk_notchecked;
            ckbAnimation.MouseEnterImage = Resources.r_chk_notchecked;
            ckbAnimation.Name = "ckbAnimation";
            ckbAnimation.SingleCheck = false;
            ckbAnimation.Size = new System.Drawing.Size(25, 20);
            ckbAnimation.TabIndex = 8;
            ckbAnimation.Click += new System.EventHandler(this.ckbAnimation_Click);
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(193, 78);
            txtName.MaxLength = 20;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(191, 21);
            txtName.TabIndex = 2;
            // 
            // lblSaveAsWk
            // 
            lblSaveAsWk.Image = Resources.r_lblSaveAsWk;
            lblSaveAsWk.Location = new System.Drawing.Point(141, 236);
            lblSaveAsWk.Name = "lblSaveAsWk";
            lblSaveAsWk.Size = new System.Drawing.Size(168, 37);
            lblSaveAsWk.TabIndex = 0;
            lblSaveAsWk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSaveAsAva
            // 
            lblSaveAsAva.Image = Resources.r_lblSaveAsAva;
            lblSaveAsAva.Location = new System.Drawing.Point(141, 152);
            lblSaveAsAva.Name = "lblSaveAsAva";
            lblSaveAsAva.Size = new System.Drawing.Size(168, 37);
            lblSaveAsAva.TabIndex = 0;
            lblSaveAsAva.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            lblName.Image = Resources.r_lblName;
            lblName.Location = new System.Drawing.Point(101, 74);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(67, 26);
            lblName.TabIndex = 0;
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSave
            // 
            pnlSave.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(133)))), ((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(244)))));
            pnlSave.Controls.Add(label2);
            pnlSave.Controls.Add(label1);
            pnlSave.Controls.Add(skbSound);
            pnlSave.Controls.Add(skbMusic);
            pnlSave.Controls.Add(lblSaveAnimation);
            pnlSave.Controls.Add(lblGotoAnimation);
            pnlSave.Location = new System.Drawing.Point(10, 256);
            pnlSave.Name = "pnlSave";
            pnlSave.Size = new System.Drawing.Size(404, 238);
            pnlSave.TabIndex = 1;
            pnlSave.VisibleChanged += new System.EventHandler(this.pnlSave_VisibleChanged);
            // 
            // label2
            // 
            label2.Image = Resources.r_lbl_sound;
            label2.Location = new System.Drawing.Point(58, 110);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(52, 26);
            label2.TabIndex = 4;
            // 
            // label1
            // 
            label1.Image = Resources.r_lbl_music;
            label1.Location = new System.Drawing.Point(58, 67);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 26);
            label1.TabIndex = 4;
            // 
            // skbSound
            // 
            skbSound.BackColor = System.Drawing.Color.Transparent;
            skbSound.Enable = true;
            skbSound.Location = new System.Drawing.Point(130, 117);
            skbSound.Maximum = 100;
            skbSound.Minimum = 0;
            skbSound.Name = "skbSound";
            skbSound.Size = new System.Drawing.Size(203, 18);
            skbSound.TabIndex = 3;
            skbSound.Value = 0;
            skbSound.ValueChanged += new System.EventHandler(this.skbSound_ValueChanged);
            // 
            // skbMusic
            // 
            skbMusic.BackColor = System.Drawing.Color.Transparent;
            skbMusic.Enable = true;
            skbMusic.Location = new System.Drawing.Point(130, 75);
            skbMusic.Maximum = 100;
            skbMusic.Minimum = 0;
            skbMusic.Name = "skbMusic";
            skbMusic.Size = new System.Drawing.Size(203, 18);
            skbMusic.TabIndex = 2;
            skbMusic.Value = 0;
            skbMusic.ValueChanged += new System.EventHandler(this.skbMusic_ValueChanged);
            // 
            // lblSaveAnimation
            // 
            lblSaveAnimation.BackColor = System.Drawing.Color.Transparent;
            lblSaveAnimation.BackGroundImage = Resources.r_btn_save;
            lblSaveAnimation.Checked = false;
            lblSaveAnimation.CheckedImage = null;
            lblSaveAnimation.DisableImage = null;
            lblSaveAnimation.GroupId = ("");
            lblSaveAnimation.Image = Resources.r_btn_save;
            lblSaveAnimation.Location = new System.Drawing.Point(218, 182);
            lblSaveAnimation.MouseDownImage = Resources.r_btn_save_down;
            lblSaveAnimation.MouseEnterImage = Resources.r_btn_save_enter;
            lblSaveAnimation.Name = "lblSaveAnimation";
            lblSaveAnimation.SingleCheck = false;
            lblSaveAnimation.Size = new System.Drawing.Size(90, 39);
            lblSaveAnimation.TabIndex = 1;
            lblSaveAnimation.Click += new System.EventHandler(this.lblSaveAnimation_Click);
            // 
            // lblGotoAnimation
            // 
            lblGotoAnimation.BackColor = System.Drawing.Color.Transparent;
            lblGotoAnimation.BackGroundImage = Resources.r_btn_pre;
            lblGotoAnimation.Checked = false;
            lblGotoAnimation.CheckedImage = null;
            lblGotoAnimation.DisableImage = null;
            lblGotoAnimation.GroupId = ("");
            lblGotoAnimation.Image = Resources.r_btn_pre;
            lblGotoAnimation.Location = new System.Drawing.Point(88, 182);
            lblGotoAnimation.MouseDownImage = Resources.r_btn_pre_down;
            lblGotoAnimation.MouseEnterImage = Resources.r_btn_pre_enter;
            lblGotoAnimation.Name = "lblGotoAnimation";
            lblGotoAnimation.SingleCheck = false;
            lblGotoAnimation.Size = new System.Drawing.Size(90, 39);
            lblGotoAnimation.TabIndex = 0;
            lblGotoAnimation.Click += new System.EventHandler(this.lblGotoAnimation_Click);
            // 
            // EditSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(974, 604);
            Controls.Add(pnlSave);
            Controls.Add(pnlAnimationSave);
            Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            Name = "EditSaveForm";
            Text = "AnimationSaveForm";
            pnlAnimationSave.ResumeLayout(false);
            pnlAnimationSave.PerformLayout();
            pnlSave.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        public EditSaveForm()
        {
            InitializeComponent();
            // Loads control settings from "EditSaveForm.xml".
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");
        }
        /// <summary>
        /// Resets both tick boxes and the name each time it is called, so earlier choices on the
        /// same form instance do not carry over.
        /// </summary>
        public void FormLoad()
        {
            ckbAnimation.Checked = true;
            ckbAnimationDraft.Checked = false;
            // A work cannot be saved back as a draft, so the draft box stays unticked and
            // disabled.
            if (AnimeManager.GetInstance().GetAnime().type == ContentTypeWork)
            {
                ckbAnimationDraft.Enabled = false;
            }
            // The default name is a 14-digit timestamp, which passes the length and character
            // checks.
            txtName.Text = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        /// <summary>
        /// SaveAnimation
        /// </summary>
        public bool SaveAnimation()
        {
            // An empty list means neither box is ticked; the save stops there with W006 before the
            // name is looked at.
            ArrayList types = GetSaveTypes();
            if (types.Count == 0)
            {
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W006, null);
                return false;
            }
            // The name is trimmed before every check and is the form that is saved, so "  abc " is
            // stored as "abc" and a name of only spaces fails with W007.
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W007, null);
                return false;
            }
            // MaxLength on txtName only limits typing, so text set from code can still exceed 20
            // characters.
            if (name.Length > 20)
            {
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W008, null);
                return false;
            }
            // Rejects the characters Windows forbids in file names: \ / : * ? " < > |
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[\\\\/:*?\"<>|]");
            if (r.IsMatch(name))
            {
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W009, null);
                return false;
            }
            // Playback is stopped before saving and resumed only on failure. After a successful
            // save it stays stopped.
            Manager.Stop();
            // Slot 0 carries the save result back from WaitCallback and starts false. It is read
            // right after StartWaitCallback returns, so the outcome only counts if that call waits
            // for the callback to finish.
            object[] objs = { false, types, name };
            StartWaitCallback(WaitCallback, objs);
            if (!((bool)objs[0]))
            {
                // 保存は失敗しました。
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.E005, null);
                Manager.Play(true);
                return false;
            }
            // Success shows I001 and returns true; lblSaveAnimation_Click then closes the edit
            // form.
            MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.I001, null);
            return true;
        }
        /// <summary>
        /// state must be the array built in SaveAnimation, in the order result, types, name; the
        /// casts below fail on any other layout.
        /// </summary>
        protected void WaitCallback(object state)
        {
            object[] objs = (object[])state;
            ArrayList types = (ArrayList)objs[1];
            string name = (string)objs[2];
            // Writes into the same array SaveAnimation holds, so the result is seen there.
            objs[0] = AnimeManager.GetInstance().Save(types, name);
        }
        /// <summary>
        /// Draft comes before work when both are ticked. The list is empty when neither is ticked.
        /// </summary>
        private ArrayList GetSaveTypes()
        {
            // Example: both boxes ticked gives [ContentTypeDraft, ContentTypeWork]; only work
            // ticked gives [ContentTypeWork].
            ArrayList result = new ArrayList();
            if (ckbAnimationDraft.Checked)
            {
                result.Add(ContentTypeDraft);
            }
            if (ckbAnimation.Checked)
            {
                result.Add(ContentTypeWork);
            }
            return result;
        }
        /// <summary>
        /// Each click flips the tick. Nothing is saved here; SaveAnimation reads Checked through
        /// GetSaveTypes.
        /// </summary>
        private void ckbAnimation_Click(object sender, System.EventArgs e)
        {
            ckbAnimation.Checked = !ckbAnimation.Checked;
        }
        private void ckbAnimationDraft_Click(object sender, System.EventArgs e)
        {
            ckbAnimationDraft.Checked = !ckbAnimationDraft.Checked;
        }
        private void lblGotoAnimation_Click(object sender, System.EventArgs e)
        {
            // Playback stops on the first frame before returning to the edit panel.
            Manager.Stop();
            Manager.ShowFirstBitmap();
            // lastPnl is read before the switch to Constants.EDIT and then passed to
            // SetModelPanel, so the model panel recorded before the switch is shown again.
            int lastPnl = AnimationEditForm.CommonAnimationEditForm.lastPnl;
            AnimationEditForm.CommonAnimationEditForm.SetPanel(Constants.EDIT);
            AnimationEditForm.CommonAnimationEditForm.SetModelPanel(lastPnl);
        }
        private void lblSaveAnimation_Click(object sender, System.EventArgs e)
        {
            // On failure the edit form stays open and SaveAnimation has already resumed playback,
            // so the user can change the name or the ticks and try again.
            if (SaveAnimation())
            {
                AnimationEditForm.CommonAnimationEditForm.DialogResult = DialogResult.OK;
                AnimationEditForm.CommonAnimationEditForm.Close();
            }
        }
        private void pnlSave_VisibleChanged(object sender, System.EventArgs e)
        {
            // Sliders are refreshed only when the panel is shown, not when it is hidden.
            if (!pnlSave.Visible)
            {
                return;
            }
            // music
            if (Manager.GetMusic().value == Factory.MusicFactory.MUSIC_DEFAULT)
            {
                // Default music gets a zeroed, disabled slider. Otherwise the slider shows the
                // stored volume, which is expected to fall within the 0 to 100 range set in
                // InitializeComponent.
                skbMusic.Value = 0;
                skbMusic.Enable = false;
            }
            else
            {
                skbMusic.Value = Manager.GetMusic().volume;
                skbMusic.Enable = true;
            }
            // sound
            if ("0".Equals(Manager.GetSound().exist))
            {
                // The check is written as "0".Equals(exist) so that a null exist does not throw. A
                // null value compares as not equal and falls through to the enabled branch.
                skbSound.Value = 0;
                skbSound.Enable = false;
            }
            else
            {
                skbSound.Value = Manager.GetSound().volume;
                skbSound.Enable = true;
            }
        }
        private void skbMusic_ValueChanged(object sender, System.EventArgs e)
        {
            // The volume is stored on the model and applied to playback at once.
            Manager.GetMusic().volume = skbMusic.Value;
            // The slider value goes straight to the model and to the "music" channel unchanged, so
            // both hold the same 0 to 100 number.
            AudioManager.SetVolume("music", skbMusic.Value);
        }
        private void skbSound_ValueChanged(object sender, System.EventArgs e)
        {
            // The same as the music handler, but for the "sound" channel and the sound model's
            // volume.
            Manager.GetSound().volume = skbSound.Value;
            AudioManager.SetVolume("sound", skbSound.Value);
        }
    }
}
