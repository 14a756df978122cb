/*
 * Lists the adornments of each adornment group in a paged view and marks each one as new,
 * downloaded or paid-with-remaining-uses from the local database. Clicking an adornment plays it
 * at once if it is already downloaded. Otherwise the click asks the user to log in if needed, then
 * downloads the adornment (after price or remaining-use confirmation dialogs), records it locally
 * and plays it. The current group's full list is kept in gAdorn, and the page control slices it
 * into pages of PAGE_ITEM_COUNT. The download runs through StartWaitCallback, passing an object
 * array whose slot 0 carries back the result string, where empty means success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UI.Properties;
using DataManager;
using DataManager.Bean;
using Services;
using UserControls;
using Services.Manager;
using MessageService;
using Util;

namespace UI
{
    public class EditAdornForm : BaseForm
    {
        #region 定数定義

        /// <summary>
        /// Number of adornments shown per page; copied into pageControl1.PageItemCount every time a
        /// group's list is loaded.
        /// </summary>
        public const int PAGE_ITEM_COUNT = 8;
        const int GOLD_ONE = 1;
        const int GOLD_TWO = 2;
        const int GOLD_THREE = 3;
        const int GOLD_FOUR = 4;
        const int GOLD_FIVE = 5;
        const int GOLD_ZERO = 0;
        const int GOLD_ENOUGH = 0;
        /// <summary>
        /// Compared with the ret field of the gold check; this value means the user lacks enough
        /// gold, and DownLoad then stops with W003.
        /// </summary>
        const int GOLD_UNENOUGH = 1;

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlAdorn;
        private UserControls.PageControl pageControl1;
        private UserControls.AdornView adornView1;
        private UserControls.AdornGroupsView adornGroupsView1;
        private UserControls.ButtonLabel btnClearAdron;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Index of the most recently clicked group; set by adornGroupViewClick and not read here.
        /// </summary>
        public int intGroupIndex;

        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, group strip, adornment grid, page control, clear button and header
        /// picture, and wires their events to this form's handlers. Suspending and resuming layout
        /// keeps the controls from laying out repeatedly while they are added.
        /// </summary>
        private void InitializeComponent()
        {
            DataManager.Bean.AdornGroupInfo adornGroupInfo1 = new DataManager.Bean.AdornGroupInfo();
            DataManager.Bean.AdornInfo adornInfo1 = new DataManager.Bean.AdornInfo();
            this.pnlAdorn = new System.Windows.Forms.Panel();
            this.adornGroupsView1 = new UserControls.AdornGroupsView();
            this.adornView1 = new UserControls.AdornView();
            this.pageControl1 = new UserControls.PageControl();
            this.btnClearAdron = new UserControls.ButtonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlAdorn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAdorn
            // 
            this.pnlAdorn.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.pnlAdorn.Controls.Add(this.adornGroupsView1);
            this.pnlAdorn.Controls.Add(this.btnClearAdron);
            this.pnlAdorn.Controls.Add(this.adornView1);
            this.pnlAdorn.Controls.Add(this.pageControl1);
            this.pnlAdorn.Controls.Add(this.pictureBox1);
            this.pnlAdorn.Location = new System.Drawing.Point(3, 4);
            this.pnlAdorn.Name = "pnlAdorn";
            this.pnlAdorn.Size = new System.Drawing.Size(505, 457);
            this.pnlAdorn.TabIndex = 4;
            // 
            // adornGroupsView1
            // 
            this.adornGroupsView1.AdornGroupInfo = adornGroupInfo1;
            this.adornGroupsView1.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.adornGroupsView1.Location = new System.Drawing.Point(0, 99);
            this.adornGroupsView1.Name = "adornGroupsView1";
            this.adornGroupsView1.Size = new System.Drawing.Size(504, 102);
            this.adornGroupsView1.TabIndex = 7;
            this.adornGroupsView1.adornGroupViewClick += new UserControls.AdornGroupsView.AdornGroupViewClickEventHandler(this.adornGroupViewClick);
            // 
            // adornView1
            // 
            this.adornView1.AdornInfo = adornInfo1;
            this.adornView1.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
            this.adornView1.Location = new System.Drawing.Point(42, 198);
            this.adornView1.Name = "adornView1";
            this.adornView1.Size = new System.Drawing.Size(420, 207);
            this.adornView1.TabIndex = 6;
            this.adornView1.itemClick += new UserControls.AdornView.AdornClickEventHandler(this.adornView_itemClick);
            // 
            // pageControl1
            // 
            this.pageControl1.BackColor = System.Drawing.Color.Transparent;
            this.pageControl1.Location = new System.Drawing.Point(213, 422);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Size = new System.Drawing.Size(241, 35);
            this.pageControl1.TabIndex = 2;
            this.pageControl1.PageNoChanged += new System.EventHandler(this.pageControl_PageNoChanged);
            // 
            // btnClearAdron
            // 
            this.btnClearAdron.BackColor = System.Drawing.Color.Transparent;
            this.btnClearAdron.BackGroundImage = Resources.r_btn_clear_adorn;
            this.btnClearAdron.Checked = false;
            this.btnClearAdron.CheckedImage = null;
            this.btnClearAdron.DisableImage = null;
            this.btnClearAdron.GroupId = "";
            this.btnClearAdron.Image = Resources.r_btn_clear_adorn;
            this.btnClearAdron.Location = new System.Drawing.Point(45, 418);
            this.btnClearAdron.MouseDownImage = Resources.r_btn_clear_adorn_down;
            this.btnClearAdron.MouseEnterImage = Resources.r_btn_clear_adorn_enter;
            this.btnClearAdron.Name = "btnClearAdron";
            this.btnClearAdron.SingleCheck = false;
            this.btnClearAdron.Size = new System.Drawing.Size(123, 43);
            this.btnClearAdron.TabIndex = 8;
            this.btnClearAdron.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resources.r_pic_adorn_text;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(495, 90);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // EditAdornForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 493);
            this.Controls.Add(this.pnlAdorn);
            this.Name = "EditAdornForm";
            this.Text = "AnimationAdornEdit";
            this.pnlAdorn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #region 変数定義

        /// <summary>
        /// Holds the full adornment list of the current group; each page passed to adornView1 is a
        /// GetRange slice of it.
        /// </summary>
        private DataManager.Bean.AdornInfo gAdornInfo = new DataManager.Bean.AdornInfo();
        private List<DataManager.Bean.AdornInfo> gAdorn = new List<DataManager.Bean.AdornInfo>();
        /// <summary>
        /// Groups shown in adornGroupsView1, reloaded by RefreshGroupView; the first entry decides
        /// which group opens by default.
        /// </summary>
        private List<AdornGroupInfo> gAdornGroup = new List<AdornGroupInfo>();
        private Services.EditAdornFormService service = new Services.EditAdornFormService();

        #endregion

        /// <summary>
        /// FormControlsSetting runs after InitializeComponent because Name is set there, so the
        /// settings file read is "EditAdornForm.xml".
        /// </summary>
        public EditAdornForm()
        {
            this.InitializeComponent();
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");
            this.UpdateStyles();
        }

        /// <summary>
        /// Loads the groups and, when at least one exists, shows page 1 of the first group; with no
        /// groups it returns before touching the page control.
        /// </summary>
        public void AdornEditFormLoad()
        {
            LoginUserManager.getInstance().getUserId();
            RefreshGroupView();
            if (gAdornGroup == null || gAdornGroup.Count == 0)
            {
                return;
            }
          
            // Same steps as ReFreashView: annotate each item, clear the view cache, reset the
            // pager to page 1 and show the first slice.
            gAdorn = FetchAdornListByGroup(gAdornGroup[0].id);
            SetAdornState(gAdorn);
            adornView1.cachClear();
            pageControl1.ItemCount = gAdorn.Count;
            pageControl1.PageItemCount = PAGE_ITEM_COUNT;
            pageControl1.PageNo = 1;
            adornView1.setAdornItems(gAdorn.GetRange(pageControl1.StartIndex, pageControl1.EndIndex));
        }

        /// <summary>
        /// Reloads groups from the database, refills the group strip and opens the first group.
        /// adornView_itemClick also calls it after a login, so item states are rebuilt for the new
        /// user.
        /// </summary>
        private void RefreshGroupView()
        {
            gAdornGroup = FetchAdornGroupList(); 
            foreach (AdornGroupInfo info in gAdornGroup)
            { 
                UserControls.AdornGroupItems item = new AdornGroupItems();
            }   
            setAdornGroupView();
            if (gAdornGroup != null && gAdornGroup.Count > 0)
            {
                ReFreashView(gAdornGroup[0].id);
            }
        }

        private void setAdornGroupView()
        {
            // Clears before SetItems so the strip shows only the freshly fetched groups.
            this.adornGroupsView1.Clear();
            this.adornGroupsView1.SetItems(gAdornGroup);
        }

        private void ChangeCursorState(bool isBusy)
        {
            if (isBusy)
            {
                // Sets the cursor on the shared main edit form rather than on this form, because
                // that form owns the dialogs shown while downloading.
                AnimationEditForm.CommonAnimationEditForm.Cursor = Cursors.WaitCursor;
            }
            else
            {
                AnimationEditForm.CommonAnimationEditForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the given group's adornments into gAdorn, annotates them and shows page 1. The
        /// page count is taken from the new list each time.
        /// </summary>
        private void ReFreashView(string groupId)
        {
            gAdorn = FetchAdornListByGroup(groupId); 
            SetAdornState(gAdorn);
            adornView1.cachClear();
            pageControl1.ItemCount = gAdorn.Count;
            pageControl1.PageItemCount = PAGE_ITEM_COUNT;
            pageControl1.PageNo = 1;
            adornView1.setAdornItems(gAdorn.GetRange(pageControl1.StartIndex, pageControl1.EndIndex));
        }

        /// <summary>
        /// Sets three display flags on each item: isNew from the one-week window, remainTimes from
        /// the user's content record, and isDownLoad only when the downloaded file is still on
        /// disk. Each item causes separate database opens for these checks.
        /// </summary>
        private void SetAdornState(List<AdornInfo> adornList)
        {
            foreach (AdornInfo info in adornList)
            {
                if (IsNewAdorn(info.id, GetSearchTime()))
                {
                    info.isNew = true;
                }
                else
                {
                    info.isNew = false;
                }

                //金貨状態を取得する
                SetMoneyDownLoad(info);

                //通常ダウンロード状態更新
                if (this.IsDownLoad(info.id))
                {
                    info.isDownLoad = true;
                }
                else
                {
                    info.isDownLoad = false;
                }
            }
        }

        /// <summary>
        /// Fills info.remainTimes for display. With no user content record, a priced item gets -1
        /// and a free one 0. With a record, values from 1 to 5 are copied through the switch, so 3
        /// gives case GOLD_TWO and remainTimes 3. Other values leave remainTimes as loaded.
        /// </summary>
        private void SetMoneyDownLoad(DataManager.Bean.AdornInfo info)
        {
          
            // Joins "Common" and the logged-in user id with a quote-comma-quote separator;
            // GetUserContent is given this combined string as its user id.
            string userId = "Common"+ "','" + LoginUserManager.getInstance().getUserId();
            DataManager.Bean.UserContentInfo usercontent = new UserContentInfo();
            DataManager.DBCommon db = new DBCommon();
            // Each lookup opens and closes its own connection, so the method needs no open
            // connection from the caller.
            db.Open();
            UserContentTableAdapter ad = new UserContentTableAdapter(db);
            usercontent = ad.GetUserContent(userId, info.id);
            db.Close();
            if (usercontent == null)
            {
                //金貨制限リミット値
                if (info.price > 0)
                {
                    info.remainTimes = -1;
                }
                else
                {
                    info.remainTimes = 0;
                }
            }
            else
            {
                long userremain = usercontent.remainTimes;
                if (userremain <= 5 && userremain >= 1)
                {
                    switch (userremain - 1)
                    {
                        case GOLD_ZERO:
                            info.remainTimes = GOLD_ONE;
                            break;
                        case GOLD_ONE:
                            info.remainTimes = GOLD_TWO;
                            break;
                        case GOLD_TWO:
                            info.remainTimes = GOLD_THREE;
                            break;
                        case GOLD_THREE:
                            info.remainTimes = GOLD_FOUR;
                            break;
                        case GOLD_FOUR:
                            info.remainTimes = GOLD_FIVE;
                            break;
                        default:
                            break;
                 
                    }
                }

            }
        }

        /// <summary>
        /// Returns the tick count of this moment minus seven days. For example, run at noon on a
        /// given day, it returns noon seven days earlier; IsNewAdorn compares adornments against
        /// this value.
        /// </summary>
        private long GetSearchTime()
        {
            DateTime now = DateTime.Now;
            // 一週間前の日付
            DateTime time = now.AddDays(-7);
            return time.Ticks;
          
        }

        /// <summary>
        /// 新着かどうか判断する
        /// </summary>
        /// <param name="adornId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private bool IsNewAdorn(string adornId, long time)
        {
            bool result = false;
            DBCommon db = new DBCommon();
            db.Open();
            AdornTableAdapter ad = new AdornTableAdapter(db);
            result = ad.IsNewAdorn(adornId, time);
            db.Close();
            return result;
        }

        /// <summary>
        /// ダウンロードずみのかどうか判断する
        /// </summary>
        /// <param name="adornId"></param>
        /// <returns></returns>
        private bool IsDownLoad(string adornId)
        {
            bool result = false;
            DataManager.Bean.UserContentInfo content = new UserContentInfo();
            string userId = "Common" + "','" + LoginUserManager.getInstance().getUserId();
            DataManager.DBCommon db = new DBCommon();
            db.Open();
            UserContentTableAdapter ad = new UserContentTableAdapter(db);
            content = ad.GetUserContent(userId, adornId);
            db.Close();
            if (content == null)
            {
                result = false;
                return result;
            }
            else
            {
                if ("".Equals(content.binPath) && content.binPath == null)
                {
                 
                    result = false;
                    return result;
                }

                if (System.IO.File.Exists(content.binPath))
                {

                    result = true;
                    return result;
                }
                else
                {

                    result = false;
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns the adornment group list from the adornment group table, using a connection
        /// opened and closed here.
        /// </summary>
        private List<AdornGroupInfo> FetchAdornGroupList()
        {
            DBCommon db = new DBCommon();
            db.Open();
            string userId = "Common";
            List<AdornGroupInfo> list = new List<AdornGroupInfo>();
            AdornGroupTableAdapter adornGroup = new AdornGroupTableAdapter(db);
            if (!"Common".Equals(LoginUserManager.getInstance().getUserId()))
            {

                userId += LoginUserManager.getInstance().getUserId();
                list = adornGroup.GetAdornGroupList();
            }
            list = adornGroup.GetAdornGroupList() ;
            db.Close();
            return list;
        }

        /// <summary>
        /// Reads one group's adornments with a short-lived connection; the returned list becomes
        /// gAdorn in the callers.
        /// </summary>
        private List<AdornInfo> FetchAdornListByGroup(string groupId)
        {

            List<AdornInfo> list = new List<AdornInfo>();
            DBCommon db = new DBCommon();
            db.Open();
            AdornTableAdapter ad = new AdornTableAdapter(db);
            list = ad.GetAdornListByGroup(groupId); 
            db.Close();
            return list;
        }

        /// <summary>
        /// Reads a single adornment record by id with its own connection.
        /// </summary>
        private AdornInfo FetchAdorn(string adornId)
        {
            AdornInfo adornInfo = new AdornInfo();
            DBCommon db = new DBCommon();
            db.Open();
            AdornTableAdapter adorn = new AdornTableAdapter(db);
            adornInfo = adorn.GetAdorn(adornId);
            db.Close();
            return adornInfo;
        }

        /// <summary>
        /// Shows the wait cursor, runs DownLoad through StartWaitCallback and restores the cursor.
        /// On success it marks the item downloaded and redraws only that slot at index. On failure
        /// it shows the returned message id unless the result is "user cancled", then returns false
        /// so the caller does not play it.
        /// </summary>
        private bool DownLoadProcess(DataManager.Bean.AdornInfo mInfo, int index)
        {
            string result = "";
            ChangeCursorState(true);
            // Slot 0 starts empty and receives DownLoad's result from WaitCallback; slot 1 carries
            // the adornment.
            object[] paramObject = { string.Empty, mInfo };
            StartWaitCallback(WaitCallback, paramObject);
            result = paramObject[0].ToString();
            ChangeCursorState(false);
            if ("".Equals(result))
            {
                mInfo.isDownLoad = true;
                adornView1.setAdornItem(mInfo, index);
            }
            else
            {
                //情报表示クラスを呼び出す
                // A declined purchase is no message id: nothing to show.
                if (!"user cancled".Equals(result))
                {
                    MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, result, null);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unpacks the shared array, runs the download and stores its result string back in slot 0
        /// for DownLoadProcess to read.
        /// </summary>
        protected void WaitCallback(object state)
        {
            object[] param = (object[])state;
            AdornInfo info = (AdornInfo)param[1];
            param[0] = this.DownLoad(info);
        }

        /// <summary>
        /// Asks the server for the download target, then branches on price. Free items download
        /// directly. Priced items check gold: with remaining uses (time &gt; 0) the user confirms
        /// M008. Otherwise an overdue item returns W005, lack of gold returns W003, and the user
        /// confirms M007 showing gold and price. Any failed file download posts a "0" result and
        /// returns E007.
        /// </summary>
        private string DownLoad(DataManager.Bean.AdornInfo info)
        {
            // Files are saved under the user's adornment folder as group id, slash, adornment id;
            // the same path is stored as binPath so IsDownLoad and Play can find it later.
            string downLoadSavePath = Config.GetConfig().GetAdornPath(LoginUserManager.getInstance().getUserId()) + info.adornGroupId + Constants.SLASH + info.id;
            string resultStr = "";
            HttpServices.HttpServiceManager.ApiDownloadTargetInfo downInfo = new HttpServices.HttpServiceManager.ApiDownloadTargetInfo();
            HttpServices.HttpServiceManager.ApiIsGoldEnoughInfo isGoldInfo = new HttpServices.HttpServiceManager.ApiIsGoldEnoughInfo();
            string url = "";
            //URL情报取得
            resultStr = service.GetDownloadTargetInfo(LoginUserManager.getInstance().sessionKey, "1", info.id, Constants.CLIENT_COMMON.ToString(), ref downInfo);
            // Service calls return an empty string on success and a message id otherwise, which is
            // passed straight back to DownLoadProcess.
            if (!String.IsNullOrEmpty(resultStr))
            {
                return resultStr;
            }
            url = downInfo.url;
            if (downInfo.price > 0)
            {
                resultStr = service.IsGoldEnough(LoginUserManager.getInstance().sessionKey, "1", info.id, Constants.CLIENT_COMMON.ToString(), ref isGoldInfo);
                if (!String.IsNullOrEmpty(resultStr))
                {
                    return resultStr;
                }
                if (isGoldInfo.time > 0)
                {
                    // Dialogs go through Control.Invoke on the main form so they run on that
                    // form's UI thread and return the DialogResult to this method.
                    DialogResult returnResult = (DialogResult)AnimationEditForm.CommonAnimationEditForm.Invoke(new ShowMessageDelegate(MessageShow), new object[] { AnimationEditForm.CommonAnimationEditForm, MessageOutput.M008, new string[] { isGoldInfo.time.ToString() } });
                    if (returnResult == DialogResult.OK)
                    {
                        if (!String.IsNullOrEmpty(service.DownLoad(url, downLoadSavePath)))
                        {
                            service.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, "1", info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
                            return MessageOutput.E007;
                        }
                    }
                    else
                    {
                        return "user cancled";
                    }
                }
                else
                {
                    if (downInfo.overdue == 1)
                    {
                        return MessageOutput.W005;
                    }
                    if (isGoldInfo.ret == GOLD_UNENOUGH)
                    {
                        return MessageOutput.W003;
                    }
                    DialogResult returnResult = (DialogResult)AnimationEditForm.CommonAnimationEditForm.Invoke(new ShowMessageDelegate(MessageShow), new object[] { AnimationEditForm.CommonAnimationEditForm, MessageOutput.M007, new string[] { isGoldInfo.gold.ToString(), downInfo.price.ToString() } });
                    if (returnResult == DialogResult.OK)
                    {
                        if (!String.IsNullOrEmpty(service.DownLoad(url, downLoadSavePath)))
                        {
                            service.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, "1", info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
                            return MessageOutput.E007;
                        }
                    }
                    else
                    {
                        return "user cancled";
                    }
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(service.DownLoad(url, downLoadSavePath)))
                {
                    service.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, "1", info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
                    return MessageOutput.E007;
                }
            }

            //ローカルデータベースに保存
            DBCommon db = new DBCommon();
            db.Open();
            db.BeginTransaction();
            UserContentInfo content = new UserContentInfo();
            content.userId = LoginUserManager.getInstance().getUserId();
            content.type = 1;
            content.groupId = info.adornGroupId;
            AdornGroupInfo adornGroup = service.GetAdornGroup(info.adornGroupId);
            if (adornGroup != null)
            {
                content.groupPreviewPath = service.GetAdornGroup(info.adornGroupId).previewPath;
            }
            content.id = info.id;
            content.binPath = downLoadSavePath;
            content.previewPath = info.previewPath;
            // Stores one less than the remaining-use count reported by the gold check, so the
            // record reflects this download having used one.
            content.remainTimes = isGoldInfo.time - 1;
            if (service.InsertDownLoadContentInfo(content, db))
            {
                string result = "result";
                //ダウンロード完了を通知
                result = service.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, "1", info.id.ToString(), "1", Constants.CLIENT_COMMON.ToString());
                if (!String.IsNullOrEmpty(result))
                {
                    db.RollBack();
                    db.Close();
                    service.DeleteDownLoadFile(content.binPath);
                    return MessageOutput.E007;
                }
            }
            else
            {
                db.RollBack();
                db.Close();
                service.DeleteDownLoadFile(content.binPath);
                return MessageOutput.E007;
            }
            // Commits only after both the insert and the completion notice succeed; the empty
            // return tells DownLoadProcess the download worked.
            db.Commit();
            db.Close();
            return "";
        }

        private DialogResult MessageShow(Form onwer, String id, String[] param)
        {
            return MessageOutput.ShowDialog(onwer, id, param);
        }

        #region event
        /// <summary>
        /// Plays a downloaded item at once. Otherwise a logged-out user gets the login dialog and
        /// the method stops if login still fails. After login the item may already be on disk for
        /// that user, so it plays and the group view is rebuilt for that user. Otherwise the
        /// download runs and the item plays only if it succeeded.
        /// </summary>
        private void adornView_itemClick(object sender, AdornView.AdornEventArgs e)
        {
            DataManager.Bean.AdornInfo adornInfo = e.adornInfo;
            int index = e.clickIndex;
            //情报取得
            string userId = "Common" + "','" + LoginUserManager.getInstance().getUserId();
         
            if (!adornInfo.isDownLoad)
            {
                //ログインしていない
                if (!LoginUserManager.getInstance().isLogin())
                {
                    SnsLoginForm dlg = new SnsLoginForm();
                    //sns登录form页面
                    dlg.ShowDialog(AnimationEditForm.CommonAnimationEditForm);
                    if (!LoginUserManager.getInstance().isLogin())
                    {
                        return;
                    }
                    else
                    {
                        if (this.IsDownLoad(adornInfo.id))
                        {
                            this.Play(adornInfo.id);
                            RefreshGroupView();
                            return;
                        }
                    }
                }
                if (DownLoadProcess(adornInfo, index))
                {
                    this.Play(adornInfo.id);
                }
            }
            else
            {
                this.Play(adornInfo.id);
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="adornId"></param>
        private void Play(string adornId)
        {
            string userId = "Common" + "','" + LoginUserManager.getInstance().getUserId();
            Info.AdornInfo info =  new Info.AdornInfo();
            Services.EditAdornFormService es = new Services.EditAdornFormService();
            DataManager.Bean.UserContentInfo usercontent = new UserContentInfo();
            usercontent = es.GetUserContent(userId, adornId);
            if (usercontent != null)
            {
                info.id = usercontent.id;
                info.path = usercontent.binPath;
                info.previewPath = usercontent.previewPath;
                AnimeManager.GetInstance().Stop(); 
                AnimeManager.GetInstance().SetAdorn(info);
                AnimeManager.GetInstance().ShowFirstBitmap();
            }
        }

        /// <summary>
        /// Switches to the clicked group and reloads its list, which resets paging to page 1.
        /// </summary>
        private void adornGroupViewClick(object sender, AdornGroupsView.AdornGroupViewEventArgs e)
        {
            intGroupIndex = e.index;
            ReFreashView(e.adornInfo.id);
        }

        /// <summary>
        /// Passes an empty adornment to the animation manager and redraws the first frame, removing
        /// any adornment currently applied.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            Info.AdornInfo info = new Info.AdornInfo();
            AnimeManager.GetInstance().SetAdorn(info);
            AnimeManager.GetInstance().ShowFirstBitmap();
        }

        /// <summary>
        /// Redraws the adornment grid with the new page's slice of gAdorn, using EndIndex minus
        /// StartIndex as the element count.
        /// </summary>
        private void pageControl_PageNoChanged(object sender, EventArgs e)
        {
            adornView1.cachClear();
            adornView1.setAdornItems(gAdorn.GetRange(pageControl1.StartIndex, pageControl1.EndIndex - pageControl1.StartIndex));
        }
        #endregion

        /// <summary>
        /// Lets a worker-side call show a message box on the main form's thread via Invoke and get
        /// its DialogResult back.
        /// </summary>
        private delegate DialogResult ShowMessageDelegate(Form onwer, String id, String[] param);
    }
}
