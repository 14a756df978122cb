/*
 * Plays Manager's current anime in a preview box and offers close, export, edit and delete. Each
 * action stops playback first. Export and a cancelled edit hide the form during the child dialog,
 * then show it and play again. A successful edit or delete sets DialogResult.OK and closes the
 * form.
 */
using System;
using System.Windows.Forms;

using MessageService;
using Util;
using Info;
using DataManager;
using DataManager.Bean;
using Services;
using Services.Manager;

namespace UI
{
	public partial class AnimationPlayForm : BaseForm
	{
		public AnimationPlayForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent has set Name to "AnimationPlayForm", so the file
			// passed is AnimationPlayForm.xml.
			FormControlsSetting.SetFormControls(this, this.Name + ".xml");
			this.Text = MessageOutput.GetMessageById(MessageOutput.M028);
		}

		private void AnimationPlayForm_Load(object sender, EventArgs e)
		{
			// Binds the preview box before playback starts; btnEdit_Click binds it again after the
			// edit dialog.
			Manager.SetPictureBox(picAnimation);
			Manager.Play(true);
			lblName.Text = Manager.GetAnime().name;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Manager.Stop();
			Close();
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			Manager.Stop();
			Hide();
			AnimationExportForm animationExportForm = new AnimationExportForm();
			animationExportForm.ShowDialog(base.Owner);
			base.Show();
			Manager.Play(true);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			Manager.Stop();
			Hide();
			AnimationEditForm animationEditForm = new AnimationEditForm(Constants.EDIT);
			DialogResult dialogResult = animationEditForm.ShowDialog(Owner);
			// Only OK from the edit dialog ends this form with OK; any other result falls through
			// to showing the preview again.
			if (dialogResult == DialogResult.OK)
			{
				DialogResult = DialogResult.OK;
				Close();
				return;
			}
            
			Show();
			Manager.SetPictureBox(picAnimation);
			AnimeInfo anime = Manager.GetAnime();
			// The replacement keeps only path, userId, id, type and previewPath; other fields such
			// as name, text and animeKey stay as a new AnimeInfo has them.
			AnimeInfo animeInfo = new AnimeInfo();
			animeInfo.path = anime.path;
			animeInfo.userId = anime.userId;
			animeInfo.id = anime.id;
			animeInfo.type = anime.type;
			animeInfo.previewPath = anime.previewPath;
			Manager.SetAnime(animeInfo);
			Manager.Play(true);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			string messageStr;
			// Anime whose userId is "Common" get confirmation Q002; all others get Q001.
			if ("Common" == Manager.GetAnime().userId)
			{
				messageStr = MessageOutput.Q002;
			}
			else
			{
				messageStr = MessageOutput.Q001;
			}
			
            if (MessageOutput.ShowDialog(this, messageStr) != DialogResult.OK)
            {
				return;
			}

			LocalAnimeInfo localAnimeInfo = new LocalAnimeInfo();
			AnimationMainFormService animationMainFormService = new AnimationMainFormService();
			localAnimeInfo.userId = LoginUserManager.getInstance().getUserId() + "','Common";
			localAnimeInfo.animeKey = Manager.GetAnime().animeKey;
			localAnimeInfo.binPath = Manager.GetAnime().path;
			localAnimeInfo.animeId = Manager.GetAnime().id;
			// On failure an error is shown and the form stays open with playback still running.
			if (!animationMainFormService.DeleteLocalAnimeList(localAnimeInfo))
			{
				MessageOutput.ShowDialog(this, MessageOutput.E006);
				return;
			}

			Manager.Stop();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
