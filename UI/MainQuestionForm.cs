/*
 * A borderless dialog whose Load handler copies two stored settings into hidden controls and then
 * paints the matching picture boxes. Clicks on the pictures change the hidden radio buttons or
 * check box, and their CheckedChanged handlers repaint the pictures. The "don't ask again" flag is
 * written to the settings on every change, while the tray choice is written only when OK is
 * pressed. The constructor must call InitializeComponent before the XML-based control setup,
 * because that step relies on the form's Name.
 */
namespace UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Util;
    using MessageService;
    using UserControls;
    using ButtonLabel = UserControls.ButtonLabel;
    using UI.Properties;

    /// <summary>
    /// Dialog asking whether closing the main window minimises to the tray or exits. The real radio
    /// buttons and check box are hidden. The picture boxes beside them are what the user sees and
    /// clicks, and each CheckedChanged handler swaps the matching picture.
    /// </summary>
    public class MainQuestionForm : BaseForm
    {
        #region Field

        private System.ComponentModel.IContainer components;
        private RadioButton radToTray;
        private RadioButton radClose;
        private CheckBox chkNotQuestion;
        private PictureBox picA;
        private PictureBox picB;
        private PictureBox picC;
        private PictureBox picD;
        private PictureBox picToTray;
        private PictureBox picClose;
        private ButtonLabel butOK;
        private PictureBox picNotQuestion;
        private Panel pnlTitle;
        private ButtonLabel btnClose;

        #endregion

        #region  构造函数

        public MainQuestionForm()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because Name is only set there, giving
            // "MainQuestionForm.xml".
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");
            // Set last, so this message text replaces the designer's placeholder "QuestionForm"
            // and any title applied by the setup call above.
            this.Text = MessageOutput.GetMessageById(MessageOutput.M030);

        }

        #endregion

        #region  方法

        private void chkNotQuestion_CheckedChanged(object sender, EventArgs e)
        {
            // Stored at once, so the "don't ask again" choice is kept even when the dialog is
            // closed without OK.
            Settings.Default.IsChkNotQuestion = this.chkNotQuestion.Checked;
            // The picture box is the only visible part of the check box, so it must follow Checked
            // on every change.
            if (this.chkNotQuestion.Checked)
            {
                this.picNotQuestion.Image = Resources.r_chk_checked;
            }
            else
            {
                this.picNotQuestion.Image = Resources.r_chk_notchecked;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The tray choice is stored only here, on OK. Exiting is simply its complement, so it
            // needs no setting of its own.
            Settings.Default.IsChkCloseToTray = this.radToTray.Checked;
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void MainQuestionForm_Load(object sender, EventArgs e)
        {
            // If the stored value is true, this assignment raises CheckedChanged, which writes the
            // same value back to the settings and sets the picture.
            this.chkNotQuestion.Checked = Settings.Default.IsChkNotQuestion;
            // Both buttons are set explicitly, so exactly one ends up checked whatever the
            // designer's initial state was.
            if (Settings.Default.IsChkCloseToTray)
            {
                this.radToTray.Checked = true;
                this.radClose.Checked = false;
            }
            else
            {
                this.radToTray.Checked = false;
                this.radClose.Checked = true;
            }

            // Pictures are set explicitly because assigning a Checked value equal to the current
            // one raises no CheckedChanged, e.g. when the stored setting is false.
            if (this.chkNotQuestion.Checked)
            {
                this.picNotQuestion.Image = Resources.r_chk_checked;
            }
            else
            {
                this.picNotQuestion.Image = Resources.r_chk_notchecked;
            }
            if (this.radClose.Checked)
            {
                this.picClose.Image = Resources.r_rad_check;
            }
            else
            {
                this.picClose.Image = Resources.r_rad_notcheck;
            }
            if (this.radToTray.Checked)
            {
                this.picToTray.Image = Resources.r_rad_check;
            }
            else
            {
                this.picToTray.Image = Resources.r_rad_notcheck;
            }
        }

        /// <summary>
        /// Runs for both the newly checked and the newly unchecked button. For example, a click on
        /// picClose raises this handler with true and radToTray's handler with false, so both
        /// pictures change together.
        /// </summary>
        private void radClose_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radClose.Checked)
            {
                this.picClose.Image = Resources.r_rad_check;
            }
            else
            {
                this.picClose.Image = Resources.r_rad_notcheck;
            }
        }

        /// <summary>
        /// Mirrors radClose_CheckedChanged; the radio button itself is hidden, so only this picture
        /// shows which choice is selected.
        /// </summary>
        private void radToTray_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radToTray.Checked)
            {
                this.picToTray.Image = Resources.r_rad_check;
            }
            else
            {
                this.picToTray.Image = Resources.r_rad_notcheck;
            }
        }

        private void picToTray_Click(object sender, EventArgs e)
        {
            // Both radio buttons share the form as container, so checking one unchecks the other
            // and both handlers update their pictures.
            this.radToTray.Checked = true;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Clicking the picture of the option that is already selected changes nothing, because
            // Checked is already true and no event is raised.
            this.radClose.Checked = true;
        }

        private void picNotQuestion_Click(object sender, EventArgs e)
        {
            // Toggles the hidden box, so each click flips the setting. Its CheckedChanged handler
            // then saves the setting and swaps the picture.
            this.chkNotQuestion.Checked = !chkNotQuestion.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a modal caller sees Cancel rather than OK.
            this.Close();
        }

        #endregion

        #region 由 Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only non-control components, so it may be null. Controls are
            // disposed through the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainQuestionForm));
            this.radToTray = new System.Windows.Forms.RadioButton();
            this.radClose = new System.Windows.Forms.RadioButton();
            this.chkNotQuestion = new System.Windows.Forms.CheckBox();
            this.picA = new System.Windows.Forms.PictureBox();
            this.picB = new System.Windows.Forms.PictureBox();
            this.picC = new System.Windows.Forms.PictureBox();
            this.picD = new System.Windows.Forms.PictureBox();
            this.picToTray = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.butOK = new UserControls.ButtonLabel();
            this.picNotQuestion = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new UserControls.ButtonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotQuestion)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // radToTray
            // 
            this.radToTray.AutoSize = true;
            this.radToTray.BackColor = System.Drawing.Color.Transparent;
            this.radToTray.Location = new System.Drawing.Point(30, 134);
            this.radToTray.Name = "radToTray";
            this.radToTray.Size = new System.Drawing.Size(14, 13);
            this.radToTray.TabIndex = 1;
            this.radToTray.TabStop = true;
            this.radToTray.UseVisualStyleBackColor = false;
            this.radToTray.Visible = false;
            this.radToTray.CheckedChanged += new System.EventHandler(this.radToTray_CheckedChanged);
            // 
            // radClose
            // 
            this.radClose.AutoSize = true;
            this.radClose.BackColor = System.Drawing.Color.Transparent;
            this.radClose.Location = new System.Drawing.Point(29, 165);
            this.radClose.Name = "radClose";
            this.radClose.Size = new System.Drawing.Size(14, 13);
            this.radClose.TabIndex = 2;
            this.radClose.TabStop = true;
            this.radClose.UseVisualStyleBackColor = false;
            this.radClose.Visible = false;
            this.radClose.CheckedChanged += new System.EventHandler(this.radClose_CheckedChanged);
            // 
            // chkNotQuestion
            // 
            this.chkNotQuestion.AutoSize = true;
            this.chkNotQuestion.BackColor = System.Drawing.Color.Transparent;
            this.chkNotQuestion.Location = new System.Drawing.Point(37, 251);
            this.chkNotQuestion.Name = "chkNotQuestion";
            this.chkNotQuestion.Size = new System.Drawing.Size(15, 14);
            this.chkNotQuestion.TabIndex = 3;
            this.chkNotQuestion.UseVisualStyleBackColor = false;
            this.chkNotQuestion.Visible = false;
            this.chkNotQuestion.CheckedChanged += new System.EventHandler(this.chkNotQuestion_CheckedChanged);
            // 
            // picA
            // 
            this.picA.BackColor = System.Drawing.Color.Transparent;
            this.picA.BackgroundImage = global::UI.Properties.Resources.r_pic_question_a;
            this.picA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picA.Location = new System.Drawing.Point(30, 77);
            this.picA.Name = "picA";
            this.picA.Size = new System.Drawing.Size(246, 25);
            this.picA.TabIndex = 5;
            this.picA.TabStop = false;
            // 
            // picB
            // 
            this.picB.BackColor = System.Drawing.Color.Transparent;
            this.picB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picB.Image = global::UI.Properties.Resources.r_pic_question_b;
            this.picB.Location = new System.Drawing.Point(55, 125);
            this.picB.Name = "picB";
            this.picB.Size = new System.Drawing.Size(147, 28);
            this.picB.TabIndex = 6;
            this.picB.TabStop = false;
            // 
            // picC
            // 
            this.picC.BackColor = System.Drawing.Color.Transparent;
            this.picC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picC.Image = global::UI.Properties.Resources.r_pic_question_c;
            this.picC.Location = new System.Drawing.Point(58, 170);
            this.picC.Name = "picC";
            this.picC.Size = new System.Drawing.Size(100, 28);
            this.picC.TabIndex = 7;
            this.picC.TabStop = false;
            // 
            // picD
            // 
            this.picD.BackColor = System.Drawing.Color.Transparent;
            this.picD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picD.Image = global::UI.Properties.Resources.r_pic_question_d;
            this.picD.Location = new System.Drawing.Point(56, 241);
            this.picD.Name = "picD";
            this.picD.Size = new System.Drawing.Size(100, 28);
            this.picD.TabIndex = 8;
            this.picD.TabStop = false;
            // 
            // picToTray
            // 
            this.picToTray.BackColor = System.Drawing.Color.Transparent;
            this.picToTray.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picToTray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picToTray.Location = new System.Drawing.Point(29, 122);
            this.picToTray.Name = "picToTray";
            this.picToTray.Size = new System.Drawing.Size(25, 28);
            this.picToTray.TabIndex = 9;
            this.picToTray.TabStop = false;
            this.picToTray.Click += new System.EventHandler(this.picToTray_Click);
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::UI.Properties.Resources.r_chk_notchecked;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picClose.Location = new System.Drawing.Point(29, 165);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 28);
            this.picClose.TabIndex = 10;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // butOK
            // 
            this.butOK.BackColor = System.Drawing.Color.Transparent;
            this.butOK.BackGroundImage = global::UI.Properties.Resources.r_btn_confirm;
            this.butOK.Checked = false;
            this.butOK.CheckedImage = null;
            this.butOK.DisableImage = null;
            this.butOK.GroupId = "";
            this.butOK.Image = global::UI.Properties.Resources.r_btn_confirm;
            this.butOK.Location = new System.Drawing.Point(194, 238);
            this.butOK.MouseDownImage = global::UI.Properties.Resources.r_btn_confirm_down;
            this.butOK.MouseEnterImage = global::UI.Properties.Resources.r_btn_confirm_enter;
            this.butOK.Name = "butOK";
            this.butOK.SingleCheck = false;
            this.butOK.Size = new System.Drawing.Size(91, 39);
            this.butOK.TabIndex = 11;
            this.butOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picNotQuestion
            // 
            this.picNotQuestion.BackColor = System.Drawing.Color.Transparent;
            this.picNotQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picNotQuestion.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.picNotQuestion.Location = new System.Drawing.Point(30, 239);
            this.picNotQuestion.Name = "picNotQuestion";
            this.picNotQuestion.Size = new System.Drawing.Size(27, 28);
            this.picNotQuestion.TabIndex = 12;
            this.picNotQuestion.TabStop = false;
            this.picNotQuestion.Click += new System.EventHandler(this.picNotQuestion_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(316, 42);
            this.pnlTitle.TabIndex = 25;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(281, 6);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MainQuestionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_question_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(316, 305);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.picNotQuestion);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.picToTray);
            this.Controls.Add(this.picD);
            this.Controls.Add(this.picC);
            this.Controls.Add(this.picB);
            this.Controls.Add(this.picA);
            this.Controls.Add(this.chkNotQuestion);
            this.Controls.Add(this.radClose);
            this.Controls.Add(this.radToTray);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainQuestionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuestionForm";
            this.TitleCtrl = this.pnlTitle;
            this.Load += new System.EventHandler(this.MainQuestionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotQuestion)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
