/*
 * Drives the animation editor's opening steps end to end under xUnit. Each test starts the test
 * server, downloads content, signs a user in and opens AnimationEditForm, then invokes the private
 * handlers that the user's clicks would reach. Get and Call reach private fields and methods by
 * reflection, so every name passed as a string must match a member of the object it is looked up
 * on. Answer runs a step while a form timer answers any message box or file dialog it opens, and
 * collects the message texts. State shared across tests lives in the server, the database, the
 * files and the AnimeManager singleton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataManager.Bean;
using MessageService;
using Services;
using Services.Manager;
using UI;
using UserControls;
using Util;
using Xunit;

namespace AvaTests
{
    /// <summary>
    /// The editor's first steps (E1-E6) through AnimationEditForm as the main window opens it:
    /// the steps' handlers are called as the user's clicks call them, dialogs are answered.
    /// </summary>
    public class EditorStepsTests : IDisposable
    {
        /// <summary>
        /// Set by Open; it stays null in a test that never opens the editor, which is why Dispose
        /// checks it.
        /// </summary>
        private AnimationEditForm editor;

        /// <summary>
        /// xUnit builds a new instance for each test, so the server start and the content download
        /// run before every test.
        /// </summary>
        public EditorStepsTests()
        {
            TestServer.Start();
            new UI.Program().DownloadContent(new string[] { "0.01", Constants.CLIENT_COMMON });
        }

        public void Dispose()
        {
            // Playback is stopped first, then the editor is closed, then the user is logged off,
            // so the next test starts signed out.
            AnimeManager.GetInstance().Stop();
            if (editor != null)
            {
                editor.Close();
            }
            new AnimationMainFormService().LogOff();
        }

        [Fact]
        public void MotionStepListsTheDownloadedCharactersAndRefusesNextWithoutAMotion()
        {
            // Filling the lists closes every database connection it opens.
            Assert.True(TestProgram.DatabaseHandlesLeftOpenBy(Open) <= 0);
            // Open, run by the handle count above, filled these lists; only visible items count as
            // listed.
            AnimationMotionForm motions = Get<AnimationMotionForm>(editor, "animationMotionForm");
            IEnumerable<string> listed = Get<CharactersView>(motions, "charactersView1").Controls.OfType<CharacterItem>()
                .Where(item => item.Visible).Select(item => item.CharacterInfo.id);
            Assert.Contains("c001", listed);
            Assert.Contains("c002", listed);

            // Next with no motion chosen must show exactly the W002 message, and the edit panel
            // must stay hidden.
            List<string> shown = Answer(() => Call(motions, "lblNext_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.W002) }, shown);
            Assert.False(Get<Panel>(editor, "pnlEdit").Visible);
        }

        [Fact]
        public void FreeMotionDownloadStoresItsRowAndFileAndAPricedOneStopsWithW003()
        {
            string file = Config.GetConfig().GetCharacterPath("u001") + "c001" + Constants.SLASH + "m001";
            // Removing the file first makes the File.Exists check below prove that this click
            // downloaded it.
            Delete(file);
            SignIn("u001", "pass001");
            Open();
            // An empty list means choosing the free motion showed no message at all.
            Assert.Empty(ClickMotion("m001"));
            Assert.True(File.Exists(file));
            Assert.NotNull(new EditAdornFormService().GetUserContent("Common','u001", "m001"));
            Assert.Equal("m001", AnimeManager.GetInstance().GetAnime().motion.id);

            // m003 has a price, so choosing it shows W003 and stores no row.
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.W003) }, ClickMotion("m003"));
            Assert.Null(new EditAdornFormService().GetUserContent("Common','u001", "m003"));
        }

        [Fact]
        public void BoughtItemsAlreadyInTheCatalogueAreEachRecordedForTheUser()
        {
            // The rows for m005 and d005 are removed first, so the asserts below can only pass on
            // rows written by this run.
            DataManager.DBCommon db = new DataManager.DBCommon();
            db.Open();
            db.ExecuteNonQuery("DELETE FROM UserContent WHERE userId = @p0 AND id IN (@p1, @p2)", "u002", "m005", "d005");
            db.Close();
            SignIn("u002", "pass002");
            Open();
            AnimationMotionForm motions = Get<AnimationMotionForm>(editor, "animationMotionForm");
            // Each purchase carries a remnant; for m005 and d005 it must come back as the row's
            // remainTimes, 3 in both cases.
            motions.UpdateMyBuyMotion(new[]
            {
                new HttpServices.HttpServiceManager.ApiCharacterInfo { characterId = "c001", motionId = "m002", remnant = 2 },
                new HttpServices.HttpServiceManager.ApiCharacterInfo { characterId = "c002", motionId = "m005", remnant = 3 },
            });
            motions.UpdateMyBuyAdorn(new[]
            {
                new HttpServices.HttpServiceManager.ApiAdornInfo { adorngroupId = "a002", adornId = "d004", remnant = 2 },
                new HttpServices.HttpServiceManager.ApiAdornInfo { adorngroupId = "a002", adornId = "d005", remnant = 3 },
            });
            Assert.Equal(3L, new EditAdornFormService().GetUserContent("u002", "m005").remainTimes);
            Assert.Equal(3L, new EditAdornFormService().GetUserContent("u002", "d005").remainTimes);
        }

        [Fact]
        public void FaceImportFindsTheFaceShowsItInTheFaceHoleAndRefusesAPictureWithoutOne()
        {
            AnimationFaceEditService faces = new AnimationFaceEditService();
            // All stored faces are removed first, so the face counts below start from zero.
            faces.GetListFaceInfo().ForEach(face => faces.DelFaceInfo(face));
            EditFaceForm form = OpenWithMotion<EditFaceForm>("u001", "pass001", "lblFace_Click", "animationFaceEditForm");
            // A plain blue 200x200 picture holds no face, so importing it must give W010 and store
            // nothing.
            string plain = Path.Combine(Path.GetTempPath(), TestProgram.NewId() + ".png");
            using (Bitmap bitmap = new Bitmap(200, 200))
            {
                Graphics.FromImage(bitmap).Clear(Color.SteelBlue);
                bitmap.Save(plain);
            }
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.W010) },
                Answer(() => Call(form, "lblSelectFaceFromLocal_Click", null, EventArgs.Empty), plain));
            Assert.Empty(faces.GetListFaceInfo());
            // The sample photo holds a face: it gives no message, and exactly one face is stored.
            Assert.Empty(Answer(() => Call(form, "lblSelectFaceFromLocal_Click", null, EventArgs.Empty),
                "/usr/share/doc/opencv-doc/examples/data/messi5.jpg"));
            Assert.Single(faces.GetListFaceInfo());

            // Choose it: the photo shows where the motion frame leaves the face hole.
            FaceItem item = (FaceItem)Get<FaceView>(form, "faceView").Controls["faceItem1"];
            Info.AnimeInfo anime = AnimeManager.GetInstance().GetAnime();
            Info.MotionInfo.FaceRect quad = (Info.MotionInfo.FaceRect)((Info.MotionInfo.Frame)anime.motion.frames[0]).faces[0];
            // The face hole's centre on the stage is the midpoint of the quad's top edge in x and
            // of its left edge in y, scaled by the motion and shifted by its translation. With
            // translateX 10, leftTopX 100, rightTopX 140 and scale 0.5, x is 10 + 120 * 0.5 = 70.
            int x = (int)(anime.motion.translateX + (quad.leftTopX + quad.rightTopX) / 2 * anime.motion.scale);
            int y = (int)(anime.motion.translateY + (quad.leftTopY + quad.leftBottomY) / 2 * anime.motion.scale);
            PictureBox stage = Get<PictureBox>(editor, "picAnimationImage");
            // Before a face is chosen, the stage is fully transparent at that point.
            Assert.Equal(0, ((Bitmap)stage.Image).GetPixel(x, y).A);
            item.OperateFlag = true;
            Call(item, "picFace_Click", null, EventArgs.Empty);
            Assert.Equal(item.FaceId.ToString(), anime.face.id);
            // Once the face is chosen it fills the hole, so the same pixel becomes opaque.
            Assert.Equal(255, ((Bitmap)stage.Image).GetPixel(x, y).A);
            // Setting the seek bars updates the anime's face without any click. The asserts fix
            // the mapping: 90 on the angle bar gives angle 30, and 120 on the scale bar gives
            // scale 1.2.
            Get<SeekBar>(form, "skbAngle").Value = 90;
            Get<SeekBar>(form, "skbScale").Value = 120;
            Assert.Equal(30, anime.face.angle);
            Assert.Equal(1.2f, anime.face.scale);

            Call(form, "lblClearFace_Click", null, EventArgs.Empty);
            // Clearing leaves the empty string as the face id, not null.
            Assert.Equal("", anime.face.id);
            // The path is kept before deletion so that the file's removal can be checked
            // afterwards.
            string file = item.FacePath;
            // A left press at (104, 10) before the click makes that click delete the face: the
            // stored list empties and its file is gone.
            Call(item, "picFace_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 104, 10, 0));
            Call(item, "picFace_Click", null, EventArgs.Empty);
            Assert.Empty(faces.GetListFaceInfo());
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void BackgroundPictureIsCutToTheFrameAndCleared()
        {
            EditBackGroundForm form = OpenWithMotion<EditBackGroundForm>("u001", "pass001", "lblBackgroundImage_Click", "animationBackGroundImageEditForm");
            Assert.Empty(Answer(() => Call(form, "lblSelectBg_Click", null, EventArgs.Empty),
                "/usr/share/doc/opencv-doc/examples/data/messi5.jpg"));
            // Confirm applies the chosen picture. It must be cut to the 300x200 frame and be
            // opaque at its centre (150, 100).
            Call(form, "lblConfirm_Click", null, EventArgs.Empty);
            Bitmap background = AnimeManager.GetInstance().GetAnime().bgImage.image;
            Assert.Equal(new Size(300, 200), background.Size);
            Assert.Equal(255, background.GetPixel(150, 100).A);

            // A file that is no picture is refused with E001 and the loaded picture stays.
            string broken = Path.Combine(Path.GetTempPath(), TestProgram.NewId() + ".png");
            File.WriteAllText(broken, "no picture");
            Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.E001) },
                Answer(() => Call(form, "lblSelectBg_Click", null, EventArgs.Empty), broken));
            // Confirming again after the refused file must still show the earlier picture.
            Call(form, "lblConfirm_Click", null, EventArgs.Empty);
            Assert.Equal(255, AnimeManager.GetInstance().GetAnime().bgImage.image.GetPixel(150, 100).A);

            Call(form, "lblClearBgImage_Click", null, EventArgs.Empty);
            Assert.Null(AnimeManager.GetInstance().GetAnime().bgImage.image);
        }

        [Fact]
        public void VoiceRecordingWritesAWavAsLongAsTheRecording()
        {
            EditSoundForm form = OpenWithMotion<EditSoundForm>("u001", "pass001", "lblSoundRecorder_Click", "recordVoiceForm");
            // DoEvents keeps the message loop running during the 1.5-second wait, so the form's
            // events are still handled while the recording runs.
            Call(form, "picStartRecord_Click", null, EventArgs.Empty);
            DateTime start = DateTime.Now;
            while (DateTime.Now - start < TimeSpan.FromSeconds(1.5))
            {
                Application.DoEvents();
            }
            Call(form, "picStopRecord_Click", null, EventArgs.Empty);

            Info.SoundInfo sound = AnimeManager.GetInstance().GetSound();
            Assert.Equal("1", sound.exist);
            // recoderTime is counted in tenths of a second. The 1.5-second wait plus the start and
            // stop must therefore land between 15 and 20.
            Assert.InRange(sound.recoderTime, 15, 20);
            byte[] wav = File.ReadAllBytes(sound.path);
            // A canonical WAV file has a 44-byte header and stores its byte rate at offset 28, so
            // data bytes times 10 divided by bytes per second gives tenths of a second. For
            // example, 25600 data bytes at a rate of 16000 give 25600 * 10 / 16000 = 16.
            Assert.Equal((wav.Length - 44) * 10 / BitConverter.ToInt32(wav, 28), sound.recoderTime);
        }

        [Fact]
        public void MusicChosenPlaysAndClearingStopsIt()
        {
            EditMusicForm form = OpenWithMotion<EditMusicForm>("u001", "pass001", "lblBackgroundMusic_Click", "animationBackGroundMusicEditForm");
            // Passing labMusic3 as the sender chooses music 3. It must then be playing and be
            // named in labCurrentMusicName.
            Call(form, "labMusic_Click", Get<Control>(form, "labMusic3"), EventArgs.Empty);
            Assert.Equal(3, AnimeManager.GetInstance().GetMusic().value);
            Assert.False(AudioManager.IsStoped("music"));
            Assert.Equal(Factory.MusicFactory.GetName(3), Get<Control>(form, "labCurrentMusicName").Text);

            // Clearing must reset the value to MUSIC_DEFAULT and stop the "music" channel.
            Call(form, "labClearMusic_Click", null, EventArgs.Empty);
            Assert.Equal(Factory.MusicFactory.MUSIC_DEFAULT, AnimeManager.GetInstance().GetMusic().value);
            Assert.True(AudioManager.IsStoped("music"));
        }

        [Fact]
        public void AdornIsDownloadedToItsOwnFilePlacedAndCleared()
        {
            string file = Config.GetConfig().GetAdornPath("u002") + "a001" + Constants.SLASH + "d001";
            Delete(file);
            EditAdornForm form = null;
            // Opening the adorn step must close every database connection it opens, as the first
            // test checks for the motion step.
            Assert.True(TestProgram.DatabaseHandlesLeftOpenBy(() => form = OpenWithMotion<EditAdornForm>("u002", "pass002", "lblAdorn_Click", "animationAdornEditForm")) <= 0);
            AdornView view = Get<AdornView>(form, "adornView1");
            AdornItem item = (AdornItem)view.Controls["adornItem1"];
            Assert.Equal("d001", item.AdornInfo.id);
            // d001 is free: the click shows no message, downloads the adorn to its own file and
            // records that path as binPath.
            Assert.Empty(Answer(() => Call(item, "picImage_Click", null, EventArgs.Empty)));
            Assert.True(File.Exists(file));
            Assert.Equal(file, new EditAdornFormService().GetUserContent("Common','u002", "d001").binPath);
            Assert.Equal("d001", AnimeManager.GetInstance().GetAnime().adorn.id);

            // With gold enough for d002 the price question comes; declining it downloads nothing.
            ContentServer.Server.RaiseGold("u002", 50);
            try
            {
                // Answer declines the price question. M007 with both values 50 must be the only
                // message, and no d002 row may follow.
                Assert.Equal(new[] { MessageOutput.GetMessageById(MessageOutput.M007, "50", "50") },
                    Answer(() => Call(view.Controls["adornItem2"], "picImage_Click", null, EventArgs.Empty)));
            }
            finally
            {
                ContentServer.Server.RaiseGold("u002", -50);
            }
            Assert.Null(new EditAdornFormService().GetUserContent("Common','u002", "d002"));

            // Deleting resets the adorn id to the empty string.
            Call(form, "btDelete_Click", null, EventArgs.Empty);
            Assert.Equal("", AnimeManager.GetInstance().GetAnime().adorn.id);

            // An adorn with a deadline shows it.
            Call(form, "ReFreashView", "a002");
            Assert.True(Get<Label>(view.Controls["adornItem3"], "label1").Visible);
            Assert.Equal("2020-01-01", Get<Label>(view.Controls["adornItem3"], "label1").Text);
        }

        /// <summary>Opens the editor as the main window's new-anime button does.</summary>
        private void Open()
        {
            AnimeManager.GetInstance().NewAnime();
            editor = new AnimationEditForm(Constants.NEW);
            // Show rather than ShowDialog returns at once, so the test keeps running while the
            // editor stays open.
            editor.Show();
        }

        /// <summary>Signs in, chooses motion m001, goes on to the edit step and opens one of its panels.</summary>
        private T OpenWithMotion<T>(string userId, string password, string button, string form)
        {
            // The order matters. Next without a chosen motion only shows W002, so the motion is
            // chosen before Next, and the panel button comes last.
            SignIn(userId, password);
            Open();
            Assert.Empty(ClickMotion("m001"));
            Call(Get<AnimationMotionForm>(editor, "animationMotionForm"), "lblNext_Click", null, EventArgs.Empty);
            Call(editor, button, null, EventArgs.Empty);
            return Get<T>(editor, form);
        }

        private static void SignIn(string userId, string password)
        {
            // Login returns the empty string on success; any other text fails the test.
            Assert.Equal("", new AnimationMainFormService().Login(userId, password));
        }

        /// <summary>Clicks the motion in the list of the "all" tab; gives the messages shown.</summary>
        private List<string> ClickMotion(string id)
        {
            AnimationMotionForm motions = Get<AnimationMotionForm>(editor, "animationMotionForm");
            // The all tab and then the motion's character are clicked before motionList is read.
            // The motion is then passed with its index in that list, as the view's own click
            // passes it. An id missing from the list makes FindIndex return -1, and list[-1]
            // throws.
            Call(motions, "lblAll_Click", null, EventArgs.Empty);
            MotionInfo motion = new EditMotionFormService().GetMotion(id);
            Call(motions, "CharacterViewItemClick", null, new CharactersView.CharacterViewEventArgs(new EditMotionFormService().GetCharacter(motion.characterId)));
            List<MotionInfo> list = Get<List<MotionInfo>>(motions, "motionList");
            int index = list.FindIndex(m => m.id == id);
            return Answer(() => Call(motions, "motionView1_motionViewClick", null, new MotionView.MotionViewEventArgs(list[index], index)));
        }

        /// <summary>
        /// Runs act; answers the file dialog with file, and declines every message, which it gives
        /// back in order.
        /// </summary>
        private static List<string> Answer(Action act, string file = null)
        {
            // opened records when a file dialog was first seen and is never reset. A second file
            // dialog within the same act is therefore answered at its first tick.
            List<string> shown = new List<string>();
            DateTime opened = DateTime.MaxValue;
            // This is the Windows Forms timer, so its ticks run on the UI thread. A modal dialog
            // opened inside act keeps pumping messages, which lets the timer answer dialogs while
            // act is blocked.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // OpenForms is copied to an array first, because closing a form during the loop
                // would change the collection.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageForm")
                    {
                        shown.Add(form.Controls.Find("lblMessage", true)[0].Text);
                        // Setting DialogResult closes the modal message box as a declined answer;
                        // the message text has already been recorded.
                        form.DialogResult = DialogResult.Cancel;
                    }
                    else if (form.GetType().Name == "DialogForm" && file != null)
                    {
                        // Mono's file dialog hangs when Open is clicked while it still fills its
                        // file list: it is answered once it has stood for two seconds.
                        opened = opened == DateTime.MaxValue ? DateTime.Now : opened;
                        if (DateTime.Now - opened < TimeSpan.FromSeconds(2))
                        {
                            continue;
                        }
                        // The file name goes into the dialog's editable combo box, then the Open
                        // button is clicked.
                        form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        form.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposing the timer in finally stops further ticks even when act throws.
                timer.Dispose();
            }
            return shown;
        }

        private static void Delete(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }

        private static T Get<T>(object owner, string field)
        {
            // Looks up instance fields of the owner's runtime type, public or not. Private fields
            // declared only in a base class are not found this way.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            try
            {
                // Only non-public instance methods are searched. args become the method's
                // parameters, such as a null sender and EventArgs.Empty for a click handler.
                owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception through ExceptionDispatchInfo keeps its original
                // stack trace. A failing handler then reports its own exception instead of
                // TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
