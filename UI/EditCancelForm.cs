/*
 * A borderless dialog shown over the shared animation editor that decides what happens when
 * editing is abandoned. The confirm button saves first only if the toggle is checked. It then
 * stops playback, clears the touch mode and closes the dialog. Finally it either closes the editor
 * in edit mode or re-activates it and starts over on the new panel. Cancel and the close button
 * only dismiss the dialog. The constructor applies XML control settings and hides the toggle for
 * one anime type in edit mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;
using UserControls;
using ButtonLabel = UserControls.ButtonLabel;
using Services.Manager;
using Info;
using MessageService;

namespace UI
{
	/// <summary>
	/// EditCancelForm 的摘要说明。
	/// </summary>
	public class EditCancelForm : BaseForm
	{
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblSavaAsDraft;
        private ButtonLabel lblSaveDraft;
        private ButtonLabel lblCancelDraft;
        private ButtonLabel lblClose;
        private System.Windows.Forms.Panel pnlTitle;
        private ButtonLabel chkDraft;
        private PictureBox picCancelDescription;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // The components field starts as null, so the check skips disposal when the designer
            // never created a container.
            if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCancelForm));
			this.lblSavaAsDraft = new System.Windows.Forms.Label();
			this.lblSaveDraft = new UserControls.ButtonLabel();
			this.lblCancelDraft = new UserControls.ButtonLabel();
			this.lblClose = new UserControls.ButtonLabel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.chkDraft = new UserControls.ButtonLabel();
			this.picCancelDescription = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picCancelDescription)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSavaAsDraft
			// 
			this.lblSavaAsDraft.BackColor = System.Drawing.Color.Transparent;
			this.lblSavaAsDraft.Image = global::UI.Properties.Resources.r_lblSavaAsDraft;
			this.lblSavaAsDraft.Location = new System.Drawing.Point(69, 185);
			this.lblSavaAsDraft.Name = "lblSavaAsDraft";
			this.lblSavaAsDraft.Size = new System.Drawing.Size(75, 18);
			this.lblSavaAsDraft.TabIndex = 0;
			this.lblSavaAsDraft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSaveDraft
			// 
			this.lblSaveDraft.BackColor = System.Drawing.Color.Transparent;
			this.lblSaveDraft.BackGroundImage = global::UI.Properties.Resources.r_btn_confirm;
			this.lblSaveDraft.Checked = false;
			this.lblSaveDraft.CheckedImage = null;
			this.lblSaveDraft.DisableImage = null;
			this.lblSaveDraft.GroupId = "";
			this.lblSaveDraft.Image = global::UI.Properties.Resources.r_btn_confirm;
			this.lblSaveDraft.Location = new System.Drawing.Point(43, 235);
			this.lblSaveDraft.MouseDownImage = global::UI.Properties.Resources.r_btn_confirm_down;
			this.lblSaveDraft.MouseEnterImage = global::UI.Properties.Resources.r_btn_confirm_enter;
			this.lblSaveDraft.Name = "lblSaveDraft";
			this.lblSaveDraft.SingleCheck = false;
			this.lblSaveDraft.Size = new System.Drawing.Size(90, 36);
			this.lblSaveDraft.TabIndex = 2;
			this.lblSaveDraft.Click += new System.EventHandler(this.lblSaveDraft_Click);
			// 
			// lblCancelDraft
			// 
			this.lblCancelDraft.BackColor = System.Drawing.Color.Transparent;
			this.lblCancelDraft.BackGroundImage = global::UI.Properties.Resources.r_btn_cancel;
			this.lblCancelDraft.Checked = false;
			this.lblCancelDraft.CheckedImage = null;
			this.lblCancelDraft.DisableImage = null;
			this.lblCancelDraft.GroupId = "";
			this.lblCancelDraft.Image = global::UI.Properties.Resources.r_btn_cancel;
			this.lblCancelDraft.Location = new System.Drawing.Point(181, 235);
			this.lblCancelDraft.MouseDownImage = global::UI.Properties.Resources.r_btn_cancel_down;
			this.lblCancelDraft.MouseEnterImage = global::UI.Properties.Resources.r_btn_cancel_enter;
			this.lblCancelDraft.Name = "lblCancelDraft";
			this.lblCancelDraft.SingleCheck = false;
			this.lblCancelDraft.Size = new System.Drawing.Size(90, 36);
			this.lblCancelDraft.TabIndex = 3;
			this.lblCancelDraft.Click += new System.EventHandler(this.lblCancelDraft_Click);
			// 
			// lblClose
			// 
			this.lblClose.BackColor = System.Drawing.Color.Transparent;
			this.lblClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
			this.lblClose.Checked = false;
			this.lblClose.CheckedImage = null;
			this.lblClose.DisableImage = null;
			this.lblClose.GroupId = "";
			this.lblClose.Image = global::UI.Properties.Resources.r_btn_close;
			this.lblClose.Location = new System.Drawing.Point(274, 7);
			this.lblClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
			this.lblClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
			this.lblClose.Name = "lblClose";
			this.lblClose.SingleCheck = false;
			this.lblClose.Size = new System.Drawing.Size(30, 28);
			this.lblClose.TabIndex = 4;
			this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(316, 38);
			this.pnlTitle.TabIndex = 5;
			// 
			// chkDraft
			// 
			this.chkDraft.BackColor = System.Drawing.Color.Transparent;
			this.chkDraft.BackGroundImage = global::UI.Properties.Resources.r_chk_notchecked;
			this.chkDraft.Checked = false;
			this.chkDraft.CheckedImage = global::UI.Properties.Resources.r_chk_checked;
			this.chkDraft.DisableImage = null;
			this.chkDraft.GroupId = "";
			this.chkDraft.Image = global::UI.Properties.Resources.r_chk_notchecked;
			this.chkDraft.Location = new System.Drawing.Point(41, 183);
			this.chkDraft.MouseDownImage = global::UI.Properties.Resources.r_chk_notchecked;
			this.chkDraft.MouseEnterImage = global::UI.Properties.Resources.r_chk_notchecked;
			this.chkDraft.Name = "chkDraft";
			this.chkDraft.SingleCheck = false;
			this.chkDraft.Size = new System.Drawing.Size(25, 20);
			this.chkDraft.TabIndex = 6;
			this.chkDraft.Click += new System.EventHandler(this.chkDraft_Click);
			// 
			// picCancelDescription
			// 
			this.picCancelDescription.BackColor = System.Drawing.Color.Transparent;
			this.picCancelDescription.BackgroundImage = global::UI.Properties.Resources.r_pic_cancle_description1;
			this.picCancelDescription.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picCancelDescription.Location = new System.Drawing.Point(34, 56);
			this.picCancelDescription.Name = "picCancelDescription";
			this.picCancelDescription.Size = new System.Drawing.Size(239, 97);
			this.picCancelDescription.TabIndex = 7;
			this.picCancelDescription.TabStop = false;
			// 
			// EditCancelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = global::UI.Properties.Resources.r_pic_cancle_bg;
			this.ClientSize = new System.Drawing.Size(316, 307);
			this.Controls.Add(this.picCancelDescription);
			this.Controls.Add(this.chkDraft);
			this.Controls.Add(this.lblClose);
			this.Controls.Add(this.lblCancelDraft);
			this.Controls.Add(this.lblSaveDraft);
			this.Controls.Add(this.lblSavaAsDraft);
			this.Controls.Add(this.pnlTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EditCancelForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AnimationDraftSaveForm";
			this.TitleCtrl = this.pnlTitle;
			((System.ComponentModel.ISupportInitialize)(this.picCancelDescription)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public EditCancelForm()
		{
			InitializeComponent();

			// The settings file name comes from the form's Name, giving "EditCancelForm.xml", so
			// renaming the form changes which file is read.
			FormControlsSetting.SetFormControls(this, this.Name + ".xml");
            // This replaces the designer's placeholder Text with message M029.
            this.Text = MessageOutput.GetMessageById(MessageOutput.M029, null);

            // In edit mode with anime type 1 there is no draft option, so chkDraft stays unchecked
            // and saving never happens. The description image is swapped and moved down 40 pixels
            // into the freed space.
            if (AnimationEditForm.CommonAnimationEditForm.isEdit && AnimeInfo.TYPE_AVA == AnimeManager.GetInstance().GetAnime().type)
            {
                lblSavaAsDraft.Visible = false;
                chkDraft.Visible = false;

                picCancelDescription.BackgroundImage = global::UI.Properties.Resources.r_pic_cancle_description2;
                picCancelDescription.Top += 40;
            }
		}

		#region control's event
		private void lblSaveDraft_Click(object sender, System.EventArgs e)
		{
            //如果选择保存草稿
            if (chkDraft.Checked)
            {
                // Timestamp of 14 digits, to the second, passed to Save with the list.
                string time = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                ArrayList list = new ArrayList();
                // The list holds a single entry, AnimeInfo.TYPE_WK, alongside the timestamp.
                list.Add(AnimeInfo.TYPE_WK);
                // The editor's result becomes OK only when saving succeeds. A failed save still
                // falls through to stop and close below.
                if (Manager.Save(list, time))
                {
                    AnimationEditForm.CommonAnimationEditForm.DialogResult = DialogResult.OK;
                }
            }

            // Playback stops whether or not a draft was saved.
            Manager.Stop();

            Manager.SetTouchKubun(AnimeManager.T_NONE);
            // This dialog closes first, so the editor can be closed or re-activated afterwards.
            this.Close();

            // isEdit is read after this dialog has closed. When true, the editor closes; otherwise
            // it is reused with reset info, restarted playback and the NEW panel.
            if (AnimationEditForm.CommonAnimationEditForm.isEdit)
            {
                AnimationEditForm.CommonAnimationEditForm.Close();
            }
            else
            {
                AnimationEditForm.CommonAnimationEditForm.Activate();
                
                Manager.ResetAnimeInfo();
                Manager.Play(true);
                AnimationEditForm.CommonAnimationEditForm.SetPanel(Constants.NEW);
            }
		}

		/// <summary>
		/// Nothing is saved or stopped here, so the editor stays exactly as it was.
		/// </summary>
		private void lblCancelDraft_Click(object sender, EventArgs e)
		{
            this.Close();
		}

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkDraft_Click(object sender, EventArgs e)
        {
            // The click handler toggles the check state itself.
            chkDraft.Checked = !chkDraft.Checked;
        }
        #endregion
    }
}
