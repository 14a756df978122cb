/*
 * Drives AnimationEditForm and the AnimeManager singleton through reflection. Tests build an anime
 * from a generated motion file and press the editor's private labels by raising OnClick. They then
 * check the manager's AnimeInfo and the stage bitmap. Answering clears modal dialogs with a
 * WinForms timer, and Pump runs the message loop so that timers and handoffs between threads take
 * place. Dispose stops the shared manager and detaches it from the editor before the next test.
 * Saved animes are found in the local list by unique names and reopened with Open so their layers
 * can be compared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataManager.Bean;
using Factory;
using GifManager;
using Info;
using MessageService;
using Services;
using Services.Manager;
using UI;
using Util;
using Xunit;
using MotionInfo = Info.MotionInfo;
using AdornInfo = Info.AdornInfo;

namespace AvaTests
{
    /// <summary>The editor's later steps (effect, size, path, caption, save, cancel, edit) and export.</summary>
    public class EditorLayersTests : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder for motion, face,
        /// adorn, sound and export files. The folders are not deleted.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
        private AnimeManager manager;
        private AnimationEditForm editor;

        public EditorLayersTests()
        {
            TestProgram.Start();
            Directory.CreateDirectory(folder);
            manager = AnimeManager.GetInstance();
        }

        public void Dispose()
        {
            // The manager is shared by all tests, so it is stopped before the editor closes.
            manager.Stop();
            if (editor != null && !editor.IsDisposed)
            {
                editor.Close();
            }
            // Clears the singleton's picture box so no control of a closed editor carries into the
            // next test.
            manager.SetPictureBox(null);
        }

        /// <summary>A new anime with a downloaded motion, in the editor after Next (its edit step).</summary>
        private void NewAnimeInEditor()
        {
            manager.NewAnime();
            MotionInfo motion = new MotionInfo();
            motion.id = "m001";
            motion.path = FileManagerTests.MakeMotionFile(folder);
            Assert.True(manager.SetMotion(motion));
            // Constants.EDIT is the mode the editor opens in; the later tests open it the same way
            // for new and saved animes.
            editor = new AnimationEditForm(Constants.EDIT);
            editor.Show();
        }

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, ANY).GetValue(owner);
        }

        private static void Raise(Control control, string on, EventArgs e)
        {
            // Calls Control's protected OnX method, so the control's own handlers run as they
            // would for real input. Looking the method up on typeof(Control) works for every
            // subclass.
            typeof(Control).GetMethod(on, ANY).Invoke(control, new object[] { e });
        }

        private static void Click(object owner, string field)
        {
            Raise(Get<Control>(owner, field), "OnClick", EventArgs.Empty);
        }

        private static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                // DoEvents lets queued messages, timer ticks and Invoke calls from worker threads
                // run while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs action; each dialog of type T it opens is answered once by answer.</summary>
        private static void Answering<T>(Action<T> answer, Action action) where T : Form
        {
            // The set stops a dialog from being answered again while it is still visible after its
            // answer.
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // A WinForms timer ticks on the UI thread only while a message loop runs, such as a
            // modal dialog's, so the answer can run while action is still blocked.
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
                if (dialog != null)
                {
                    seen.Add(dialog);
                    answer(dialog);
                }
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>The texts of the message boxes action shows, each closed with its OK.</summary>
        private static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // lblMessage is found by a recursive search. Closing the box ends its modal loop so
            // that action can go on, and the result also shows how many boxes appeared.
            Answering<MessageForm>(f => { texts.Add(f.Controls.Find("lblMessage", true)[0].Text); f.Close(); }, action);
            return texts;
        }

        private Bitmap Stage()
        {
            return (Bitmap)Get<PictureBox>(editor, "picAnimationImage").Image;
        }

        /// <summary>
        /// Counts the pixels that differ between the two bitmaps. It walks the size of a, so b must
        /// be at least as large.
        /// </summary>
        private static int Differing(Bitmap a, Bitmap b)
        {
            int count = 0;
            for (int y = 0; y < a.Height; y++)
            {
                for (int x = 0; x < a.Width; x++)
                {
                    count += a.GetPixel(x, y) == b.GetPixel(x, y) ? 0 : 1;
                }
            }
            return count;
        }

        private List<LocalAnimeInfo> LocalAnimes()
        {
            // The user id and "Common" are joined in the quoted-list form the list query takes.
            return new AnimationMainFormService().GetLocalAnimeList(LoginUserManager.getInstance().getUserId() + "','Common");
        }

        /// <summary>Opens a saved anime as the main window does before its editor or player.</summary>
        private int Open(LocalAnimeInfo item)
        {
            AnimeInfo info = new AnimeInfo();
            info.path = item.binPath;
            info.userId = item.userId;
            info.id = item.animeId;
            info.type = item.type;
            info.previewPath = item.previewPath;
            return manager.SetAnime(info);
        }

        [Fact]
        public void EffectPicturesColourTheStageAndClearGivesItBack()
        {
            NewAnimeInEditor();
            Click(editor, "lblEffect");
            Raise(editor.Controls.Find("effect1", true)[0], "OnClick", EventArgs.Empty);
            // Without an effect, the stage is pure lime at (150, 100), as checked after clearing.
            // Grey there, with equal channels below 200, shows grayscale was applied.
            Color grey = Stage().GetPixel(150, 100);
            Assert.Equal(EffectFactory.EFFECT_GRAYSCALE, manager.GetAnime().effect.value);
            Assert.True(grey.R == grey.G && grey.G == grey.B && grey.G < 200);

            Click(Get<EditEffectForm>(editor, "specialEffectForm"), "lblDelSpecialEffect");
            Assert.Equal(0, manager.GetAnime().effect.value);
            Assert.Equal(Color.Lime.ToArgb(), Stage().GetPixel(150, 100).ToArgb());
        }

        [Fact]
        public void SizeSliderOnTheCaptionRedrawsItsBalloonAtTheNewScale()
        {
            NewAnimeInEditor();
            TextInfo text = new TextInfo();
            TextFactory.TextValue balloon = TextFactory.GetText(0);
            text.id = "0";
            text.path = balloon.path;
            text.locatePoint = balloon.point;
            text.realWidth = balloon.realWidth;
            text.realHeight = balloon.realHeight;
            text.textColor = balloon.color.ToString();
            text.text = "Hi";
            manager.SetText(text);
            // The width is taken at scale 1, before the slider moves.
            int width = text.image.Width;

            Click(editor, "lblImageEdit");
            EditLayoutForm layout = Get<EditLayoutForm>(editor, "reviseSizeForm");
            Click(layout, "lblLayoutText");
            Get<UserControls.SeekBar>(layout, "skbZoom").Value = 1500;
            // The zoom slider's value is read in thousandths: 1500 gives scale 1.5, so a 100-pixel
            // balloon is redrawn 150 pixels wide.
            Assert.Equal(1.5f, manager.GetAnime().text.scale);
            Assert.Equal((int)(width * 1.5f), manager.GetAnime().text.image.Width);
        }

        /// <summary>Drags the motion over the stage for steps of 100 ms, dx pixels each.</summary>
        private void RecordPath(EditMoveForm move, string button, int dx)
        {
            Click(move, button);
            PictureBox stage = Get<PictureBox>(editor, "picAnimationImage");
            Raise(stage, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, 100, 0));
            for (int i = 1; i <= 8; i++)
            {
                Pump(100);
                Raise(stage, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 150 + i * dx, 100, 0));
            }
            Raise(stage, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 150 + 8 * dx, 100, 0));
            Pump(300);
        }

        [Fact]
        public void PathIsRecordedByDraggingRecordedAgainAndDeleted()
        {
            NewAnimeInEditor();
            Click(editor, "lblLayout");
            EditMoveForm move = Get<EditMoveForm>(editor, "recordLocusForm");
            TrackInfo track = manager.GetAnime().track;

            RecordPath(move, "picboxRecordLocus", 5);
            // At 5 pixels per step, the drag ends at x = 190, so the last point must lie right of
            // the first.
            Assert.True(track.count >= 3);
            Assert.True(track.points[track.count - 1, 0] > track.points[0, 0]);

            // The record-over button drags leftward this time. A last point left of the first
            // shows that the earlier path was replaced, not extended.
            RecordPath(move, "picboxRecordOver", -5);
            Assert.True(track.points[track.count - 1, 0] < track.points[0, 0]);

            Click(move, "picboxDelLocus");
            Assert.Equal(0, track.count);
            Assert.Null(track.points);
            // The watcher threads of both drags hand the layout back to the editor.
            Pump(1200);

            // Back from the save step shows the path panel again.
            Click(editor, "lblNext");
            // Going back from the save step must restore the panel that was last in use, not the
            // face panel.
            Click(Get<EditSaveForm>(editor, "animationSaveForm"), "lblGotoAnimation");
            Assert.True(Get<Control>(editor, "pnlRecordLocus").Visible);
            Assert.False(Get<Control>(editor, "pnlFace").Visible);
        }

        [Fact]
        public void CaptionTakesAStyleTextAndAngleAndClearRemovesIt()
        {
            NewAnimeInEditor();
            Bitmap before = new Bitmap(Stage());
            Click(editor, "lblText");
            EditTextForm form = Get<EditTextForm>(editor, "editTextForm");
            // Clicking the second style item gives the caption id "1", as checked below.
            Click(Get<Control>(form, "textView1").Controls["textItem2"], "picImage");
            Get<RichTextBox>(form, "richTextBox").Text = "Hello";
            Click(form, "btnOk");
            // The angle is set after OK, so it applies to the caption already placed.
            Get<UserControls.SeekBar>(form, "skbAngle").Value = 90;

            TextInfo text = manager.GetAnime().text;
            Assert.Equal("1", text.id);
            Assert.Equal("Hello", text.text);
            Assert.Equal(90, text.angle);
            Assert.NotEqual(0, Differing(before, Stage()));

            // Opened again on this anime, OK with new wording keeps the balloon and its angle.
            editor.Close();
            // A new editor on the same anime takes the caption from the manager. OK with new
            // wording must keep the style id and angle and replace only the text.
            editor = new AnimationEditForm(Constants.EDIT);
            editor.Show();
            Click(editor, "lblText");
            form = Get<EditTextForm>(editor, "editTextForm");
            Get<RichTextBox>(form, "richTextBox").Text = "Bye";
            Click(form, "btnOk");
            Assert.Equal("1", manager.GetAnime().text.id);
            Assert.Equal(90, manager.GetAnime().text.angle);
            Assert.Equal("Bye", manager.GetAnime().text.text);

            Click(form, "btnClearText");
            Assert.Equal(TextFactory.TEXT_DEFAULT, manager.GetAnime().text.id);
            Assert.Null(manager.GetAnime().text.image);
            // After clearing, the stage must match the first snapshot pixel for pixel.
            Assert.Equal(0, Differing(before, Stage()));
        }

        [Fact]
        public void SaveStepRefusesAnEmptyNameAndAStarThenSavesADraftAndAWorkIntoTheList()
        {
            NewAnimeInEditor();
            Click(editor, "lblNext");
            EditSaveForm save = Get<EditSaveForm>(editor, "animationSaveForm");
            TextBox name = Get<TextBox>(save, "txtName");

            name.Text = " ";
            // Each refused name shows exactly one message: W007 for a blank name, W009 for one
            // with a star.
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.W007) }, Messages(() => Click(save, "lblSaveAnimation")));
            name.Text = "a*b";
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.W009) }, Messages(() => Click(save, "lblSaveAnimation")));

            string title = "e" + TestProgram.NewId();
            name.Text = title;
            // With the draft box checked, one save writes a draft (type 0) as well as the work
            // (type 1), as checked below.
            Click(save, "ckbAnimationDraft");
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.I001) }, Messages(() => Click(save, "lblSaveAnimation")));
            // A successful save closes the editor.
            Assert.True(editor.IsDisposed);
            Assert.Equal(new[] { 0, 1 }, LocalAnimes().Where(a => a.name == title).Select(a => a.type).OrderBy(t => t));
        }

        [Fact]
        public void CancelDialogStaysInTheEditorOrSavesADraftAndClosesIt()
        {
            NewAnimeInEditor();
            int drafts = LocalAnimes().Count(a => a.type == 0);
            // Cancelling the dialog keeps the editor open. Checking the draft box and saving adds
            // exactly one draft and closes the editor.
            Answering<EditCancelForm>(c => Click(c, "lblCancelDraft"), () => Click(editor, "lblPre"));
            Assert.True(editor.Visible);

            Answering<EditCancelForm>(c => { Click(c, "chkDraft"); Click(c, "lblSaveDraft"); }, () => Click(editor, "lblPre"));
            Assert.True(editor.IsDisposed);
            Assert.Equal(drafts + 1, LocalAnimes().Count(a => a.type == 0));
        }

        [Fact]
        public void EditingASavedWorkChangesOnlyItsMusicAndSound()
        {
            manager.NewAnime();
            MotionInfo motion = new MotionInfo();
            motion.path = FileManagerTests.MakeMotionFile(folder);
            manager.SetMotion(motion);
            string title = "w" + TestProgram.NewId();
            // The list {1} saves the anime as a work only.
            Assert.True(manager.Save(new ArrayList { 1 }, title));
            Assert.Equal(AnimeManager.RTN_OK, Open(LocalAnimes().Single(a => a.name == title)));
            byte[] work = manager.GetAnime().buffer;

            editor = new AnimationEditForm(Constants.EDIT);
            editor.Show();
            // Every step that changes the picture is disabled when a saved work is edited.
            foreach (string off in new[] { "lblFace", "lblAdorn", "lblBackgroundImage", "lblEffect", "lblImageEdit", "lblLayout", "lblText" })
            {
                Assert.False(Get<Control>(editor, off).Enabled);
            }
            Assert.Equal(3, editor.lastPnl);
            Click(Get<Form>(editor, "animationBackGroundMusicEditForm"), "labMusic4");
            Click(editor, "lblNext");
            EditSaveForm save = Get<EditSaveForm>(editor, "animationSaveForm");
            // A saved work cannot be saved again as a draft.
            Assert.False(Get<Control>(save, "ckbAnimationDraft").Enabled);
            Get<TextBox>(save, "txtName").Text = title + "b";
            // The confirmation box is only closed here; its text is not checked.
            Messages(() => Click(save, "lblSaveAnimation"));

            Assert.Equal(AnimeManager.RTN_OK, Open(LocalAnimes().Single(a => a.name == title + "b")));
            Assert.Equal(4, manager.GetMusic().value);
            // Equal buffers show the frames were copied unchanged; only the music changed to 4.
            Assert.Equal(work, manager.GetAnime().buffer);
        }

        [Fact]
        public void AnimeWithEveryLayerSavesAsDraftAndWorkAndEachOpensWithTheSameLayers()
        {
            manager.NewAnime();
            MotionInfo motion = new MotionInfo();
            motion.id = "m001";
            motion.path = FileManagerTests.MakeMotionFile(folder);
            manager.SetMotion(motion);
            FaceInfo face = new FaceInfo();
            face.id = "7";
            face.path = Path.Combine(folder, "face.png");
            new Bitmap(150, 150).Save(face.path, ImageFormat.Png);
            face.angle = 20;
            manager.SetFace(face);
            manager.SetBgImage(new Bitmap(120, 80));
            AdornInfo adorn = new AdornInfo();
            adorn.id = "d001";
            adorn.path = Path.Combine(folder, "d001");
            new Bitmap(30, 20).Save(adorn.path, ImageFormat.Png);
            manager.SetAdorn(adorn);
            manager.SetEffect(EffectFactory.EFFECT_NEGATIVE);
            MusicInfo music = new MusicInfo();
            music.value = 2;
            manager.SetMusic(music);
            AudioManager.RecordStart();
            Thread.Sleep(300);
            SoundInfo sound = new SoundInfo();
            sound.exist = "1";
            sound.path = Path.Combine(folder, "voice" + Constants.SOUND_FILE);
            // RecordEnd writes the WAV, fills sound.path from it and returns the recording time,
            // which must survive the save.
            sound.recoderTime = AudioManager.RecordEnd(Path.Combine(folder, "voice" + Constants.WAV_FILE), sound.path);
            manager.SetSound(sound);
            AnimeInfo anime = manager.GetAnime();
            // The path is set on the AnimeInfo directly, with three points in count, as a
            // recording would leave it.
            anime.track.points = new float[,] { { 10, 20 }, { 30, 40 }, { 50, 60 } };
            anime.track.count = 3;
            TextInfo text = new TextInfo();
            TextFactory.TextValue balloon = TextFactory.GetText(3);
            text.id = "3";
            text.path = balloon.path;
            text.textColor = balloon.color.ToString();
            text.text = "Hi";
            text.angle = 45;
            manager.SetText(text);

            string title = "all" + TestProgram.NewId();
            // The list {0, 1} writes a draft and a work in one call, and both must reopen with the
            // same layers.
            Assert.True(manager.Save(new ArrayList { 0, 1 }, title));
            List<LocalAnimeInfo> saved = LocalAnimes().Where(a => a.name == title).OrderBy(a => a.type).ToList();
            Assert.Equal(new[] { 0, 1 }, saved.Select(a => a.type));
            foreach (LocalAnimeInfo item in saved)
            {
                Assert.Equal(AnimeManager.RTN_OK, Open(item));
                AnimeInfo back = manager.GetAnime();
                Assert.Equal(3, back.frameCount);
                Assert.Equal("m001", back.motion.id);
                Assert.Equal("7", back.face.id);
                Assert.Equal(20, back.face.angle);
                Assert.NotNull(back.face.image);
                Assert.Equal(120, back.bgImage.image.Width);
                Assert.Equal("d001", back.adorn.id);
                Assert.Equal(135f, back.adorn.translateX);
                Assert.Equal(EffectFactory.EFFECT_NEGATIVE, back.effect.value);
                Assert.Equal(2, back.music.value);
                Assert.Equal(sound.recoderTime, back.sound.recoderTime);
                // The sound is compared by file length, not by its bytes.
                Assert.Equal(new FileInfo(sound.path).Length, new FileInfo(back.sound.path).Length);
                Assert.Equal(new float[,] { { 10, 20 }, { 30, 40 }, { 50, 60 } }, back.track.points);
                Assert.Equal("Hi", back.text.text);
                Assert.Equal(45, back.text.angle);
                Assert.NotNull(back.text.image);
            }
        }

        [Fact]
        public void ExportWritesALoopingGifAndAnMp4WithSound()
        {
            manager.NewAnime();
            MotionInfo motion = new MotionInfo();
            motion.path = FileManagerTests.MakeMotionFile(folder);
            manager.SetMotion(motion);
            MusicInfo music = new MusicInfo();
            music.value = 1;
            manager.SetMusic(music);
            manager.SetName("exported");
            AnimeManager.ExportParameter export = new AnimeManager.ExportParameter();
            export.mode = AnimeManager.ExportMode.GIF | AnimeManager.ExportMode.MP4;
            export.logo = new Bitmap(40, 12);
            export.mark = new Bitmap(60, 10);
            export.FilePath = Path.Combine(folder, "out");
            // An empty string means the export succeeded.
            Assert.Equal("", manager.ExportAnime(export));

            byte[] gif = File.ReadAllBytes(Path.Combine(export.FilePath, "exported.gif"));
            // This is the GIF looping extension: sub-block size 3, id 1 and loop count 0, which
            // means the animation repeats forever.
            Assert.Contains("NETSCAPE2.0\u0003\u0001\0\0", Encoding.ASCII.GetString(gif));
            AnimeInfo frames = new AnimeInfo();
            GifDeviceManager.ReadAnimeInfo(frames, gif);
            Assert.Equal(3, frames.frameCount);
            Assert.Equal(246, frames.height);

            Process probe = new Process();
            probe.StartInfo.FileName = "ffprobe";
            // ffprobe must be on the PATH. It prints the codec_type of each stream and then the
            // format duration, one per line, so the duration is the last line.
            probe.StartInfo.Arguments = "-v error -show_entries stream=codec_type:format=duration -of csv=p=0 \"" + Path.Combine(export.FilePath, "exported.mp4") + "\"";
            probe.StartInfo.UseShellExecute = false;
            probe.StartInfo.RedirectStandardOutput = true;
            probe.Start();
            string[] lines = probe.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            probe.WaitForExit();
            Assert.Contains("video", lines);
            Assert.Contains("audio", lines);
            Assert.InRange(double.Parse(lines.Last(), System.Globalization.CultureInfo.InvariantCulture), 3.0, 5.0);

            // Frames that cannot be composed (no logo) fail the export and write no file.
            export.mode = AnimeManager.ExportMode.GIF;
            export.logo = null;
            export.FilePath = Path.Combine(folder, "none");
            // A non-empty message reports the failure, and no partial GIF may be left behind.
            Assert.NotEqual("", manager.ExportAnime(export));
            Assert.False(File.Exists(Path.Combine(export.FilePath, "exported.gif")));
        }
    }
}
