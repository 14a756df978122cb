/*
 * Drives the program's own forms. Each test shows AnimationMainForm or another form, reaches
 * private fields, handlers and controls by reflection, and then asserts on what the forms, the
 * database, files, the registry or the server started by TestServer hold afterwards. Modal dialogs
 * are answered by OnOpen, which arms a WinForms timer before the click that opens the dialog; the
 * timer fires inside the dialog's own message loop, finds the form in Application.OpenForms and
 * acts on it. The constructor signs out, drops leftover watchers and prunes database rows whose
 * preview file is gone, so each test starts from a known state. Two tests go outside this process:
 * one launches two program processes, and one runs the uninstaller on the startup folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using DataManager.Bean;
using HttpServices;
using MessageService;
using Microsoft.Win32;
using Services;
using Services.Manager;
using UI;
using Util;
using Xunit;

namespace AvaTests
{
    /// <summary>The start verbs and the main window's jobs, driven through the program's own forms.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// These flags find public and non-public instance members alike, so private controls and
        /// handlers are reached too.
        /// </summary>
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private readonly AnimationMainFormService service = new AnimationMainFormService();

        /// <summary>Form watchers still waiting; a failed test's watcher must not answer the next test's dialog.</summary>
        private static readonly List<System.Windows.Forms.Timer> watchers = new List<System.Windows.Forms.Timer>();

        static MainWindowTests()
        {
            // An error inside a form fails the test instead of waiting on Mono's error dialog.
            Application.ThreadException += (s, e) => { throw new Exception("In a form", e.Exception); };
        }

        public MainWindowTests()
        {
            TestServer.Start();
            service.LogOff();
            watchers.ForEach(w => w.Dispose());
            watchers.Clear();
            // Rows that other tests left without a preview picture would stop the main window's list.
            DBCommon db = new DBCommon();
            db.Open();
            // The argument lists Common, u001 and u002 in one string, joined by quote-comma-quote.
            // Rows uses the same form for the signed-in user plus Common.
            foreach (LocalAnimeInfo anime in service.GetLocalAnimeList("Common','u001','u002"))
            {
                if (!File.Exists(anime.previewPath))
                {
                    new LocalAnimeTableAdapter(db).DeleteLocalAnime(anime.userId, anime.animeId);
                }
            }
            db.Close();
        }

        private static T Get<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt control name fails here
            // with a NullReferenceException.
            return (T)o.GetType().GetField(name, ALL).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, ALL).Invoke(o, args);
        }

        private static void Click(object form, string name)
        {
            // The protected OnClick raises the control's Click event directly, so picture boxes
            // and labels can be clicked the same way as buttons.
            typeof(Control).GetMethod("OnClick", ALL).Invoke(Get<Control>(form, name), new object[] { EventArgs.Empty });
        }

        private static void Menu(AnimationMainForm form, string item)
        {
            // The form's private handler is called directly with a click event for the named item,
            // so the context menu never has to be opened.
            Call(form, "contextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(Get<ToolStripItem>(form, item)));
        }

        /// <summary>Runs act on the next shown form of type T, from inside the modal loop that shows it.</summary>
        private static void OnOpen<T>(Action<T> act) where T : Form
        {
            OnOpen(f => f is T, f => act((T)f));
        }

        private static void OnOpen(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // ShowDialog runs its nested message loop, and it can act on the dialog from there.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only a visible match counts. A form that is created but not yet shown, or
                    // that is already hidden, is passed over, and the timer tries again 100 ms
                    // later.
                    if (match(f) && f.Visible)
                    {
                        // The timer is disposed before act runs, so it fires only once even if act
                        // opens further dialogs or blocks in a modal loop of its own.
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            watchers.Add(timer);
        }

        private static Control Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                // The search is depth-first by Text: the first control in Controls order wins, and
                // null comes back when nothing matches.
                Control found = c.Text == text ? c : Find(c, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Answers the next message box with OK or Cancel; returns a holder of its text.</summary>
        private static string[] Answer(bool ok)
        {
            // The text is returned in a one-element array because the box is answered later, from
            // the timer. Callers read text[0] only after the click that opened the box has
            // returned.
            string[] text = new string[1];
            OnOpen<MessageForm>(m =>
            {
                text[0] = Get<Label>(m, "lblMessage").Text;
                Click(m, ok ? "btnOK" : "btnCancel");
            });
            return text;
        }

        private static AnimationMainForm ShowMain()
        {
            AnimationMainForm form = new AnimationMainForm();
            // Show is used instead of ShowDialog, so the test keeps control and can click into the
            // form at once.
            form.Show();
            return form;
        }

        private static void SetSetting(string name, object value)
        {
            // Settings is found by its type name in the form's assembly and is changed on the
            // shared Default instance. Any code in this process that reads Settings.Default sees
            // the new value.
            object settings = typeof(AnimationMainForm).Assembly.GetType("UI.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty(name).SetValue(settings, value);
        }

        /// <summary>Saves a draft with the stand-in's free motion m001 for whoever is signed in (or Common).</summary>
        private LocalAnimeInfo SaveAnime(string name)
        {
            // userId is captured before the u001 sign-in. u001 is needed only for a session key
            // for the download, and a Common caller is signed out again before saving; any other
            // caller saves as u001. The returned row is taken from the list of the user captured
            // here.
            string userId = LoginUserManager.getInstance().getUserId();
            service.Login("u001", "pass001");
            string motion = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            // The motion m001 is downloaded with the session key into a fresh temp file.
            HttpServiceManager.DownLoad(Constants.ROOT + "item?type=0&id=m001&skey=" + LoginUserManager.getInstance().sessionKey, motion);
            if (userId == "Common")
            {
                service.LogOff();
            }
            AnimeManager manager = AnimeManager.GetInstance();
            // NewAnime starts an empty draft on the shared AnimeManager, and SetMotion must
            // succeed before Save.
            manager.NewAnime();
            Info.MotionInfo info = new Info.MotionInfo();
            info.id = "m001";
            info.characterId = "c001";
            info.path = motion;
            Assert.True(manager.SetMotion(info));
            Assert.True(manager.Save(new ArrayList { 0 }, name));
            // Index 0 of the user's list is taken as the draft that was just saved.
            return service.GetLocalAnimeList(userId)[0];
        }

        private static int Rows(string animeId)
        {
            // Counts the rows with this animeId among the signed-in user's rows and Common's rows.
            return new AnimationMainFormService().GetLocalAnimeList(LoginUserManager.getInstance().getUserId() + "','Common").FindAll(a => a.animeId == animeId).Count;
        }

        [Fact]
        public void SecondNormalStartFindsTheFirstThroughWmiAndExits()
        {
            string app = Path.Combine(Path.GetTempPath(), TestProgram.NewId()) + "/";
            foreach (string file in Directory.GetFiles(TestProgram.Folder, "*", SearchOption.AllDirectories))
            {
                // Files under AVA/ hold per-user data, and they are not copied into the new
                // program folder.
                if (file.StartsWith(TestProgram.Folder + "AVA/"))
                {
                    continue;
                }
                string to = app + file.Substring(TestProgram.Folder.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // A program folder of its own, talking to the tests' stand-in server.
            File.Delete(app + "avaFactory.db");
            File.WriteAllText(app + "AVA.exe.config", File.ReadAllText(app + "AVA.exe.config").Replace(":8765/", ":18765/"));

            Process first = Process.Start(new ProcessStartInfo("mono", "\"" + app + "AVA.exe\"") { UseShellExecute = false });
            // The first process creating its database file is the sign that it has started. The
            // loop waits at most 300 × 100 ms = 30 s.
            for (int i = 0; i < 300 && !File.Exists(app + "avaFactory.db"); i++)
            {
                Thread.Sleep(100);
            }
            // Standard error is redirected so the next line can drain it without waiting, and a
            // full pipe then cannot stall the second process.
            Process second = Process.Start(new ProcessStartInfo("mono", "\"" + app + "AVA.exe\"") { UseShellExecute = false, RedirectStandardError = true });
            // It finds the first and exits (bringing the first forward needs User32, absent here: its error goes to stderr).
            second.StandardError.ReadToEndAsync();
            bool exited = second.WaitForExit(30000);
            // Both results are captured before cleanup, because Kill would make HasExited true.
            // The asserts come after the folder is deleted, so a failure leaves nothing behind.
            bool firstRuns = !first.HasExited;
            first.Kill();
            first.WaitForExit();
            if (!exited)
            {
                second.Kill();
            }
            Directory.Delete(app, true);
            Assert.True(exited);
            Assert.True(firstRuns);
        }

        [Fact]
        public void UninstallAllDeletesTheRowsFilesTheDatabaseAndFoldersThenCallsMsiexec()
        {
            // The uninstaller works on its program folder, Application.StartupPath.
            string app = Application.StartupPath + "/";
            // stubs/bin goes first on PATH, so the uninstaller's msiexec call resolves there. The
            // final assertion expects the file named by MSIEXEC_LOG to hold exactly /passive /x
            // followed by the product code.
            string stubs = Path.GetFullPath(TestProgram.Folder + "../../../../../stubs/bin");
            string log = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("MSIEXEC_LOG", log);
            try
            {
                // A config, a patched database, one Common anime row with its two files, and the
                // Data and Log folders give the uninstall each kind of item to remove.
                Config.CreateConfig(app);
                DBSchema.DoPatch(DBSchema.GetAppVersion());
                string anime = app + "AVA/Common/Anime/1/";
                Directory.CreateDirectory(anime);
                File.WriteAllText(anime + "anime.wk", "");
                File.WriteAllText(anime + "preview.png", "");
                LocalAnimeInfo info = new LocalAnimeInfo();
                info.userId = "Common";
                info.animeId = "1";
                info.name = "n";
                info.binPath = anime + "anime.wk";
                info.previewPath = anime + "preview.png";
                DBCommon db = new DBCommon();
                db.Open();
                new LocalAnimeTableAdapter(db).insertLocalAnime(info);
                db.Close();
                Directory.CreateDirectory(app + "Data");
                Directory.CreateDirectory(app + "Log");

                MyUninstall.MyUinstallRunForm form = new MyUninstall.MyUinstallRunForm();
                form.Show();
                // picAll selects removal of everything and btnOk runs it. The checks that follow
                // rely on the removal having finished by the time the click returns.
                Click(form, "picAll");
                Click(form, "btnOk");

                Assert.False(File.Exists(info.binPath));
                Assert.False(File.Exists(app + DBCommon.DB_FILE));
                Assert.False(Directory.Exists(app + "AVA"));
                Assert.False(Directory.Exists(app + "Data"));
                Assert.False(Directory.Exists(app + "Log"));
                object settings = form.GetType().Assembly.GetType("MyUninstall.Properties.Settings").GetProperty("Default").GetValue(null);
                Assert.Equal("/passive /x " + settings.GetType().GetProperty("ProductCode").GetValue(settings), File.ReadAllText(log).Trim());

                // A database that cannot be read stops the removal with its error shown.
                File.WriteAllText(app + DBCommon.DB_FILE, "no database");
                bool shown = false;
                // Message boxes are forms of the System.Windows.Forms assembly itself, so matching
                // on that assembly catches the error box. It is closed so the click below can
                // return.
                OnOpen(f => f.GetType().Assembly == typeof(Form).Assembly, box => { shown = true; box.Close(); });
                form = new MyUninstall.MyUinstallRunForm();
                form.Show();
                Click(form, "picAll");
                Click(form, "btnOk");
                // The unreadable file is deleted before the assert, so a failure does not leave it
                // behind for other tests.
                File.Delete(app + DBCommon.DB_FILE);
                Assert.True(shown);
            }
            finally
            {
                // TestProgram.Start runs in finally to rebuild the setup this test deleted,
                // whether or not the asserts passed.
                TestProgram.Start();
            }
        }

        [Fact]
        public void SignInWithAnEmptyPasswordShowsW001AndACorrectOneShowsTheUserPanel()
        {
            AnimationMainForm form = ShowMain();
            Get<ComboBox>(form, "cmbUserId").Text = "u001";
            Get<TextBox>(form, "txtPass").Text = "";
            Click(form, "btnLogin");
            // An empty password gives W001 with M003's text in its placeholder, and the signed-in
            // panel stays hidden.
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.W001, MessageOutput.M003), Get<Label>(form, "lblLoginErrorInfo").Text);
            Assert.False(Get<Panel>(form, "pnlLogged").Visible);

            Get<TextBox>(form, "txtPass").Text = "pass001";
            Click(form, "btnLogin");
            Assert.True(Get<Panel>(form, "pnlLogged").Visible);
            Assert.False(Get<Panel>(form, "plnLogin").Visible);
            // The service's record of the signed-in user must now hold u001.
            Assert.Equal("u001", service.getLoginedUserInfo(1)[0].userId);
            form.Dispose();
        }

        [Fact]
        public void LogOffShowsTheLoginPanelAndEndsTheServerSession()
        {
            service.Login("u002", "pass002");
            string session = LoginUserManager.getInstance().sessionKey;
            AnimationMainForm form = ShowMain();
            Click(form, "btnLogOff");
            Assert.True(Get<Panel>(form, "plnLogin").Visible);
            Assert.False(LoginUserManager.getInstance().isLogin());
            // The session key taken before sign-out is sent to LogOff again. Getting E003 back is
            // taken here as the sign that the server ended that session.
            Assert.Equal("E003", HttpServiceManager.LogOff(session, Constants.CLIENT_COMMON));
            form.Dispose();
        }

        [Fact]
        public void ProfileDialogRefusesABadNicknameAndSendsNicknameAndGender()
        {
            service.Login("u002", "pass002");
            AnimationMainForm form = ShowMain();
            string[] refused = null;
            // Everything runs inside the profile dialog's own modal loop. The nickname a*b is sent
            // first, and the message box it brings up is answered by the watcher armed just
            // before; then valid values are sent.
            OnOpen<SnsUserInfoForm>(dialog =>
            {
                Get<TextBox>(dialog, "txtNickName").Text = "a*b";
                refused = Answer(true);
                Click(dialog, "btnOk");
                Get<TextBox>(dialog, "txtNickName").Text = "Hana2";
                // picMan sets the gender, which the server reports as "0" after a fresh sign-in.
                Click(dialog, "picMan");
                Click(dialog, "btnOk");
            });
            Click(form, "picUser");
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.W011, MessageOutput.M005), refused[0]);
            Assert.Equal("Hana2", Get<Label>(form, "lblUserName").Text);

            // Signing out and in again re-reads the profile from the server, so the asserts show
            // the change was sent and not only displayed.
            service.LogOff();
            service.Login("u002", "pass002");
            Assert.Equal("Hana2", LoginUserManager.getInstance().userInfo.nickName);
            Assert.Equal("0", LoginUserManager.getInstance().userInfo.gender);
            form.Dispose();
        }

        [Fact]
        public void MainListPagesSixAtATime()
        {
            DBCommon db = new DBCommon();
            db.Open();
            // Seven extra Common rows ensure at least two pages. All of them share one existing
            // preview image, so the constructor's pruning and the list both accept them.
            for (int i = 0; i < 7; i++)
            {
                LocalAnimeInfo info = new LocalAnimeInfo();
                info.userId = "Common";
                info.animeId = "x" + TestProgram.NewId();
                info.name = info.animeId;
                info.binPath = TestProgram.Folder + "none/anime.wk";
                info.previewPath = TestProgram.Folder + "Resource/text/T001.png";
                new LocalAnimeTableAdapter(db).insertLocalAnime(info);
            }
            db.Close();
            int count = service.GetLocalAnimeList("Common").Count;

            AnimationMainForm form = ShowMain();
            UserControls.PageControl pages = Get<UserControls.PageControl>(form, "pageControl1");
            Control view = Get<Control>(form, "animationItemsView1");
            // (count + 5) / 6 is division by six rounded up: 13 rows give 3 pages, and the last
            // page shows 13 − 12 = 1 item.
            Assert.Equal((count + 5) / 6, pages.PageCount);
            Assert.Equal(6, VisibleItems(view));
            pages.PageNo = pages.PageCount;
            Assert.Equal(count - 6 * (pages.PageCount - 1), VisibleItems(view));

            // Letters pasted into the page box (no key press) leave the page as it is.
            Get<TextBox>(pages, "txtPageNo").Text = "ab";
            Click(pages, "btnGo");
            Assert.Equal(pages.PageCount, pages.PageNo);
            form.Dispose();
        }

        private static int VisibleItems(Control view)
        {
            int visible = 0;
            foreach (Control item in view.Controls)
            {
                visible += item.Visible ? 1 : 0;
            }
            return visible;
        }

        [Fact]
        public void PlayFormPlaysTheChosenAnimeAndItsDeleteAsksQ002AndRemovesIt()
        {
            LocalAnimeInfo anime = SaveAnime("play" + TestProgram.NewId());
            AnimationMainForm form = ShowMain();
            string name = null;
            int state = -1;
            string[] asked = null;
            // Clicking the item's picture opens the play form modally. The watcher records the
            // form's name and the manager's state, arms the Q002 answer and deletes from inside
            // the form.
            OnOpen<AnimationPlayForm>(play =>
            {
                name = Get<Label>(play, "lblName").Text;
                state = AnimeManager.GetInstance().GetState();
                asked = Answer(true);
                Click(play, "btnDelete");
            });
            // The first slot in the view is used, and the test expects it to hold the draft just
            // saved.
            Control item = Get<Control>(Get<Control>(form, "animationItemsView1"), "animationItem1");
            Click(item, "picImage");
            Assert.Equal(anime.name, name);
            Assert.Equal(AnimeManager.STATE_PLAY, state);
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.Q002), asked[0]);
            Assert.Equal(0, Rows(anime.animeId));
            Assert.False(File.Exists(anime.binPath));
            form.Dispose();
        }

        [Fact]
        public void DeletingASignedInUsersAnimeFromTheItemMenuAsksQ001()
        {
            service.Login("u001", "pass001");
            LocalAnimeInfo anime = SaveAnime("del" + TestProgram.NewId());
            AnimationMainForm form = ShowMain();
            Control item = Get<Control>(Get<Control>(form, "animationItemsView1"), "animationItem1");
            ContextMenuStrip menu = Get<ContextMenuStrip>(form, "contextMenuStrip1");
            // Cancel comes first, so the row must survive; then OK removes it. Each Answer arms a
            // fresh watcher before the menu is opened.
            string[] asked = Answer(false);
            DeleteFromMenu(item, menu, form);
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.Q001), asked[0]);
            Assert.Equal(1, Rows(anime.animeId));

            Answer(true);
            DeleteFromMenu(item, menu, form);
            Assert.Equal(0, Rows(anime.animeId));
            form.Dispose();
        }

        /// <summary>A right click on the item (WM_CONTEXTMENU) opens its menu; then Delete is chosen.</summary>
        private static void DeleteFromMenu(Control item, ContextMenuStrip menu, AnimationMainForm form)
        {
            // WndProc is called directly. The lParam packs the screen point with y in the high 16
            // bits and x in the low 16 bits, the way a context-menu message carries the click
            // position.
            Point p = item.PointToScreen(Point.Empty);
            typeof(Control).GetMethod("WndProc", ALL).Invoke(item, new object[] { Message.Create(item.Handle, 0x7B, item.Handle, (IntPtr)((p.Y << 16) | p.X)) });
            // The strip's OnItemClicked is raised with menuItemDel, as a real click on that item
            // would.
            typeof(ToolStrip).GetMethod("OnItemClicked", ALL).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(Get<ToolStripItem>(form, "menuItemDel")) });
        }

        [Fact]
        public void ExportWithNoFormatTickedWarnsW013AndWithGifWritesItToTheChosenFolder()
        {
            LocalAnimeInfo anime = SaveAnime("exp" + TestProgram.NewId());
            string folder = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            Directory.CreateDirectory(folder);
            // The export folder is stored before the form opens, so the picker opens on it and its
            // OK keeps that folder as the target.
            SetSetting("sExportFolder", folder);
            AnimationMainForm form = ShowMain();
            string[] warned = null;
            OnOpen<AnimationExportForm>(export =>
            {
                // With MP4 cleared and no format ticked, Export must warn W013. After that the GIF
                // choice is ticked and Export runs again, with the folder picker answered by a
                // watcher armed just before.
                Get<CheckBox>(export, "chkMp4").Checked = false;
                warned = Answer(true);
                Click(export, "btnExport");
                Click(export, "picGif");
                // The folder picker (a form of System.Windows.Forms itself) opens on the stored folder.
                OnOpen(f => f.GetType().Assembly == typeof(Form).Assembly, browse => ((Button)Find(browse, "OK")).PerformClick());
                Click(export, "btnExport");
            });
            Click(Get<Control>(Get<Control>(form, "animationItemsView1"), "animationItem1"), "btnExport");
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.W013), warned[0]);
            // The exported GIF is named after the draft.
            Assert.True(File.Exists(Path.Combine(folder, anime.name + ".gif")));
            form.Dispose();
        }

        [Fact]
        public void SettingsStartWithWindowsLandsInTheRegistry()
        {
            // The option starts off, so the first round's click on picStartWithWin turns it on and
            // the second round's click turns it off.
            SetSetting("IsChkAutoRun", false);
            AnimationMainForm form = ShowMain();
            OnOpen<MainApplyOptions>(options =>
            {
                Click(options, "picStartWithWin");
                Click(options, "btnOk");
            });
            Menu(form, "menuItemSet");
            // After the first round, the Run key holds an AVA value with the quoted executable
            // path; after the second round that value is gone.
            RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            Assert.Equal("\"" + Application.ExecutablePath + "\"", run.GetValue("AVA"));

            OnOpen<MainApplyOptions>(options =>
            {
                Click(options, "picStartWithWin");
                Click(options, "btnOk");
            });
            Menu(form, "menuItemSet");
            run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            Assert.Null(run.GetValue("AVA"));
            form.Dispose();
        }

        [Fact]
        public void AboutMenuShowsMainAboutForm()
        {
            AnimationMainForm form = ShowMain();
            string title = null;
            OnOpen<MainAboutForm>(about =>
            {
                title = about.Text;
                Click(about, "btnClose");
            });
            Menu(form, "menuItemAbout");
            // The about form's title must be M033's text.
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.M033), title);
            form.Dispose();
        }

        [Fact]
        public void HelpRegisterAppDownloadAndMemberPageOpenTheServersPages()
        {
            string log = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            // MONO_HELP_VIEWER points page opening at the browser program in stubs/bin. Each page
            // it opens is expected in BROWSER_LOG as the address followed by a status.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.GetFullPath(TestProgram.Folder + "../../../../../stubs/bin/browser"));
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            AnimationMainForm form = ShowMain();
            Menu(form, "menuItemHelp");
            Click(form, "btnRegister");
            service.Login("u001", "pass001");
            Click(form, "btnAppDownload");
            Click(form, "btnUserHome");
            // The log can fill after the clicks have returned, so the loop waits up to 100 × 100
            // ms for four lines.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 4); i++)
            {
                Thread.Sleep(100);
            }
            List<string> pages = new List<string>(File.ReadAllLines(log));
            // Sorting removes any dependence on the order in which the four pages were opened.
            // Constants.ROOT is then cut from the front of each line before the comparison.
            pages.Sort();
            // The member page carries the user's name, id, current session key and client=4.
            Assert.Equal(new[] { "download 200", "help 200", "members?name=taro&id=u001&skey=" + LoginUserManager.getInstance().sessionKey + "&client=4 200", "register 200" },
                pages.ConvertAll(p => p.Substring(Constants.ROOT.Length)).ToArray());
            form.Dispose();
        }

        [Fact]
        public void CloseQuestionHidesToTheTrayIconWhichBringsTheWindowBackThenCloses()
        {
            // With IsChkNotQuestion false, both the exit menu item and the close button go through
            // MainQuestionForm.
            SetSetting("IsChkNotQuestion", false);
            AnimationMainForm form = ShowMain();
            // The exit menu item with the question closed leaves the window open.
            OnOpen<MainQuestionForm>(question => Click(question, "btnClose"));
            Menu(form, "menuItemClose");
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            // picToTray then OK hides the window behind the tray icon instead of closing it.
            OnOpen<MainQuestionForm>(question =>
            {
                Click(question, "picToTray");
                Click(question, "butOK");
            });
            Click(form, "btnClose");
            Assert.False(form.Visible);
            Assert.True(Get<NotifyIcon>(form, "notifyIcon1").Visible);

            // A left click on the tray icon, made through its handler, shows the window again.
            Call(form, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);

            // picClose then OK closes the shown form, and closing a form opened with Show disposes
            // it.
            OnOpen<MainQuestionForm>(question =>
            {
                Click(question, "picClose");
                Click(question, "butOK");
            });
            Click(form, "btnClose");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LoginThroughTheServiceFillsTheSessionAndAWrongPasswordGivesE004()
        {
            // Login returns an error code string, which is empty on success.
            Assert.Equal("E004", service.Login("u001", "wrong"));
            Assert.False(LoginUserManager.getInstance().isLogin());
            Assert.Equal("", service.Login("u001", "pass001"));
            Assert.Equal("taro", LoginUserManager.getInstance().userInfo.userName);
            Assert.False(string.IsNullOrEmpty(LoginUserManager.getInstance().sessionKey));
        }

        [Fact]
        public void DeleteLocalAnimeListRemovesTheRowAndTheFiles()
        {
            LocalAnimeInfo anime = SaveAnime("svc" + TestProgram.NewId());
            // The row and the draft's whole folder are removed together.
            Assert.True(service.DeleteLocalAnimeList(anime));
            Assert.Equal(0, Rows(anime.animeId));
            Assert.False(Directory.Exists(Path.GetDirectoryName(anime.binPath)));
        }
    }
}
