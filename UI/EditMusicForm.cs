/*
 * Lets the user pick one of ten background music tracks, preview it, or clear the choice, all
 * inside one panel. The constructor tags each track button with its music id and wires a shared
 * click handler. It also fills the captions from messages and shows the track AnimeManager already
 * holds. Picking a track stores a new MusicInfo through Manager, restarts the "music" channel and
 * updates the current-name label. Clearing or hiding the panel stops playback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UserControls;
using Info;

namespace UI
{
    public class EditMusicForm : BaseForm
    {
        public EditMusicForm()
        {
            // Must run first: it creates every control used below and sets Name to
            // "EditMusicForm", so the text settings come from "EditMusicForm.xml".
            InitializeComponent();
            //文言反映
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");

            //音楽
            labMusic1.Tag = Factory.MusicFactory.MUSIC_1;
            // The Tag is the only link between a button and its track id, which labMusic_Click
            // reads back.
            labMusic2.Tag = Factory.MusicFactory.MUSIC_2;
            labMusic3.Tag = Factory.MusicFactory.MUSIC_3;
            labMusic4.Tag = Factory.MusicFactory.MUSIC_4;
            labMusic5.Tag = Factory.MusicFactory.MUSIC_5;
            labMusic6.Tag = Factory.MusicFactory.MUSIC_6;
            labMusic7.Tag = Factory.MusicFactory.MUSIC_7;
            labMusic8.Tag = Factory.MusicFactory.MUSIC_8;
            labMusic9.Tag = Factory.MusicFactory.MUSIC_9;
            labMusic10.Tag = Factory.MusicFactory.MUSIC_10;

            // All ten buttons share one handler; the clear button is wired in InitializeComponent
            // instead.
            labMusic1.Click += new EventHandler(this.labMusic_Click);
            labMusic2.Click += new EventHandler(this.labMusic_Click);
            labMusic3.Click += new EventHandler(this.labMusic_Click);
            labMusic4.Click += new EventHandler(this.labMusic_Click);
            labMusic5.Click += new EventHandler(this.labMusic_Click);
            labMusic6.Click += new EventHandler(this.labMusic_Click);
            labMusic7.Click += new EventHandler(this.labMusic_Click);
            labMusic8.Click += new EventHandler(this.labMusic_Click);
            labMusic9.Click += new EventHandler(this.labMusic_Click);
            labMusic10.Click += new EventHandler(this.labMusic_Click);


            //音楽名称
            SetMusicNameLab();

            //向性フォーム起動時判定、音楽名表示
            MusicInfo music = Services.Manager.AnimeManager.GetInstance().GetMusic();
            // Values at or below MUSIC_DEFAULT count as no music, so the label is left blank.
            if (music.value > Factory.MusicFactory.MUSIC_DEFAULT)
            {
                SetLabCurrMusicName(music.value);
            }
            else
            {
                labCurrentMusicName.Text = null;
            }
        }

        void labMusic_Click(object sender, EventArgs e)
        {
            // Unboxes the Tag set in the constructor; a Tag that is not a boxed Int32 would throw
            // InvalidCastException.
            var value = (Int32)((Control)sender).Tag;
            MusicInfo music = new MusicInfo();
            music.value = value;
            music.name = Factory.MusicFactory.GetName(value);
            Manager.SetMusic(music);
            // Stops the "music" channel before PlayMusic, so each click restarts playback with the
            // chosen track.
            Services.Manager.AudioManager.Stop("music");
            Services.Manager.AudioManager.PlayMusic(music);
            SetLabCurrMusicName(value);
        }
        void labClearMusic_Click(object sender, EventArgs e)
        {
            Services.Manager.AudioManager.Stop("music");

            MusicInfo music = new MusicInfo();
            // A fresh MusicInfo with default field values is stored as the cleared selection.
            Manager.SetMusic(music);

            SetLabCurrMusicName(Factory.MusicFactory.MUSIC_DEFAULT);
        }

        void pnlBackGroundMusic_VisibleChanged(object sender, EventArgs e)
        {
            // Stops playback whenever the panel becomes hidden, so a preview does not keep playing
            // out of view.
            if (this.pnlBackGroundMusic.Visible == false)
            {
                Services.Manager.AudioManager.Stop("music");
            }
        }

        /// <summary>
        /// ラベルに現在の音楽名を表示
        /// </summary>
        private void SetLabCurrMusicName(Int32 value)
        {
            // Example: MUSIC_3 shows MusicFactory.GetName(MUSIC_3); MUSIC_DEFAULT or any lower
            // value shows "".
            if (value > Factory.MusicFactory.MUSIC_DEFAULT)
            {
                this.labCurrentMusicName.Text = Factory.MusicFactory.GetName(value);
            }
            else
            {
                this.labCurrentMusicName.Text = "";
            }
        }

        /// <summary>
        /// 音楽名表示
        /// </summary>
        private void SetMusicNameLab()
        {
            // Message ids M009 through M018 map in order to captions 1 through 10, each with no
            // format arguments.
            this.labMusicName1.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M009, null);
            this.labMusicName2.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M010, null);
            this.labMusicName3.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M011, null);
            this.labMusicName4.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M012, null);
            this.labMusicName5.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M013, null);
            this.labMusicName6.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M014, null);
            this.labMusicName7.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M015, null);
            this.labMusicName8.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M016, null);
            this.labMusicName9.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M017, null);
            this.labMusicName10.Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M018, null);
        }

        private System.ComponentModel.IContainer components;
        private ButtonLabel labMusic6;
        private ButtonLabel labMusic1;
        private ButtonLabel labMusic2;
        private ButtonLabel labMusic3;
        private ButtonLabel labMusic4;
        private ButtonLabel labMusic5;
        private ButtonLabel labMusic7;
        private ButtonLabel labMusic8;
        private ButtonLabel labMusic9;
        private ButtonLabel labMusic10;
        private ButtonLabel labClearMusic;
        private PictureBox pictureBox1;
        private FixFontLabel labMusicName1;
        private FixFontLabel labMusicName2;
        private FixFontLabel labMusicName3;
        private FixFontLabel labMusicName4;
        private FixFontLabel labMusicName5;
        private FixFontLabel labMusicName6;
        private FixFontLabel labMusicName7;
        private FixFontLabel labMusicName8;
        private FixFontLabel labMusicName9;
        private FixFontLabel labMusicName10;
        private FixFontLabel labCurrentMusicName;
        private Panel pnlBackGroundMusic;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so disposing the child controls falls
            // to base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the 113 by 122 track buttons on a 119-pixel column pitch (x = 17, 136, 255, 374)
        /// in rows at y = 73, 215 and 351. Each row's captions sit just below it, since 73 + 122 =
        /// 195. The clear button and the panel's VisibleChanged handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labMusic6 = new ButtonLabel();
            this.labMusic1 = new ButtonLabel();
            this.labMusic2 = new ButtonLabel();
            this.labMusic3 = new ButtonLabel();
            this.labMusic4 = new ButtonLabel();
            this.labMusic5 = new ButtonLabel();
            this.labMusic7 = new ButtonLabel();
            this.labMusic8 = new ButtonLabel();
            this.labMusic9 = new ButtonLabel();
            this.labMusic10 = new ButtonLabel();
            this.labClearMusic = new ButtonLabel();
            this.pictureBox1 = new PictureBox();
            this.labMusicName1 = new FixFontLabel();
            this.labMusicName2 = new FixFontLabel();
            this.labMusicName3 = new FixFontLabel();
            this.labMusicName4 = new FixFontLabel();
            this.labMusicName5 = new FixFontLabel();
            this.labMusicName6 = new FixFontLabel();
            this.labMusicName7 = new FixFontLabel();
            this.labMusicName8 = new FixFontLabel();
            this.labMusicName9 = new FixFontLabel();
            this.labMusicName10 = new FixFontLabel();
            this.labCurrentMusicName = new FixFontLabel();
            this.pnlBackGroundMusic = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlBackGroundMusic.SuspendLayout();
            this.SuspendLayout();
            // 
            // labMusic6
            // 
            this.labMusic6.BackColor = Color.Transparent;
            this.labMusic6.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic6.Checked = false;
            this.labMusic6.CheckedImage = null;
            this.labMusic6.DisableImage = null;
            this.labMusic6.GroupId = "";
            this.labMusic6.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic6.Location = new Point(136, 215);
            this.labMusic6.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic6.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic6.Name = "labMusic6";
            this.labMusic6.SingleCheck = false;
            this.labMusic6.Size = new Size(113, 122);
            this.labMusic6.TabIndex = 6;
            // 
            // labMusic1
            // 
            this.labMusic1.BackColor = Color.Transparent;
            this.labMusic1.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic1.Checked = false;
            this.labMusic1.CheckedImage = null;
            this.labMusic1.Cursor = Cursors.Default;
            this.labMusic1.DisableImage = null;
            this.labMusic1.GroupId = "";
            this.labMusic1.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic1.Location = new Point(17, 73);
            this.labMusic1.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic1.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic1.Name = "labMusic1";
            this.labMusic1.SingleCheck = false;
            this.labMusic1.Size = new Size(113, 122);
            this.labMusic1.TabIndex = 1;
            this.labMusic1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labMusic2
            // 
            this.labMusic2.BackColor = Color.Transparent;
            this.labMusic2.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic2.Checked = false;
            this.labMusic2.CheckedImage = null;
            this.labMusic2.DisableImage = null;
            this.labMusic2.GroupId = "";
            this.labMusic2.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic2.Location = new Point(136, 73);
            this.labMusic2.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic2.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic2.Name = "labMusic2";
            this.labMusic2.SingleCheck = false;
            this.labMusic2.Size = new Size(113, 122);
            this.labMusic2.TabIndex = 2;
            // 
            // labMusic3
            // 
            this.labMusic3.BackColor = Color.Transparent;
            this.labMusic3.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic3.Checked = false;
            this.labMusic3.CheckedImage = null;
            this.labMusic3.DisableImage = null;
            this.labMusic3.GroupId = "";
            this.labMusic3.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic3.Location = new Point(255, 73);
            this.labMusic3.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic3.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic3.Name = "labMusic3";
            this.labMusic3.SingleCheck = false;
            this.labMusic3.Size = new Size(113, 122);
            this.labMusic3.TabIndex = 3;
            // 
            // labMusic4
            // 
            this.labMusic4.Anchor = AnchorStyles.None;
            this.labMusic4.BackColor = Color.Transparent;
            this.labMusic4.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic4.Checked = false;
            this.labMusic4.CheckedImage = null;
            this.labMusic4.DisableImage = null;
            this.labMusic4.GroupId = "";
            this.labMusic4.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic4.Location = new Point(374, 73);
            this.labMusic4.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic4.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic4.Name = "labMusic4";
            this.labMusic4.SingleCheck = false;
            this.labMusic4.Size = new Size(113, 122);
            this.labMusic4.TabIndex = 4;
            // 
            // labMusic5
            // 
            this.labMusic5.Anchor = AnchorStyles.None;
            this.labMusic5.BackColor = Color.Transparent;
            this.labMusic5.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic5.Checked = false;
            this.labMusic5.CheckedImage = null;
            this.labMusic5.DisableImage = null;
            this.labMusic5.GroupId = "";
            this.labMusic5.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic5.Location = new Point(17, 215);
            this.labMusic5.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic5.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic5.Name = "labMusic5";
            this.labMusic5.SingleCheck = false;
            this.labMusic5.Size = new Size(113, 122);
            this.labMusic5.TabIndex = 5;
            // 
            // labMusic7
            // 
            this.labMusic7.BackColor = Color.Transparent;
            this.labMusic7.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic7.Checked = false;
            this.labMusic7.CheckedImage = null;
            this.labMusic7.DisableImage = null;
            this.labMusic7.GroupId = "";
            this.labMusic7.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic7.Location = new Point(255, 215);
            this.labMusic7.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic7.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic7.Name = "labMusic7";
            this.labMusic7.SingleCheck = false;
            this.labMusic7.Size = new Size(113, 122);
            this.labMusic7.TabIndex = 7;
            // 
            // labMusic8
            // 
            this.labMusic8.BackColor = Color.Transparent;
            this.labMusic8.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic8.Checked = false;
            this.labMusic8.CheckedImage = null;
            this.labMusic8.DisableImage = null;
            this.labMusic8.GroupId = "";
            this.labMusic8.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic8.Location = new Point(374, 215);
            this.labMusic8.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic8.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic8.Name = "labMusic8";
            this.labMusic8.SingleCheck = false;
            this.labMusic8.Size = new Size(113, 122);
            this.labMusic8.TabIndex = 8;
            // 
            // labMusic9
            // 
            this.labMusic9.BackColor = Color.Transparent;
            this.labMusic9.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic9.Checked = false;
            this.labMusic9.CheckedImage = null;
            this.labMusic9.DisableImage = null;
            this.labMusic9.GroupId = "";
            this.labMusic9.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic9.Location = new Point(17, 351);
            this.labMusic9.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic9.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic9.Name = "labMusic9";
            this.labMusic9.SingleCheck = false;
            this.labMusic9.Size = new Size(113, 122);
            this.labMusic9.TabIndex = 9;
            // 
            // labMusic10
            // 
            this.labMusic10.BackColor = Color.Transparent;
            this.labMusic10.BackGroundImage = Properties.Resources.r_btn_bg_music;
            this.labMusic10.Checked = false;
            this.labMusic10.CheckedImage = null;
            this.labMusic10.DisableImage = null;
            this.labMusic10.GroupId = "";
            this.labMusic10.Image = Properties.Resources.r_btn_bg_music;
            this.labMusic10.Location = new Point(136, 351);
            this.labMusic10.MouseDownImage = Properties.Resources.r_btn_bg_music_down;
            this.labMusic10.MouseEnterImage = Properties.Resources.r_btn_bg_music_enter;
            this.labMusic10.Name = "labMusic10";
            this.labMusic10.SingleCheck = false;
            this.labMusic10.Size = new Size(113, 122);
            this.labMusic10.TabIndex = 10;
            // 
            // labClearMusic
            // 
            this.labClearMusic.BackColor = Color.Transparent;
            this.labClearMusic.BackGroundImage = Properties.Resources.r_btn_clear_music;
            this.labClearMusic.Checked = false;
            this.labClearMusic.CheckedImage = null;
            this.labClearMusic.Cursor = Cursors.Default;
            this.labClearMusic.DisableImage = null;
            this.labClearMusic.GroupId = "";
            this.labClearMusic.Image = Properties.Resources.r_btn_clear_music;
            this.labClearMusic.Location = new Point(364, 435);
            this.labClearMusic.MouseDownImage = Properties.Resources.r_btn_clear_music_down;
            this.labClearMusic.MouseEnterImage = Properties.Resources.r_btn_clear_music_enter;
            this.labClearMusic.Name = "labClearMusic";
            this.labClearMusic.SingleCheck = false;
            this.labClearMusic.Size = new Size(114, 38);
            this.labClearMusic.TabIndex = 11;
            this.labClearMusic.TextAlign = ContentAlignment.MiddleCenter;
            this.labClearMusic.Click += new EventHandler(this.labClearMusic_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.r_pic_bgmusic_instruction;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(495, 56);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // labMusicName1
            // 
            this.labMusicName1.Location = new Point(17, 195);
            this.labMusicName1.Name = "labMusicName1";
            this.labMusicName1.Size = new Size(113, 14);
            this.labMusicName1.TabIndex = 13;
            this.labMusicName1.Text = "MN";
            this.labMusicName1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName2
            // 
            this.labMusicName2.Location = new Point(136, 195);
            this.labMusicName2.Name = "labMusicName2";
            this.labMusicName2.Size = new Size(113, 14);
            this.labMusicName2.TabIndex = 14;
            this.labMusicName2.Text = "MN";
            this.labMusicName2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName3
            // 
            this.labMusicName3.Location = new Point(255, 195);
            this.labMusicName3.Name = "labMusicName3";
            this.labMusicName3.Size = new Size(113, 14);
            this.labMusicName3.TabIndex = 15;
            this.labMusicName3.Text = "MN";
            this.labMusicName3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName4
            // 
            this.labMusicName4.Location = new Point(374, 195);
            this.labMusicName4.Name = "labMusicName4";
            this.labMusicName4.Size = new Size(113, 14);
            this.labMusicName4.TabIndex = 16;
            this.labMusicName4.Text = "MN";
            this.labMusicName4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName5
            // 
            this.labMusicName5.Location = new Point(17, 337);
            this.labMusicName5.Name = "labMusicName5";
            this.labMusicName5.Size = new Size(113, 14);
            this.labMusicName5.TabIndex = 17;
            this.labMusicName5.Text = "MN";
            this.labMusicName5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName6
            // 
            this.labMusicName6.Location = new Point(136, 337);
            this.labMusicName6.Name = "labMusicName6";
            this.labMusicName6.Size = new Size(113, 14);
            this.labMusicName6.TabIndex = 18;
            this.labMusicName6.Text = "MN";
            this.labMusicName6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName7
            // 
            this.labMusicName7.Location = new Point(255, 337);
            this.labMusicName7.Name = "labMusicName7";
            this.labMusicName7.Size = new Size(113, 14);
            this.labMusicName7.TabIndex = 19;
            this.labMusicName7.Text = "MN";
            this.labMusicName7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName8
            // 
            this.labMusicName8.Location = new Point(374, 337);
            this.labMusicName8.Name = "labMusicName8";
            this.labMusicName8.Size = new Size(113, 14);
            this.labMusicName8.TabIndex = 20;
            this.labMusicName8.Text = "MN";
            this.labMusicName8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName9
            // 
            this.labMusicName9.Location = new Point(3, 473);
            this.labMusicName9.Name = "labMusicName9";
            this.labMusicName9.Size = new Size(113, 14);
            this.labMusicName9.TabIndex = 21;
            this.labMusicName9.Text = "MN";
            this.labMusicName9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labMusicName10
            // 
            this.labMusicName10.Location = new Point(122, 473);
            this.labMusicName10.Name = "labMusicName10";
            this.labMusicName10.Size = new Size(113, 14);
            this.labMusicName10.TabIndex = 22;
            this.labMusicName10.Text = "MN";
            this.labMusicName10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labCurrentMusicName
            // 
            this.labCurrentMusicName.Font = new Font("Microsoft YaHei", 17.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labCurrentMusicName.ForeColor = SystemColors.ControlLightLight;
            this.labCurrentMusicName.Location = new Point(255, 434);
            this.labCurrentMusicName.Name = "labCurrentMusicName";
            this.labCurrentMusicName.Size = new Size(112, 32);
            this.labCurrentMusicName.TabIndex = 23;
            this.labCurrentMusicName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBackGroundMusic
            // 
            this.pnlBackGroundMusic.BackColor = Color.FromArgb(66, 127, 183);
            this.pnlBackGroundMusic.Controls.Add(this.labCurrentMusicName);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName10);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName9);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName8);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName7);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName6);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName5);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName4);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName3);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName2);
            this.pnlBackGroundMusic.Controls.Add(this.labMusicName1);
            this.pnlBackGroundMusic.Controls.Add(this.pictureBox1);
            this.pnlBackGroundMusic.Controls.Add(this.labClearMusic);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic10);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic9);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic8);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic7);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic5);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic4);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic3);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic2);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic1);
            this.pnlBackGroundMusic.Controls.Add(this.labMusic6);
            this.pnlBackGroundMusic.Location = new Point(46, 34);
            this.pnlBackGroundMusic.Name = "pnlBackGroundMusic";
            this.pnlBackGroundMusic.Size = new Size(505, 495);
            this.pnlBackGroundMusic.TabIndex = 2;
            this.pnlBackGroundMusic.VisibleChanged += new EventHandler(this.pnlBackGroundMusic_VisibleChanged);
            // 
            // EditMusicForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(605, 644);
            this.Controls.Add(this.pnlBackGroundMusic);
            this.Name = "EditMusicForm";
            this.Text = "AnimationBackGroundMusicEditFrom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlBackGroundMusic.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
