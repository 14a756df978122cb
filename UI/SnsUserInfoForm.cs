/*
 * Shows the logged-in user's profile in a borderless dialog and lets the user change the nickname
 * and gender. Load copies the UserInfo held by LoginUserManager into the controls. The OK handler
 * then validates the nickname through CheckNickNameData and GetTextLength before writing both
 * values back into the UserInfo read at load. The three radio buttons hold the gender choice,
 * while picture boxes placed in front of them take the clicks and show check images that
 * RadioButton_CheckedChanged keeps in step. The home page label, once filled, opens a members URL
 * built from the session's login data.
 */
namespace UI
{
    using DataManager.Bean;
    using MessageService;
    using Services;
    using Services.Manager;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Util;

    /// <summary>
    /// Profile dialog. Only the nickname and gender are editable, and OK returns DialogResult.OK
    /// after storing them.
    /// </summary>
    public class SnsUserInfoForm : BaseForm
    {
        /// <summary>
        /// Stored gender codes. Load shows any other value, including null, as the secret option.
        /// </summary>
        private const string GENDER_MAN = "0";

        private const string GENDER_WOMAN = "1";

        /// <summary>
        /// Only btnOk_Click writes this value, and Load reaches the secret option for it only
        /// through its final else branch.
        /// </summary>
        private const string GENDER_SECRET = "X";

        /// <summary>
        /// Set in Load from the login manager and both read and written by btnOk_Click, so the
        /// handlers rely on Load having run first.
        /// </summary>
        private UserInfo mUserInfo;

         private AnimationMainFormService mService;

        /// <summary>
        /// Allows only ASCII digits and letters plus two ranges of CJK ideographs, so spaces and
        /// punctuation are rejected. The + makes an empty string fail.
        /// </summary>
        private Regex nicknameRegex = new Regex("^[0-9A-Za-z\u4e00-\u9fa5\uf900-\ufa2d]+$");

        private System.ComponentModel.IContainer components;
        private UserControls.FixFontLabel txtMail;
        /// <summary>
        /// The three radio buttons share the form as their parent, so checking one clears the
        /// others and fires CheckedChanged on both.
        /// </summary>
        private System.Windows.Forms.RadioButton radSecret;
        private System.Windows.Forms.RadioButton radWoman;
        private System.Windows.Forms.RadioButton radMan;
        private UserControls.FixFontLabel labSex;
        private UserControls.FixFontLabel txtRemainSpace;
        private UserControls.FixFontLabel txtRemainCoin;
        private System.Windows.Forms.TextBox txtNickName;
        private UserControls.FixFontLabel txtUserName;
        private System.Windows.Forms.PictureBox picHead;
        private UserControls.ButtonLabel btnClose;
        private UserControls.FixFontLabel labNickName;
        private UserControls.FixFontLabel labUserName;
        private UserControls.FixFontLabel labRemainingSpace;
        private UserControls.FixFontLabel labRemainingCoin;
        private UserControls.FixFontLabel labHomePage;
        private UserControls.FixFontLabel labMail;
        private UserControls.ButtonLabel btnOk;
        private UserControls.ButtonLabel btnCannel;
        private System.Windows.Forms.Panel panelTitle;
        /// <summary>
        /// A label, not a LinkLabel, so its link behaviour comes only from the Click handler and
        /// the cursor set in Load.
        /// </summary>
        private UserControls.FixFontLabel likHomePage;
        /// <summary>
        /// picSecret, picWoman and picMan show the check state, and the picTxt boxes carry the
        /// option captions as background images.
        /// </summary>
        private System.Windows.Forms.PictureBox picSecret;
        private System.Windows.Forms.PictureBox picWoman;
        private System.Windows.Forms.PictureBox picMan;
        private System.Windows.Forms.PictureBox picTxtSecret;
        private System.Windows.Forms.PictureBox picTxtWoman;
        private System.Windows.Forms.PictureBox picTxtMan;


