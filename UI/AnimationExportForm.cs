/*
 * Lets the user tick GIF, MP4 or both, choose a folder, and run the animation export, then closes
 * on success or shows an error. Hidden CheckBox controls hold the choice, while picture boxes
 * beside them show it and toggle it on click. Each CheckedChanged handler keeps its picture in
 * step. Export builds an ExportParameter and passes it, with a result slot, to StartWaitCallback,
 * which runs WaitCallback; the slot is read back afterwards. The chosen folder is saved in
 * application settings and becomes the picker's starting path the next time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace UI
{
    /// <summary>
    /// Borderless dialog for choosing export formats and a target folder.
    /// </summary>
    public class AnimationExportForm : BaseForm
    {
        /// <summary>
        /// Not assigned in InitializeComponent, so the null check in Dispose skips it here.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases designer components, if any exist, before the base form does its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and places every control. The BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// pairs hold back picture box setup and layout until all properties are set. TitleCtrl
        /// receives pnlTitle only after the panel exists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationExportForm));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkGif = new CheckBox();
            this.chkMp4 = new CheckBox();
            this.picMp4 = new PictureBox();
            this.picGif = new PictureBox();
            this.btnCancel = new UserControls.ButtonLabel();
            this.btnExport = new UserControls.ButtonLabel();
            this.picMp4Text = new PictureBox();
            this.picGifText = new PictureBox();
            this.pnlTitle = new Panel();
            this.btnClose = new UserControls.ButtonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picMp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMp4Text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGifText)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkGif
            // 
            this.chkGif.AutoSize = true;
            this.chkGif.Location = new System.Drawing.Point(58, 105);
            this.chkGif.Name = "chkGif";
            this.chkGif.Size = new System.Drawing.Size(15, 14);
            this.chkGif.TabIndex = 4;
            this.chkGif.UseVisualStyleBackColor = true;
            this.chkGif.CheckedChanged += new System.EventHandler(this.chkGif_CheckedChanged);
            // 
            // chkMp4
            // 
            this.chkMp4.AutoSize = true;
            this.chkMp4.Location = new System.Drawing.Point(58, 157);
            this.chkMp4.Name = "chkMp4";
            this.chkMp4.Size = new System.Drawing.Size(15, 14);
            this.chkMp4.TabIndex = 5;
            this.chkMp4.UseVisualStyleBackColor = true;
            this.chkMp4.CheckedChanged += new System.EventHandler(this.chkMp4_CheckedChanged);
            //
            // picMp4
            // 
            this.picMp4.BackColor = System.Drawing.Color.Transparent;
            this.picMp4.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picMp4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;           
            this.picMp4.Location = new System.Drawing.Point(58, 99);
            this.picMp4.Name = "picMp4";
            this.picMp4.Size = new System.Drawing.Size(25, 24);
            this.picMp4.TabIndex = 8;
            this.picMp4.TabStop = false;
            this.picMp4.Click += new System.EventHandler(this.picMp4_Click);
            // 
            // picGif
            // 
            this.picGif.BackColor = System.Drawing.Color.Transparent;
            this.picGif.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picGif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;           
            this.picGif.Location = new System.Drawing.Point(58, 148);
            this.picGif.Name = "picGif";
            this.picGif.Size = new System.Drawing.Size(25, 24);
            this.picGif.TabIndex = 9;
            this.picGif.TabStop = false;
            this.picGif.Click += new System.EventHandler(this.picGif_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackGroundImage = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedImage = null;
            this.btnCancel.DisableImage = null;
            this.btnCancel.GroupId = "";
            this.btnCancel.Image = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCancel.Location = new System.Drawing.Point(180, 251);
            this.btnCancel.MouseDownImage = global::UI.Properties.Resources.r_btn_cancel_down;
            this.btnCancel.MouseEnterImage = global::UI.Properties.Resources.r_btn_cancel_enter;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SingleCheck = false;
            this.btnCancel.Size = new System.Drawing.Size(90, 42);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.BackGroundImage = global::UI.Properties.Resources.r_btn_export;
            this.btnExport.Checked = false;
            this.btnExport.CheckedImage = null;
            this.btnExport.DisableImage = null;
            this.btnExport.GroupId = "";
            this.btnExport.Image = global::UI.Properties.Resources.r_btn_export;
            this.btnExport.Location = new System.Drawing.Point(45, 251);
            this.btnExport.MouseDownImage = global::UI.Properties.Resources.r_btn_export_down;
            this.btnExport.MouseEnterImage = global::UI.Properties.Resources.r_btn_export_enter;
            this.btnExport.Name = "btnExport";
            this.btnExport.SingleCheck = false;
            this.btnExport.Size = new System.Drawing.Size(90, 42);
            this.btnExport.TabIndex = 11;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // picMp4Text
            // 
            this.picMp4Text.BackColor = System.Drawing.Color.Transparent;
            this.picMp4Text.BackgroundImage = global::UI.Properties.Resources.r_pic_mp4;
            this.picMp4Text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picMp4Text.Location = new System.Drawing.Point(89, 99);
            this.picMp4Text.Name = "picMp4Text";
            this.picMp4Text.Size = new System.Drawing.Size(36, 22);
            this.picMp4Text.TabIndex = 12;
            this.picMp4Text.TabStop = false;
            // 
            // picGifText
            // 
            this.picGifText.BackColor = System.Drawing.Color.Transparent;
            this.picGifText.BackgroundImage = global::UI.Properties.Resources.r_pic_gif;
            this.picGifText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picGifText.Location = new System.Drawing.Point(89, 148);
            this.picGifText.Name = "picGifText";
            this.picGifText.Size = new System.Drawing.Size(36, 22);
            this.picGifText.TabIndex = 13;
            this.picGifText.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;           
            this.pnlTitle.Controls.Add(this.btnClose);            
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(316, 50);
            this.pnlTitle.TabIndex = 25;
            //            
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(283, 12);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 24;
            this.btnClose.Click += new System.EventHandler(CloseButton_Click);
            // 
            // AnimationExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_export_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(316, 330);            
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.picGifText);
            this.Controls.Add(this.picMp4Text);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picGif);
            this.Controls.Add(this.picMp4);
            this.Controls.Add(this.chkMp4);
            this.Controls.Add(this.chkGif);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnimationExportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AnimationExportForm";
            this.TitleCtrl = pnlTitle;
            this.Load += new System.EventHandler(this.AnimationExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picMp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMp4Text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGifText)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Panel pnlTitle;
        private UserControls.ButtonLabel btnClose;
        /// <summary>
        /// Lives as long as the form, so a SelectedPath set on one Export click is still there on
        /// the next.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox chkGif;
        private CheckBox chkMp4;
        private PictureBox picMp4;
        private PictureBox picGif;
        private UserControls.ButtonLabel btnCancel;
        private UserControls.ButtonLabel btnExport;
        private PictureBox picMp4Text;
        private PictureBox picGifText;

        public AnimationExportForm()
        {
            this.InitializeComponent();                       

            // Runs after InitializeComponent so the controls already exist; the settings file is
            // "AnimationExportForm.xml".
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");
            // Comes after the settings load, so the message text replaces any caption set by the
            // designer or the settings file.
            this.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M027);
        }                

        /// <summary>
        /// Only the cursor changes; it is set before the export call and restored by HideProgress
        /// right after it.
        /// </summary>
        public void ShowProgress()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        public void HideProgress()
        {
            this.Cursor = Cursors.Default;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // At least one format is required; otherwise warn and never open the folder picker.
            if (!chkMp4.Checked && !chkGif.Checked)
            {
                MessageService.MessageOutput.ShowDialog(this, MessageService.MessageOutput.W013);
                return;
            }

            // With no saved folder, the picker keeps its own default path.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.sExportFolder))
            {
                this.folderBrowserDialog1.SelectedPath = Properties.Settings.Default.sExportFolder;
            }
            
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {                
                // Stored before exporting, so the folder is offered again next time even if the
                // export fails.
                Properties.Settings.Default.sExportFolder = this.folderBrowserDialog1.SelectedPath;
                // Built fresh on each click, so flags from an earlier attempt never carry over.
                Services.Manager.AnimeManager.ExportParameter export = new Services.Manager.AnimeManager.ExportParameter();
                export.logo = global::UI.Properties.Resources.r_pic_ralrazo_logo;
                export.mark = global::UI.Properties.Resources.r_pic_export_mark;
                export.FilePath = this.folderBrowserDialog1.SelectedPath;
                // Flags are OR-ed, so ticking both requests GIF | MP4 in one export.
                if (chkGif.Checked)
                {
                    export.mode |= Services.Manager.AnimeManager.ExportMode.GIF;
                }
                if (chkMp4.Checked)
                {
                    export.mode |= Services.Manager.AnimeManager.ExportMode.MP4;
                }

                this.ShowProgress();
                // parameters[0] starts as E008 and WaitCallback replaces it with ExportAnime's result. An
                // empty string means success, so if the callback never writes, the export counts
                // as failed.
                object[] parameters = { MessageService.MessageOutput.E008, export };
                this.StartWaitCallback(WaitCallback, parameters);
                this.HideProgress();

                // This read assumes StartWaitCallback returns only after WaitCallback has
                // finished.
                string result = parameters[0].ToString();
                // For example, if ExportAnime returns "", the dialog closes; any other text keeps
                // it open so the user can try again.
                if (string.IsNullOrEmpty(result))
                {
                    this.Close();
                }
                else
                {
                    // The same E008 message is shown whatever non-empty text came back; the
                    // returned text itself is not displayed.
                    MessageService.MessageOutput.ShowDialog(this, MessageService.MessageOutput.E008);
                }
            }
            
        }

        /// <summary>
        /// Does the export itself and writes only slot 0, which btnExport_Click turns into a
        /// string, treating empty as success.
        /// </summary>
        protected void WaitCallback(object state)
        {
            // state is the two-slot array built in btnExport_Click: [0] carries the result out,
            // [1] carries the export parameters in.
            object[] parameters = (object[])state;
            Services.Manager.AnimeManager.ExportParameter export = (Services.Manager.AnimeManager.ExportParameter)parameters[1];
            parameters[0] = Services.Manager.AnimeManager.GetInstance().ExportAnime(export);
        }

        /// <summary>
        /// The picture boxes act as the visible check boxes. A click toggles the real CheckBox,
        /// whose CheckedChanged handler swaps the image.
        /// </summary>
        private void picGif_Click(object sender, EventArgs e)
        {
            chkGif.Checked = !chkGif.Checked;
        }

        private void picMp4_Click(object sender, EventArgs e)
        {
            chkMp4.Checked = !chkMp4.Checked;
        }

        private void chkGif_CheckedChanged(object sender, EventArgs e)
        {
            if (chkGif.Checked)
            {
                picGif.Image = global::UI.Properties.Resources.r_chk_checked;
            }
            else
            {
                picGif.Image = global::UI.Properties.Resources.r_chk_notchecked;
            }
        }

        private void chkMp4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMp4.Checked)
            {
                picMp4.Image = global::UI.Properties.Resources.r_chk_checked;
            }
            else
            {
                picMp4.Image = global::UI.Properties.Resources.r_chk_notchecked;
            }
        }

        /// <summary>
        /// GIF starts false, so setting it false again raises no CheckedChanged, and picGif keeps
        /// its designer background image.
        /// </summary>
        private void AnimationExportForm_Load(object sender, EventArgs e)
        {
            this.chkGif.Checked = false;
            // MP4 is the default. Setting it to true raises chkMp4_CheckedChanged, which draws the
            // checked image.
            this.chkMp4.Checked = true;
        }        
    }
}
