/*
 * Runs the borderless main window: the login panel, the logged-in user's portrait and name, and a
 * paged list of local animations with play, edit, delete and export actions. Load builds the
 * service, fills the login combobox from stored logins, may log in at once, then builds the user
 * display and the animation list; Login and LogOff redraw the same two parts afterwards. One click
 * handler and one menu handler take many controls and tell them apart by control or item Name,
 * then call the matching private method. listLocalAnime holds the whole list, and paging, deletion
 * and the hint image all read it. The static thisForm lets other code reach this instance's login
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Info;
using DataManager.Bean;
using Services.Manager;
using Services;
using Util;

using MessageService;
using Log;

namespace UI
{
    /// <summary>
    /// 程序登录界面
    /// </summary>
    public partial class AnimationMainForm : BaseForm
    {
        /// <summary>
        /// String keys for ShowSubDialog. It only compares them for equality, so each value just
        /// has to differ from the others.
        /// </summary>
        private struct FormName
        {
            /// <summary>动画物品</summary>
            public const string ANIMATION_REVIVE = "AnimationRevive";

            /// <summary>动画物品编辑</summary>
            public const string ANIMATION_EDIT = "AnimationEdit";

            /// <summary>动画物品新建</summary>
            public const string ANIMATION_NEW = "AnimationNew";

            /// <summary>用户个人信息界面</summary>
            public const string USER_INFO = "UserInfo";

            /// <summary>设置界面</summary>
            public const string SYSTME_OPTIONS = "SystmeOptions";

            /// <summary>反馈界面</summary>
            public const string USER_FEED_BACK = "UserFeedBack";

            /// <summary>菜单帮助</summary>
            public const string HELP = "help";

            /// <summary>菜单关于</summary>
            public const string ABOUT = "About";

            /// <summary>菜单问题请求</summary>
            public const string QUESTION = "Question";
        }

        /// <summary>
        /// Set in AnimationMainForm_Load. It stays null until the first instance has loaded, so
        /// LoginGroup returns null before then.
        /// </summary>
        public static AnimationMainForm thisForm;

        /// <summary>
        /// Other code can reach this form's login panel here. The getter reloads the stored logins
        /// first, so the panel it returns always shows fresh combobox contents.
        /// </summary>
        public static Control LoginGroup
        {
            get
            {
                if (thisForm != null && thisForm.plnLogin != null)
                {
                    // Clears the password box and refills the user combobox on every read, so any
                    // unsaved typing in the panel is lost.
                    thisForm.InitLoginItem();
                    return thisForm.plnLogin;
                }
                return null;
            }
            set
            {
                // Only replaces the field. Nothing is added to or removed from the form's
                // Controls, and a value that is not a Panel stores null.
                if (thisForm != null && thisForm.plnLogin != null)
                    thisForm.plnLogin = value as Panel;
            }
        }
        #region 变量
        /// <summary>登录信息的读取件数</summary>
        private const int COUNT = 5;

        /// <summary>动画类画面服务</summary>
        //模型变更 20120117 start
        private AnimationMainFormService mService;
        //模型变更 20120117 end
        /// <summary>用户编号</summary>
        private string mUserId;

        /// <summary>密码</summary>
        private string mPassword;

        /// <summary>登录用户信息</summary>
        private DataManager.Bean.UserInfo mCurrentAcount;

        /// <summary>combobox的子项数据</summary>
        private struct UserComboxItem
        {
            /// <summary>
            /// Copied from a stored LoginInfo in InitLoginItem and read back in SetAutoLoginInfo
            /// when the user picks this entry.
            /// </summary>
            public string userId;
            public string password;
            /// <summary>
            /// When true, SetAutoLoginInfo ticks both boxes, and on load this makes the form log in
            /// by itself.
            /// </summary>
            public bool autoLogin;

            /// <summary>重载ToString方法用做combobox显示</summary>
            /// <returns>userId</returns>
            public override string ToString()
            {
                // The combobox draws each item with ToString, so the drop-down lists plain user
                // ids.
                return userId;
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because everything below writes to controls that it
        /// creates.
        /// </summary>
        public AnimationMainForm()
        {
            InitializeComponent();

            // Loads control settings from a file named after the form, here
            // "AnimationMainForm.xml".
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");

            //显示main的title
            this.Text = MessageOutput.GetMessageById(MessageOutput.M023, null);

            //初始化右键菜单的文字
            menuItemSet.Text = MessageOutput.GetMessageById(MessageOutput.M039, null);    //界面右键菜单的设定文字显示
            // These message lookups replace the placeholder texts such as "menuItemHelp" that the
            // designer gave the menu items.
            menuItemHelp.Text = MessageOutput.GetMessageById(MessageOutput.M040, null);   //界面右键菜单的帮助文字显示
            menuItemAbout.Text = MessageOutput.GetMessageById(MessageOutput.M041, null);  //界面右键菜单的关于文字显示
            menuItemPlay.Text = MessageOutput.GetMessageById(MessageOutput.M037, null);   //界面右键菜单的播放动画文字显示
            menuItemEdit.Text = MessageOutput.GetMessageById(MessageOutput.M036, null);   //界面右键菜单的编辑文字显示
            menuItemDel.Text = MessageOutput.GetMessageById(MessageOutput.M034, null);    //界面右键菜单的删除文字显示
            menuItemExport.Text = MessageOutput.GetMessageById(MessageOutput.M035, null); //界面右键菜单的导出文字显示
            menuItemClose.Text = MessageOutput.GetMessageById(MessageOutput.M042, null);  //界面右键菜单的退出程序文字显示
        }

        /// <summary>画面加载时发生事件</summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发的事件</param>
        private void AnimationMainForm_Load(object sender, EventArgs e)
        {
            // Set before anything else so LoginGroup can already find this form.
            thisForm = this;
            pnlLogged.Visible = false;
            btnLogOff.Visible = false;
            chkRememberPassword.Checked = false;
            chkAutoLogin.Checked = false;
            // Hidden for now. InitAnimationList shows it again when fewer than four animations
            // exist.
            picTxtA.Visible = false;
            //设置每页显示的动画数
            pageControl1.PageItemCount = 6;
            //实例化动画类画面服务
            //模型变更 20120117 start
            mService = new AnimationMainFormService();
            //模型变更 20120117 end
            //初始化登录项内容
            InitLoginItem();
            //如果自动登录选项被选中，则执行登录操作
            if (chkAutoLogin.Checked)
            {
                // chkAutoLogin can only be ticked here if InitLoginItem loaded an entry with the
                // autoLogin flag. mService must already exist, because Login and InitLoginItem
                // both call it.
                Login();
            }
            //登录成功则显示用户信息
            DispUserInfo();
            //初始化动画列表
            InitAnimationList();
            // The tray icon tooltip, shown while the window is hidden in the tray.
            notifyIcon1.Text = MessageOutput.GetMessageById(MessageOutput.M000, null);
        }

        /// <summary>初始化登录项内容</summary>
        private void InitLoginItem()
        {
            // Asks the service for at most COUNT (5) stored logins. A null or empty result leaves
            // the combobox empty.
            List<LoginInfo> loginInfoList = mService.getLoginedUserInfo(COUNT);
            txtPass.Text = string.Empty;
            cmbUserId.Items.Clear();
            if (null != loginInfoList)
            {
                if (0 < loginInfoList.Count)
                {
                    for (int i = 0; i < loginInfoList.Count; i++)
                    {
                        UserComboxItem item = new UserComboxItem();
                        item.userId = loginInfoList[i].userId;
                        item.password = loginInfoList[i].password;
                        item.autoLogin = loginInfoList[i].autoLogin;
                        // Only the first returned entry fills the id, password and checkboxes. The
                        // others just go into the drop-down.
                        if (0 == i)
                        {
                            SetAutoLoginInfo(item);
                        }

                        cmbUserId.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>设置登录信息</summary>
        /// <param name="userInfo">用户登录信息</param>
        private void SetAutoLoginInfo(UserComboxItem userInfo)
        {
            // The cases are checked in order. autoLogin ticks both boxes; otherwise a stored
            // password ticks only remember-password; otherwise both are cleared. Each Checked
            // change runs CheckBox_CheckedChanged, which keeps the image buttons in step.
            cmbUserId.Text = userInfo.userId;
            txtPass.Text = userInfo.password;
            if (userInfo.autoLogin)
            {
                chkRememberPassword.Checked = true;
                chkAutoLogin.Checked = true;
            }
            else if (!string.IsNullOrEmpty(userInfo.password))
            {
                chkRememberPassword.Checked = true;
                chkAutoLogin.Checked = false;
            }
            else
            {
                chkRememberPassword.Checked = false;
                chkAutoLogin.Checked = false;
            }
        }

        /// <summary>
        /// The full list for the current user plus the "Common" owner. Paging, deletion and the
        /// hint image all read this one list.
        /// </summary>
        private List<LocalAnimeInfo> listLocalAnime = new List<LocalAnimeInfo>();
        /// <summary>
        /// 初始化动画列表
        /// </summary>
        private void InitAnimationList()
        {
            //匿名common
            string strLoginOrCommonMans = LoginUserManager.getInstance().getUserId() + "','" + "Common";
            // Joins the two owner ids with "','", so a user id "abc" becomes "abc','Common". When
            // no one is logged in, the first part is whatever getUserId returns.
            listLocalAnime = mService.GetLocalAnimeList(strLoginOrCommonMans);
            if (listLocalAnime != null)
            {
                //列表设置页码
                pageControl1.ItemCount = listLocalAnime.Count;
                // Starts from page 1 each time, because the item count may have changed.
                pageControl1.PageNo = 1;
                //设置menu
                animationItemsView1.SetAnimationItems(listLocalAnime.GetRange(pageControl1.StartIndex, pageControl1.EndIndex - pageControl1.StartIndex));
                // The per-item right-click menu is attached only when a list was returned.
                animationItemsView1.ItemContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                // A null list leaves the previous items in the view; only the page count drops to
                // zero.
                pageControl1.ItemCount = 0;
            }

            // The hint image shows for 0 to 3 animations, e.g. 3 items gives visible and 4 gives
            // hidden. A null list hides it.
            if (listLocalAnime != null && listLocalAnime.Count < 4)
            {
                picTxtA.Visible = true;
            }
            else
            {
                picTxtA.Visible = false;
            }
        }

        /// <summary>托盘图标单击时发生事件</summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发的事件</param>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click restores the window. A right click opens menuNotify, which the
            // designer attached as the icon's ContextMenuStrip.
            if (e.Button == MouseButtons.Left)
            {
                notifyIcon1.Visible = false;
                this.Visible = true;
                WindowState = FormWindowState.Normal;
            }
        }
        #region
        /// <summary>
        /// 获取窗口状态设置
        /// </summary>
        protected override CreateParams CreateParams
        {
            // The designer sets the window to have no border. This adds one style bit to the
            // styles the base class already set; |= keeps those styles.
            get
            {
                CreateParams cp = base.CreateParams;
                // The value is the style named in the comment on this line.
                cp.Style |= 131072; /* Turn on the WS_MINIMIZEBOX style*/
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// 窗体关闭时询问是否关闭，并判断是否最小化到托盘
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void AnimationMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception in this handler is swallowed, and the close then goes ahead.
            try
            {
                // When the window is already hidden in the tray, the question and the tray step
                // are skipped. This is the path MainFormClose takes when called from the tray
                // menu.
                if (this.Visible)
                {
                    // With this setting on, no question is asked and the code goes straight to the
                    // tray check.
                    if (UI.Properties.Settings.Default.IsChkNotQuestion)
                    {
                    }
                    else
                    {
                        //通过弹出窗口询问用户是否关闭
                        MainQuestionForm frm = new MainQuestionForm();
                        // Any result other than OK cancels the close and leaves the window as it
                        // was.
                        if (DialogResult.OK != frm.ShowDialog(this))
                        {
                            // Leaves the window open and skips the save and log-off steps below.
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Hides instead of closing, so the program keeps running with only the tray
                    // icon showing.
                    if (UI.Properties.Settings.Default.IsChkCloseToTray)
                    {
                        //显示托盘图标
                        notifyIcon1.Visible = true;
                        this.Hide();
                        e.Cancel = true;
                        return;
                    }
                }
                //框架窗体关闭时隐藏
                this.Hide();
                //保存设置
                UI.Properties.Settings.Default.Save();
                //如果已经登陆过，则在程序退出时，注销，删除Cookie信息
                LogOff();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 关闭程序
        /// </summary>
        private void MainFormClose()
        {
            // The tray icon is removed first, because otherwise it could stay on screen once the
            // program exits.
            notifyIcon1.Visible = false;
            // Close runs AnimationMainForm_FormClosing. From the tray the form is hidden, so that
            // handler goes straight to saving the settings and logging off.
            this.Close();
            // A cancelled close question or a hide to the tray leaves the form open.
            if (!this.IsDisposed)
            {
                return;
            }
            // Reached only once Close has really closed and disposed the form. The message loop
            // then ends.
            this.Dispose();
            Application.Exit();
        }
        
        /// <summary>
        /// 登录处理
        /// </summary>
        private void Login()
        {
            // Read into fields so CheckLogin and SaveLoginInfo use the same values as this
            // attempt.
            mUserId = cmbUserId.Text;
            mPassword = txtPass.Text;
            try
            {
                // The return statements below still pass through finally, so the cursor is always
                // set back.
                this.Cursor = Cursors.WaitCursor;
                // The three steps run in order, and the first failure stops the chain. The user
                // display and the list are refreshed only when all three succeed.
                if (!CheckLogin())
                {
                    return;
                }
                if (!SaveLoginInfo())
                {
                    return;
                }
                if (!SaveUserInfo())
                {
                    return;
                }
                //显示个人信息
                DispUserInfo();
                //初始化动画列表
                InitAnimationList();
            }
            catch (PELVIVIOException ave)
            {
                // The exception id is E003, the same message CheckLogin shows when the service
                // returns E003.
                MessageOutput.ShowDialog(this, MessageOutput.E003);
            }
            catch (Exception ex)
            {
                MessageOutput.ShowDialog(this, MessageOutput.E001);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 检测登录是否成功
        /// </summary>
        /// <returns>失败返回false、成功返回true</returns>
        private bool CheckLogin()
        {
            string strResult = string.Empty;
            // Clears any message left from an earlier attempt before the new checks run.
            lblLoginErrorInfo.Text = string.Empty;
            // An empty user id or password stops here with an inline warning and puts focus on
            // that field. The service is not called.
            if (string.IsNullOrEmpty(mUserId))
            {
                lblLoginErrorInfo.Text = MessageOutput.GetMessageById(MessageOutput.W001, MessageOutput.M002);
                lblLoginErrorInfo.ForeColor = Color.Red;
                cmbUserId.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(mPassword))
            {
                lblLoginErrorInfo.Text = MessageOutput.GetMessageById(MessageOutput.W001, MessageOutput.M003);
                lblLoginErrorInfo.ForeColor = Color.Red;
                txtPass.Focus();
                return false;
            }

            //调用登录服务，返回错误时提示信息
            strResult = mService.Login(mUserId, mPassword);
            // A non-empty return string is the id of an error message, and an empty one means the
            // login worked.
            if (!string.IsNullOrEmpty(strResult))
            {
                // E003 gets a dialog. Any other error goes into the label, clears the password,
                // and selects the typed id so it can be retyped.
                if (strResult == MessageOutput.E003)
                {
                    MessageOutput.ShowDialog(this, MessageOutput.E003);
                }
                else
                {
                    cmbUserId.Focus();
                    txtPass.Clear();
                    cmbUserId.SelectAll();
                    lblLoginErrorInfo.Text = MessageOutput.GetMessageById(strResult);
                }
                lblLoginErrorInfo.ForeColor = Color.Red;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存登录信息
        /// </summary>
        private bool SaveLoginInfo()
        {
            //模型变更 20120117 start
            LoginInfo loginInfo = new LoginInfo();
            //模型变更 20120117 end
            //先删除该用户登录信息，始终更新登录信息
            mService.DeleteLoginInfo(mUserId);
            // Auto-login implies a stored password, and CheckBox_CheckedChanged keeps
            // remember-password ticked whenever auto-login is. With neither ticked, an empty
            // password is stored.
            if (chkAutoLogin.Checked)
            {
                loginInfo.autoLogin = true;
                loginInfo.password = txtPass.Text;
            }
            else if (chkRememberPassword.Checked)
            {
                loginInfo.autoLogin = false;
                loginInfo.password = txtPass.Text;
            }
            else
            {
                loginInfo.autoLogin = false;
                loginInfo.password = string.Empty;
            }
            loginInfo.userId = mUserId;
            // The login time is stored as DateTime ticks written as a decimal string.
            loginInfo.loginTime = System.DateTime.Now.Ticks.ToString();
            // Success requires exactly one inserted record. The delete above runs first, so each
            // user keeps a single stored login.
            if (mService.InsertLoginInfo(loginInfo) != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存登录用户信息
        /// </summary>
        /// <returns>保存成功返回true</returns>
        private bool SaveUserInfo()
        {
            // As with the login record, only a return value of 1 counts as success.
            if (mService.SaveUserInfo() != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 显示用户信息
        /// </summary>
        private void DispUserInfo()
        {
            if (LoginUserManager.getInstance().isLogin())
            {
                // mCurrentAcount is the login manager's userInfo, and the portrait path found
                // below is written onto it.
                mCurrentAcount = LoginUserManager.getInstance().userInfo;
                mCurrentAcount.portraitPath = GetPortraitPath();

                // When GetPortraitPath returns an empty path, this loads no image from a file.
                picUser.ImageLocation = mCurrentAcount.portraitPath;
                picUser.Cursor = Cursors.Hand;
                lblUserName.Text = mCurrentAcount.nickName;
                pnlLogged.Visible = true;
                btnLogOff.Visible = true;
                picEveryone.Visible = false;
                plnLogin.Visible = false;
            }
            else
            {
                // Logged-out branch: the default portrait, no name, and the login panel instead of
                // the logged-in panel.
                picUser.Image = global::UI.Properties.Resources.r_picDefaultPortrait;
                picUser.Cursor = Cursors.Default;
                lblUserName.Text = string.Empty;
                pnlLogged.Visible = false;
                btnLogOff.Visible = false;
                picEveryone.Visible = true;
                plnLogin.Visible = true;
                // Refills the stored logins, which may tick the checkboxes again. It does not
                // start another login.
                InitLoginItem();
            }
        }

        /// <summary>
        /// 获取用户头像路径
        /// </summary>
        /// <returns>用户头像路径</returns>
        private string GetPortraitPath()
        {
            // The local file is named after the user id, e.g. user "42" gives PortraitPath +
            // "42.png".
            string strPortraitPath = Config.GetConfig().PortraitPath + mCurrentAcount.userId + ".png";
            try
            {
                // Without a URL nothing is downloaded, and only a file already at that path
                // counts.
                if ((mCurrentAcount.portraitUrl != null) && (!string.IsNullOrEmpty(mCurrentAcount.portraitUrl.Value)))
                {
                    //下载大图头像
                    HttpServices.HttpServiceManager.DownLoad(mCurrentAcount.portraitUrl.Value.Replace("thumb_0.", string.Empty), strPortraitPath);

                    // The first download uses the URL with every "thumb_0." removed. If no file is
                    // there afterwards, the URL as given is downloaded instead.
                    if (!File.Exists(strPortraitPath))
                    {
                        //若大图头像下载失败则下载缩略图头像
                        HttpServices.HttpServiceManager.DownLoad(mCurrentAcount.portraitUrl.Value, strPortraitPath);
                    }
                }
                // An empty path means there is no portrait to show.
                if (!File.Exists(strPortraitPath))
                {
                    strPortraitPath = string.Empty;
                }

                return strPortraitPath;
            }
            catch (Exception)
            {
                // The path built above is returned without the file check.
                return strPortraitPath;
            }
        }
        /// <summary>
        /// 注销登陆
        /// </summary>
        private void LogOff()
        {
            try
            {
                // After the service logs off, the display and the list are rebuilt for the
                // logged-out state, which shows only animations owned by "Common" and the
                // anonymous id.
                mService.LogOff();
                //显示个人信息
                DispUserInfo();
                //初始化动画列表
                InitAnimationList();
            }
            catch (PELVIVIOException ave)
            {
                MessageOutput.ShowDialog(this, MessageOutput.E003);
            }
            catch (Exception ex)
            {
                MessageOutput.ShowDialog(this, MessageOutput.E001);
            }
        }

        /// <summary>登陆ID下拉菜单索引值改变时发生事件</summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发的事件</param>
        private void cmbUserId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against a null or non-item selection before the unboxing cast below.
            if (!(cmbUserId.SelectedItem is UserComboxItem))
            {
                return;
            }
            UserComboxItem userInfo = (UserComboxItem)cmbUserId.SelectedItem;
            // Picking a stored user fills in its stored password and checkbox states.
            SetAutoLoginInfo(userInfo);
        }

        /// <summary>登陆ID下拉菜单文本改变时发生事件</summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发的事件</param>
        private void cmbUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the id box clears the password, so a stored password is never sent with a
            // different id.
            txtPass.Text = string.Empty;
        }

        /// <summary>
        /// 动画物品保存文件
        /// </summary>
        private void AnimationExport()
        {
            // The selected animation must first load into the anime manager. If it cannot be
            // loaded, the export dialog does not open.
            if (!SetAnimeManager())
            {
                return;
            }
            AnimationExportForm frm = new AnimationExportForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 显示子界面提示
        /// </summary>
        /// <param name="formName">子界面名称</param>
        private void ShowSubDialog(string formName)
        {
            // Each name picks one dialog. Edit and play first need the selection loaded, new first
            // resets the anime manager, and user info needs a login.
            System.Windows.Forms.Form frm = null;
            //画面选择
            if (formName == FormName.ABOUT)
            {
                //关于
                frm = new MainAboutForm();
            }
            else if (formName == FormName.ANIMATION_EDIT)
            {
                if (!SetAnimeManager())
                {
                    return;
                }
                frm = new AnimationEditForm(Constants.EDIT);
            }
            else if (formName == FormName.ANIMATION_NEW)
            {
                // Starts an empty animation before the editor opens in new mode.
                Manager.NewAnime();
                frm = new AnimationEditForm(Constants.NEW);
            }
            else if (formName == FormName.ANIMATION_REVIVE)
            {
                if (!SetAnimeManager())
                {
                    return;
                }
                frm = new AnimationPlayForm();
            }
            else if (formName == FormName.HELP)
            {
                frm = new MainHelpForm();
            }
            else if (formName == FormName.QUESTION)
            {
                frm = new MainQuestionForm();
            }
            else if (formName == FormName.SYSTME_OPTIONS)
            {
                frm = new MainApplyOptions();
            }
            else if (formName == FormName.USER_INFO)
            {
                // Without a login, clicking the portrait does nothing.
                if (!LoginUserManager.getInstance().isLogin())
                {
                    return;
                }
                frm = new SnsUserInfoForm();
            }
            // Only an OK result triggers the follow-up steps below.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // After creating, editing or playing an animation, the whole list is reloaded and
                // the view goes back to page 1.
                if (formName == FormName.ANIMATION_NEW || formName == FormName.ANIMATION_EDIT || formName == FormName.ANIMATION_REVIVE)
                {
                    InitAnimationList();
                }
                else if (formName == FormName.SYSTME_OPTIONS)
                {
                    // Applies the auto-run setting just chosen for this executable. If that fails,
                    // the setting is switched off and a warning is shown.
                    if (!mService.AutoRunSet(Application.ExecutablePath, UI.Properties.Settings.Default.IsChkAutoRun))
                    {
                        UI.Properties.Settings.Default.IsChkAutoRun = false;
                        MessageOutput.ShowDialog(this, MessageOutput.W016);
                        return;
                    }
                }
                else if (formName == FormName.USER_INFO)
                {
                    try
                    {
                        // An empty result means the update succeeded and the display is refreshed.
                        // Otherwise the result is shown as a message id.
                        string strResult = mService.UpdateUserInfo();
                        if (string.IsNullOrEmpty(strResult))
                        {
                            //登录成功则显示用户信息
                            DispUserInfo();
                        }
                        else
                        {
                            MessageOutput.ShowDialog(this, strResult);
                        }
                    }
                    catch (PELVIVIOException ave)
                    {
                        MessageOutput.ShowDialog(this, ave.ExceptionId);
                    }
                    catch (Exception ex)
                    {
                        Logger.Output(ex.Message + "\r\n" + ex.StackTrace);
                        MessageOutput.ShowDialog(this, MessageOutput.E001);
                    }
                }
            }
        }

        /// <summary>
        /// 动画物品管理器设置
        /// </summary>
        private bool SetAnimeManager()
        {
            try
            {
                string strResult = string.Empty;
                // Any exception below, for example from a null selection, returns false and shows
                // no message.
                LocalAnimeInfo item = animationItemsView1.SelectedItem.AnimeInfo;

                AnimeInfo animeInfo = new AnimeInfo();
                animeInfo.path = item.binPath;
                animeInfo.userId = item.userId;
                animeInfo.id = item.animeId;
                animeInfo.type = item.type;
                animeInfo.previewPath = item.previewPath;

                // The return code is compared with the AnimeManager constants below.
                int intRet = Manager.SetAnime(animeInfo);

                // Only a file error blocks the action. A version mismatch or a missing face shows
                // a warning and still returns true.
                if (intRet == AnimeManager.RTN_FILE_ERROR)
                {
                    strResult = MessageOutput.E002;
                    MessageOutput.ShowDialog(this, strResult);
                    return false;
                }
                if (intRet == AnimeManager.RTN_VERSION_ERROR)
                {
                    strResult = MessageOutput.W014;
                    MessageOutput.ShowDialog(this, strResult);
                }
                if (intRet == AnimeManager.RTN_FACE_NOT_EXIST)
                {
                    strResult = MessageOutput.W015;
                    MessageOutput.ShowDialog(this, strResult);
                }

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>翻页时刷新动画物品列表</summary>
        private void pageControl1_PageNoChanged(object sender, EventArgs e)
        {
            // Draws the new page from the same list that InitAnimationList and AnimationDelete
            // keep up to date.
            animationItemsView1.Clear();
            //得到动画物品的设置
            animationItemsView1.SetAnimationItems(listLocalAnime.GetRange(pageControl1.StartIndex, pageControl1.EndIndex - pageControl1.StartIndex));

            // Same rule as in InitAnimationList: fewer than four animations in the whole list
            // shows the hint image.
            if (listLocalAnime != null && listLocalAnime.Count < 4)
            {
                picTxtA.Visible = true;
            }
            else
            {
                picTxtA.Visible = false;
            }
        }

        /// <summary>
        /// 动画物品文件彻底删除
        /// </summary>
        private void AnimationDelete()
        {
            // Nothing happens when no item is selected.
            if (animationItemsView1.SelectedItem != null)
            {
                LocalAnimeInfo localAnimeInfo = animationItemsView1.SelectedItem.AnimeInfo;
                string strMsg = MessageOutput.Q001;
                // Animations owned by "Common" get their own confirmation message.
                if ("Common" == localAnimeInfo.userId)
                {
                    strMsg = MessageOutput.Q002;
                }
                if (MessageOutput.ShowDialog(this, strMsg) != DialogResult.OK)
                {
                    return;
                }
                // The in-memory list and the view change only after the service reports that the
                // item was deleted.
                if (mService.DeleteLocalAnimeList(localAnimeInfo))
                {
                    //删除listLocalAnime
                    listLocalAnime.Remove(animationItemsView1.SelectedItem.AnimeInfo);
                    //设置列表总页数
                    pageControl1.ItemCount = listLocalAnime.Count;
                    //设置动画物品
                    animationItemsView1.SetAnimationItems(listLocalAnime.GetRange(pageControl1.StartIndex, pageControl1.EndIndex - pageControl1.StartIndex));

                    // The count has just dropped, so the hint image may need to appear.
                    if (listLocalAnime != null && listLocalAnime.Count < 4)
                    {
                        picTxtA.Visible = true;
                    }
                    else
                    {
                        picTxtA.Visible = false;
                    }
                }
                else
                {
                    MessageOutput.ShowDialog(this, MessageOutput.E006);
                }
            }
        }

        /// <summary>控件被单击时发生事件</summary>
        /// <param name="sender">被单击的控件</param>
        /// <param name="e">触发的事件</param>
        private void formControl_Click(object sender, EventArgs e)
        {
            // Every control wired to this handler is told apart by its Name. A sender that is not
            // a Control would fail here.
            Control senderControl = sender as Control;

            if (senderControl.Name == btnMinimized.Name)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (senderControl.Name == btnMenu.Name)
            {
                // btnMenu sits in pnlTitle at (0,0), and the form has no border, so form position
                // plus button position gives the point just below the button. E.g. a form at
                // (100,50) and a button at (720,10) with height 23 gives (820,83).
                menuTitle.Show(Location.X + btnMenu.Location.X, Location.Y + btnMenu.Location.Y + btnMenu.Height);
            }
            else if (senderControl.Name == btnLogin.Name)
            {
                Login();
            }
            else if (senderControl.Name == btnLogOff.Name)
            {
                LogOff();
            }
            else if (senderControl.Name == btnRegister.Name)
            {
                mService.OpenLink(Constants.REGISTER_URL);
            }
            else if (senderControl.Name == btnClose.Name)
            {
                // Goes through FormClosing, so the close question and the tray setting apply.
                Close();
            }
            else if (senderControl.Name == animationItemsView1.Name)
            {
                // The item view raises ItemClick with itself as sender, so clicking an item plays
                // the selected animation.
                ShowSubDialog(FormName.ANIMATION_REVIVE);
            }
            else if (senderControl.Name == picUser.Name)
            {
                ShowSubDialog(FormName.USER_INFO);
            }
            else if (senderControl.Name == lblNewAnime.Name)
            {
                ShowSubDialog(FormName.ANIMATION_NEW);
            }
            else if (senderControl.Name == btnAutoLogin.Name)
            {
                // The real checkboxes are hidden, and these picture boxes flip them.
                // CheckBox_CheckedChanged then redraws both pictures.
                chkAutoLogin.Checked = !chkAutoLogin.Checked;
            }
            else if (senderControl.Name == btnRememberPassword.Name)
            {
                chkRememberPassword.Checked = !chkRememberPassword.Checked;
            }
            else if (senderControl.Name == btnUserHome.Name)
            {
                //调用用户帐户画面
                string userName = LoginUserManager.getInstance().userInfo.userName;
                // The user's name, id and session key go into the query string of the members page
                // URL.
                string userId = LoginUserManager.getInstance().userInfo.userId;
                // Read from the login manager at click time, so the page gets the current session.
                string skey = LoginUserManager.getInstance().sessionKey;
                // E.g. userName "bob", id "7" and skey "s1" give ROOT + BACK_MEMBERS_URL +
                // "bob&id=7&skey=s1&client=4".
                String strUrl = Constants.ROOT + Constants.BACK_MEMBERS_URL + userName + "&id=" + userId + "&skey=" + skey + "&client=4";
                // Help.ShowHelp is given the URL and opens the page.
                Help.ShowHelp(this, strUrl);
            }
            else if (senderControl.Name == btnAppDownload.Name)
            {
                //APP下载地址
                mService.OpenLink(Constants.APP_DOWNLOAD_URL);
            }
        }

        /// <summary>
        /// 右键菜单点击判定
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ToolStripItemClickedEventArgs</param>
        private void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hides the owning menu first, so it does not stay over the dialog opened next. This
            // handler serves the title menu, the tray menu and the item view's menu.
            e.ClickedItem.Owner.Visible = false;
            if (e.ClickedItem.Name == menuItemAbout.Name)
            {
                //"关于"Menu
                ShowSubDialog(FormName.ABOUT);
            }
            else if (e.ClickedItem.Name == menuItemHelp.Name)
            {
                //"帮助"Menu                                               
                mService.OpenLink(Constants.HELP_URL);
            }
            else if (e.ClickedItem.Name == menuItemSet.Name)
            {
                //"设置"menu
                ShowSubDialog(FormName.SYSTME_OPTIONS);
            }
            else if (e.ClickedItem.Name == menuItemPlay.Name)
            {
                //"播放动画"
                ShowSubDialog(FormName.ANIMATION_REVIVE);
            }
            else if (e.ClickedItem.Name == menuItemEdit.Name)
            {
                ShowSubDialog(FormName.ANIMATION_EDIT);
            }
            else if (e.ClickedItem.Name == menuItemClose.Name)
            {
                // Reached from the tray menu, this really exits the program, because the hidden
                // form skips the question and the tray step.
                MainFormClose();
            }
            else if (e.ClickedItem.Name == menuItemDel.Name)
            {
                AnimationDelete();
            }
            else if (e.ClickedItem.Name == menuItemExport.Name)
            {
                //动画物品保存文件
                AnimationExport();
            }
        }

        /// <summary>
        /// CheckBox选中事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both hidden checkboxes. Setting Checked inside this handler runs it once
            // more, but the second pass changes nothing, because the states already agree.
            CheckBox senderControl = (CheckBox)sender;
            if (senderControl.Name == chkAutoLogin.Name)
            {
                // Rule kept here: ticking auto-login also ticks remember-password, and clearing
                // remember-password also clears auto-login.
                if (chkAutoLogin.Checked)
                {
                    chkRememberPassword.Checked = true;
                }
            }
            else
            {
                if (!chkRememberPassword.Checked)
                {
                    chkAutoLogin.Checked = false;
                }
            }
            // Both picture buttons are redrawn on every change, because the checkboxes themselves
            // are hidden.
            if (chkRememberPassword.Checked)
            {
                btnRememberPassword.Image = global::UI.Properties.Resources.r_chk_checked;
            }
            else
            {
                btnRememberPassword.Image = global::UI.Properties.Resources.r_chk_notchecked;
            }
            if (chkAutoLogin.Checked)
            {
                btnAutoLogin.Image = global::UI.Properties.Resources.r_chk_checked;
            }
            else
            {
                btnAutoLogin.Image = global::UI.Properties.Resources.r_chk_notchecked;
            }
        }
    }
}