        /// <summary>
        /// constructor
        /// </summary>
        public SnsUserInfoForm()
        {
            // Must come first, because it creates every control that the following lines and the
            // Load handler touch.
            InitializeComponent();
            // Replaces the designer's title with message M026.
            this.Text = MessageOutput.GetMessageById(MessageOutput.M026, null);

            // Load calls Focus again once the form loads.
            this.txtNickName.Focus();
        }

        //-----------------------------------------------------------
        // Evnet Handler Implementation
        //-----------------------------------------------------------

        /// <summary>
        /// load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserInformationSet_Load(object sender, System.EventArgs e)
        {
            this.mService = new AnimationMainFormService();
            // Precondition: a user is logged in, because the lines below read userInfo's members
            // with no null check.
            this.mUserInfo = LoginUserManager.getInstance().userInfo;

            this.txtUserName.Text = this.mUserInfo.userName;

            this.txtNickName.Text = this.mUserInfo.nickName;

            this.txtRemainCoin.Text = this.mUserInfo.gold.ToString();

            this.txtRemainSpace.Text = this.mUserInfo.memorySpace;

            // With no mail, the label keeps its designer text, and InitializeComponent sets none.
            if (!string.IsNullOrEmpty(this.mUserInfo.mail))
            {
                this.txtMail.Text = this.mUserInfo.mail;
            }

            // homePage is an object carrying a Value, so both the object and its Value are checked
            // before use.
            if (this.mUserInfo.homePage != null && !string.IsNullOrEmpty(this.mUserInfo.homePage.Value))
            {
                this.likHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
                // This text is what likHomePage_Clicked tests, so filling it is what turns the
                // click on.
                this.likHomePage.Text = this.mUserInfo.homePage.Value;
            }
            else
            {
                // The designer sets a hand cursor, so it is reset here when there is no home page
                // to open.
                this.likHomePage.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // Each branch sets all three buttons explicitly, so the result does not depend on the
            // designer's initial state.
            if (this.mUserInfo.gender == GENDER_MAN)
            {
                this.radMan.Checked = true;
                this.radWoman.Checked = false;
                this.radSecret.Checked = false;
            }
            else if (this.mUserInfo.gender == GENDER_WOMAN)
            {
                this.radMan.Checked = false;
                this.radWoman.Checked = true;
                this.radSecret.Checked = false;
            }
            else
            {
                this.radMan.Checked = false;
                this.radWoman.Checked = false;
                this.radSecret.Checked = true;
            }

            // With no path, the designer's default portrait stays.
            if (!string.IsNullOrEmpty(this.mUserInfo.portraitPath))
            {
                // ImageLocation makes the PictureBox load the image from this path in place of the
                // default portrait.
                this.picHead.ImageLocation = this.mUserInfo.portraitPath;
            }

            this.txtNickName.Focus();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCannel_Click(object sender, System.EventArgs e)
        {
            // On a modal form, setting DialogResult already closes it. Close also covers the form
            // being shown modelessly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string checkMessage = string.Empty;

            // The empty case is caught here so it reports W001 rather than the W011 that
            // CheckNickNameData would return for an empty string.
            if (string.IsNullOrEmpty(this.txtNickName.Text))
            {
                // M005 is passed as the message argument for both nickname errors below.
                MessageOutput.ShowDialog(this, MessageOutput.W001, new string[] { MessageOutput.M005 });
                this.txtNickName.Focus();
                return;
            }

            // checkMessage now holds a message id, or an empty string when the nickname passes.
            checkMessage = this.CheckNickNameData(this.txtNickName.Text);
            if (!string.IsNullOrEmpty(checkMessage))
            {
                MessageOutput.ShowDialog(this, checkMessage, new string[] { MessageOutput.M005 });
                this.txtNickName.Focus();
                return;
            }

            // mUserInfo is only written after both checks pass, so Cancel or a failed check leaves
            // it untouched.
            this.mUserInfo.nickName = this.txtNickName.Text;

            // Load always checks one option, so one of these branches runs.
            if (this.radMan.Checked)
            {
                // The constants written here are the same codes Load compares against, so a saved
                // choice shows again on the next open.
                this.mUserInfo.gender = GENDER_MAN;
            }
            else if (this.radWoman.Checked)
            {
                this.mUserInfo.gender = GENDER_WOMAN;
            }
            else if (this.radSecret.Checked)
            {
                this.mUserInfo.gender = GENDER_SECRET;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btn Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Sets no DialogResult. A modal form closed this way reports Cancel.
            this.Close();
        }

        /// <summary>
        /// link home page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void likHomePage_Clicked(object sender, System.EventArgs e)
        {
            // The text is only set when Load found a home page, so with none the click does
            // nothing. The URL opened is not the displayed text but is built from the session's
            // login name, id and session key.
            if (!string.IsNullOrEmpty(this.likHomePage.Text))
            {
                // Reads the login manager again instead of mUserInfo, so the URL uses the
                // session's current values.
                String loginId = LoginUserManager.getInstance().userInfo.userName;
                String userId = LoginUserManager.getInstance().userInfo.userId;
                String skey = LoginUserManager.getInstance().sessionKey;

                // The login name is appended straight after BACK_MEMBERS_URL, and id, skey and a
                // fixed client=4 follow as query parameters.
                string url = Constants.ROOT + Constants.BACK_MEMBERS_URL + loginId + "&id=" + userId + "&skey=" + skey + "&client=4";
                // Help.ShowHelp is given a URL here, so the system opens that address rather than
                // a help file.
                Help.ShowHelp(this, url);
            }
        }

        /// <summary>
        /// The picture boxes sit over the radio buttons, so clicks on them select the matching
        /// option. The other options clear because all three buttons share the form as container.
        /// </summary>
        private void picMan_Click(object sender, System.EventArgs e)
        {
            // If the button is already checked, this changes nothing and no CheckedChanged event
            // fires.
            this.radMan.Checked = true;
        }

        private void picWoman_Click(object sender, System.EventArgs e)
        {
            this.radWoman.Checked = true;
        }

        private void picSecret_Click(object sender, System.EventArgs e)
        {
            this.radSecret.Checked = true;
        }

        /// <summary>
        /// A change fires for both the button losing and the button gaining the check, so all three
        /// images are refreshed each time. Load's first selection fires this and replaces the
        /// designer's initial images.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Reads the Checked state of all three buttons instead of using sender, so either of
            // the two events for one change leaves the images correct.
            if (this.radMan.Checked)
            {
                picMan.Image = global::UI.Properties.Resources.r_rad_check;
            }
            else
            {
                picMan.Image = global::UI.Properties.Resources.r_rad_notcheck;
            }

            if (this.radWoman.Checked)
            {
                picWoman.Image = global::UI.Properties.Resources.r_rad_check;
            }
            else
            {
                picWoman.Image = global::UI.Properties.Resources.r_rad_notcheck;
            }

            if (this.radSecret.Checked)
            {
                picSecret.Image = global::UI.Properties.Resources.r_rad_check;
            }
            else
            {
                picSecret.Image = global::UI.Properties.Resources.r_rad_notcheck;
            }
        }

        /// <summary>
        /// check Nick Name
        /// </summary>
        /// <param name="nickName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string CheckNickNameData(string nickName)
        {
            // Returns an empty string when the nickname passes. Otherwise it returns W011 for a
            // disallowed character or W012 when the name is too long. Length is only checked after
            // the characters pass.
            string checkMessage = string.Empty;
            // Both the match and the length are always computed, but the length only matters when
            // the match succeeds.
            bool isMatch = nicknameRegex.IsMatch(nickName);
            int length = this.GetTextLength(nickName);

            if (isMatch)
            {
                // With that weighting, 16 allows at most 8 ideographs or 16 letters and digits.
                if (length > 16)
                {
                    checkMessage = MessageOutput.W012;
                }
            }
            else
            {
                checkMessage = MessageOutput.W011;
            }

            return checkMessage;
        }

        /// <summary>
        /// Gets the length of the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public int GetTextLength(string text)
        {
            // Each CJK ideograph counts 2 and each ASCII letter or digit counts 1. A CJK ideograph
            // is 3 bytes in UTF-8 and 1 in ASCII, so it adds 2 to the difference and 1 to
            // byteLengthFull. Example: "ab中文" gives UTF-8 8 and ASCII 4, so full = 2, half = 2 and
            // the result is 6. text must not be null.
            int byteLengthFull = (Encoding.UTF8.GetByteCount(text) - Encoding.ASCII.GetByteCount(text)) / 2;
            int byteLengthHalf = Encoding.ASCII.GetByteCount(text) - byteLengthFull;
            // The result is only used when the regex matched, so every character is either 1 byte
            // or a 3-byte ideograph in UTF-8, the case this formula assumes. For "abc" the result
            // is (3 − 3) / 2 = 0 full, 3 half, 3 in total.
            return byteLengthFull * 2 + byteLengthHalf;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from a finalizer, and managed objects such as
            // components must not be touched then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases the form's own resources after this class's components are
            // disposed.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnsUserInfoForm));
            this.picTxtSecret = new System.Windows.Forms.PictureBox();
            this.picTxtWoman = new System.Windows.Forms.PictureBox();
            this.picTxtMan = new System.Windows.Forms.PictureBox();
            this.picSecret = new System.Windows.Forms.PictureBox();
            this.picWoman = new System.Windows.Forms.PictureBox();
            this.picMan = new System.Windows.Forms.PictureBox();
            this.likHomePage = new UserControls.FixFontLabel();
            this.btnClose = new UserControls.ButtonLabel();
            this.btnCannel = new UserControls.ButtonLabel();
            this.btnOk = new UserControls.ButtonLabel();
            this.labHomePage = new UserControls.FixFontLabel();
            this.labMail = new UserControls.FixFontLabel();
            this.labRemainingSpace = new UserControls.FixFontLabel();
            this.labRemainingCoin = new UserControls.FixFontLabel();
            this.labNickName = new UserControls.FixFontLabel();
            this.labUserName = new UserControls.FixFontLabel();
            this.txtMail = new UserControls.FixFontLabel();
            this.labSex = new UserControls.FixFontLabel();
            this.txtRemainSpace = new UserControls.FixFontLabel();
            this.txtRemainCoin = new UserControls.FixFontLabel();
            this.txtNickName = new System.Windows.Forms.TextBox();
            this.txtUserName = new UserControls.FixFontLabel();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.radMan = new System.Windows.Forms.RadioButton();
            this.radWoman = new System.Windows.Forms.RadioButton();
            this.radSecret = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtSecret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtWoman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSecret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWoman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            this.SuspendLayout(); 
            // 
            // picTxtSecret
            // 
            this.picTxtSecret.BackColor = System.Drawing.Color.Transparent;
            this.picTxtSecret.BackgroundImage = global::UI.Properties.Resources.r_pic_Secret;
            this.picTxtSecret.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picTxtSecret.Location = new System.Drawing.Point(236, 168);
            this.picTxtSecret.Name = "picTxtSecret";
            this.picTxtSecret.Size = new System.Drawing.Size(35, 20);
            this.picTxtSecret.TabIndex = 42;
            this.picTxtSecret.TabStop = false;
            // 
            // picTxtWoman
            // 
            this.picTxtWoman.BackColor = System.Drawing.Color.Transparent;
            this.picTxtWoman.BackgroundImage = global::UI.Properties.Resources.r_pic_woman;
            this.picTxtWoman.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picTxtWoman.Location = new System.Drawing.Point(174, 168);
            this.picTxtWoman.Name = "picTxtWoman";
            this.picTxtWoman.Size = new System.Drawing.Size(30, 20);
            this.picTxtWoman.TabIndex = 41;
            this.picTxtWoman.TabStop = false;
            // 
            // picTxtMan
            // 
            this.picTxtMan.BackColor = System.Drawing.Color.Transparent;
            this.picTxtMan.BackgroundImage = global::UI.Properties.Resources.r_pic_man;
            this.picTxtMan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picTxtMan.Location = new System.Drawing.Point(117, 168);
            this.picTxtMan.Name = "picTxtMan";
            this.picTxtMan.Size = new System.Drawing.Size(30, 20);
            this.picTxtMan.TabIndex = 40;
            this.picTxtMan.TabStop = false;
            // 
            // picSecret
            // 
            this.picSecret.BackColor = System.Drawing.Color.Transparent;
            this.picSecret.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.picSecret.Location = new System.Drawing.Point(216, 170);
            this.picSecret.Name = "picSecret";
            this.picSecret.Size = new System.Drawing.Size(15, 15);
            this.picSecret.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSecret.TabIndex = 39;
            this.picSecret.TabStop = false;
            this.picSecret.Click += new System.EventHandler(this.picSecret_Click);
            // 
            // picWoman
            // 
            this.picWoman.BackColor = System.Drawing.Color.Transparent;
            this.picWoman.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.picWoman.Location = new System.Drawing.Point(157, 170);
            this.picWoman.Name = "picWoman";
            this.picWoman.Size = new System.Drawing.Size(15, 15);
            this.picWoman.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picWoman.TabIndex = 38;
            this.picWoman.TabStop = false;
            this.picWoman.Click += new System.EventHandler(this.picWoman_Click);
            // 
            // picMan
            // 
            this.picMan.BackColor = System.Drawing.Color.Transparent;
            this.picMan.Image = global::UI.Properties.Resources.r_chk_notchecked;
            this.picMan.Location = new System.Drawing.Point(100, 170);
            this.picMan.Name = "picMan";
            this.picMan.Size = new System.Drawing.Size(15, 15);
            this.picMan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMan.TabIndex = 37;
            this.picMan.TabStop = false;
            this.picMan.Click += new System.EventHandler(this.picMan_Click);
            // 
            // likHomePage
            // 
            this.likHomePage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.likHomePage.BackColor = System.Drawing.Color.Transparent;
            this.likHomePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.likHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.likHomePage.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.likHomePage.ForeColor = System.Drawing.Color.White;
            this.likHomePage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.likHomePage.Location = new System.Drawing.Point(96, 218);
            this.likHomePage.Name = "likHomePage";
            this.likHomePage.Size = new System.Drawing.Size(197, 19);
            this.likHomePage.TabIndex = 36;
            this.likHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.likHomePage.Click += new System.EventHandler(this.likHomePage_Clicked);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Checked = false;
            this.btnClose.CheckedImage = null;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.DisableImage = null;
            this.btnClose.GroupId = "";
            this.btnClose.Image = global::UI.Properties.Resources.r_btn_close;
            this.btnClose.Location = new System.Drawing.Point(281, 4);
            this.btnClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
            this.btnClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
            this.btnClose.Name = "btnClose";
            this.btnClose.SingleCheck = false;
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 26;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCannel
            // 
            this.btnCannel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCannel.BackColor = System.Drawing.Color.Transparent;
            this.btnCannel.BackGroundImage = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCannel.Checked = false;
            this.btnCannel.CheckedImage = null;
            this.btnCannel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCannel.DisableImage = null;
            this.btnCannel.GroupId = "";
            this.btnCannel.Image = global::UI.Properties.Resources.r_btn_cancel;
            this.btnCannel.Location = new System.Drawing.Point(169, 247);
            this.btnCannel.MouseDownImage = global::UI.Properties.Resources.r_btn_cancel_down;
            this.btnCannel.MouseEnterImage = global::UI.Properties.Resources.r_btn_cancel_enter;
            this.btnCannel.Name = "btnCannel";
            this.btnCannel.SingleCheck = false;
            this.btnCannel.Size = new System.Drawing.Size(99, 39);
            this.btnCannel.TabIndex = 34;
            this.btnCannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCannel.Click += new System.EventHandler(this.btnCannel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackGroundImage = global::UI.Properties.Resources.r_btn_confirm;
            this.btnOk.Checked = false;
            this.btnOk.CheckedImage = null;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.DisableImage = null;
            this.btnOk.GroupId = "";
            this.btnOk.Image = global::UI.Properties.Resources.r_btn_confirm;
            this.btnOk.Location = new System.Drawing.Point(53, 247);
            this.btnOk.MouseDownImage = global::UI.Properties.Resources.r_btn_confirm_down;
            this.btnOk.MouseEnterImage = global::UI.Properties.Resources.r_btn_confirm_enter;
            this.btnOk.Name = "btnOk";
            this.btnOk.SingleCheck = false;
            this.btnOk.Size = new System.Drawing.Size(90, 39);
            this.btnOk.TabIndex = 33;
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labHomePage
            // 
            this.labHomePage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labHomePage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labHomePage.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHomePage.Image = global::UI.Properties.Resources.r_pic_person_page;
            this.labHomePage.Location = new System.Drawing.Point(30, 219);
            this.labHomePage.Name = "labHomePage";
            this.labHomePage.Size = new System.Drawing.Size(60, 20);
            this.labHomePage.TabIndex = 32;
            // 
            // labMail
            // 
            this.labMail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labMail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labMail.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMail.Image = global::UI.Properties.Resources.r_pic_email;
            this.labMail.Location = new System.Drawing.Point(30, 192);
            this.labMail.Name = "labMail";
            this.labMail.Size = new System.Drawing.Size(60, 20);
            this.labMail.TabIndex = 31;
            // 
            // labRemainingSpace
            // 
            this.labRemainingSpace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labRemainingSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labRemainingSpace.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRemainingSpace.Image = global::UI.Properties.Resources.r_pic_remaining_space;
            this.labRemainingSpace.Location = new System.Drawing.Point(127, 139);
            this.labRemainingSpace.Name = "labRemainingSpace";
            this.labRemainingSpace.Size = new System.Drawing.Size(60, 20);
            this.labRemainingSpace.TabIndex = 30;
            // 
            // labRemainingCoin
            // 
            this.labRemainingCoin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labRemainingCoin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labRemainingCoin.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRemainingCoin.Image = global::UI.Properties.Resources.r_pic_remaining_coin;
            this.labRemainingCoin.Location = new System.Drawing.Point(127, 116);
            this.labRemainingCoin.Name = "labRemainingCoin";
            this.labRemainingCoin.Size = new System.Drawing.Size(60, 20);
            this.labRemainingCoin.TabIndex = 29;
            // 
            // labNickName
            // 
            this.labNickName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labNickName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labNickName.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNickName.Image = global::UI.Properties.Resources.r_pic_nickname;
            this.labNickName.Location = new System.Drawing.Point(127, 92);
            this.labNickName.Name = "labNickName";
            this.labNickName.Size = new System.Drawing.Size(60, 20);
            this.labNickName.TabIndex = 28;
            // 
            // labUserName
            // 
            this.labUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labUserName.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labUserName.Image = global::UI.Properties.Resources.r_pic_username;
            this.labUserName.Location = new System.Drawing.Point(127, 62);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(60, 20);
            this.labUserName.TabIndex = 27;
            // 
            // txtMail
            // 
            this.txtMail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtMail.BackColor = System.Drawing.Color.Transparent;
            this.txtMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMail.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMail.ForeColor = System.Drawing.Color.White;
            this.txtMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMail.Location = new System.Drawing.Point(96, 191);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(197, 19);
            this.txtMail.TabIndex = 22;
            this.txtMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSex
            // 
            this.labSex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labSex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.labSex.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSex.Image = global::UI.Properties.Resources.r_pic_sex;
            this.labSex.Location = new System.Drawing.Point(30, 167);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(60, 20);
            this.labSex.TabIndex = 18;
            // 
            // txtRemainSpace
            // 
            this.txtRemainSpace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtRemainSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.txtRemainSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemainSpace.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemainSpace.ForeColor = System.Drawing.Color.White;
            this.txtRemainSpace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRemainSpace.Location = new System.Drawing.Point(193, 138);
            this.txtRemainSpace.Name = "txtRemainSpace";
            this.txtRemainSpace.Size = new System.Drawing.Size(100, 19);
            this.txtRemainSpace.TabIndex = 17;
            this.txtRemainSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemainCoin
            // 
            this.txtRemainCoin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtRemainCoin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.txtRemainCoin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemainCoin.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemainCoin.ForeColor = System.Drawing.Color.White;
            this.txtRemainCoin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRemainCoin.Location = new System.Drawing.Point(193, 113);
            this.txtRemainCoin.Name = "txtRemainCoin";
            this.txtRemainCoin.Size = new System.Drawing.Size(100, 19);
            this.txtRemainCoin.TabIndex = 16;
            this.txtRemainCoin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNickName
            // 
            this.txtNickName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtNickName.BackColor = System.Drawing.SystemColors.Window;
            this.txtNickName.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNickName.Location = new System.Drawing.Point(193, 88);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(100, 21);
            this.txtNickName.TabIndex = 1;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.ForeColor = System.Drawing.Color.White;
            this.txtUserName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUserName.Location = new System.Drawing.Point(193, 63);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 19);
            this.txtUserName.TabIndex = 14;
            this.txtUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picHead
            // 
            this.picHead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.picHead.Image = global::UI.Properties.Resources.r_picDefaultPortrait;
            this.picHead.Location = new System.Drawing.Point(28, 63);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(95, 95);
            this.picHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHead.TabIndex = 13;
            this.picHead.TabStop = false;
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle.Location = new System.Drawing.Point(-1, -1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(318, 40);
            this.panelTitle.TabIndex = 35;
            // 
            // radMan
            // 
            this.radMan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radMan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.radMan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radMan.Location = new System.Drawing.Point(100, 168);
            this.radMan.Name = "radMan";
            this.radMan.Size = new System.Drawing.Size(20, 20);
            this.radMan.TabIndex = 19;
            this.radMan.TabStop = true;
            this.radMan.UseVisualStyleBackColor = false;
            this.radMan.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radWoman
            // 
            this.radWoman.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radWoman.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.radWoman.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radWoman.Location = new System.Drawing.Point(158, 168);
            this.radWoman.Name = "radWoman";
            this.radWoman.Size = new System.Drawing.Size(20, 20);
            this.radWoman.TabIndex = 20;
            this.radWoman.TabStop = true;
            this.radWoman.UseVisualStyleBackColor = false;
            this.radWoman.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radSecret
            // 
            this.radSecret.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radSecret.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.radSecret.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radSecret.Location = new System.Drawing.Point(218, 168);
            this.radSecret.Name = "radSecret";
            this.radSecret.Size = new System.Drawing.Size(20, 20);
            this.radSecret.TabIndex = 21;
            this.radSecret.TabStop = true;
            this.radSecret.UseVisualStyleBackColor = false;
            this.radSecret.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // SnsUserInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::UI.Properties.Resources.r_pic_personal_message_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(317, 305);
            this.Controls.Add(this.picTxtSecret);
            this.Controls.Add(this.picTxtWoman);
            this.Controls.Add(this.picTxtMan);
            this.Controls.Add(this.picSecret);
            this.Controls.Add(this.picWoman);
            this.Controls.Add(this.picMan);
            this.Controls.Add(this.likHomePage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCannel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labHomePage);
            this.Controls.Add(this.labMail);
            this.Controls.Add(this.labRemainingSpace);
            this.Controls.Add(this.labRemainingCoin);
            this.Controls.Add(this.labNickName);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.labSex);
            this.Controls.Add(this.txtRemainSpace);
            this.Controls.Add(this.txtRemainCoin);
            this.Controls.Add(this.txtNickName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.picHead);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.radMan);
            this.Controls.Add(this.radWoman);
            this.Controls.Add(this.radSecret);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnsUserInfoForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "我的信息";
            this.TitleCtrl = this.panelTitle;
            this.Load += new System.EventHandler(this.UserInformationSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTxtSecret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtWoman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSecret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWoman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
