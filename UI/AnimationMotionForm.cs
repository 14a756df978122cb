/*
 * Lets the user browse characters and their motions by tab (favorited, new, bought, all), download
 * motions, mark favourites and play them. Tab labels and clicks call RefreshView. RefreshView asks
 * RefreshData for the tab's character list, which may fall back to another tab through SwitchTab.
 * It then loads the chosen character's motions, and SetMotionState marks each one from the local
 * database. The fields characterList and motionList are replaced on every refresh, and the pager
 * reads its pages from motionList. Downloads run through a wait callback that calls DownLoad,
 * which shows its confirmation dialogs on the host edit form by Invoke. GetMyContentList copies
 * the server's purchased characters and adorns into local tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataManager;
using DataManager.Bean;
using HttpServices;
using MessageService;
using Services;
using Services.Manager;
using UI.Properties;
using UserControls;
using ButtonLabel = UserControls.ButtonLabel;
using Util;

namespace UI
{
	public class AnimationMotionForm : BaseForm
	{
		private const int GOLD_ONE = 1;

		private const int GOLD_TWO = 2;

		private const int GOLD_THREE = 3;

		private const int GOLD_FOUR = 4;

		private const int GOLD_FIVE = 5;

		private const int GOLD_ZERO = 0;

		private const int GOLD_ENOUGH = 0;

		private const int GOLD_UNENOUGH = 1;

		public const int PAGE_ITEM_COUNT = 6;

		public const int DATA_TYPE_CHARACTER = 0;

		public const int DATA_TYPE_MOTION = 1;

		public const int TAB_FAVORITED = 1;

		public const int TAB_NEW = 2;

		public const int TAB_BUY = 3;

		public const int TAB_ALL = 4;

		private bool formMove;

		private System.Drawing.Point formPoint;

		/// <summary>
		/// Counts how often SwitchTab has seen a non-empty result; once it is above zero, no more
		/// tab fallback happens.
		/// </summary>
		public int init;

		private System.ComponentModel.IContainer components;

		private Panel pnlCharacter;

		private Panel panel2;

		private Panel pnlMotion;

		private MotionView motionView1;

		private PageControl pageControl;

		private ButtonLabel lblAll;

		private ButtonLabel lblBuy;

		private ButtonLabel lblNew;

		private ButtonLabel lblFavorited;

		private ButtonLabel lblNextAnimation;

		private CharactersView charactersView1;

		private Label label1;

		/// <summary>
		/// The tab being shown; it starts on New and SwitchTab may move it when a tab has no data.
		/// </summary>
		private int whichTab = TAB_NEW;

		private List<CharacterInfo> characterList = new List<CharacterInfo>();

		private List<MotionInfo> motionList = new List<MotionInfo>();

		/// <summary>
		/// Id of the motion last handed to the player, so that clicking the same motion again does
		/// not restart it.
		/// </summary>
		private string lastClickMotionId = "";

		/// <summary>
		/// Tab that was shown on the previous RefreshView; when it differs from whichTab, the first
		/// character of the new list is selected.
		/// </summary>
		public int markedTab = -1;

		/// <summary>
		/// Character whose motions are on screen; RefreshView reuses it while the tab stays the
		/// same.
		/// </summary>
		public string markedCharacter = "";

		public AnimationMotionForm()
		{
			// Name is assigned inside InitializeComponent, so the settings file resolves to
			// AnimationMotionForm.xml only after this call.
			InitializeComponent();
			FormControlsSetting.SetFormControls(this, Name + ".xml");
		}

		public void Form_Load()
		{
			charactersView1.Init();
			motionView1.Init();
			// Setting markedTab to whichTab makes the first RefreshView take the same-tab path,
			// and because markedCharacter is still empty it picks the first character.
			markedTab = whichTab;
			RefreshView();
		}

		/// <summary>
		/// Runs DownLoad through the wait callback and returns true on success, after marking the
		/// item downloaded and redrawing it at index. A cancel returns false with no dialog, and
		/// any other message is shown on the host edit form.
		/// </summary>
		private bool DownLoadProcess(MotionInfo mInfo, int index)
		{
			string msg = "";
			ChangeCursorState(isBusy: true);
			// The array is shared with WaitCallback: slot 0 receives the result message and slot 1
			// carries the motion. The result is read right after StartWaitCallback returns.
			object[] parameters = new object[2]
			{
				string.Empty,
				mInfo
			};
			StartWaitCallback(WaitCallback, parameters);
			msg = parameters[0].ToString();
			ChangeCursorState(isBusy: false);
			// An empty string is DownLoad's success value; "user canceled" is its sentinel for a
			// declined confirmation.
			if ("".Equals(msg))
			{
				mInfo.isDownLoad = true;
				motionView1.setMotionItem(mInfo, index);
			}
			else
			{
				if (msg.Equals("user canceled"))
				{
					return false;
				}
				MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, msg, null);
				return false;
			}
			return true;
		}

		protected void WaitCallback(object state)
		{
			object[] parameters = (object[])state;
			MotionInfo info = (MotionInfo)parameters[1];
			parameters[0] = DownLoad(info);
		}

		/// <summary>
		/// The shared Common user cannot keep favourites. The flag is flipped only if the database
		/// change succeeded, so the item stays in step with the table.
		/// </summary>
		private void FavBtnClickProcess(MotionInfo mInfo, int clickIndex)
		{
			string userId = LoginUserManager.getInstance().getUserId();
			if (userId.Equals("Common"))
			{
				return;
			}
			if (mInfo.isFavBtn)
			{
				if (ChangeFavDBState(mInfo, userId))
				{
					mInfo.isFavorited = !mInfo.isFavorited;
					motionView1.setMotionItem(mInfo, clickIndex);
				}
			}
		}

		/// <summary>
		/// Inserts a favourite row when the motion is not yet favourited and deletes it otherwise,
		/// returning the adapter's result. The connection is opened and closed inside this call.
		/// </summary>
		private bool ChangeFavDBState(MotionInfo mInfo, string userId)
		{
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			UserFavoriteTableAdapter userFavoriteTableAdapter = new UserFavoriteTableAdapter(dBCommon);
			bool result = !mInfo.isFavorited ? userFavoriteTableAdapter.InsertUserFavoriteInfo(userId, mInfo.id) : userFavoriteTableAdapter.DeleteUserFavorite(userId, mInfo.id);
			dBCommon.Close();
			return result;
		}

		/// <summary>
		/// Loads either characters or motions for a tab and replaces both field lists. The list of
		/// the other kind is always left empty, so after a character load motionList has no items.
		/// The Favorited and Buy tabs yield empty lists for the Common user.
		/// </summary>
		private void RefreshData(int tab, int type, string characterId)
		{
			List<CharacterInfo> characterList = new List<CharacterInfo>();
			List<MotionInfo> motionList = new List<MotionInfo>();
			string userId = LoginUserManager.getInstance().getUserId();
			EditMotionFormService editMotionFormService = new EditMotionFormService();
			switch (tab)
			{
			case TAB_FAVORITED:
				if (type == DATA_TYPE_CHARACTER)
				{
					if (!userId.Equals("Common"))
					{
						characterList = editMotionFormService.GetFavoriteCharacterList(userId, UserFavoriteTableAdapter.TYPE_MOTION);
					}
				}
				else if (type == DATA_TYPE_MOTION && !userId.Equals("Common"))
				{
					motionList = editMotionFormService.GetFavoriteMotionList(userId, characterId);
				}
				break;
			case TAB_NEW:
				if (type == DATA_TYPE_CHARACTER)
				{
					// Characters count as new when their data is newer than the cut-off from
					// GetSearchTime, which is seven days back.
					characterList = editMotionFormService.GetNewCharacterList(GetSearchTime());
				}
				else if (type == DATA_TYPE_MOTION)
				{
					motionList = editMotionFormService.GetNewMotions(characterId, GetSearchTime());
				}
				break;
			case TAB_BUY:
				if (type == DATA_TYPE_CHARACTER)
				{
					if (!userId.Equals("Common"))
					{
						// The second argument is passed as zero to the service.
						characterList = editMotionFormService.GetBuyCharacterList(userId, 0);
					}
				}
				else if (type == DATA_TYPE_MOTION && !userId.Equals("Common"))
				{
					motionList = editMotionFormService.GetBuyMotionList(userId, characterId);
				}
				break;
			case TAB_ALL:
				if (type == DATA_TYPE_CHARACTER)
				{
					characterList = editMotionFormService.GetAllCharacterList();
				}
				else if (type == DATA_TYPE_MOTION)
				{
					motionList = editMotionFormService.GetAllMotionList(characterId);
				}
				break;
			}
			// The old lists are cleared before they are replaced, so any other holder of those
			// list objects sees them emptied.
			this.characterList.Clear();
			this.characterList = characterList;
			this.motionList.Clear();
			this.motionList = motionList;
		}

		/// <summary>
		/// Returns true when the caller should reload with the whichTab chosen here. A non-empty
		/// result bumps init and returns false, so fallback stops for the rest of the form's life.
		/// Example: New and Favorited both empty moves the form to All with lblAll checked, and an
		/// empty All ends the loop.
		/// </summary>
		private bool SwitchTab(List<CharacterInfo> characterLists, List<MotionInfo> motionLists)
		{
			int nextTab = -1;
			bool result = true;
			if (init > 0)
			{
				return false;
			}
			// Null lists end the loop at once through a true result only because the caller's
			// while condition re-evaluates them; RefreshData never produces null.
			if (characterLists == null || motionLists == null)
			{
				return true;
			}
			if (characterLists.Count == 0 && motionLists.Count == 0)
			{
				switch (whichTab)
				{
				case TAB_NEW:
					nextTab = TAB_FAVORITED;
					lblFavorited.Checked = true;
					break;
				case TAB_FAVORITED:
					nextTab = TAB_ALL;
					lblAll.Checked = true;
					break;
				case TAB_ALL:
					return false;
				}
				whichTab = nextTab;
			}
			else
			{
				init++;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Loads the tab's characters and keeps trying other tabs while SwitchTab asks for it. It
		/// then fills the character view from the field list, not from the list parameter.
		/// </summary>
		private void AddCharacterItem(CharactersView characterView, List<CharacterInfo> list, int tab)
		{
			RefreshData(tab, DATA_TYPE_CHARACTER, null);
			while (SwitchTab(characterList, motionList))
			{
				RefreshData(whichTab, DATA_TYPE_CHARACTER, null);
			}
			characterView.Clear();
			if (characterList != null)
			{
				charactersView1.setCharacterItems(characterList);
			}
		}

		/// <summary>
		/// Loads the motions of characterId for whichTab (the tab parameter is not read), stamps
		/// each motion's state and shows page 1.
		/// </summary>
		private void AddMotionItem(MotionView motionView, List<MotionInfo> list, int tab, string characterId)
		{
			string userId = LoginUserManager.getInstance().getUserId();
			RefreshData(whichTab, DATA_TYPE_MOTION, characterId);
			SetMotionState(motionList);
			FillMotionView(motionList);
		}

		/// <summary>
		/// Resets the pager to page 1 with six items per page and shows that slice of motionList.
		/// The slice length is EndIndex minus StartIndex, so both must lie within the list.
		/// </summary>
		private void FillMotionView(List<MotionInfo> list)
		{
			motionView1.Clear();
			pageControl.ItemCount = motionList.Count;
			pageControl.PageItemCount = PAGE_ITEM_COUNT;
			pageControl.PageNo = 1;
			motionView1.setMotionItems(motionList.GetRange(pageControl.StartIndex, pageControl.EndIndex - pageControl.StartIndex));
		}

		/// <summary>
		/// Each motion costs four separate database round trips, one each for the new flag,
		/// remaining uses, favourite state and download state.
		/// </summary>
		private void SetMotionState(List<MotionInfo> list)
		{
			foreach (MotionInfo item in list)
			{
				if (IsNewMotion(item.id, GetSearchTime()))
				{
					item.isNew = true;
				}
				else
				{
					item.isNew = false;
				}
				SetMoneyDownLoad(item);
				if (IsFavorited(item.id))
				{
					item.isFavorited = true;
				}
				else
				{
					item.isFavorited = false;
				}
				if (IsDownLoad(item.id))
				{
					item.isDownLoad = true;
				}
				else
				{
					item.isDownLoad = false;
				}
			}
		}

		/// <summary>
		/// Sets remainTimes from the user's content row. With no row it is -1 for a priced motion
		/// and 0 for a free one. A stored count from 1 to 5 is copied as is (for example 3 leads to
		/// case 2 and sets 3), and any other stored count leaves the field unchanged.
		/// </summary>
		private void SetMoneyDownLoad(MotionInfo info)
		{
			string userId = LoginUserManager.getInstance().getUserId();
			// Joins the literal Common and the current user id with a quote-comma-quote separator;
			// the adapter receives this as its user argument.
			string str = "Common','" + userId;
			UserContentInfo userContent = default(UserContentInfo);
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			UserContentTableAdapter userContentTableAdapter = new UserContentTableAdapter(dBCommon);
			userContent = userContentTableAdapter.GetUserContent(str, info.id);
			dBCommon.Close();
			if (userContent == null)
			{
				info.remainTimes = ((info.price > 0) ? (-1) : 0);
				return;
			}
			long remainTimes = userContent.remainTimes;
			if (remainTimes <= 5 && remainTimes >= 1)
			{
				switch ((int)(remainTimes - 1))
				{
				case 0:
					info.remainTimes = 1;
					break;
				case 1:
					info.remainTimes = 2;
					break;
				case 2:
					info.remainTimes = 3;
					break;
				case 3:
					info.remainTimes = 4;
					break;
				case 4:
					info.remainTimes = 5;
					break;
				}
			}
		}

		/// <summary>
		/// The cut-off for "new" is now minus seven days, in DateTime ticks. Both the New tab query
		/// and the per-motion isNew flag use it.
		/// </summary>
		private long GetSearchTime()
		{
			return DateTime.Now.AddDays(-7.0).Ticks;
		}

		private bool IsNewMotion(string motionId, long searchTime)
		{
			bool result = false;
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			MotionTableAdapter motionTableAdapter = new MotionTableAdapter(dBCommon);
			result = motionTableAdapter.IsNewMotion(motionId, searchTime);
			dBCommon.Close();
			return result;
		}

		/// <summary>
		/// A motion counts as favourited when a motion-type favourite row exists for the current
		/// user.
		/// </summary>
		private bool IsFavorited(string motionId)
		{
			bool result = false;
			string userId = LoginUserManager.getInstance().getUserId();
			UserFavoriteInfo userFavorite = null;
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			UserFavoriteTableAdapter userFavoriteTableAdapter = new UserFavoriteTableAdapter(dBCommon);
			userFavorite = userFavoriteTableAdapter.GetUserFavorite(userId, motionId, UserFavoriteTableAdapter.TYPE_MOTION);
			dBCommon.Close();
			result = userFavorite != null;
			return result;
		}

		/// <summary>
		/// True only when a content row exists for the motion and its binPath names a file that
		/// exists on disk. A row whose file was deleted therefore counts as not downloaded.
		/// </summary>
		private bool IsDownLoad(string motionId)
		{
			bool result = false;
			UserContentInfo userContent = null;
			string userIds = "Common','" + LoginUserManager.getInstance().getUserId();
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			UserContentTableAdapter userContentTableAdapter = new UserContentTableAdapter(dBCommon);
			userContent = userContentTableAdapter.GetUserContent(userIds, motionId);
			dBCommon.Close();
			if (userContent == null)
			{
				result = false;
				return result;
			}
			if ("".Equals(userContent.binPath) && userContent.binPath == null)
			{
				result = false;
				return result;
			}
			if (System.IO.File.Exists(userContent.binPath))
			{
				result = true;
				return result;
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the whole view for whichTab. When the tab has changed, the first character is
		/// selected and remembered. On the same tab the remembered character is kept, or the first
		/// one is used if none is remembered. With no characters, the motion view and pager are
		/// emptied.
		/// </summary>
		private void RefreshView()
		{
			bool sameTab = false;
			if (whichTab != markedTab)
			{
				sameTab = false;
				markedTab = whichTab;
			}
			else if (whichTab == markedTab)
			{
				sameTab = true;
			}
			SetTabState();
			// AddCharacterItem may change whichTab through SwitchTab, but markedTab was taken
			// before that call.
			AddCharacterItem(charactersView1, characterList, markedTab);
			if (characterList != null && characterList.Count != 0)
			{
				if (!sameTab)
				{
					markedCharacter = characterList[0].id;
					AddMotionItem(motionView1, motionList, markedTab, characterList[0].id);
				}
				else if (!string.IsNullOrEmpty(markedCharacter))
				{
					AddMotionItem(motionView1, motionList, markedTab, markedCharacter);
				}
				else
				{
					AddMotionItem(motionView1, motionList, markedTab, characterList[0].id);
				}
			}
			else
			{
				motionView1.Clear();
				pageControl.ItemCount = 0;
				pageControl.PageNo = 0;
			}
		}

		/// <summary>
		/// Like RefreshView but for a given character, and without resetting PageNo, so the pager
		/// keeps its current page when the counts allow it.
		/// </summary>
		private void Refresh(string characterId)
		{
			SetTabState();
			AddCharacterItem(charactersView1, characterList, whichTab);
			if (characterList != null && characterList.Count != 0)
			{
				string userId = LoginUserManager.getInstance().getUserId();
				RefreshData(whichTab, DATA_TYPE_MOTION, characterId);
				SetMotionState(motionList);
				motionView1.Clear();
				pageControl.ItemCount = motionList.Count;
				pageControl.PageItemCount = PAGE_ITEM_COUNT;
				motionView1.setMotionItems(motionList.GetRange(pageControl.StartIndex, pageControl.EndIndex - pageControl.StartIndex));
			}
			else
			{
				motionView1.Clear();
				pageControl.ItemCount = 0;
				pageControl.PageNo = 0;
			}
		}

		/// <summary>
		/// Checks the label of the current tab; the Buy tab has no case here. The Common user gets
		/// Favorited disabled, and any other user gets the three tab labels shown.
		/// </summary>
		private void SetTabState()
		{
			string userId = LoginUserManager.getInstance().getUserId();
			switch (whichTab)
			{
			case TAB_NEW:
				lblNew.Checked = true;
				break;
            case TAB_ALL:
                lblAll.Checked = true;
				break;
			case TAB_FAVORITED:
				lblFavorited.Checked = true;
				break;
			}
			if ("Common".Equals(userId))
			{
				lblFavorited.Enabled = false;
			}
			else
			{
				lblFavorited.Visible = true;
				lblAll.Visible = true;
				lblNew.Visible = true;
			}
		}

		/// <summary>
		/// Reloads characters and then the motions of characterId for the current tab, going
		/// through the same fallback as RefreshView.
		/// </summary>
		private void ReSetMotions(string characterId)
		{
			SetTabState();
			AddCharacterItem(charactersView1, characterList, whichTab);
			AddMotionItem(motionView1, motionList, whichTab, characterId);
		}

		/// <summary>
		/// The cursor is set on the host edit form, not on this form.
		/// </summary>
		private void ChangeCursorState(bool isBusy)
		{
			if (isBusy)
			{
				AnimationEditForm.CommonAnimationEditForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			}
			else
			{
				AnimationEditForm.CommonAnimationEditForm.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Matches ShowMessageDelegate so that DownLoad can raise dialogs through Control.Invoke
		/// from the wait callback.
		/// </summary>
		private System.Windows.Forms.DialogResult MessageShow(System.Windows.Forms.Form onwer, string id, string[] param)
		{
			return MessageOutput.ShowDialog(onwer, id, param);
		}

		/// <summary>
		/// Returns an empty string on success, "user canceled" when a confirmation is declined, or
		/// a message id. A priced motion first asks the server about gold, and the user confirms
		/// either a use of remaining times (M008) or a gold spend (M007). Download failures are
		/// reported to the server with result "0". After a good download a content row is written
		/// in a transaction, and it is rolled back and the file deleted if the server does not
		/// accept result "1".
		/// </summary>
		private string DownLoad(MotionInfo info)
		{
			EditMotionFormService editMotionFormService = new EditMotionFormService();
			// Both ids become path segments of savePath, so ids holding path or file-name
			// characters are refused before any request is made.
			if (!IsPlainFileName(info.characterId) || !IsPlainFileName(info.id))
			{
				return MessageOutput.E007;
			}
			string savePath = Config.GetConfig().GetCharacterPath(LoginUserManager.getInstance().getUserId()) + info.characterId + "\\" + info.id;
			string msg = "";
			HttpServiceManager.ApiDownloadTargetInfo apiDownloadTargetInfo = default(HttpServiceManager.ApiDownloadTargetInfo);
			HttpServiceManager.ApiIsGoldEnoughInfo apiIsGoldEnoughInfo = default(HttpServiceManager.ApiIsGoldEnoughInfo);
			string value = "";
			string sessionKey = LoginUserManager.getInstance().sessionKey;
			string taskId = 0.ToString();
			string motionId = info.id;
			string clientTypeId = Constants.CLIENT_COMMON.ToString();
			msg = editMotionFormService.GetDownloadTargetInfo(sessionKey, taskId, motionId, clientTypeId, ref apiDownloadTargetInfo);
			if (!string.IsNullOrEmpty(msg))
			{
				return msg;
			}
			value = apiDownloadTargetInfo.url;
			if (apiDownloadTargetInfo.price > 0)
			{
				sessionKey = LoginUserManager.getInstance().sessionKey;
				taskId = 0.ToString();
				motionId = info.id;
				clientTypeId = Constants.CLIENT_COMMON.ToString();
				msg = editMotionFormService.IsGoldEnough(sessionKey, taskId, motionId, clientTypeId, ref apiIsGoldEnoughInfo);
				if (!string.IsNullOrEmpty(msg))
				{
					return msg;
				}
				// A positive time means the user still has remaining uses, and that is confirmed
				// before the overdue and gold checks are looked at.
				if (apiIsGoldEnoughInfo.time > 0)
				{
					// DownLoad runs from the wait callback, so the dialog is marshalled to the
					// host form with Invoke and its result is cast back to DialogResult.
					DialogResult dialogResult = (DialogResult)AnimationEditForm.CommonAnimationEditForm.Invoke(new ShowMessageDelegate(MessageShow), AnimationEditForm.CommonAnimationEditForm, MessageOutput.M008, new string[1]
					{
						apiIsGoldEnoughInfo.time.ToString()
					});
					if (dialogResult == DialogResult.OK)
					{
						if (!string.IsNullOrEmpty(editMotionFormService.DownLoad(value, savePath)))
						{
							editMotionFormService.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, 0.ToString(), info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
							return MessageOutput.E007;
						}
					}
					else
					{
						return "user canceled";
					}
				}
				else if (apiDownloadTargetInfo.overdue == 1)
				{
					return MessageOutput.W005;
				}
				else if (apiIsGoldEnoughInfo.ret == 1)
				{
					return MessageOutput.W003;
				}
				else
				{
					DialogResult dialogResult2 = (DialogResult)AnimationEditForm.CommonAnimationEditForm.Invoke(new ShowMessageDelegate(MessageShow), AnimationEditForm.CommonAnimationEditForm, MessageOutput.M007, new string[2]
					{
						apiIsGoldEnoughInfo.gold.ToString(),
						apiDownloadTargetInfo.price.ToString()
					});
					if (dialogResult2 == DialogResult.OK)
					{
						if (!string.IsNullOrEmpty(editMotionFormService.DownLoad(value, savePath)))
						{
							editMotionFormService.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, 0.ToString(), info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
							return MessageOutput.E007;
						}
					}
					else
					{
						return "user canceled";
					}
				}
			}
			else if (!string.IsNullOrEmpty(editMotionFormService.DownLoad(value, savePath)))
			{
				editMotionFormService.PostDownLoadResult(LoginUserManager.getInstance().sessionKey, 0.ToString(), info.id.ToString(), "0", Constants.CLIENT_COMMON.ToString());
				return MessageOutput.E007;
			}
			DBCommon dBCommon = new DBCommon();
			dBCommon.Open();
			dBCommon.BeginTransaction();
			UserContentInfo info2 = new UserContentInfo();
			info2.userId = LoginUserManager.getInstance().getUserId();
			info2.type = 0;
			info2.groupId = info.characterId;
			CharacterInfo character = editMotionFormService.GetCharacter(info.characterId);
			if (character != null)
			{
				info2.groupPreviewPath = character.previewPath;
			}
			info2.id = info.id;
			info2.binPath = savePath;
			info2.previewPath = info.previewPath;
			// The stored count is one less than the server's time. For example, time 3 stores 2.
			// For a free motion the gold info keeps its default, so time is 0 and -1 is stored.
			info2.remainTimes = apiIsGoldEnoughInfo.time - 1;
			if (editMotionFormService.InsertDownLoadContentInfo(info2, dBCommon))
			{
				string text = "result";
				string sessionKey2 = LoginUserManager.getInstance().sessionKey;
				string taskId2 = 0.ToString();
				string motionId2 = info.id.ToString();
				string clientTypeId2 = Constants.CLIENT_COMMON.ToString();
				text = editMotionFormService.PostDownLoadResult(sessionKey2, taskId2, motionId2, "1", clientTypeId2);
				if (!string.IsNullOrEmpty(text))
				{
					dBCommon.RollBack();
					dBCommon.Close();
					editMotionFormService.DeleteDownLoadFile(info2.binPath);
					return MessageOutput.E007;
				}
			}
			else
			{
				dBCommon.RollBack();
				dBCommon.Close();
				editMotionFormService.DeleteDownLoadFile(info2.binPath);
				return MessageOutput.E007;
			}
			dBCommon.Commit();
			dBCommon.Close();
			return "";
		}

		/// <summary>
		/// Fetches the user's purchased characters and adorns and copies them into local tables. A
		/// non-empty return from the server call means an error, and nothing is updated then.
		/// </summary>
		public void GetMyContentList(object obj)
		{
			HttpServiceManager.ApiCharacterInfo[] characterInfoList = new HttpServiceManager.ApiCharacterInfo[1];
			HttpServiceManager.ApiAdornInfo[] adornInfoList = new HttpServiceManager.ApiAdornInfo[1];
			string myContentList = HttpServiceManager.GetMyContentList(LoginUserManager.getInstance().sessionKey, Constants.CLIENT_COMMON, ref characterInfoList, ref adornInfoList);
			if (!string.IsNullOrEmpty(myContentList))
			{
				return;
			}
			UpdateMyBuyMotion(characterInfoList);
			UpdateMyBuyAdorn(adornInfoList);
		}

		/// <summary>
		/// Mirrors each purchased character motion locally. When both the character and the motion
		/// rows already exist, only a content row is added. Otherwise the missing preview images
		/// are downloaded and the missing rows inserted, a content row pointing at the new paths is
		/// added and the view is refreshed.
		/// </summary>
		public void UpdateMyBuyMotion(HttpServiceManager.ApiCharacterInfo[] characterList)
		{
			EditMotionFormService editMotionFormService = new EditMotionFormService();
			string userId = LoginUserManager.getInstance().getUserId();
			int notInserted = -1;
			int inserted = 1;
			if (characterList == null || characterList.Length <= 0)
			{
				return;
			}
			// An image download failure breaks out of the loop, so the items after it are left
			// unprocessed until the next call.
			for (int i = 0; i < characterList.Length; i++)
			{
				HttpServiceManager.ApiCharacterInfo apiCharacterInfo = characterList[i];
				if (!IsPlainFileName(apiCharacterInfo.characterId) || !IsPlainFileName(apiCharacterInfo.motionId))
				{
					continue;
				}
				// savePath is the character preview (characterId.png) and savePath2 is the motion
				// preview (motionId.png), both inside the character's folder.
				string savePath = Config.GetConfig().GetCharacterPath(userId) + apiCharacterInfo.characterId + "\\" + apiCharacterInfo.characterId + ".png";
				string savePath2 = Config.GetConfig().GetCharacterPath(userId) + apiCharacterInfo.characterId + "\\" + apiCharacterInfo.motionId + ".png";
				apiCharacterInfo.characterInsertFlag = notInserted;
				apiCharacterInfo.motionInsertFlag = notInserted;
				CharacterInfo character = editMotionFormService.GetCharacter(apiCharacterInfo.characterId);
				MotionInfo motionInfo = new MotionInfo();
				if (character == null)
				{
					apiCharacterInfo.characterInsertFlag = notInserted;
					apiCharacterInfo.motionInsertFlag = notInserted;
				}
				else
				{
					apiCharacterInfo.characterInsertFlag = inserted;
					apiCharacterInfo.characterSavePath = character.previewPath;
					motionInfo = editMotionFormService.GetMotion(apiCharacterInfo.motionId);
					if (motionInfo != null)
					{
						apiCharacterInfo.motionSavePath = motionInfo.previewPath;
						apiCharacterInfo.motionInsertFlag = inserted;
					}
				}
				if (apiCharacterInfo.characterInsertFlag == inserted && apiCharacterInfo.motionInsertFlag == inserted)
				{
					UserContentInfo info = new UserContentInfo();
					info.userId = userId;
					info.type = 0;
					info.groupId = apiCharacterInfo.characterId;
					info.groupPreviewPath = character.previewPath;
					info.id = apiCharacterInfo.motionId;
					info.previewPath = motionInfo.previewPath;
					info.remainTimes = apiCharacterInfo.remnant;
					editMotionFormService.InsertUserContentInfo(info);
					continue;
				}
				if (apiCharacterInfo.characterInsertFlag != inserted && !string.IsNullOrEmpty(HttpServiceManager.DownLoad(apiCharacterInfo.characterImage, savePath)))
				{
					break;
				}
				if (apiCharacterInfo.characterInsertFlag != inserted)
				{
					CharacterInfo newCharacter = new CharacterInfo();
					newCharacter.id = apiCharacterInfo.characterId;
					newCharacter.name = apiCharacterInfo.characterName;
					newCharacter.previewPath = savePath;
					newCharacter.sortOrder = apiCharacterInfo.characterSortOrder;
					editMotionFormService.InsertCharacterInfo(newCharacter);
				}
				if (apiCharacterInfo.motionInsertFlag != inserted && !string.IsNullOrEmpty(HttpServiceManager.DownLoad(apiCharacterInfo.motionImage, savePath2)))
				{
					break;
				}
				if (apiCharacterInfo.motionInsertFlag != inserted)
				{
					MotionInfo newMotion = new MotionInfo();
					newMotion.id = apiCharacterInfo.motionId;
					newMotion.name = apiCharacterInfo.motionName;
					newMotion.characterId = apiCharacterInfo.characterId;
					newMotion.updateTime = DateTime.Now.Ticks;
					newMotion.price = apiCharacterInfo.price;
					newMotion.previewPath = savePath2;
					newMotion.deadLine = apiCharacterInfo.deadLine;
					newMotion.sortOrder = apiCharacterInfo.motionSortOrder;
					editMotionFormService.InsertMotionInfo(newMotion);
				}
				UserContentInfo userContent = new UserContentInfo();
				userContent.userId = userId;
				userContent.type = 0;
				userContent.groupId = apiCharacterInfo.characterId;
				userContent.groupPreviewPath = savePath;
				userContent.id = apiCharacterInfo.motionId;
				userContent.previewPath = savePath2;
				userContent.remainTimes = apiCharacterInfo.remnant;
				editMotionFormService.InsertUserContentInfo(userContent);
				RefreshView();
			}
		}

		/// <summary>
		/// Does the same as UpdateMyBuyMotion for adorn groups and adorns, writing content rows
		/// with type 1. It does not refresh the view.
		/// </summary>
		public void UpdateMyBuyAdorn(HttpServiceManager.ApiAdornInfo[] adornList)
		{
			EditAdornFormService editAdornFormService = new EditAdornFormService();
			string userId = LoginUserManager.getInstance().getUserId();
			int notInserted = -1;
			int inserted = 1;
			if (adornList == null || adornList.Length <= 0)
			{
				return;
			}
			for (int i = 0; i < adornList.Length; i++)
			{
				HttpServiceManager.ApiAdornInfo apiAdornInfo = adornList[i];
				if (!IsPlainFileName(apiAdornInfo.adorngroupId) || !IsPlainFileName(apiAdornInfo.adornId))
				{
					continue;
				}
				string savePath = Config.GetConfig().GetAdornPath(userId) + apiAdornInfo.adorngroupId + "\\" + apiAdornInfo.adorngroupId + ".png";
				string savePath2 = Config.GetConfig().GetAdornPath(userId) + apiAdornInfo.adorngroupId + "\\" + apiAdornInfo.adornId + ".png";
				apiAdornInfo.adornGroupInsertFlag = notInserted;
				apiAdornInfo.adornInsertFlag = notInserted;
				AdornGroupInfo adornGroup = editAdornFormService.GetAdornGroup(apiAdornInfo.adorngroupId);
				AdornInfo adornInfo = new AdornInfo();
				if (adornGroup == null)
				{
					apiAdornInfo.adornGroupInsertFlag = notInserted;
					apiAdornInfo.adornInsertFlag = notInserted;
				}
				else
				{
					apiAdornInfo.adornGroupInsertFlag = inserted;
					apiAdornInfo.adornGroupSavePath = adornGroup.previewPath;
					adornInfo = editAdornFormService.GetAdorn(apiAdornInfo.adornId);
					if (adornInfo != null)
					{
						apiAdornInfo.adornSavePath = adornInfo.previewPath;
						apiAdornInfo.adornInsertFlag = inserted;
					}
				}
				if (apiAdornInfo.adornGroupInsertFlag == inserted && apiAdornInfo.adornInsertFlag == inserted)
				{
					UserContentInfo info = new UserContentInfo();
					info.userId = userId;
					info.type = 1;
					info.groupId = apiAdornInfo.adorngroupId;
					info.groupPreviewPath = adornGroup.previewPath;
					info.id = apiAdornInfo.adornId;
					info.previewPath = adornInfo.previewPath;
					info.remainTimes = apiAdornInfo.remnant;
					editAdornFormService.InsertUserContentInfo(info);
					continue;
				}
				if (apiAdornInfo.adornGroupInsertFlag != inserted && !string.IsNullOrEmpty(HttpServiceManager.DownLoad(apiAdornInfo.adornGroupImage, savePath)))
				{
					break;
				}
				if (apiAdornInfo.adornGroupInsertFlag != inserted)
				{
					AdornGroupInfo newAdornGroup = new AdornGroupInfo();
					newAdornGroup.id = apiAdornInfo.adorngroupId;
					newAdornGroup.name = apiAdornInfo.adorngroupName;
					newAdornGroup.previewPath = savePath;
					newAdornGroup.sortOrder = apiAdornInfo.adorngroupSortOrder;
					editAdornFormService.InsertAdornGroupInfo(newAdornGroup);
				}
				if (apiAdornInfo.adornInsertFlag != inserted && !string.IsNullOrEmpty(HttpServiceManager.DownLoad(apiAdornInfo.adornImage, savePath2)))
				{
					break;
				}
				if (apiAdornInfo.adornInsertFlag != inserted)
				{
					AdornInfo newAdorn = new AdornInfo();
					newAdorn.id = apiAdornInfo.adornId;
					newAdorn.name = apiAdornInfo.adornName;
					newAdorn.adornGroupId = apiAdornInfo.adorngroupId;
					newAdorn.updateTime = DateTime.Now.Ticks;
					newAdorn.price = apiAdornInfo.price;
					newAdorn.previewPath = savePath2;
					newAdorn.deadLine = apiAdornInfo.deadLine;
					newAdorn.sortOrder = apiAdornInfo.adornSortOrder;
					editAdornFormService.InsertAdornInfo(newAdorn);
				}
				UserContentInfo userContent = new UserContentInfo();
				userContent.userId = userId;
				userContent.type = 1;
				userContent.groupId = apiAdornInfo.adorngroupId;
				userContent.groupPreviewPath = savePath;
				userContent.id = apiAdornInfo.adornId;
				userContent.previewPath = savePath2;
				userContent.remainTimes = apiAdornInfo.remnant;
				editAdornFormService.InsertUserContentInfo(userContent);
			}
		}

		/// <summary>
		/// Rejects names with characters that Path.GetInvalidFileNameChars lists, and names made
		/// only of dots and spaces (for example ".." trims to an empty string). Null or empty names
		/// return true.
		/// </summary>
		private static bool IsPlainFileName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return true;
			}
			if (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
			{
				return false;
			}
			return name.TrimEnd('.', ' ').Length > 0;
		}

		/// <summary>
		/// AddMotionItem already showed page 1; the view is then cleared and filled again from the
		/// pager's current window without resetting PageNo.
		/// </summary>
		private void CharacterViewItemClick(object sender, CharactersView.CharacterViewEventArgs e)
		{
			CharacterInfo characterInfo = e.characterInfo;
			markedCharacter = characterInfo.id;
			AddMotionItem(motionView1, motionList, whichTab, characterInfo.id);
			motionView1.Clear();
			pageControl.ItemCount = motionList.Count;
			pageControl.PageItemCount = PAGE_ITEM_COUNT;
			motionView1.setMotionItems(motionList.GetRange(pageControl.StartIndex, pageControl.EndIndex - pageControl.StartIndex));
		}

		/// <summary>
		/// A favourite-button click toggles the favourite state, a click on a downloaded motion
		/// plays it, and any other click downloads first. A user who is not logged in is shown the
		/// login dialog. After a good login the favourites tab is enabled and the motion is
		/// downloaded only if the file is not already on disk. A failed download rebuilds the view,
		/// and otherwise the view is refreshed and the motion played.
		/// </summary>
		private void motionView1_motionViewClick(object sender, MotionView.MotionViewEventArgs e)
		{
			MotionInfo motionInfo = e.motionInfo;
			int motionIndex = e.motionIndex;
			markedCharacter = motionInfo.characterId;
			string userId = LoginUserManager.getInstance().getUserId();
			if (motionInfo.isFavBtn)
			{
				if (!userId.Equals("Common"))
				{
					FavBtnClickProcess(motionInfo, motionIndex);
				}
			}
			else if (!motionInfo.isDownLoad)
			{
				if (!LoginUserManager.getInstance().isLogin())
				{
					SnsLoginForm snsLoginForm = new SnsLoginForm();
					snsLoginForm.ShowDialog(AnimationEditForm.CommonAnimationEditForm);
					// The modal login dialog is owned by the host edit form, so this form is
					// activated again afterwards.
					Activate();
					if (!LoginUserManager.getInstance().isLogin())
					{
						return;
					}
					lblFavorited.Enabled = true;
					if (!IsDownLoad(motionInfo.id) && !DownLoadProcess(motionInfo, motionIndex))
					{
						RefreshView();
					}
					else
					{
						Refresh(motionInfo.characterId);
						Play(motionInfo.id);
					}
				}
				else if (DownLoadProcess(motionInfo, motionIndex))
				{
					Play(motionInfo.id);
				}
			}
			else
			{
				Play(motionInfo.id);
			}
		}

		/// <summary>
		/// Each tab label acts only when it was not already checked, so clicking the current tab
		/// does not reload.
		/// </summary>
		private void lblFavorited_Click(object sender, EventArgs e)
		{
			if (!lblFavorited.Checked)
			{
				lblFavorited.Checked = true;
				whichTab = TAB_FAVORITED;
				RefreshView();
			}
		}

		private void lblNew_Click(object sender, EventArgs e)
		{
			if (!lblNew.Checked)
			{
				lblNew.Checked = true;
				whichTab = TAB_NEW;
				RefreshView();
			}
		}

		private void lblBuy_Click(object sender, EventArgs e)
		{
			if (!lblBuy.Checked)
			{
				lblBuy.Checked = true;
				whichTab = TAB_BUY;
				RefreshView();
			}
		}

		private void lblAll_Click(object sender, EventArgs e)
		{
			if (!lblAll.Checked)
			{
				lblAll.Checked = true;
				whichTab = TAB_ALL;
				RefreshView();
			}
		}

		/// <summary>
		/// Redraws motionView1 with the slice of motionList that the pager reports for the new
		/// page.
		/// </summary>
		private void pageControl_PageNoChanged(object sender, EventArgs e)
		{
			motionView1.Clear();
			motionView1.setMotionItems(motionList.GetRange(pageControl.StartIndex, pageControl.EndIndex - pageControl.StartIndex));
		}

		/// <summary>
		/// Stops the player and moves the host form to the edit panel only when a motion with an id
		/// is loaded, and shows W002 otherwise.
		/// </summary>
		private void lblNext_Click(object sender, EventArgs e)
		{
			AnimeManager.GetInstance().Stop();
			if (AnimeManager.GetInstance().GetAnime() == null || string.IsNullOrEmpty(AnimeManager.GetInstance().GetAnime().motion.id))
			{
				MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W002, null);
			}
			else
			{
				AnimationEditForm.CommonAnimationEditForm.SetPanel(Constants.EDIT);
			}
		}

		/// <summary>
		/// Stores the negated press point so that MouseMove can place the form's corner at the
		/// mouse minus that offset. For example, pressing at (20,10) with the mouse at screen
		/// (300,200) moves the form to (280,190).
		/// </summary>
		private void panelTitle_MouseDown(object sender, MouseEventArgs e)
		{
			formPoint = new System.Drawing.Point(0, 0);
			if (e.Button == MouseButtons.Left)
			{
				formPoint = new System.Drawing.Point(-e.X, -e.Y);
				formMove = true;
			}
		}

		private void panelTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (formMove)
			{
				System.Drawing.Point mousePosition = System.Windows.Forms.Control.MousePosition;
				mousePosition.Offset(formPoint.X, formPoint.Y);
				base.Location = mousePosition;
			}
		}

		private void panelTitle_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				formMove = false;
			}
		}

		private void pictureBoxMini_Click(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
		}

		private void picboxClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Loads and plays a motion from the user's content row, looked up with the same joined
		/// user string as IsDownLoad. lastClickMotionId is updated only when a row was found, so a
		/// motion not yet in the table can be tried again.
		/// </summary>
		private void Play(string motionId)
		{
			if (!lastClickMotionId.Equals(motionId))
			{
				string userIds = "Common','" + LoginUserManager.getInstance().getUserId();
				Info.MotionInfo motionInfo = new Info.MotionInfo();
				UserContentInfo userContent = new EditAdornFormService().GetUserContent(userIds, motionId);
				if (userContent != null)
				{
					motionInfo.id = userContent.id;
					motionInfo.path = userContent.binPath;
					motionInfo.previewPath = userContent.previewPath;
					Manager.Stop();
					Manager.SetMotion(motionInfo);
					Manager.Play(true);
					lastClickMotionId = motionId;
				}
			}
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
		/// lblBuy is created disabled and hidden with an empty GroupId, while Favorited, New and
		/// All share group "tab" as single-check labels.
		/// </summary>
		private void InitializeComponent()
		{
			pnlCharacter = new Panel();
			lblAll = new ButtonLabel();
			charactersView1 = new CharactersView();
			lblBuy = new ButtonLabel();
			lblFavorited = new ButtonLabel();
			lblNextAnimation = new ButtonLabel();
			lblNew = new ButtonLabel();
			panel2 = new Panel();
			pnlMotion = new Panel();
			label1 = new Label();
			pageControl = new PageControl();
			motionView1 = new MotionView();
			pnlCharacter.SuspendLayout();
			pnlMotion.SuspendLayout();
			SuspendLayout();
			pnlCharacter.Anchor = AnchorStyles.None;
			pnlCharacter.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			pnlCharacter.Controls.Add(lblAll);
			pnlCharacter.Controls.Add(charactersView1);
			pnlCharacter.Controls.Add(lblBuy);
			pnlCharacter.Controls.Add(lblFavorited);
			pnlCharacter.Controls.Add(lblNextAnimation);
			pnlCharacter.Controls.Add(lblNew);
			pnlCharacter.Location = new System.Drawing.Point(10, 265);
			pnlCharacter.Margin = new Padding(0);
			pnlCharacter.Name = "pnlCharacter";
			pnlCharacter.Size = new System.Drawing.Size(460, 310);
			pnlCharacter.TabIndex = 20;
			lblAll.Anchor = AnchorStyles.None;
			lblAll.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			lblAll.BackGroundImage = Resources.r_btn_all;
			lblAll.Checked = false;
			lblAll.CheckedImage = Resources.r_btn_all_down;
			lblAll.DisableImage = null;
			lblAll.GroupId = "tab";
			lblAll.Image = Resources.r_btn_all;
			lblAll.Location = new System.Drawing.Point(265, 29);
			lblAll.Margin = new Padding(0);
			lblAll.MouseDownImage = Resources.r_btn_all_down;
			lblAll.MouseEnterImage = Resources.r_btn_all_enter;
			lblAll.Name = "lblAll";
			lblAll.SingleCheck = true;
			lblAll.Size = new System.Drawing.Size(69, 30);
			lblAll.TabIndex = 6;
			lblAll.Click += new EventHandler(lblAll_Click);
			charactersView1.Anchor = AnchorStyles.None;
			charactersView1.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			charactersView1.Location = new System.Drawing.Point(3, 68);
			charactersView1.Margin = new Padding(0);
			charactersView1.Name = "charactersView1";
			charactersView1.Size = new System.Drawing.Size(400, 125);
			charactersView1.TabIndex = 7;
			charactersView1.CharacterViewClick += new CharactersView.CharacterClickEventHandler(CharacterViewItemClick);
			lblBuy.Anchor = AnchorStyles.None;
			lblBuy.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			lblBuy.BackGroundImage = Resources.r_btn_buy;
			lblBuy.Checked = false;
			lblBuy.CheckedImage = Resources.r_btn_buy_down;
			lblBuy.DisableImage = null;
			lblBuy.Enabled = false;
			lblBuy.GroupId = "";
			lblBuy.Image = Resources.r_btn_buy;
			lblBuy.Location = new System.Drawing.Point(296, 222);
			lblBuy.Margin = new Padding(0);
			lblBuy.MouseDownImage = Resources.r_btn_buy_down;
			lblBuy.MouseEnterImage = Resources.r_btn_buy_enter;
			lblBuy.Name = "lblBuy";
			lblBuy.SingleCheck = false;
			lblBuy.Size = new System.Drawing.Size(69, 30);
			lblBuy.TabIndex = 6;
			lblBuy.Visible = false;
			lblBuy.Click += new EventHandler(lblBuy_Click);
			lblFavorited.Anchor = AnchorStyles.None;
			lblFavorited.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			lblFavorited.BackGroundImage = Resources.r_btn_favoried;
			lblFavorited.Checked = false;
			lblFavorited.CheckedImage = Resources.r_btn_favoried_down;
			lblFavorited.DisableImage = null;
			lblFavorited.GroupId = "tab";
			lblFavorited.Image = Resources.r_btn_favoried;
			lblFavorited.Location = new System.Drawing.Point(72, 29);
			lblFavorited.Margin = new Padding(0);
			lblFavorited.MouseDownImage = Resources.r_btn_favoried_down;
			lblFavorited.MouseEnterImage = Resources.r_btn_favoried_enter;
			lblFavorited.Name = "lblFavorited";
			lblFavorited.SingleCheck = true;
			lblFavorited.Size = new System.Drawing.Size(69, 30);
			lblFavorited.TabIndex = 6;
			lblFavorited.Click += new EventHandler(lblFavorited_Click);
			lblNextAnimation.Anchor = AnchorStyles.None;
			lblNextAnimation.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			lblNextAnimation.BackGroundImage = Resources.r_btn_next;
			lblNextAnimation.Checked = false;
			lblNextAnimation.CheckedImage = null;
			lblNextAnimation.DisableImage = null;
			lblNextAnimation.GroupId = "";
			lblNextAnimation.Image = Resources.r_btn_next;
			lblNextAnimation.Location = new System.Drawing.Point(146, 213);
			lblNextAnimation.Margin = new Padding(0);
			lblNextAnimation.MouseDownImage = Resources.r_btn_next_down;
			lblNextAnimation.MouseEnterImage = Resources.r_btn_next_ing;
			lblNextAnimation.Name = "lblNextAnimation";
			lblNextAnimation.SingleCheck = false;
			lblNextAnimation.Size = new System.Drawing.Size(90, 39);
			lblNextAnimation.TabIndex = 6;
			lblNextAnimation.Click += new EventHandler(lblNext_Click);
			lblNew.Anchor = AnchorStyles.None;
			lblNew.BackColor = System.Drawing.Color.FromArgb(133, 214, 244);
			lblNew.BackGroundImage = Resources.r_btn_new;
			lblNew.Checked = false;
			lblNew.CheckedImage = Resources.r_btn_new_down;
			lblNew.DisableImage = null;
			lblNew.GroupId = "tab";
			lblNew.Image = Resources.r_btn_new;
			lblNew.Location = new System.Drawing.Point(167, 29);
			lblNew.Margin = new Padding(0);
			lblNew.MouseDownImage = Resources.r_btn_new_down;
			lblNew.MouseEnterImage = Resources.r_btn_new_enter;
			lblNew.Name = "lblNew";
			lblNew.SingleCheck = true;
			lblNew.Size = new System.Drawing.Size(69, 30);
			lblNew.TabIndex = 6;
			lblNew.Click += new EventHandler(lblNew_Click);
			panel2.Anchor = AnchorStyles.None;
			panel2.Location = new System.Drawing.Point(500, 998);
			panel2.Margin = new Padding(0);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(253, 257);
			panel2.TabIndex = 21;
			pnlMotion.Anchor = AnchorStyles.None;
			pnlMotion.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
			pnlMotion.Controls.Add(label1);
			pnlMotion.Controls.Add(pageControl);
			pnlMotion.Controls.Add(motionView1);
			pnlMotion.Location = new System.Drawing.Point(500, 85);
			pnlMotion.Margin = new Padding(0);
			pnlMotion.Name = "pnlMotion";
			pnlMotion.Size = new System.Drawing.Size(505, 495);
			pnlMotion.TabIndex = 22;
			label1.Image = Resources.r_pic_motion_text;
			label1.Location = new System.Drawing.Point(5, 3);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(495, 98);
			label1.TabIndex = 24;
			pageControl.Anchor = AnchorStyles.None;
			pageControl.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
			pageControl.Location = new System.Drawing.Point(141, 452);
			pageControl.Margin = new Padding(0);
			pageControl.Name = "pageControl";
			pageControl.Size = new System.Drawing.Size(238, 41);
			pageControl.TabIndex = 23;
			pageControl.PageNoChanged += new EventHandler(pageControl_PageNoChanged);
			motionView1.Anchor = AnchorStyles.None;
			motionView1.AutoSize = true;
			motionView1.BackColor = System.Drawing.Color.FromArgb(66, 127, 183);
			motionView1.Location = new System.Drawing.Point(44, 124);
			motionView1.Margin = new Padding(0);
			motionView1.MotionInfo = null;
			motionView1.Name = "motionView1";
			motionView1.Size = new System.Drawing.Size(418, 353);
			motionView1.TabIndex = 0;
			motionView1.motionViewClick += new MotionView.MotionViewClickEventHandler(motionView1_motionViewClick);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1041, 634);
			Controls.Add(pnlMotion);
			Controls.Add(panel2);
			Controls.Add(pnlCharacter);
			FormBorderStyle = FormBorderStyle.None;
			Name = "AnimationMotionForm";
			Text = "MotionSelectForm";
			pnlCharacter.ResumeLayout(false);
			pnlMotion.ResumeLayout(false);
			pnlMotion.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// The signature matches MessageShow so that the dialog call can be passed to
		/// Control.Invoke.
		/// </summary>
		private delegate System.Windows.Forms.DialogResult ShowMessageDelegate(System.Windows.Forms.Form onwer, string id, string[] param);
	}
}
