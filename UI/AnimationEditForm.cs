/*
 * Runs a borderless three-step animation window (choose a motion, edit, save) around a preview
 * picture box that Manager draws into. The constructor builds the designer controls, then Init
 * takes named panels out of helper forms and puts them on this form, FormLoad binds the preview,
 * and SetPanel picks the step from the flag. Property panels switch through SetModelPanel, which
 * resets Manager's touch mode and records the panel number in lastPnl, and setPnlStatus hides
 * whatever else is showing. Mouse handlers on the preview read the same touch mode to decide
 * between dragging the animation and recording a track, and a worker thread watches for recording
 * to end.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UserControls;
using ButtonLabel = UserControls.ButtonLabel;
using MessageService;
using Services.Manager;
namespace UI
{
	/// <summary>
	/// AnimationEditForm の概要の説明です。
	/// </summary>
	public class AnimationEditForm : BaseForm
	{
		//フォームオブジェクト
		#region 初期化系
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the preview, the two line images and pnlEdit; Init later adds pnlSave and
		/// pnlCharacter here, so their locations are measured inside this panel rather than the
		/// form.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox picAnimationImage;
		private System.Windows.Forms.Panel pnlModel;
		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.Panel pnlAnimationEvent;
		private System.Windows.Forms.Label lblHeadChooseAnimation;
		private System.Windows.Forms.Label lblHeadEditeAnimation;
		private System.Windows.Forms.Label lblHeadSaveAnimation;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Contains the Pre and Next buttons and the nine edit buttons in pnlAnimationEvent. Init
		/// hides it, and SetPanel shows it only for the EDIT step.
		/// </summary>
		private System.Windows.Forms.Panel pnlEdit;
		private UserControls.ButtonLabel lblFace;
		private UserControls.ButtonLabel lblSoundRecorder;
		private UserControls.ButtonLabel lblBackgroundMusic;
		private UserControls.ButtonLabel lblAdorn;
		private UserControls.ButtonLabel lblEffect;
		private UserControls.ButtonLabel lblLayout;
		private UserControls.ButtonLabel lblImageEdit;
		private UserControls.ButtonLabel lblPre;
		private UserControls.ButtonLabel lblNext;
		private ButtonLabel pictureBoxMini;
		private ButtonLabel picboxClose;
		private System.Windows.Forms.Label lblStatus;
		private ButtonLabel lblBackgroundImage;
		private Label label1;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private ButtonLabel lblText;
		
		//画像属性操作変数
		private ImageAttributes imageAttr;
		private Bitmap faceImg = null;
		
		//マウス位置確認フラグ
		private bool mMoving;
		/// <summary>
		/// Last mouse position on the preview. Down, move and up all overwrite it, so MouseMove
		/// always measures from the event just before.
		/// </summary>
		private Point nowPoint = new Point();
		
		//アニメーション編集ウィンドウのDialog
		private EditFaceForm animationFaceEditForm = new EditFaceForm();
		/// <summary>
		/// These helper forms, with the face form above, are created along with this window. This
		/// class takes one or two named panels from each and calls their load methods; the forms
		/// themselves are not shown here.
		/// </summary>
		private EditAdornForm  animationAdornEditForm= new EditAdornForm();
		private EditBackGroundForm animationBackGroundImageEditForm = new EditBackGroundForm();
		private EditMusicForm animationBackGroundMusicEditForm = new EditMusicForm();
		private EditEffectForm specialEffectForm = new EditEffectForm();
		private EditLayoutForm reviseSizeForm = new EditLayoutForm();
		private EditMoveForm recordLocusForm = new EditMoveForm();
		private EditSoundForm recordVoiceForm = new EditSoundForm();
		private EditSaveForm animationSaveForm = new EditSaveForm();
		private AnimationMotionForm animationMotionForm = new AnimationMotionForm();
		private EditTextForm editTextForm = new EditTextForm();
		//Panelのオブジェクト
        private Panel pnlFace = null;
        /// <summary>
        /// Every panel field stays null until Init runs, and setPnlStatus and SetModelPanel read
        /// each of them, so neither may be called before Init.
        /// </summary>
        private Panel pnlAdorn = null;
        private Panel pnlBackGroundImage = null;
        private Panel pnlBackGroundMusic = null;
        private Panel pnlSpecialEffect = null;
        private Panel pnlReviseSize = null;
        private Panel pnlRecordLocus = null;
        private Panel pnlRecordVoice = null;
        private Panel pnlAnimationSave = null;
        private Panel pnlSave = null;
        private Panel pnlCharacter = null;
        private Panel pnlMotion = null;
        private Panel pnlText = null;
		public static AnimationEditForm CommonAnimationEditForm;

		//アニメーションロック
		public bool isEdit = true;
		public int trackClock;
		//アニメーションモードを切り替えるためのフラグ
		public int lastPnl = -1;
		#endregion

		#region デフォルトコンストラクタ
		//編集、新規の画面に切り替えるときのフラグ
		public AnimationEditForm(string flg)
		{
			
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//フォームの項目設定
			Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");

			//フォームタイトルの出力
			this.Text = MessageOutput.GetMessageById(MessageOutput.M024, null);
			// Only EDIT and NEW set isEdit to true; SAVE and any other flag set it to false.
			if (Util.Constants.EDIT.Equals(flg) || Util.Constants.NEW.Equals(flg))
			{
				isEdit = true;
			}
			else
			{
				isEdit = false;
			}
			

			
			// Init reads pnlModel's designer location, and it must run before SetPanel, which
			// shows the panels Init attaches.
			Init();

			//フォームに表示されるコントロールを初期化する
			FormLoad();

			//フォームのタイトル、PANELを初期化する
			SetPanel(flg);
		}
		//初期化
		public void Init()
		{
			//撮れた写真の拡大縮小移動とか回転の範囲の画像スタイル
			Manager.SetRangeImage(Properties.Resources.r_pic_current_select_item);
			// The static reference points to the most recently created instance.
			CommonAnimationEditForm = this;
			// パネルの各種情報の初期化
			pnlFace = (Panel)animationFaceEditForm.Controls["pnlFace"];
			// Controls[name] returns null when the helper form has no top-level control with that
			// name, so a renamed panel makes this line throw a NullReferenceException.
			pnlFace.Location = pnlModel.Location;
			pnlFace.Visible = false;

			pnlAdorn = (Panel)animationAdornEditForm.Controls["pnlAdorn"];
			// All property panels share one location and overlap, so only one may be visible at a
			// time; setPnlStatus keeps that rule when a panel is chosen.
			pnlAdorn.Location = pnlModel.Location;
			pnlAdorn.Visible = false;

			pnlBackGroundImage = (Panel)animationBackGroundImageEditForm.Controls["pnlBackGroundImageEdit"];
			pnlBackGroundImage.Location = pnlModel.Location;
			pnlBackGroundImage.Visible = false;

			pnlBackGroundMusic = (Panel)animationBackGroundMusicEditForm.Controls["pnlBackGroundMusic"];
			pnlBackGroundMusic.Location = pnlModel.Location;
			pnlBackGroundMusic.Visible = false;

			pnlSpecialEffect = (Panel)specialEffectForm.Controls["pnlSpecialEffect"];
			pnlSpecialEffect.Location = pnlModel.Location;
			pnlSpecialEffect.Visible = false;

			pnlReviseSize = (Panel)reviseSizeForm.Controls["pnlReviseSize"];
			pnlReviseSize.Location = pnlModel.Location;
			pnlReviseSize.Visible = false;

			pnlRecordLocus = (Panel)recordLocusForm.Controls["pnlRecordLocus"];
			pnlRecordLocus.Location = pnlModel.Location;
			pnlRecordLocus.Visible = false;

			pnlRecordVoice = (Panel)recordVoiceForm.Controls["pnlRecordVoice"];
			pnlRecordVoice.Location = pnlModel.Location;
			pnlRecordVoice.Visible = false;

			pnlAnimationSave = (Panel)animationSaveForm.Controls["pnlAnimationSave"];
			pnlAnimationSave.Location = pnlModel.Location;
			pnlAnimationSave.Visible = false;

			// The save and character panels go into panel1 at pnlEdit's position, taking the place
			// of the edit buttons. The other panels go at pnlModel's position, and pnlModel itself
			// is only a hidden placeholder.
			pnlSave = (Panel)animationSaveForm.Controls["pnlSave"];
			pnlSave.Location = pnlEdit.Location;
			pnlSave.Visible = false;

			pnlCharacter = (Panel)animationMotionForm.Controls["pnlCharacter"];
			pnlCharacter.Location = pnlEdit.Location;
			pnlCharacter.Visible = false;

			pnlMotion = (Panel)animationMotionForm.Controls["pnlMotion"];
			pnlMotion.Location = pnlModel.Location;
			pnlMotion.Visible = false;

            pnlText = (Panel)editTextForm.Controls["pnlText"];
			pnlText.Location = pnlModel.Location;
			pnlText.Visible = false;

			// With pnlEdit hidden and every attached panel hidden, nothing below the header shows
			// until SetPanel picks a step.
			pnlEdit.Visible = false;
			//パネルのフォームへの貼り付け
			this.Controls.Add(pnlFace);
			// A control can have only one parent, so adding each panel here removes it from its
			// helper form's Controls; the helper forms keep their own fields but no longer contain
			// these panels.
			this.Controls.Add(pnlAdorn);
			this.Controls.Add(pnlBackGroundImage);
			this.Controls.Add(pnlBackGroundMusic);
			this.Controls.Add(pnlSpecialEffect);
			this.Controls.Add(pnlReviseSize);
			this.Controls.Add(pnlRecordLocus);
			this.Controls.Add(pnlRecordVoice);
			this.Controls.Add(pnlAnimationSave);
			// pnlSave goes into panel1 because its location was copied from pnlEdit, which is a
			// child of panel1; added to the form instead, it would land at the wrong place.
			this.panel1.Controls.Add(pnlSave);
			this.Controls.Add(pnlMotion);
			this.panel1.Controls.Add(pnlCharacter);
			this.Controls.Add(pnlText);
		}

		//アニメーション表示用ピクチャーボックスの設定と最初のフレームの表示
		public void FormLoad()
		{
			// The picture box has to be handed to Manager before ShowFirstBitmap, which draws into
			// it.
			Manager.SetPictureBox(picAnimationImage);
			Manager.ShowFirstBitmap();
		}
		#endregion
		

		#region アニメーションVIEWの編集部分
		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call, not when this
			// runs from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationEditForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picAnimationImage = new System.Windows.Forms.PictureBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.lblNext = new UserControls.ButtonLabel();
			this.lblPre = new UserControls.ButtonLabel();
			this.pnlAnimationEvent = new System.Windows.Forms.Panel();
			this.lblSoundRecorder = new UserControls.ButtonLabel();
			this.lblBackgroundMusic = new UserControls.ButtonLabel();
			this.lblText = new UserControls.ButtonLabel();
			this.lblBackgroundImage = new UserControls.ButtonLabel();
			this.lblEffect = new UserControls.ButtonLabel();
			this.lblImageEdit = new UserControls.ButtonLabel();
			this.lblLayout = new UserControls.ButtonLabel();
			this.lblAdorn = new UserControls.ButtonLabel();
			this.lblFace = new UserControls.ButtonLabel();
			this.pnlModel = new System.Windows.Forms.Panel();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.picboxClose = new UserControls.ButtonLabel();
			this.pictureBoxMini = new UserControls.ButtonLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHeadSaveAnimation = new System.Windows.Forms.Label();
			this.lblHeadEditeAnimation = new System.Windows.Forms.Label();
			this.lblHeadChooseAnimation = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAnimationImage)).BeginInit();
			this.pnlEdit.SuspendLayout();
			this.pnlAnimationEvent.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.picAnimationImage);
			this.panel1.Controls.Add(this.pnlEdit);
			this.panel1.Location = new System.Drawing.Point(10, 98);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(420, 510);
			this.panel1.TabIndex = 6;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox2.Image = global::UI.Properties.Resources.r_pic_line;
			this.pictureBox2.Location = new System.Drawing.Point(53, 236);
			this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(305, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox1.Image = global::UI.Properties.Resources.r_pic_line;
			this.pictureBox1.Location = new System.Drawing.Point(54, 9);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(305, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// picAnimationImage
			// 
			this.picAnimationImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.picAnimationImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.picAnimationImage.BackgroundImage = global::UI.Properties.Resources.r_pic_view_bg;
			this.picAnimationImage.Location = new System.Drawing.Point(55, 28);
			this.picAnimationImage.Margin = new System.Windows.Forms.Padding(0);
			this.picAnimationImage.Name = "picAnimationImage";
			this.picAnimationImage.Size = new System.Drawing.Size(300, 200);
			this.picAnimationImage.TabIndex = 1;
			this.picAnimationImage.TabStop = false;
			this.picAnimationImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAnimationImage_MouseMove);
			this.picAnimationImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAnimationImage_MouseDown);
			this.picAnimationImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAnimationImage_MouseUp);
			// 
			// pnlEdit
			// 
			this.pnlEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlEdit.Controls.Add(this.lblNext);
			this.pnlEdit.Controls.Add(this.lblPre);
			this.pnlEdit.Controls.Add(this.pnlAnimationEvent);
			this.pnlEdit.Location = new System.Drawing.Point(10, 256);
			this.pnlEdit.Margin = new System.Windows.Forms.Padding(0);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(404, 254);
			this.pnlEdit.TabIndex = 5;
			// 
			// lblNext
			// 
			this.lblNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblNext.BackGroundImage = global::UI.Properties.Resources.r_btn_next;
			this.lblNext.Checked = false;
			this.lblNext.CheckedImage = null;
			this.lblNext.DisableImage = null;
			this.lblNext.GroupId = "";
			this.lblNext.Image = global::UI.Properties.Resources.r_btn_next;
			this.lblNext.Location = new System.Drawing.Point(237, 214);
			this.lblNext.Margin = new System.Windows.Forms.Padding(0);
			this.lblNext.MouseDownImage = global::UI.Properties.Resources.r_btn_next_down;
			this.lblNext.MouseEnterImage = global::UI.Properties.Resources.r_btn_next_ing;
			this.lblNext.Name = "lblNext";
			this.lblNext.SingleCheck = false;
			this.lblNext.Size = new System.Drawing.Size(90, 36);
			this.lblNext.TabIndex = 5;
			this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
			// 
			// lblPre
			// 
			this.lblPre.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblPre.BackGroundImage = global::UI.Properties.Resources.r_btn_pre;
			this.lblPre.Checked = false;
			this.lblPre.CheckedImage = null;
			this.lblPre.DisableImage = null;
			this.lblPre.GroupId = "";
			this.lblPre.Image = global::UI.Properties.Resources.r_btn_pre;
			this.lblPre.Location = new System.Drawing.Point(52, 214);
			this.lblPre.Margin = new System.Windows.Forms.Padding(0);
			this.lblPre.MouseDownImage = global::UI.Properties.Resources.r_btn_pre_down;
			this.lblPre.MouseEnterImage = global::UI.Properties.Resources.r_btn_pre_enter;
			this.lblPre.Name = "lblPre";
			this.lblPre.SingleCheck = false;
			this.lblPre.Size = new System.Drawing.Size(90, 36);
			this.lblPre.TabIndex = 5;
			this.lblPre.Click += new System.EventHandler(this.lblPre_Click);
			// 
			// pnlAnimationEvent
			// 
			this.pnlAnimationEvent.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlAnimationEvent.Controls.Add(this.lblSoundRecorder);
			this.pnlAnimationEvent.Controls.Add(this.lblBackgroundMusic);
			this.pnlAnimationEvent.Controls.Add(this.lblText);
			this.pnlAnimationEvent.Controls.Add(this.lblBackgroundImage);
			this.pnlAnimationEvent.Controls.Add(this.lblEffect);
			this.pnlAnimationEvent.Controls.Add(this.lblImageEdit);
			this.pnlAnimationEvent.Controls.Add(this.lblLayout);
			this.pnlAnimationEvent.Controls.Add(this.lblAdorn);
			this.pnlAnimationEvent.Controls.Add(this.lblFace);
			this.pnlAnimationEvent.Location = new System.Drawing.Point(9, 8);
			this.pnlAnimationEvent.Margin = new System.Windows.Forms.Padding(0);
			this.pnlAnimationEvent.Name = "pnlAnimationEvent";
			this.pnlAnimationEvent.Size = new System.Drawing.Size(387, 203);
			this.pnlAnimationEvent.TabIndex = 4;
			// 
			// lblSoundRecorder
			// 
			this.lblSoundRecorder.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSoundRecorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblSoundRecorder.BackGroundImage = global::UI.Properties.Resources.r_btn_record;
			this.lblSoundRecorder.Checked = false;
			this.lblSoundRecorder.CheckedImage = null;
			this.lblSoundRecorder.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSoundRecorder.DisableImage = null;
			this.lblSoundRecorder.GroupId = "";
			this.lblSoundRecorder.Image = global::UI.Properties.Resources.r_btn_record;
			this.lblSoundRecorder.Location = new System.Drawing.Point(240, 70);
			this.lblSoundRecorder.Margin = new System.Windows.Forms.Padding(0);
			this.lblSoundRecorder.MouseDownImage = global::UI.Properties.Resources.r_btn_record_down;
			this.lblSoundRecorder.MouseEnterImage = global::UI.Properties.Resources.r_btn_record_enter;
			this.lblSoundRecorder.Name = "lblSoundRecorder";
			this.lblSoundRecorder.SingleCheck = false;
			this.lblSoundRecorder.Size = new System.Drawing.Size(55, 61);
			this.lblSoundRecorder.TabIndex = 8;
			this.lblSoundRecorder.Click += new System.EventHandler(this.lblSoundRecorder_Click);
			// 
			// lblBackgroundMusic
			// 
			this.lblBackgroundMusic.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblBackgroundMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblBackgroundMusic.BackGroundImage = global::UI.Properties.Resources.r_btn_music;
			this.lblBackgroundMusic.Checked = false;
			this.lblBackgroundMusic.CheckedImage = null;
			this.lblBackgroundMusic.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBackgroundMusic.DisableImage = null;
			this.lblBackgroundMusic.GroupId = "";
			this.lblBackgroundMusic.Image = global::UI.Properties.Resources.r_btn_music;
			this.lblBackgroundMusic.Location = new System.Drawing.Point(152, 70);
			this.lblBackgroundMusic.Margin = new System.Windows.Forms.Padding(0);
			this.lblBackgroundMusic.MouseDownImage = global::UI.Properties.Resources.r_btn_music_down;
			this.lblBackgroundMusic.MouseEnterImage = global::UI.Properties.Resources.r_btn_music_enter;
			this.lblBackgroundMusic.Name = "lblBackgroundMusic";
			this.lblBackgroundMusic.SingleCheck = false;
			this.lblBackgroundMusic.Size = new System.Drawing.Size(55, 61);
			this.lblBackgroundMusic.TabIndex = 7;
			this.lblBackgroundMusic.Click += new System.EventHandler(this.lblBackgroundMusic_Click);
			// 
			// lblText
			// 
			this.lblText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblText.BackGroundImage = global::UI.Properties.Resources.r_btn_text;
			this.lblText.Checked = false;
			this.lblText.CheckedImage = null;
			this.lblText.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblText.DisableImage = null;
			this.lblText.GroupId = "";
			this.lblText.Image = global::UI.Properties.Resources.r_btn_text;
			this.lblText.Location = new System.Drawing.Point(240, 4);
			this.lblText.Margin = new System.Windows.Forms.Padding(0);
			this.lblText.MouseDownImage = global::UI.Properties.Resources.r_btn_text_down;
			this.lblText.MouseEnterImage = global::UI.Properties.Resources.r_btn_text_enter;
			this.lblText.Name = "lblText";
			this.lblText.SingleCheck = false;
			this.lblText.Size = new System.Drawing.Size(55, 61);
			this.lblText.TabIndex = 5;
			this.lblText.Click += new System.EventHandler(this.lblTextEdit_Click);
			// 
			// lblBackgroundImage
			// 
			this.lblBackgroundImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblBackgroundImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblBackgroundImage.BackGroundImage = global::UI.Properties.Resources.r_btn_bg_image;
			this.lblBackgroundImage.Checked = false;
			this.lblBackgroundImage.CheckedImage = null;
			this.lblBackgroundImage.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBackgroundImage.DisableImage = null;
			this.lblBackgroundImage.GroupId = "";
			this.lblBackgroundImage.Image = global::UI.Properties.Resources.r_btn_bg_image;
			this.lblBackgroundImage.Location = new System.Drawing.Point(64, 70);
			this.lblBackgroundImage.Margin = new System.Windows.Forms.Padding(0);
			this.lblBackgroundImage.MouseDownImage = global::UI.Properties.Resources.r_btn_bg_image_down;
			this.lblBackgroundImage.MouseEnterImage = global::UI.Properties.Resources.r_btn_bg_image_enter;
			this.lblBackgroundImage.Name = "lblBackgroundImage";
			this.lblBackgroundImage.SingleCheck = false;
			this.lblBackgroundImage.Size = new System.Drawing.Size(55, 61);
			this.lblBackgroundImage.TabIndex = 6;
			this.lblBackgroundImage.Click += new System.EventHandler(this.lblBackgroundImage_Click);
			// 
			// lblEffect
			// 
			this.lblEffect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblEffect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblEffect.BackGroundImage = global::UI.Properties.Resources.r_btn_effect;
			this.lblEffect.Checked = false;
			this.lblEffect.CheckedImage = null;
			this.lblEffect.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblEffect.DisableImage = null;
			this.lblEffect.GroupId = "";
			this.lblEffect.Image = global::UI.Properties.Resources.r_btn_effect;
			this.lblEffect.Location = new System.Drawing.Point(240, 137);
			this.lblEffect.Margin = new System.Windows.Forms.Padding(0);
			this.lblEffect.MouseDownImage = global::UI.Properties.Resources.r_btn_effect_down;
			this.lblEffect.MouseEnterImage = global::UI.Properties.Resources.r_btn_effect_enter;
			this.lblEffect.Name = "lblEffect";
			this.lblEffect.SingleCheck = false;
			this.lblEffect.Size = new System.Drawing.Size(55, 61);
			this.lblEffect.TabIndex = 11;
			this.lblEffect.Click += new System.EventHandler(this.lblEffect_Click);
			// 
			// lblImageEdit
			// 
			this.lblImageEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblImageEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblImageEdit.BackGroundImage = global::UI.Properties.Resources.r_btn_fix;
			this.lblImageEdit.Checked = false;
			this.lblImageEdit.CheckedImage = null;
			this.lblImageEdit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblImageEdit.DisableImage = null;
			this.lblImageEdit.GroupId = "";
			this.lblImageEdit.Image = global::UI.Properties.Resources.r_btn_fix;
			this.lblImageEdit.Location = new System.Drawing.Point(64, 137);
			this.lblImageEdit.Margin = new System.Windows.Forms.Padding(0);
			this.lblImageEdit.MouseDownImage = global::UI.Properties.Resources.r_btn_fix_down;
			this.lblImageEdit.MouseEnterImage = global::UI.Properties.Resources.r_btn_fix_enter;
			this.lblImageEdit.Name = "lblImageEdit";
			this.lblImageEdit.SingleCheck = false;
			this.lblImageEdit.Size = new System.Drawing.Size(55, 61);
			this.lblImageEdit.TabIndex = 9;
			this.lblImageEdit.Click += new System.EventHandler(this.lblImageEdit_Click);
			// 
			// lblLayout
			// 
			this.lblLayout.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblLayout.BackGroundImage = global::UI.Properties.Resources.r_btn_move;
			this.lblLayout.Checked = false;
			this.lblLayout.CheckedImage = null;
			this.lblLayout.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLayout.DisableImage = null;
			this.lblLayout.GroupId = "";
			this.lblLayout.Image = global::UI.Properties.Resources.r_btn_move;
			this.lblLayout.Location = new System.Drawing.Point(152, 137);
			this.lblLayout.Margin = new System.Windows.Forms.Padding(0);
			this.lblLayout.MouseDownImage = global::UI.Properties.Resources.r_btn_move_down;
			this.lblLayout.MouseEnterImage = global::UI.Properties.Resources.r_btn_move_enter;
			this.lblLayout.Name = "lblLayout";
			this.lblLayout.SingleCheck = false;
			this.lblLayout.Size = new System.Drawing.Size(55, 61);
			this.lblLayout.TabIndex = 10;
			this.lblLayout.Click += new System.EventHandler(this.lblLayout_Click);
			// 
			// lblAdorn
			// 
			this.lblAdorn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblAdorn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblAdorn.BackGroundImage = global::UI.Properties.Resources.r_btn_adorn;
			this.lblAdorn.Checked = false;
			this.lblAdorn.CheckedImage = null;
			this.lblAdorn.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAdorn.DisableImage = null;
			this.lblAdorn.GroupId = "";
			this.lblAdorn.Image = global::UI.Properties.Resources.r_btn_adorn;
			this.lblAdorn.Location = new System.Drawing.Point(152, 4);
			this.lblAdorn.Margin = new System.Windows.Forms.Padding(0);
			this.lblAdorn.MouseDownImage = global::UI.Properties.Resources.r_btn_adorn_down;
			this.lblAdorn.MouseEnterImage = global::UI.Properties.Resources.r_btn_adorn_enter;
			this.lblAdorn.Name = "lblAdorn";
			this.lblAdorn.SingleCheck = false;
			this.lblAdorn.Size = new System.Drawing.Size(55, 61);
			this.lblAdorn.TabIndex = 4;
			this.lblAdorn.Click += new System.EventHandler(this.lblAdorn_Click);
			// 
			// lblFace
			// 
			this.lblFace.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(214)))), ((int)(((byte)(244)))));
			this.lblFace.BackGroundImage = global::UI.Properties.Resources.r_btn_face;
			this.lblFace.Checked = false;
			this.lblFace.CheckedImage = null;
			this.lblFace.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFace.DisableImage = null;
			this.lblFace.GroupId = "";
			this.lblFace.Image = global::UI.Properties.Resources.r_btn_face;
			this.lblFace.Location = new System.Drawing.Point(64, 4);
			this.lblFace.Margin = new System.Windows.Forms.Padding(0);
			this.lblFace.MouseDownImage = global::UI.Properties.Resources.r_btn_face_down;
			this.lblFace.MouseEnterImage = global::UI.Properties.Resources.r_btn_face_enter;
			this.lblFace.Name = "lblFace";
			this.lblFace.SingleCheck = false;
			this.lblFace.Size = new System.Drawing.Size(55, 61);
			this.lblFace.TabIndex = 3;
			this.lblFace.Click += new System.EventHandler(this.lblFace_Click);
			// 
			// pnlModel
			// 
			this.pnlModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlModel.BackColor = System.Drawing.Color.Transparent;
			this.pnlModel.Location = new System.Drawing.Point(450, 108);
			this.pnlModel.Margin = new System.Windows.Forms.Padding(0);
			this.pnlModel.Name = "pnlModel";
			this.pnlModel.Size = new System.Drawing.Size(505, 457);
			this.pnlModel.TabIndex = 7;
			this.pnlModel.Visible = false;
			// 
			// panelTitle
			// 
			this.panelTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelTitle.BackColor = System.Drawing.Color.Transparent;
			this.panelTitle.Controls.Add(this.picboxClose);
			this.panelTitle.Controls.Add(this.pictureBoxMini);
			this.panelTitle.Location = new System.Drawing.Point(0, 1);
			this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(982, 40);
			this.panelTitle.TabIndex = 10;
			// 
			// picboxClose
			// 
			this.picboxClose.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.picboxClose.BackColor = System.Drawing.Color.Transparent;
			this.picboxClose.BackGroundImage = global::UI.Properties.Resources.r_btn_close;
			this.picboxClose.Checked = false;
			this.picboxClose.CheckedImage = null;
			this.picboxClose.DisableImage = null;
			this.picboxClose.GroupId = "";
			this.picboxClose.Image = global::UI.Properties.Resources.r_btn_close;
			this.picboxClose.Location = new System.Drawing.Point(929, 10);
			this.picboxClose.Margin = new System.Windows.Forms.Padding(0);
			this.picboxClose.MouseDownImage = global::UI.Properties.Resources.r_btn_close_down;
			this.picboxClose.MouseEnterImage = global::UI.Properties.Resources.r_btn_close_enter;
			this.picboxClose.Name = "picboxClose";
			this.picboxClose.SingleCheck = false;
			this.picboxClose.Size = new System.Drawing.Size(30, 28);
			this.picboxClose.TabIndex = 11;
			this.picboxClose.Click += new System.EventHandler(this.picboxClose_Click);
			// 
			// pictureBoxMini
			// 
			this.pictureBoxMini.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBoxMini.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxMini.BackGroundImage = global::UI.Properties.Resources.r_btn_min;
			this.pictureBoxMini.Checked = false;
			this.pictureBoxMini.CheckedImage = null;
			this.pictureBoxMini.DisableImage = null;
			this.pictureBoxMini.GroupId = "";
			this.pictureBoxMini.Image = global::UI.Properties.Resources.r_btn_min;
			this.pictureBoxMini.Location = new System.Drawing.Point(885, 10);
			this.pictureBoxMini.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxMini.MouseDownImage = global::UI.Properties.Resources.r_btn_min_down;
			this.pictureBoxMini.MouseEnterImage = global::UI.Properties.Resources.r_btn_min_enter;
			this.pictureBoxMini.Name = "pictureBoxMini";
			this.pictureBoxMini.SingleCheck = false;
			this.pictureBoxMini.Size = new System.Drawing.Size(30, 28);
			this.pictureBoxMini.TabIndex = 10;
			this.pictureBoxMini.Click += new System.EventHandler(this.pictureBoxMini_Click);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Image = global::UI.Properties.Resources.r_pic_sign;
			this.label2.Location = new System.Drawing.Point(126, 45);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 27);
			this.label2.TabIndex = 12;
			// 
			// lblHeadSaveAnimation
			// 
			this.lblHeadSaveAnimation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHeadSaveAnimation.BackColor = System.Drawing.Color.Transparent;
			this.lblHeadSaveAnimation.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblHeadSaveAnimation.Location = new System.Drawing.Point(314, 31);
			this.lblHeadSaveAnimation.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeadSaveAnimation.Name = "lblHeadSaveAnimation";
			this.lblHeadSaveAnimation.Size = new System.Drawing.Size(102, 67);
			this.lblHeadSaveAnimation.TabIndex = 11;
			this.lblHeadSaveAnimation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeadEditeAnimation
			// 
			this.lblHeadEditeAnimation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHeadEditeAnimation.BackColor = System.Drawing.Color.Transparent;
			this.lblHeadEditeAnimation.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblHeadEditeAnimation.Location = new System.Drawing.Point(168, 31);
			this.lblHeadEditeAnimation.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeadEditeAnimation.Name = "lblHeadEditeAnimation";
			this.lblHeadEditeAnimation.Size = new System.Drawing.Size(102, 67);
			this.lblHeadEditeAnimation.TabIndex = 11;
			this.lblHeadEditeAnimation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeadChooseAnimation
			// 
			this.lblHeadChooseAnimation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHeadChooseAnimation.BackColor = System.Drawing.Color.Transparent;
			this.lblHeadChooseAnimation.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblHeadChooseAnimation.Location = new System.Drawing.Point(18, 31);
			this.lblHeadChooseAnimation.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeadChooseAnimation.Name = "lblHeadChooseAnimation";
			this.lblHeadChooseAnimation.Size = new System.Drawing.Size(102, 67);
			this.lblHeadChooseAnimation.TabIndex = 11;
			this.lblHeadChooseAnimation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus.Location = new System.Drawing.Point(772, 49);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(130, 35);
			this.lblStatus.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Image = global::UI.Properties.Resources.r_pic_sign;
			this.label1.Location = new System.Drawing.Point(275, 45);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 27);
			this.label1.TabIndex = 12;
			// 
			// AnimationEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::UI.Properties.Resources.r_pic_animaEdit_bg;
			this.ClientSize = new System.Drawing.Size(982, 635);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblHeadSaveAnimation);
			this.Controls.Add(this.lblHeadEditeAnimation);
			this.Controls.Add(this.lblHeadChooseAnimation);
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.pnlModel);
			this.Controls.Add(this.panel1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AnimationEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AnimationEditFrom";
			this.TitleCtrl = this.panelTitle;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAnimationImage)).EndInit();
			this.pnlEdit.ResumeLayout(false);
			this.pnlAnimationEvent.ResumeLayout(false);
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion


		//写真アニメーションビューの初期化
		#region 動作系プロパティ

		public ImageAttributes ImageAttr
		{
			get { return this.imageAttr; }
			set { imageAttr = value; }
		}

		public Bitmap FaceImg
		{
			get { return this.faceImg; }
			set { faceImg = value; }
		}
		#endregion


		#region 各プロパティーフォームのイベン区登録
		//Faceフォームの呼び出し
		private void lblFace_Click(object sender, System.EventArgs e)
		{
			// Clicking the panel already shown does nothing, because SetModelPanel would stop
			// playback and reload the panel form.
			if(lastPnl!=0)
			{
				SetModelPanel(0);
			}
		}

		//Adornフォームの呼び出し
		private void lblAdorn_Click(object sender, System.EventArgs e)
		{
			// The other buttons use the same guard with their own numbers, which must match the
			// cases in SetModelPanel: adorn 4, background image 1, music 3, effect 5, image edit 7
			// (size), layout 6 (move path), recorder 2, text 8.
			if(lastPnl!=4)
			{
				SetModelPanel(4);
			}
		}

		//BackGround写真フォームの呼び出し
		private void lblBackgroundImage_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=1)
			{
				SetModelPanel(1);
			}
		}

		//BackGround音楽フォームの呼び出し
		private void lblBackgroundMusic_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=3)
			{
				SetModelPanel(3);
			}
		}

		//素材効果(Effect)フォームの呼び出し
		private void lblEffect_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=5)
			{
				SetModelPanel(5);
			}
		}

		//素材修正フォームの呼び出し
		private void lblImageEdit_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=7)
			{
				SetModelPanel(7);
			}
		}

		//移動軌跡フォームの呼び出し
		private void lblLayout_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=6)
			{
				SetModelPanel(6);
			}
		}

		//録音動作実行フォームの呼び出し
		private void lblSoundRecorder_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=2)
			{
				SetModelPanel(2);
			}
		}

		//文章入力フォームの呼び出し
		private void lblTextEdit_Click(object sender, System.EventArgs e)
		{
			if(lastPnl!=8)
			{
				SetModelPanel(8);
			}
		}
		#endregion


		//写真アニメーション画面のその他ボタンのイベント逞設定
		#region 写真編集のその他操作

		//次へ画面へ進む動作
		//「次へ」ボタンを押した時の動作
		//保存するのかの動作設定
		private void lblNext_Click(object sender, System.EventArgs e)
		{
			
			// The touch mode goes back to 0 so no drag or record mode carries into the save step.
			// Playback then restarts for the save preview.
			Manager.Stop();
			Manager.SetTouchKubun(AnimeManager.T_NONE);
			SetPanel(Util.Constants.SAVE);
			Manager.Play(true);
		}

		//戻る編集画面へ
		//右上の交差ボタンを押した時の動作
		private void picboxClose_Click(object sender, System.EventArgs e)
		{
			
			// On the motion choice step, closing needs no confirmation and the animation info is
			// reset before the form closes. On any other step a cancel dialog asks first.
			if(pnlCharacter.Visible==true)
			{
				Manager.Stop();
				Manager.ResetAnimeInfo();
				this.Close();
			}
			else
			{
				// The dialog result is not read here, and this form stays open after the dialog
				// closes unless the dialog itself acts.
				EditCancelForm editCancelForm = new EditCancelForm();
				editCancelForm.ShowDialog(this);	
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here by hand.
				editCancelForm.Dispose();
			}

		}

		//フォームの四角い窓口を最小化する動作
		private void pictureBoxMini_Click(object sender, System.EventArgs e)
		{
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}

		//使用中以外のフォームの綽＼閉鎖設定の動作
		private void setPnlStatus(string pnlName)
		{
			
			// Hides every panel except the named one. The edit button panel is hidden only when
			// the character, motion or save panel is requested.
			if(pnlFace.Visible==true&&!pnlName.Equals(pnlFace.Name))
			{
				pnlFace.Visible=false;
			}
			if(pnlAdorn.Visible==true&&!pnlName.Equals(pnlAdorn.Name))
			{
				pnlAdorn.Visible=false;
			}
			if(pnlBackGroundImage.Visible==true&&!pnlName.Equals(pnlBackGroundImage.Name))
			{
				pnlBackGroundImage.Visible=false;
			}
			if(pnlName.Equals(pnlCharacter.Name)||pnlName.Equals(pnlMotion.Name))
			{
				// Unlike the checks around it, this one hides pnlEdit without reading its state.
				// Naming pnlEdit itself hides all property, motion and save panels but never
				// pnlEdit.
				pnlEdit.Visible=false;
			}
			if(pnlBackGroundMusic.Visible==true&&!pnlName.Equals(pnlBackGroundMusic.Name))
			{
				pnlBackGroundMusic.Visible=false;
			}
			if(pnlSpecialEffect.Visible==true&&!pnlName.Equals(pnlSpecialEffect.Name))
			{
				pnlSpecialEffect.Visible=false;
			}
			if(pnlReviseSize.Visible==true&&!pnlName.Equals(pnlReviseSize.Name))
			{
				pnlReviseSize.Visible=false;
			}
			if(pnlRecordLocus.Visible==true&&!pnlName.Equals(pnlRecordLocus.Name))
			{
				pnlRecordLocus.Visible=false;
			}
			if(pnlRecordVoice.Visible==true&&!pnlName.Equals(pnlRecordVoice.Name))
			{
				pnlRecordVoice.Visible=false;
			}
			// Character and motion are hidden together, and naming the character panel keeps
			// motion visible as well.
			if(pnlCharacter.Visible==true&&!pnlName.Equals(pnlCharacter.Name)
				||pnlMotion.Visible==true&&!pnlName.Equals(pnlCharacter.Name)&&!pnlName.Equals(pnlMotion.Name))
			{
				// Naming pnlMotion while pnlCharacter is visible still hides both, because the
				// first clause matches; only the character name keeps the pair shown.
				pnlCharacter.Visible=false;
				pnlMotion.Visible=false;
			}
			// The two save panels are likewise hidden together.
			if(pnlAnimationSave.Visible==true&&!pnlName.Equals(pnlAnimationSave.Name)
				||pnlSave.Visible==true&&!pnlName.Equals(pnlSave.Name))
			{
				// Naming pnlAnimationSave while pnlSave is visible hides both, for the same
				// reason. SetPanel names pnlSave and then shows both panels itself.
				pnlAnimationSave.Visible=false;
				pnlSave.Visible=false;
			}
			// Together with the check above for character and motion, this leaves pnlEdit hidden
			// for each step except EDIT.
			if(pnlName.Equals(pnlSave.Name))
			{
				pnlEdit.Visible=false;
			}
			if(pnlText.Visible!=false&&!pnlName.Equals(pnlText.Name))
			{
				pnlText.Visible=false;
			}
        
		}

		/// <summary>
		/// The base WndProc passes messages it does not handle to DefWndProc, so a custom message
		/// posted to this window's handle arrives here.
		/// </summary>
		protected override void DefWndProc( ref Message message )
		{
			switch( message.Msg ) 
			{
				// This custom message (0x0401) ends track recording through Manager. It is handled
				// here and never passed on to the base handler.
				case AnimeManager.WM_TRACK_END:
					Manager.EndTrack();
					break;
				default:
					base.DefWndProc( ref message );
					break;
			}
		}

		#endregion
		

		#region MyRegion
		/// <summary>
		/// Back opens the same cancel dialog that the close button uses outside the motion step; no
		/// panel changes here.
		/// </summary>
		private void lblPre_Click(object sender, System.EventArgs e)
		{
			EditCancelForm editCancelForm = new EditCancelForm();
			editCancelForm.ShowDialog(this);
			editCancelForm.Dispose();
		}
		#endregion
		

		#region 各操作フォーム
		#region アニメーション作成VIEW上の動画出力部分
		//アニメーションの背景
		private void RefreshBackgrountImage()
		{
			Bitmap backGroundImage = new Bitmap(picAnimationImage.Width,picAnimationImage.Height);
			picAnimationImage.Image = backGroundImage;
		}
		//アニメーション表示フレームのマウスアップを検知するメソット。

		private void picAnimationImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// This runs for every release, even when MouseDown started no drag, so dragging always
			// stops on release.
			mMoving = false;
			nowPoint = e.Location;
			picAnimationImage.Cursor = Cursors.Default;
			//入力モードが録音モードなら再生はしとめる
			if(Manager.GetTouchKubun() == AnimeManager.T_TRACK)
			{
				// In mode 4, releasing the button stops recording and returns the preview and the
				// move path layout to their defaults.
				Manager.EndTrack();
				Manager.ShowFirstBitmap();
				this.recordLocusForm.SetDefaultLayout();
			}
		}

		//アニメーションの再生開始
		private void picAnimationImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Dragging only works while the size, move path or face panel is shown. With any other
			// panel, presses on the preview do nothing.
			if(pnlReviseSize.Visible==true||pnlRecordLocus.Visible==true||pnlFace.Visible==true)
			{
				mMoving = true;
				picAnimationImage.Cursor = Cursors.SizeAll;
				nowPoint = e.Location;
				//入力モードが録音モードであれば再生する
				if(Manager.GetTouchKubun() == AnimeManager.T_TRACK)
				{
					// In mode 4 a press starts track recording, plus a watcher thread that resets
					// the move path layout once the mode changes.
					Manager.StartTrack();
					// A new watcher starts on each such press. If several are running when the
					// mode leaves 4, each one posts its own SetDefaultLayout.
					System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(RecordIsOver));
					// A background thread does not keep the process alive, so a watcher still
					// looping when the window closes does not block exit.
					thread.IsBackground = true;
					thread.Start();
				}

			}
		}

		/// <summary>
		/// This runs on a worker thread. It checks once a second until the touch mode leaves 4,
		/// then hands SetDefaultLayout to the UI thread, because form controls may only be changed
		/// there. The layout reset can therefore lag the end of recording by up to one second.
		/// </summary>
		private void RecordIsOver()
		{
			while(Manager.GetTouchKubun() == AnimeManager.T_TRACK)
			{
				System.Threading.Thread.Sleep(1000);
			}
			// The mode is read again here, so if it went back to 4 between the loop's last read
			// and this one, no reset is posted.
			if(Manager.GetTouchKubun() != AnimeManager.T_TRACK)
			{
				// BeginInvoke posts to the thread that owns this form's handle and returns at
				// once, so the worker does not wait for the layout reset.
				this.BeginInvoke(new rcdDefLytDelegate(SetRcdDefLayout));
			}
		}
		/// <summary>
		/// Target of rcdDefLytDelegate, run on the UI thread through BeginInvoke from RecordIsOver.
		/// </summary>
		private void SetRcdDefLayout()
		{
			this.recordLocusForm.SetDefaultLayout();
		}
		//アニメーションVIEWのマウス移動イベント
		private void picAnimationImage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mMoving)
			{
				// Offsets are measured from the previous event, not from the press point, so each
				// move is a small step. For example, pressing at (10,10) and moving to (15,8)
				// gives (5,-2), and the next event measures from (15,8).
				float offsetX = e.X - nowPoint.X;
				float offsetY = e.Y - nowPoint.Y;
				nowPoint = e.Location;
				// Manager gets the step since the last event, not the total distance from the
				// press.
				Manager.SetAnimeTranslate(offsetX,offsetY);
				// In mode 4 the track playback is drawing frames, so the still first frame is not
				// drawn over it.
				if(Manager.GetTouchKubun() != AnimeManager.T_TRACK)
				{
					Manager.ShowFirstBitmap();
				}
			}

		}
        //画像のサイズを移動させる
        private float reSetTranslate(float srcTranslate, float srcSize, float dstSize)
        {
            // This shifts the offset by half the size change so the centre stays in place. For
            // example, an offset of 10 with a size going from 200 to 100 gives 10 + 50 = 60.
            return srcTranslate + (srcSize - dstSize) / 2;
        }
		#endregion

		#region アニメーションVIEWの映像VIEW
		#region アニメーション編集のプロパティ表示用パネルの情報

		//各パネルのステータス番号 0~8とXのグローバル変数を作成してそれを設定する
		//フォームによりパネルのステータスを変更する(モードにより編集画面を切り替える)
		public void SetPanel(string flg)
		{
			// NEW shows the motion choice step, EDIT shows the edit buttons with a property panel,
			// and SAVE shows the save panels. Any other flag changes nothing.
			if (Util.Constants.NEW.Equals(flg))
			{
				//編集のアイコンを文字が見えない状態へ
                this.lblHeadChooseAnimation.Image = Properties.Resources.r_pic_title_action;
                this.lblHeadEditeAnimation.Image = Properties.Resources.r_pic_title_anima_edit_notYet;
                this.lblHeadSaveAnimation.Image = Properties.Resources.r_pic_title_anima_save_notYet;
				//アニメーション編集を使用 この表示されるものは使用する。この先戻すときに同じ処理が発生する。
				setPnlStatus(pnlCharacter.Name);
				// setPnlStatus(pnlCharacter.Name) hides pnlEdit and every property and save panel.
				// It leaves character and motion as they are, and both are then shown.
				pnlCharacter.Visible = true;
				pnlMotion.Visible = true;
				this.lblStatus.Image = Properties.Resources.r_pic_title_motion_selcet;
				// The motion form loads after its panels are visible.
				this.animationMotionForm.Form_Load();
			}
			//アニメーション編集画面
			if (Util.Constants.EDIT.Equals(flg))
			{
				//再生終了
				Manager.Stop();
				Manager.ShowFirstBitmap();
				//編集のアイコン
                this.lblHeadChooseAnimation.Image = Properties.Resources.r_pic_title_actionOver;
                this.lblHeadEditeAnimation.Image = Properties.Resources.r_pic_title_anima_edit;
                this.lblHeadSaveAnimation.Image = Properties.Resources.r_pic_title_anima_save_notYet;
				//フォームの選択
				setPnlStatus(pnlEdit.Name);
				pnlEdit.Visible = true;
				//編集リストの初期化/
				//変形÷素材÷音楽以外は利用不可
				if (Info.AnimeInfo.TYPE_AVA == Manager.GetAnime().type)
				{
					//顔の編集と背景の編集はエフェクト
					this.lblFace.Enabled = false;
					// For this anime type, only the music and voice recording buttons (plus Pre
					// and Next) stay enabled, so the music panel is opened below instead of the
					// face panel.
					this.lblAdorn.Enabled = false;
					this.lblBackgroundImage.Enabled = false;
					this.lblEffect.Enabled = false;
					this.lblImageEdit.Enabled = false;
					this.lblLayout.Enabled = false;
					this.lblText.Enabled = false;
					SetModelPanel(3);
				}
				else
				{
					// Panel 0 also sets touch mode 5, so the preview starts in face mode and can
					// be dragged at once.
					SetModelPanel(0);
				}
			}

			//アニメーション保存画面
			if (Util.Constants.SAVE.Equals(flg))
			{
				//編集のアイコン
                this.lblHeadEditeAnimation.Image = Properties.Resources.r_pic_title_anima_edit_over;
                // The choose-step header is not changed here, so it keeps whatever image the
                // earlier step set.
                this.lblHeadSaveAnimation.Image =Properties.Resources.r_pic_title_anima_save;

				this.lblStatus.Image = Properties.Resources.r_pic_title_save;
				// The save helper form is loaded only after both save panels are visible.
				setPnlStatus(pnlSave.Name);
				pnlSave.Visible = true;
				pnlAnimationSave.Visible = true;
				animationSaveForm.FormLoad();
			}
		}
		#endregion
		#region Panelステータス番号でフォームとタイトルバーを貼り付け
		/// <summary>
		/// Shows the panel for a number: 0 face, 1 background image, 2 voice recording, 3 music, 4
		/// adorn, 5 effect, 6 move path, 7 size, 8 text. Playback always stops and the touch mode
		/// goes back to 0 first, so only the face panel (mode 5) leaves a different mode set. A
		/// number outside 0 to 8 does only this reset and leaves lastPnl unchanged.
		/// </summary>
		public void SetModelPanel(int whichPanel)
		{
			//Audioの停止
			Manager.Stop();
			//デフォルトの設定
			Manager.SetTouchKubun(AnimeManager.T_NONE);
			// The first frame is drawn after the mode reset, so the preview shows the still frame
			// whichever panel is chosen, even a number outside 0 to 8.
			Manager.ShowFirstBitmap();
			switch (whichPanel)
			{
				case 0:
					// This must come after the reset to 0 above, or the face mode would be
					// cleared.
					Manager.SetTouchKubun(5);
					//いらないパネルの非表示処理
					setPnlStatus(pnlFace.Name);
					//つかうパネルのパネルフォーム設定
					pnlFace.Visible = true;
					//パネルシステムプログラム
					animationFaceEditForm.FormLoad();
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_face;
					// lastPnl is what the button handlers compare against, so it must be set in
					// each case for a repeat click to be ignored.
					lastPnl = 0;
					break;
				case 1:
					//いらないパネルの非表示処理
					setPnlStatus(pnlBackGroundImage.Name);
					//つかうパネルのパネルフォーム設定
					pnlBackGroundImage.Visible = true;
					//パネルシステムプログラム
					animationBackGroundImageEditForm.FormLoad();
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_bgEdit;
					lastPnl = 1;
					break;
				// Cases 2, 3 and 6 call no load method on their helper forms, unlike cases 0, 1,
				// 4, 5 and 8.
				case 2:
					//いらないパネルの非表示処理
					setPnlStatus(pnlRecordVoice.Name);
					//つかうパネルのパネルフォーム設定
					pnlRecordVoice.Visible = true;

					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_record;
					lastPnl = 2;
					break;
				case 3:
					//いらないパネルの非表示処理
					setPnlStatus(pnlBackGroundMusic.Name);
					//つかうパネルのパネルフォーム設定
					pnlBackGroundMusic.Visible = true;
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_bgMusic;
					lastPnl = 3;
					break;
				case 4:
					setPnlStatus(pnlAdorn.Name);
					pnlAdorn.Visible = true;
					animationAdornEditForm.AdornEditFormLoad();
					this.lblStatus.Image = Properties.Resources.r_pic_title_adorn;
					lastPnl = 4;
					break;
				case 5:
					//いらないパネルの非表示処理
					setPnlStatus(pnlSpecialEffect.Name);
					//つかうパネルのパネルフォーム設定
					pnlSpecialEffect.Visible = true;
					//パネルシステムプログラム
					specialEffectForm.FormLoad();
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_effect;
					lastPnl = 5;
					break;
				case 6:
					//いらないパネルの非表示処理
					setPnlStatus(pnlRecordLocus.Name);
					//つかうパネルのパネルフォーム設定
					pnlRecordLocus.Visible = true;
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_move;
					lastPnl = 6;
					break;
				case 7:
					//いらないパネルの非表示処理
					this.reviseSizeForm.InitSeekBar();
					// In this case the helper's InitSeekBar has already run before the other
					// panels are hidden, whereas the other cases load after showing their panel.
					setPnlStatus(pnlReviseSize.Name);
					//つかうパネルのパネルフォーム設定
					pnlReviseSize.Visible = true;
					//フォームのタイトル・パネルの設定
					this.lblStatus.Image = Properties.Resources.r_pic_title_elementFix;
					lastPnl = 7;
					break;
				case 8:
					setPnlStatus(pnlText.Name);
					pnlText.Visible = true;
					this.lblStatus.Image = Properties.Resources.r_pic_title_text;
					this.editTextForm.FormLoad();
					lastPnl = 8;
					break;
			}
		}
		#endregion

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// The form has no border, so it lacks the WS_MINIMIZEBOX style. Adding this bit
				// lets the taskbar button minimize and restore the window.
				cp.Style |= 0x00020000; //<-- Add this , to support minisize click
				return cp;
			}
		}
		/// <summary>
		/// Matches SetRcdDefLayout's signature (no arguments, no return value), so RecordIsOver can
		/// pass that method to BeginInvoke.
		/// </summary>
		private delegate void rcdDefLytDelegate();
		#endregion
		#endregion
	}
}
