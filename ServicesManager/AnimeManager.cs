/*
 * Holds one animation being edited, with its motion frames and layers: face, background,
 * adornment, caption, music, sound, effect and recorded path. It plays the animation on a worker
 * thread that composes every frame in GetFrameBitmap and hands it to the PictureBox given by
 * SetPictureBox. The Set methods replace single layers, disposing images they displace, and mTouch
 * picks the layer that SetAnimeTranslate moves and that gets the selection outline. Path recording
 * samples the motion's position on a second thread while playback loops, and PostMessage reports
 * the end of recording to the UI thread. Save writes each requested type into a temp folder, moves
 * it to the user's folder and inserts a database row. ExportAnime renders framed panels and
 * encodes them to GIF, or to MP4 through an ffmpeg process.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FileManager;
using DataManager;
using DataManager.Bean;
using GifManager;
using Info;
using Factory;
using Util;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Management;
using System.Collections.Generic;
using MotionInfo = Info.MotionInfo;
using AdornInfo = Info.AdornInfo;
namespace Services.Manager
{
    /// <summary>
    /// Obtained through GetInstance, which keeps one shared object; mState is static while the
    /// other editing fields belong to that object.
    /// </summary>
    public class AnimeManager
    {
        /// <summary>
        /// Values of mState. PlayAnime runs until the state returns to STATE_INITIAL, and Play
        /// called in STATE_PLAY or STATE_PAUSE only sets STATE_PLAY instead of starting a second
        /// thread.
        /// </summary>
        public const int STATE_INITIAL = 0;

        public const int STATE_PLAY = 1;

        public const int STATE_PAUSE = 2;

        /// <summary>
        /// Results of SetAnime. RTN_FILE_ERROR leaves the current animation untouched, while
        /// RTN_VERSION_ERROR and RTN_FACE_NOT_EXIST are returned after the new animation has been
        /// loaded.
        /// </summary>
        public const int RTN_OK = 0;

        public const int RTN_FILE_ERROR = 1;

        public const int RTN_VERSION_ERROR = 2;

        public const int RTN_FACE_NOT_EXIST = 3;

        /// <summary>
        /// Values of mTouch. T_ANIME and T_TRACK both let SetAnimeTranslate move the motion, but
        /// T_TRACK draws its outline only while mTracking is true.
        /// </summary>
        public const int T_NONE = 0;

        public const int T_ANIME = 1;

        public const int T_BGROUND = 2;

        public const int T_ADORN = 3;

        public const int T_TRACK = 4;
 
        /// <summary>
        /// Size of the stage: every composed frame is MAX_WIDTH by MAX_HEIGHT, and the centring and
        /// clamping of layers are measured against it.
        /// </summary>
        public const int MAX_WIDTH = 300;

        public const int MAX_HEIGHT = 200;

        public const int MIN_WIDTH = 50;

        public const int MIN_HEIGHT = 50;

        /// <summary>
        /// Side of the square grid that MotionInfo.faceRect is expressed in; CutFaceRect maps image
        /// pixels onto it. For example, a 300 pixel wide face image gives scaleW 0.5, so pixel
        /// column 100 falls in grid column 50.
        /// </summary>
        private const float FACE_RECT_WIDTH = 150;

        /// <summary>
        /// Poll interval of the paused playback loop, in milliseconds.
        /// </summary>
        private const int PAUSE_SLEEP = 100;

        /// <summary>
        /// Stop sleeps this many milliseconds after setting STATE_INITIAL, giving the playback
        /// thread time to see the change.
        /// </summary>
        private const int STOP_WAIT = 200;

        /// <summary>
        /// Milliseconds between path samples; ExportAnime also uses this value as its frame rate
        /// when there are no frame delays.
        /// </summary>
        private static int TRACK_WAIT = 100;

        /// <summary>
        /// Most samples a recording holds; with TRACK_WAIT 100 that is 200 × 100 ms, a path of up
        /// to 20 seconds.
        /// </summary>
        private static int TRACK_MAX_COUNT = 200;

        /// <summary>
        /// Window messages from WM_USER upward are free for application use; these are posted to
        /// the form that hosts picAnime.
        /// </summary>
        private const int WM_USER = 0x400;

        public const int WM_TRACK_END = WM_USER + 1;

        public const int WM_MOTION_UPDATED = WM_USER + 2;

        /// <summary>
        /// Read and written by both the UI thread and the playback thread; PlayAnime checks it on
        /// every pass.
        /// </summary>
        private static int mState = STATE_INITIAL; // 0:initial , 1:play, 2:pause

        private int mTouch = T_NONE; // 1:animePoint, 2:BgPoint, 3:adornPoint

        /// <summary>
        /// True from PrepareTrack until CancelTrack or EndTrack; RecordTrack samples only while it
        /// stays true.
        /// </summary>
        private bool mTracking;

        /// <summary>
        /// Outline bitmap stretched over the selected layer by GetFrameBitmap; it must be set
        /// through SetRangeImage before any layer is selected.
        /// </summary>
        private System.Drawing.Bitmap mSelectRange;

        private static AnimeManager instance = null;

        private System.Windows.Forms.PictureBox picAnime = null;

        private Info.AnimeInfo mAnimeInfo = null;

        /// <summary>
        /// Motion position saved when recording starts, so EndTrack can put the motion back where
        /// the path began.
        /// </summary>
        private float mBackTransX;

        private float mBackTransY;

        /// <summary>
        /// Win32 PostMessage queues a message to a window and returns without waiting for it to be
        /// handled.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "PostMessageA")]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        private delegate void PostMessageDelegate(int msg);

        /// <summary>
        /// Runs on the UI thread through BeginInvoke, posting to the form that contains picAnime.
        /// </summary>
        private void Post(int msg)
        {
            PostMessage(picAnime.FindForm().Handle, msg, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Callable from worker threads: the post is marshalled onto the active form's thread, and
        /// the message is dropped when no form is active or its handle does not exist yet.
        /// </summary>
        public void PostMessage(int msg)
        {
            if (Form.ActiveForm != null && Form.ActiveForm.IsHandleCreated)
            {
                Form.ActiveForm.BeginInvoke(new PostMessageDelegate(Post), msg);
            }
        }

        /// <summary>
        /// The first call also deletes the temp folder with its contents and recreates it empty, so
        /// files from earlier sessions are removed before any saving starts.
        /// </summary>
        public static AnimeManager GetInstance()
        {
            if (instance == null)
            {
                instance = new AnimeManager();
                DirectoryInfo dirTemp = new DirectoryInfo(Config.GetConfig().TempPath);
                if (dirTemp.Exists)
                {
                    dirTemp.Delete(true);
                }
                dirTemp.Create();
            }
            return instance;
        }

        /// <summary>
        /// The previous animation is disposed with Dispose(true) before an empty AnimeInfo takes
        /// its place.
        /// </summary>
        public void NewAnime()
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.Dispose(true);
            }
            mAnimeInfo = new AnimeInfo();
        }

        public AnimeInfo GetAnime()
        {
            return mAnimeInfo;
        }

        /// <summary>
        /// Reads the file with the reader matching info.type. A read failure returns RTN_FILE_ERROR
        /// before anything is disposed. Otherwise the old animation is disposed and info becomes
        /// current even when a later check fails; a missing face file overrides an earlier
        /// RTN_VERSION_ERROR, so only one code is returned.
        /// </summary>
        public int SetAnime(AnimeInfo info)
        {
            int rtn = RTN_OK;
            bool result;
            if (info.type == AnimeInfo.TYPE_WK)
            {
                WkFile file = new WkFile();
                result = file.ReadFile(info);
            }
            else
            {
                AvaFile file = new AvaFile();
                result = file.ReadFile(info);
            }
            if (!result)
            {
                return RTN_FILE_ERROR;
            }
            if (mAnimeInfo != null)
            {
                mAnimeInfo.Dispose(true);
            }
            // An unknown music or effect value only changes the result; loading carries on.
            if (!MusicFactory.IsExistValue(info.music.value) || !EffectFactory.IsExistValue(info.effect.value))
            {
                rtn = RTN_VERSION_ERROR;
            }

            // Only the WK type has its face checked here, and an empty face id means no face.
            if ((info.type == AnimeInfo.TYPE_WK) && !"".Equals(info.face.id))
            {
                if (File.Exists(info.face.path))
                {
                    info.face.image = CutFaceRect(info.motion, info.face.path);
                }
                else
                {
                    // The missing face is replaced by an empty FaceInfo, so GetFrameBitmap finds
                    // no face image to draw.
                    info.face = new FaceInfo();
                    rtn = RTN_FACE_NOT_EXIST;
                }
            }
            mAnimeInfo = info;
            // The motion buffer goes to GifDeviceManager only after info is current; Play and
            // ShowFirstBitmap later do nothing while mAnimeInfo.frames is null.
            GifDeviceManager.ReadAnimeInfo(mAnimeInfo, info.motion.buffer);
            return rtn;
        }

        public void SetName(String name)
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.name = name;
            }
        }

        /// <summary>
        /// Returns true without reading anything when no animation is loaded. A read failure
        /// returns false and changes nothing; otherwise the current info is disposed, takes the new
        /// motion and is refitted to the stage.
        /// </summary>
        public bool SetMotion(MotionInfo info)
        {
            if (mAnimeInfo != null)
            {
                MotionFile file = new MotionFile();
                if (!file.ReadFile(info))
                {
                    return false;
                }
                mAnimeInfo.Dispose(true);
                mAnimeInfo.motion = info;
                mAnimeInfo.motion.translateX = -1;
                GifDeviceManager.ReadAnimeInfo(mAnimeInfo, info.buffer);
                InitAnimePoint();
            }
            return true;
        }

        /// <summary>
        /// Picking the face already in use does nothing. Otherwise the old cut image is disposed
        /// and the fields of info are copied into the existing face object, so the caller's object
        /// is not kept; an empty id leaves the face without an image.
        /// </summary>
        public void SetFace(FaceInfo info)
        {
            if (mAnimeInfo != null)
            {
                if (info.id.Equals(mAnimeInfo.face.id))
                {
                    return;
                }
                if (mAnimeInfo.face.image != null)
                {
                    mAnimeInfo.face.image.Dispose();
                    mAnimeInfo.face.image = null;
                }

                mAnimeInfo.face.id = info.id;
                mAnimeInfo.face.path = info.path;
                mAnimeInfo.face.sat = info.sat;
                mAnimeInfo.face.lum = info.lum;
                mAnimeInfo.face.angle = info.angle;
                mAnimeInfo.face.scale = info.scale;
                if (!"".Equals(info.id))
                {
                    // The cut uses the face rect of the motion now loaded, so a later SetMotion
                    // keeps the face cut from the earlier motion.
                    mAnimeInfo.face.image = CutFaceRect(mAnimeInfo.motion, info.path);
                }
            }
        }

        /// <summary>
        /// Loads the face image, clears every pixel that lies outside its row's span in
        /// motion.faceRect, and returns a new bitmap of the same size. A row whose span is 0 to 0
        /// is cleared entirely, and the span bounds themselves are cleared too. Example: for a
        /// 300×150 image, scaleW is 0.5 and scaleH is 1; with faceRect[40] = {50, 90}, pixel (120,
        /// 40) maps to column 60 and is kept, while pixel (100, 40) maps to column 50 and is
        /// cleared.
        /// </summary>
        private System.Drawing.Bitmap CutFaceRect(MotionInfo info, String path)
        {
            FileStream fs = new FileStream(path, System.IO.FileMode.Open);
            // Copying the decoded image into a new Bitmap lets the stream be closed right after.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(fs));
            fs.Close();
            int width = bmp.Width;
            int height = bmp.Height;
            // Four bytes per pixel, row by row, which is why offset is (y * width + x) * 4 below.
            byte[] pixels = GifDeviceManager.GetPixels(bmp);
            bmp.Dispose();

            float scaleW = FACE_RECT_WIDTH / width;
            float scaleH = FACE_RECT_WIDTH / height;

            int[,] faceRect = info.faceRect;
            // Without a face rect the image is returned uncut.
            if (faceRect != null)
            {
                for (int y = 0; y < height; y++)
                {
                    // Because y < height, bufY stays below FACE_RECT_WIDTH, so faceRect needs a
                    // row for each grid row from 0 to 149.
                    int bufY = (int)(y * scaleH);
                    for (int x = 0; x < width; x++)
                    {
                        int left = faceRect[bufY, 0];
                        int right = faceRect[bufY, 1];

                        int bufX = (int)(x * scaleW);
                        int offset = (y * width + x) * 4;
                        if ((left == 0 && right == 0) || bufX <= left || bufX >= right)
                        {
                            // All four bytes are set to zero, which makes the pixel fully
                            // transparent.
                            pixels[offset] = 0;
                            pixels[offset + 1] = 0;
                            pixels[offset + 2] = 0;
                            pixels[offset + 3] = 0;
                        }
                    }
                }
            }

            return GifDeviceManager.CreateBitmap(pixels, width, height);
        }

        public void SetMusic(MusicInfo info)
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.music = info;
            }
        }

        public MusicInfo GetMusic()
        {
            if (mAnimeInfo != null)
            {
                return mAnimeInfo.music;
            }
            return null;
        }

        /// <summary>
        /// The old background image is disposed and the layer reset even when image is null, which
        /// clears the background. A new image starts at scale 1, centred: a 200×100 image gets
        /// translate (50, 50).
        /// </summary>
        public void SetBgImage(Bitmap image)
        {
            if (mAnimeInfo != null)
            {
                if (mAnimeInfo.bgImage.image != null)
                {
                    mAnimeInfo.bgImage.image.Dispose();
                }
                mAnimeInfo.bgImage = new BgImageInfo();
                if (image == null)
                {
                    return;
                }
                mAnimeInfo.bgImage.exist = BgImageInfo.EXIST_YES;
                mAnimeInfo.bgImage.image = image;
                mAnimeInfo.bgImage.scale = 1;
                mAnimeInfo.bgImage.translateX = (MAX_WIDTH - image.Width) / 2f;
                mAnimeInfo.bgImage.translateY = (MAX_HEIGHT - image.Height) / 2f;
            }
        }

        public void SetSound(SoundInfo info)
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.sound = info;
            }
        }

        public SoundInfo GetSound()
        {
            if (mAnimeInfo != null)
            {
                return mAnimeInfo.sound;
            }
            return null;
        }

        /// <summary>
        /// The current adornment returns true without reading a file. A read failure returns false
        /// and keeps the old adornment; an empty id clears the layer; any other id is centred at
        /// scale 1, so a 100×60 image sits at (100, 70).
        /// </summary>
        public bool SetAdorn(AdornInfo info)
        {
            if (mAnimeInfo != null)
            {
                if (info.id.Equals(mAnimeInfo.adorn.id))
                {
                    return true;
                }

                if (!"".Equals(info.id))
                {
                    AdornFile file = new AdornFile();
                    if (!file.ReadFile(info))
                    {
                        return false;
                    }
                }

                if (mAnimeInfo.adorn.image != null)
                {
                    mAnimeInfo.adorn.image.Dispose();
                }

                if ("".Equals(info.id))
                {
                    mAnimeInfo.adorn = new AdornInfo();
                    return true;
                }

                mAnimeInfo.adorn = info;
                mAnimeInfo.adorn.scale = 1;
                mAnimeInfo.adorn.translateX = (MAX_WIDTH - info.image.Width) / 2f;
                mAnimeInfo.adorn.translateY = (MAX_HEIGHT - info.image.Height) / 2f;
            }
            return true;
        }

        /// <summary>
        /// Only the value is stored; MakeEffectAttr turns it into a colour matrix again for every
        /// composed frame.
        /// </summary>
        public void SetEffect(int effect)
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.effect.value = effect;
            }
        }

        /// <summary>
        /// Takes info as the caption layer and renders its balloon with the caption at its scale;
        /// the default id clears the layer.
        /// </summary>
        public void SetText(TextInfo info)
        {
            if (mAnimeInfo != null)
            {
                // The previous caption image is disposed before info replaces the layer, and
                // info.image is set after, so the stored object carries the new image.
                if (mAnimeInfo.text.image != null)
                {
                    mAnimeInfo.text.image.Dispose();
                    mAnimeInfo.text.image = null;
                }
                mAnimeInfo.text = info;
                info.image = TextFactory.TEXT_DEFAULT.Equals(info.id) ? null : MakeTextImage(info);
            }
        }

        /// <summary>
        /// The balloon image scaled by info.scale, with the caption in its text area in the
        /// largest size up to 14 points that fits.
        /// </summary>
        private Bitmap MakeTextImage(TextInfo info)
        {
            FileStream fs = new FileStream(info.path, FileMode.Open, FileAccess.Read);
            Image balloon = Image.FromStream(fs);
            // Each side is kept at least 1 pixel, because a Bitmap cannot be created with a zero
            // size, which a very small scale would otherwise give.
            Bitmap bmp = new Bitmap(Math.Max(1, (int)(balloon.Width * info.scale)), Math.Max(1, (int)(balloon.Height * info.scale)));
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(balloon, 0, 0, bmp.Width, bmp.Height);
            balloon.Dispose();
            fs.Close();
            // The text area comes from the balloon's locate point and real size, each multiplied
            // by the same scale as the balloon.
            RectangleF area = new RectangleF(info.locatePoint.X * info.scale, info.locatePoint.Y * info.scale, info.realWidth * info.scale, info.realHeight * info.scale);
            // An empty font name falls back to the generic sans serif family.
            string fontName = "".Equals(info.font) ? FontFamily.GenericSansSerif.Name : info.font;
            float size = 14 * info.scale;
            Font font = new Font(fontName, size);
            // The text wraps at the area width, and the size drops 0.5 at a time until the wrapped
            // height fits or the size reaches 1. For example, at scale 1 the loop tries 14, then
            // 13.5, then 13, and stops at the first size that fits.
            while (size > 1 && g.MeasureString(info.text, font, (int)area.Width).Height > area.Height)
            {
                font.Dispose();
                size -= 0.5f;
                font = new Font(fontName, size);
            }
            // textColor holds the colour as a decimal integer; alpha is forced to 255 so the
            // caption is always opaque, and text that is not a number makes int.Parse throw.
            SolidBrush brush = new SolidBrush(Color.FromArgb(255, Color.FromArgb(int.Parse(info.textColor))));
            g.DrawString(info.text, font, brush, area);
            brush.Dispose();
            font.Dispose();
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Any value is accepted; only the T_ constants have an effect in SetAnimeTranslate and
        /// GetFrameBitmap.
        /// </summary>
        public void SetTouchKubun(int kubun)
        {
            mTouch = kubun;
        }

        public int GetTouchKubun()
        {
            return mTouch;
        }

        private float CalcScale(int width, int height, float src, float rate)
        {
            float scale = 0.0f;
            float tmpW = width * src * rate;
            float tmpH = height * src * rate;
            if (tmpW > MAX_WIDTH || tmpH > MAX_HEIGHT)
            {
                scale = Math.Min(((float)MAX_WIDTH) / width, ((float)MAX_HEIGHT) / height);
            }
            else if (tmpW < MIN_WIDTH || tmpH < MIN_HEIGHT)
            {
                scale = Math.Max(((float)MIN_WIDTH) / width, ((float)MIN_HEIGHT) / height);
            }
            else
            {
                scale = src * rate;
            }
            return scale;
        }

        /// <summary>
        /// Adds the move rate to the position src and clamps the result so a layer of length size
        /// stays on a stage of length maxSize. Example with size 100 on a 300 stage: 180 + 30 would
        /// reach 310, so it stops at 200; 10 − 20 stops at 0. A layer longer than the stage gets a
        /// negative position from the second branch.
        /// </summary>
        private float CalcTranslate(int size, float src, float rate, int maxSize)
        {
            float trans = 0;
            if (src + rate < 0)
            {
                trans = 0;
            }
            else if (src + rate + size >= maxSize)
            {
                trans = maxSize - size;
            }
            else
            {
                trans = src + rate;
            }
            return trans;
        }

        /// <summary>
        /// x and y are offsets added to the selected layer's position, not absolute coordinates.
        /// Each layer is clamped by its drawn size, which is its image size times its scale;
        /// background and adornment move only when they have an image.
        /// </summary>
        public void SetAnimeTranslate(float x, float y)
        {
            if (mAnimeInfo != null)
            {
                if (mTouch == T_ANIME || mTouch == T_TRACK)
                {
                    // focus anime
                    int width = (int)(mAnimeInfo.width * mAnimeInfo.motion.scale);
                    int height = (int)(mAnimeInfo.height * mAnimeInfo.motion.scale);
                    mAnimeInfo.motion.translateX = CalcTranslate(width, mAnimeInfo.motion.translateX, x, MAX_WIDTH);
                    mAnimeInfo.motion.translateY = CalcTranslate(height, mAnimeInfo.motion.translateY, y, MAX_HEIGHT);
                }
                if (mTouch == T_BGROUND && mAnimeInfo.bgImage.image != null)
                {
                    // focus bgimage
                    int width = (int)(mAnimeInfo.bgImage.image.Width * mAnimeInfo.bgImage.scale);
                    int height = (int)(mAnimeInfo.bgImage.image.Height * mAnimeInfo.bgImage.scale);
                    mAnimeInfo.bgImage.translateX = CalcTranslate(width, mAnimeInfo.bgImage.translateX, x, MAX_WIDTH);
                    mAnimeInfo.bgImage.translateY = CalcTranslate(height, mAnimeInfo.bgImage.translateY, y, MAX_HEIGHT);
                }
                if (mTouch == T_ADORN && mAnimeInfo.adorn.image != null)
                {
                    // focus adorn
                    int width = (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale);
                    int height = (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale);
                    mAnimeInfo.adorn.translateX = CalcTranslate(width, mAnimeInfo.adorn.translateX, x, MAX_WIDTH);
                    mAnimeInfo.adorn.translateY = CalcTranslate(height, mAnimeInfo.adorn.translateY, y, MAX_HEIGHT);
                }
            }
        }

        /// <summary>
        /// Selecting T_TRACK makes later drags move the motion and shows the preview frame, ready
        /// for StartTrack.
        /// </summary>
        public void PrepareTrack()
        {
            mTracking = true;
            mTouch = T_TRACK;
            ShowFirstBitmap();
        }

        /// <summary>
        /// Stops sampling and playback; unlike EndTrack it keeps the moved motion position and
        /// leaves mTouch at T_TRACK.
        /// </summary>
        public void CancelTrack()
        {
            mTracking = false;
            Stop();
        }

        /// <summary>
        /// Starts looping playback with audio first, then the sampling thread, which reads the
        /// motion position that drags change meanwhile.
        /// </summary>
        public void StartTrack()
        {
            Play(true);
            Thread thread = new Thread(RecordTrack);
            thread.Start();
        }

        /// <summary>
        /// Runs on its own thread. The count is set to 0 before sampling, so PlayAnime keeps
        /// drawing the live motion position during recording instead of an older path. One sample
        /// is taken every TRACK_WAIT ms; stopping after about 3.5 seconds leaves roughly 35
        /// samples, and filling all 200 posts WM_TRACK_END so the UI can end the recording.
        /// </summary>
        private void RecordTrack()
        {
            mBackTransX = mAnimeInfo.motion.translateX;
            mBackTransY = mAnimeInfo.motion.translateY;
            mAnimeInfo.track.count = 0;
            mAnimeInfo.track.points = new float[TRACK_MAX_COUNT, 2];
            int i = 0;
            for(;i<TRACK_MAX_COUNT && mTracking;i++)
            {
                mAnimeInfo.track.points[i, 0] = mAnimeInfo.motion.translateX;
                mAnimeInfo.track.points[i, 1] = mAnimeInfo.motion.translateY;
                Thread.Sleep(TRACK_WAIT);
            }
            if (TRACK_MAX_COUNT == i)
            {
                PostMessage(WM_TRACK_END);
            }
            // The count is stored only when the loop ends, which also happens after CancelTrack.
            mAnimeInfo.track.count = i;
        }

        /// <summary>
        /// Restores the position saved at the start of recording, so the motion's own position
        /// equals the first sample and track 0 in GetFrameBitmap matches the path's start.
        /// </summary>
        public void EndTrack()
        {
            mTracking = false;
            mAnimeInfo.motion.translateX = mBackTransX;
            mAnimeInfo.motion.translateY = mBackTransY;
            mTouch = T_NONE;
            Stop();
        }

        public void DeleteTrack()
        {
            if (mAnimeInfo != null)
            {
                mAnimeInfo.track = new TrackInfo();
            }
        }

        public void SetRangeImage(Bitmap image)
        {
            mSelectRange = image;
        }

        public int GetMovieHeight()
        {
            return mAnimeInfo.height;
        }

        public int GetMovieWidth()
        {
            return mAnimeInfo.width;
        }

        /// <summary>
        /// Draw does nothing until a PictureBox has been given here.
        /// </summary>
        public void SetPictureBox(System.Windows.Forms.PictureBox pic)
        {
            picAnime = pic;
        }

        public int GetState()
        {
            return mState;
        }

        public void Play(bool loop)
        {
            Play(loop, true);
        }

        /// <summary>
        /// While playing or paused, this only resumes, ignoring loop and playAudio. With no
        /// animation or no frames nothing happens; otherwise audio starts if asked and a new thread
        /// runs PlayAnime with loop passed as an object.
        /// </summary>
        public void Play(bool loop, bool playAudio)
        {
            if (STATE_PLAY == mState || STATE_PAUSE == mState)
            {
                mState = STATE_PLAY;
                return;
            }
            if (mAnimeInfo == null || mAnimeInfo.frames == null)
            {
                return;
            }
            mState = STATE_PLAY;
            if (playAudio)
            {
                AudioManager.PlayAudio(mAnimeInfo);
            }

            Thread thread = new Thread(PlayAnime);
            thread.Start(loop);
        }

        private delegate void SoundDelegate();
        /// <summary>
        /// Runs on the UI thread at each loop restart and starts the sound again only if its
        /// channel has finished.
        /// </summary>
        private void RestartSound()
        {
            if (AudioManager.IsStoped("sound"))
            {
                AudioManager.PlaySound(mAnimeInfo.sound);
            }
        }

        private delegate void DrawDelegate(Bitmap bitmap);
        /// <summary>
        /// The previous frame is disposed when it is replaced, so the PictureBox owns each composed
        /// bitmap until the next one arrives.
        /// </summary>
        private void DoDraw(Bitmap bitmap)
        {
            if (picAnime.Image != null)
            {
                picAnime.Image.Dispose();
            }
            picAnime.Image = bitmap;
        }

        /// <summary>
        /// Runs until Stop sets STATE_INITIAL, sleeping while paused. frameIndex starts at −1 so
        /// the first increment gives 0. Without a path the frames loop by frameCount. With a path
        /// each frame advances one point, and when the last point is reached both the frame and the
        /// point restart: with 3 points and 10 frames only frames 0, 1 and 2 are played. If the
        /// path has more points than frames, frames wrap to 0 first and the points keep going.
        /// </summary>
        private void PlayAnime(object loop)
        {
            int track = 0;
            int frameIndex = -1;
            while (mState != STATE_INITIAL)
            {
                if (STATE_PAUSE == mState)
                {
                    Thread.Sleep(PAUSE_SLEEP);
                    continue;
                }

                frameIndex++;
                // At the end of the frames a looping run restarts the sound and goes back to frame
                // 0; a single run ends and leaves the preview frame shown.
                if (mAnimeInfo.frameCount == frameIndex)
                {
                    if ((bool)loop)
                    {
                        if (picAnime != null && picAnime.IsHandleCreated)
                        {
                            picAnime.BeginInvoke(new SoundDelegate(RestartSound));
                        }
                        else if (Form.ActiveForm != null && Form.ActiveForm.IsHandleCreated && !Form.ActiveForm.Disposing)
                        {
                            Form.ActiveForm.BeginInvoke(new SoundDelegate(RestartSound));
                        }
                        frameIndex = 0;
                    }
                    else
                    {
                        mState = STATE_INITIAL;
                        ShowFirstBitmap();
                        return;
                    }
                }

                Draw(frameIndex, track);

                // The delay is read before the path can reset frameIndex, so it belongs to the
                // frame just drawn.
                int delay = mAnimeInfo.delays[frameIndex];
                if (mAnimeInfo.track.count != 0)
                {
                    if (track == mAnimeInfo.track.count - 1)
                    {
                        frameIndex = -1;
                        track = 0;
                    }
                    else
                    {
                        track++;
                    }
                }

                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// The frame is composed on the calling thread and only the swap into the PictureBox goes
        /// to the UI thread.
        /// </summary>
        private void Draw(int frameIndex, int track)
        {
            if (picAnime == null)
            {
                return;
            }
            Bitmap bitmap = GetFrameBitmap(frameIndex, track);
            if (picAnime.InvokeRequired)
            {
                picAnime.BeginInvoke(new DrawDelegate(DoDraw), bitmap);
            }
            else
            {
                DoDraw(bitmap);
            }
        }

        /// <summary>
        /// Synchronized locks on this object, so playback, save and export never compose two frames
        /// at once. Layers go background, face, motion frame, adornment, caption, then selection
        /// outline, with the effect applied to all but the outline. The caller owns and must
        /// dispose the returned bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private Bitmap GetFrameBitmap(int frameIndex, int track)
        {
            Bitmap result = new Bitmap(MAX_WIDTH, MAX_HEIGHT, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics resultGraphics = Graphics.FromImage(result);

            // prepare effect for anime and bgimage
            ImageAttributes effectAttr = MakeEffectAttr(mAnimeInfo.effect.value);
            // draw bgimage
            if (mAnimeInfo.bgImage.image != null)
            {
                resultGraphics.DrawImage(mAnimeInfo.bgImage.image,
                        new Rectangle((int)mAnimeInfo.bgImage.translateX, (int)mAnimeInfo.bgImage.translateY,
                                (int)(mAnimeInfo.bgImage.image.Width * mAnimeInfo.bgImage.scale),
                                (int)(mAnimeInfo.bgImage.image.Height * mAnimeInfo.bgImage.scale)), 0, 0,
                        mAnimeInfo.bgImage.image.Width, mAnimeInfo.bgImage.image.Height, GraphicsUnit.Pixel, effectAttr);
            }

            float animeX;
            float animeY;
            // Path index 0 uses the motion's own position, so without a path every frame is drawn
            // where the motion is now.
            if (0 == track)
            {
                animeX = mAnimeInfo.motion.translateX;
                animeY = mAnimeInfo.motion.translateY;
            }
            else
            {
                animeX = mAnimeInfo.track.points[track, 0];
                animeY = mAnimeInfo.track.points[track, 1];
            }
            // draw anime bgface
            if (mAnimeInfo.face.image != null && frameIndex < mAnimeInfo.frameCount)
            {
                MotionInfo.Frame frame = (MotionInfo.Frame)mAnimeInfo.motion.frames[frameIndex];
                if (frame.faces.Count > 0)
                {
                    // A copy of the face image with its saturation and brightness applied.
                    Bitmap faceMap = new Bitmap(mAnimeInfo.face.image.Width, mAnimeInfo.face.image.Height);
                    Graphics faceGraphics = Graphics.FromImage(faceMap);
                    faceGraphics.DrawImage(mAnimeInfo.face.image, new Rectangle(0, 0, faceMap.Width,
                            faceMap.Height), 0, 0, faceMap.Width, faceMap.Height, GraphicsUnit.Pixel,
                            MakeFaceAttr(mAnimeInfo.face));
                    // Only Elements[0] and Elements[3], the horizontal and vertical scales from
                    // the face image to the face rect, are read from this matrix.
                    Matrix matrix = MakeFaceMatrix((MotionInfo.FaceRect)frame.faces[0], mAnimeInfo.face.image);

                    MotionInfo.FaceRect moveFace = (MotionInfo.FaceRect)frame.faces[0];
                    // The top left of the face rect's bounding box, scaled with the motion and
                    // moved by the motion's position.
                    int x = (int)(animeX + UtilFunc.GetMin(new int[] { (int)moveFace.leftBottomX, (int)moveFace.leftTopX,
                            (int)moveFace.rightBottomX, (int)moveFace.rightTopX }) * mAnimeInfo.motion.scale);
                    int y = (int)(animeY + UtilFunc.GetMin(new int[] { (int)moveFace.leftBottomY, (int)moveFace.leftTopY,
                            (int)moveFace.rightBottomY, (int)moveFace.rightTopY }) * mAnimeInfo.motion.scale);
                    // Angle of the face rect's top edge, after its components are scaled like the
                    // face image.
                    float radians = (float)Math.Atan2((moveFace.rightTopY - moveFace.leftTopY) * matrix.Elements[0]
                            * mAnimeInfo.motion.scale, (moveFace.rightTopX - moveFace.leftTopX) * matrix.Elements[3]
                            * mAnimeInfo.motion.scale);
                    // The face image is scaled to the face rect, then by the motion scale and by
                    // the face's own scale.
                    int scaledWidth = (int)(faceMap.Width * matrix.Elements[0] * mAnimeInfo.motion.scale * mAnimeInfo.face.scale);
                    int scaledHeight = (int)(faceMap.Height * matrix.Elements[3] * mAnimeInfo.motion.scale * mAnimeInfo.face.scale);
                    Bitmap scaledFace = new Bitmap(faceMap, scaledWidth, scaledHeight);
                    // UtilFunc.Rotate takes degrees, so the edge angle is converted and the face's
                    // own angle is added.
                    Bitmap rotatedFace = UtilFunc.Rotate(scaledFace, radians * 180 / Math.PI + mAnimeInfo.face.angle);
                    // The face's own scale and angle keep the centre of the box the quad alone gives.
                    double cos = Math.Abs(Math.Cos(radians)) / mAnimeInfo.face.scale, sin = Math.Abs(Math.Sin(radians)) / mAnimeInfo.face.scale;
                    // At angle 0 with face scale 1, cos is 1 and sin is 0, so x moves by half the
                    // difference between scaledWidth and the rotated bitmap's width. With face
                    // scale 2, cos becomes 0.5, which measures the box of the face before its own
                    // scale.
                    x += (int)(scaledWidth * cos + scaledHeight * sin - rotatedFace.Width) / 2;
                    y += (int)(scaledWidth * sin + scaledHeight * cos - rotatedFace.Height) / 2;
                    resultGraphics.DrawImage(rotatedFace, new Rectangle(x, y, rotatedFace.Width, rotatedFace.Height), 0, 0,
                            rotatedFace.Width, rotatedFace.Height, GraphicsUnit.Pixel, effectAttr);

                    scaledFace.Dispose();
                    rotatedFace.Dispose();
                    faceMap.Dispose();
                    faceGraphics.Dispose();
                }
            }

            // The motion frame is drawn after the face, so the face shows only through the frame's
            // transparent pixels.
            Bitmap animeMap = mAnimeInfo.frames[frameIndex];
            resultGraphics.DrawImage(animeMap, new Rectangle((int)animeX, (int)animeY,
                    (int)(animeMap.Width * mAnimeInfo.motion.scale), (int)(animeMap.Height * mAnimeInfo.motion.scale)),
                    0, 0, animeMap.Width, animeMap.Height, GraphicsUnit.Pixel, effectAttr);

            if (!"".Equals(mAnimeInfo.adorn.id))
            {
                resultGraphics.DrawImage(
                        mAnimeInfo.adorn.image,
                        new Rectangle((int)mAnimeInfo.adorn.translateX, (int)mAnimeInfo.adorn.translateY,
                                (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale), (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale)), 0, 0,
                        mAnimeInfo.adorn.image.Width, mAnimeInfo.adorn.image.Height, GraphicsUnit.Pixel, effectAttr);
            }

            // The caption balloon, already at its scale, turned by its angle and centred on the stage.
            if (mAnimeInfo.text.image != null)
            {
                Bitmap textMap = UtilFunc.Rotate(mAnimeInfo.text.image, mAnimeInfo.text.angle);
                resultGraphics.DrawImage(textMap, new Rectangle((MAX_WIDTH - textMap.Width) / 2, (MAX_HEIGHT - textMap.Height) / 2,
                        textMap.Width, textMap.Height), 0, 0, textMap.Width, textMap.Height, GraphicsUnit.Pixel, effectAttr);
                textMap.Dispose();
            }

            // The outline is stretched over the selected layer's drawn rectangle without the
            // effect attributes, so it keeps its own colours.
            if (T_ANIME == mTouch || (T_TRACK == mTouch && mTracking))
            {
                resultGraphics.DrawImage(mSelectRange,
                        new Rectangle((int)animeX, (int)animeY, (int)(mAnimeInfo.width * mAnimeInfo.motion.scale),
                                (int)(mAnimeInfo.height * mAnimeInfo.motion.scale)), 0, 0, mSelectRange.Width,
                        mSelectRange.Height, GraphicsUnit.Pixel);
            }
            else if (T_BGROUND == mTouch)
            {
                if (mAnimeInfo.bgImage.image != null)
                {
                    resultGraphics.DrawImage(mSelectRange, new Rectangle((int)mAnimeInfo.bgImage.translateX,
                        (int)mAnimeInfo.bgImage.translateY, (int)(mAnimeInfo.bgImage.image.Width
                        * mAnimeInfo.bgImage.scale), (int)(mAnimeInfo.bgImage.image.Height
                        * mAnimeInfo.bgImage.scale)), 0, 0, mSelectRange.Width, mSelectRange.Height,
                        GraphicsUnit.Pixel);
                }
            }
            else if (T_ADORN == mTouch)
            {
                if (mAnimeInfo.adorn.image != null)
                {
                    resultGraphics.DrawImage(mSelectRange,
                        new Rectangle((int)mAnimeInfo.adorn.translateX, (int)mAnimeInfo.adorn.translateY,
                                (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale),
                                (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale)), 0, 0,
                                mSelectRange.Width, mSelectRange.Height, GraphicsUnit.Pixel);
                }
            }
            resultGraphics.Dispose();
            return result;
        }

        /// <summary>
        /// Brightness is the difference from the default times LUM_NUM, divided by 255 because the
        /// colour matrix works on values from 0 to 1. Saturation is 1 at the default: the matrix is
        /// then the identity, while at 0 each output channel becomes the same weighted sum of red,
        /// green and blue, which is grey.
        /// </summary>
        private ImageAttributes MakeFaceAttr(FaceInfo info)
        {
            int lum = (info.lum - FaceInfo.DEFAULT_LUM) * FaceInfo.LUM_NUM;
            float sat = 1 + (info.sat - FaceInfo.DEFAULT_SAT) * FaceInfo.SAT_NUM;

            Single[][] ptsArray =
                {
                    new Single[] {0.3086f*(1-sat)+sat, 0.3086f*(1-sat), 0.3086f*(1-sat), 0, 0},
                    new Single[] {0.6094f*(1-sat), 0.6094f*(1-sat)+sat, 0.6094f*(1-sat), 0, 0},
                    new Single[] {0.0820f*(1-sat), 0.0820f*(1-sat), 0.0820f*(1-sat)+sat, 0, 0},
                    new Single[] {0, 0, 0, 1, 0},
                    new Single[] {lum/255.0f, lum/255.0f, lum/255.0f, 0, 1}
	            };

            ColorMatrix colorMatrix = new ColorMatrix(ptsArray);
            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            return attributes;
        }

        /// <summary>
        /// w is the length of the face rect's top edge and h the length of its left edge, each
        /// divided by the image size. For example, a top edge from (10, 20) to (70, 20) is 60 long,
        /// which against a 150 pixel wide image gives a horizontal scale of 0.4.
        /// </summary>
        private Matrix MakeFaceMatrix(MotionInfo.FaceRect info, Bitmap image)
        {
            Matrix matrix = new Matrix();
            int width = image.Width;
            int height = image.Height;

            float dX = info.rightTopX - info.leftTopX;
            float dY = info.rightTopY - info.leftTopY;

            float dX2 = info.leftBottomX - info.leftTopX;
            float dY2 = info.leftBottomY - info.leftTopY;

            float w = (float)Math.Sqrt(Math.Pow(dX, 2) + Math.Pow(dY, 2));
            float h = (float)Math.Sqrt(Math.Pow(dX2, 2) + Math.Pow(dY2, 2));

            matrix.Scale(w / width, h / height);
            matrix.Translate(info.leftTopX, info.leftTopY);
            return matrix;
        }

        /// <summary>
        /// A new attribute set is built from EffectFactory's matrix each time it is called.
        /// </summary>
        private ImageAttributes MakeEffectAttr(int effect)
        {
            ImageAttributes attributes = new ImageAttributes();
            ColorMatrix colorMatrix = new ColorMatrix(EffectFactory.GetMatrix(effect));
            attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            return attributes;
        }

        /// <summary>
        /// Only a running animation can be paused; in any other state this does nothing.
        /// </summary>
        public void Pause()
        {
            if (STATE_PLAY == mState)
            {
                mState = STATE_PAUSE;
            }
        }

        /// <summary>
        /// When playback was running, the state changes and STOP_WAIT is slept through; audio is
        /// stopped in every case.
        /// </summary>
        public void Stop()
        {
            if (mState != STATE_INITIAL)
            {
                mState = STATE_INITIAL;
                Thread.Sleep(STOP_WAIT);
            }
            AudioManager.StopAudio();
        }

        /// <summary>
        /// Draws the motion's preview frame at its own position, because path index 0 is passed.
        /// </summary>
        public void ShowFirstBitmap()
        {
            if (mAnimeInfo == null || mAnimeInfo.frames == null)
            {
                return;
            }
            Draw(mAnimeInfo.motion.previewFrameIndex, 0);
        }

        /// <summary>
        /// Fits the motion inside the stage without enlarging it and centres it. A 600×300 motion
        /// gets scale min(0.5, 0.667) = 0.5 and position (0, 25); a 200×100 motion would get 1.5,
        /// capped to 1, and sits at (50, 50).
        /// </summary>
        private void InitAnimePoint()
        {
            float scale = Math.Min(((float)MAX_WIDTH) / mAnimeInfo.width, ((float)MAX_HEIGHT) / mAnimeInfo.height);
            if (scale > 1.0)
            {
                scale = 1;
            }
            mAnimeInfo.motion.scale = scale;
            mAnimeInfo.motion.translateX = ((float)MAX_WIDTH - mAnimeInfo.width * scale) / 2;
            mAnimeInfo.motion.translateY = ((float)MAX_HEIGHT - mAnimeInfo.height * scale) / 2;
        }

        /// <summary>
        /// Dispose(false), then every layer except the motion is reset to a new empty object and
        /// the motion is refitted to the stage.
        /// </summary>
        public void ResetAnimeInfo()
        {
            if (mAnimeInfo == null)
            {
                return;
            }
            mAnimeInfo.Dispose(false);
            mAnimeInfo.face = new FaceInfo();
            mAnimeInfo.music = new MusicInfo();
            mAnimeInfo.bgImage = new BgImageInfo();
            mAnimeInfo.sound = new SoundInfo();
            mAnimeInfo.effect = new EffectInfo();
            mAnimeInfo.adorn = new AdornInfo();
            mAnimeInfo.track = new TrackInfo();
            mAnimeInfo.text = new TextInfo();
            InitAnimePoint();
        }

        /// <summary>
        /// Each type in types is saved as a separate animation with its own clone, key, database
        /// connection and id from the number table. A failure returns false at once, and types
        /// already saved stay saved. The files are written to a temp folder named by the id, which
        /// is then moved into the user's anime folder before the row is inserted.
        /// </summary>
        public bool Save(ArrayList types, string name)
        {
            Stop();
            for (int i = 0; i < types.Count; i++)
            {
                AnimeInfo saveInfo = CloneAnime();
                saveInfo.animeKey = MakeAnimeKey();
                DBCommon db = new DBCommon();
                db.Open();
                
                NumberManagerInfoTableAdapter tableAdapter = new NumberManagerInfoTableAdapter(db);
                saveInfo.id = tableAdapter.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME).ToString();
                saveInfo.type = (int)types[i];
                saveInfo.name = name;
                string tempPath = Config.GetConfig().TempPath + saveInfo.id;
                DirectoryInfo dirTemp = new DirectoryInfo(tempPath);
                // A folder left from an earlier attempt with the same id is removed so the save
                // starts empty.
                if (dirTemp.Exists)
                {
                    dirTemp.Delete(true);
                }
                dirTemp.Create();

                string binFile = "";
                bool result;
                if (saveInfo.type == AnimeInfo.TYPE_WK)
                {
                    binFile = Constants.WK_BIN_FILE;
                    result = SaveAsWk(saveInfo, tempPath);
                }
                else
                {
                    binFile = Constants.AVA_BIN_FILE;
                    // The branch depends on the type of the animation loaded now, not on the type
                    // being saved: a loaded AVA keeps its existing preview file.
                    if (AnimeInfo.TYPE_AVA == mAnimeInfo.type)
                    {
                        result = SaveAsAvaSound(saveInfo, tempPath);
                    }
                    else
                    {
                        result = SaveAsAva(saveInfo, tempPath);
                    }
                }

                if (!result)
                {
                    db.Close();
                    return false;
                }

                String userId = LoginUserManager.getInstance().getUserId();
                String savePath = Config.GetConfig().GetAnimePath(userId) + saveInfo.id;
                DirectoryInfo dirSave = new DirectoryInfo(savePath);
                // MoveTo needs a target that does not exist yet but whose parent does, hence the
                // delete here and the parent creation below.
                if (dirSave.Exists)
                {
                    dirSave.Delete(true);
                }
                dirSave.Parent.Create();
                // Mono's MoveTo trusts the existence seen before dirTemp.Create(), so look again.
                dirTemp.Refresh();
                dirTemp.MoveTo(savePath);

                LocalAnimeInfo localInfo = new LocalAnimeInfo();
                localInfo.userId = userId;
                localInfo.animeKey = saveInfo.animeKey;
                localInfo.animeId = saveInfo.id;
                localInfo.name = saveInfo.name;
                localInfo.type = saveInfo.type;
                localInfo.binPath = savePath + Constants.SLASH + binFile;
                localInfo.previewPath = savePath + Constants.SLASH + Constants.PREVIEW_IMAGE;
                LocalAnimeTableAdapter localAdapter = new LocalAnimeTableAdapter(db);
                bool inserted = localAdapter.insertLocalAnime(localInfo);
               
                db.Close();
                if (inserted == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Composes the preview frame, saves it as the preview PNG and passes it to AvaFile for the
        /// binary file.
        /// </summary>
        private bool SaveAsAva(AnimeInfo saveInfo, string tempPath)
        {
            Bitmap lastBmp = null;
            Bitmap previewBmp = null;
            int frameIndex = mAnimeInfo.motion.previewFrameIndex;
            if (mAnimeInfo.track.count == 0)
            {
                lastBmp = GetFrameBitmap(frameIndex, 0);
            }
            else
            {
                // With a path, frameIndex serves as both frame and path index, and drops to 0 when
                // it is at or beyond the end of the path.
                if (frameIndex >= mAnimeInfo.track.count)
                {
                    frameIndex = 0;
                }
                lastBmp = GetFrameBitmap(frameIndex, frameIndex);
            }

            // Draws the frame into a new stage-sized bitmap, which is the image that is saved and
            // handed to AvaFile.
            previewBmp = MakePreviewImage(lastBmp);
            string pngPath = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            previewBmp.Save(pngPath, ImageFormat.Png);

            string avaPath = tempPath + Constants.SLASH + Constants.AVA_BIN_FILE;
            AvaFile fileManager = new AvaFile();
            if (!fileManager.MakeFile(saveInfo, avaPath, previewBmp))
            {
                return false;
            }
            lastBmp.Dispose();
            previewBmp.Dispose();
            return true;
        }

        /// <summary>
        /// Uses the preview file of the loaded animation instead of composing a frame.
        /// </summary>
        private bool SaveAsAvaSound(AnimeInfo saveInfo, string tempPath)
        {
            Bitmap previewBmp = new Bitmap(mAnimeInfo.previewPath);
            string pngPath = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            previewBmp.Save(pngPath, ImageFormat.Png);

            string avaPath = tempPath + Constants.SLASH + Constants.AVA_BIN_FILE;
            AvaFile fileManager = new AvaFile();
            if (!fileManager.MakeFile(saveInfo, avaPath, previewBmp))
            {
                return false;
            }
            previewBmp.Dispose();
            return true;
        }

        /// <summary>
        /// The WK preview is always composed at path index 0, so it shows the motion's own
        /// position.
        /// </summary>
        private bool SaveAsWk(AnimeInfo saveInfo, string tempPath)
        {
            string pngPath = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            Bitmap lastBmp = GetFrameBitmap(mAnimeInfo.motion.previewFrameIndex, 0);
            Bitmap previewBmp = MakePreviewImage(lastBmp);
            previewBmp.Save(pngPath, ImageFormat.Png);

            lastBmp.Dispose();
            previewBmp.Dispose();

            string wkPath = tempPath + Constants.SLASH + Constants.WK_BIN_FILE;
            WkFile fileManager = new WkFile();
            return fileManager.MakeFile(saveInfo, wkPath);
        }

        /// <summary>
        /// Options for ExportAnime; FilePath is the output folder, which is created if needed and
        /// gets the animation's name plus the format's extension.
        /// </summary>
        public struct ExportParameter
        {
            public ExportMode mode;
            public System.Drawing.Image logo;
            public System.Drawing.Image mark;
            public string FilePath;
        }

        /// <summary>
        /// Flags, so MP4 | GIF exports both formats from the same frames.
        /// </summary>
        [Flags]
        public enum ExportMode
        {
            MP4 = 0x1,
            GIF = 0x2,
        }
        /// <summary>
        /// Returns an empty string on success or the message of any exception. The frame rate is
        /// 1000 divided by the first frame delay, so a delay of 100 gives 10; with no delays
        /// TRACK_WAIT is used as the rate itself, and a first delay of 0 ends in a division error
        /// whose message is returned. The GUID temp folder and all panel bitmaps are removed in
        /// finally.
        /// </summary>
        public string ExportAnime(ExportParameter parameter)
        {
            string TempPath = System.IO.Path.GetTempPath().TrimEnd("\\".ToCharArray()) + Constants.SLASH + Guid.NewGuid().ToString() + Constants.SLASH;
            List<Bitmap> listBmp = null;
            int frameRate;
            try
            {
                System.IO.Directory.CreateDirectory(TempPath);
                System.IO.Directory.CreateDirectory(parameter.FilePath);

                listBmp = MakeImage(parameter.logo, parameter.mark);
                frameRate = TRACK_WAIT;
                if (mAnimeInfo.delays.Length > 0)
                {
                    frameRate = 1000 / mAnimeInfo.delays[0];
                }

                if ((parameter.mode & ExportMode.GIF) == ExportMode.GIF)
                {
                    // Any existing file with that name is deleted first; File.Delete does not fail
                    // when the file is missing.
                    File.Delete(parameter.FilePath + "\\" + mAnimeInfo.name + ".gif");
                    ExportToGif(TempPath, parameter.FilePath + "\\" + mAnimeInfo.name + ".gif", listBmp, frameRate);
                }

                if ((parameter.mode & ExportMode.MP4) == ExportMode.MP4)
                {
                    File.Delete(parameter.FilePath + "\\" + mAnimeInfo.name + ".mp4");
                    ExportToMp4(TempPath, parameter.FilePath + "\\" + mAnimeInfo.name + ".mp4", listBmp, frameRate);
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (listBmp != null)
                {
                    foreach (var bitmap in listBmp)
                    {
                        bitmap.Dispose();
                    }
                    listBmp.Clear();
                }
                System.IO.Directory.Delete(TempPath, true);
            }
        }

        /// <summary>
        /// Builds one panel per step, taking whichever is longer, the frames or the path, with
        /// frame and path indices wrapping on their own. With 4 frames and 6 points the frames are
        /// 0, 1, 2, 3, 0, 1 against points 0 to 5. Each panel is 300×246: black, with the white
        /// stage between two 23 pixel bands, the logo at the stage's bottom right and the mark
        /// centred in the bottom band.
        /// </summary>
        private List<Bitmap> MakeImage(Image logo, Image mark)
        {
            Graphics panelGraphics = null;
            SolidBrush whiteBrush = new SolidBrush(Color.White);
            List<Bitmap> listBmp = new List<Bitmap>();
            int totalFrame = mAnimeInfo.frameCount > mAnimeInfo.track.count ? mAnimeInfo.frameCount : mAnimeInfo.track.count;
            try
            {
                int markHeight = 23;
                int panelWidth = AnimeManager.MAX_WIDTH;
                int panelHeight = AnimeManager.MAX_HEIGHT + markHeight * 2;
                int trackIndex = 0;
                int frameIndex = 0;

                for (int i = 0; i < totalFrame; i++)
                {
                    if (frameIndex >= mAnimeInfo.frameCount)
                    {
                        frameIndex = 0;
                    }
                    // With no recorded path, track.count is 0, so trackIndex resets every step and
                    // each frame uses the motion's own position.
                    if (trackIndex >= mAnimeInfo.track.count)
                    {
                        trackIndex = 0;
                    }
                    Bitmap panelImage = new Bitmap(panelWidth, panelHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    panelGraphics = Graphics.FromImage(panelImage);
                    //clean up and fill black
                    panelGraphics.Clear(Color.Black);

                    //draw white panel
                    panelGraphics.FillRectangle(whiteBrush, new Rectangle(0, markHeight, AnimeManager.MAX_WIDTH, AnimeManager.MAX_HEIGHT));
                    //draw anime
                    panelGraphics.DrawImage(GetFrameBitmap(frameIndex, trackIndex), 0, markHeight, AnimeManager.MAX_WIDTH, AnimeManager.MAX_HEIGHT);
                    //draw logo
                    panelGraphics.DrawImage(logo, panelWidth - logo.Width, panelHeight - markHeight - logo.Height, logo.Width, logo.Height);
                    //draw mark
                    panelGraphics.DrawImage(mark, (panelWidth - mark.Width) / 2, panelHeight - markHeight + (markHeight - mark.Height) / 2, mark.Width, mark.Height);

                    panelGraphics.Save();
                    listBmp.Add(panelImage);
                    trackIndex++;
                    frameIndex++;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A frame that cannot be built fails the export instead of leaving it short.
                throw;
            }
            finally
            {
                if (panelGraphics != null)
                {
                    panelGraphics.Dispose();
                }
                if (whiteBrush != null)
                {
                    whiteBrush.Dispose();
                }
            }
            return listBmp;
        }

        /// <summary>
        /// Each frame is shown for 1000 / frameRate ms, 100 ms at rate 10. The GIF is written in
        /// the temp folder and then copied over savePath.
        /// </summary>
        public void ExportToGif(string tempPath, string savePath, List<Bitmap> listBmp, int frameRate)
        {
            AnimatedGifEncoder encoder = new OctreeAnimatedGifEncoder();
            encoder.Start(tempPath + "image.gif");

            encoder.SetDelay(1000 / frameRate);
            encoder.SetRepeat(0);

            for (int i = 0; i < listBmp.Count; i++)
            {
                encoder.AddFrame(listBmp[i]);
            }
            encoder.Finish();
            File.Copy(tempPath + "image.gif", savePath, true);
        }

        /// <summary>
        /// Writes the panels as numbered JPEGs and runs ffmpeg from the application folder on them.
        /// A recorded sound takes precedence over the music; with neither, no music file exists and
        /// the audio options are left out. The encoded temp.mp4 is then copied over savePath.
        /// </summary>
        public void ExportToMp4(string tempPath, string savePath, List<Bitmap> listBmp, int frameRate)
        {
            Process process = new Process();
            // Length of one pass through the frames in milliseconds. For example, 20 frames at
            // frame rate 10 give 2000. passLength keeps it for the sound loop below.
            int length = listBmp.Count * 1000 / frameRate;
            int passLength = length;
            string MusicPath = tempPath + "music.mp3";

            if (SoundInfo.EXIST_YES.Equals(mAnimeInfo.sound.exist))
            {
                File.Copy(mAnimeInfo.sound.path, MusicPath);
                // Adds whole passes until the length reaches recoderTime * 100, so the recorded
                // sound is not cut short mid-pass. For example, a 2000 pass and recoderTime 45 give
                // 2000, 4000, then 6000.
                while (length < mAnimeInfo.sound.recoderTime * 100)
                {
                    length += passLength;
                }
            }
            else if (MusicFactory.MUSIC_DEFAULT != mAnimeInfo.music.value)
            {
                File.Copy(MusicFactory.GetPath(mAnimeInfo.music.value), MusicPath);
            }
            // Stretches the clip length (milliseconds) past 3000 by fixed multipliers, which
            // works because -loop_input repeats the images. For example, 1000 becomes 5000, 1500
            // becomes 4500 and 2500 becomes 5000. An empty clip stays 0, which no multiplier grows.
            while (0 < length && length <= 3000)
            {
                if (length <= 1000)
                {
                    length *= 5;
                }
                else if (length <= 2000)
                {
                    length *= 3;
                }
                else
                {
                    length *= 2;
                }
            }
            //区分处理影片拥有音乐和不拥有音乐
            for (int j = 0; j < listBmp.Count; j++)
            {
                // Numbered from 0 to match the image_%d.jpg input pattern given to ffmpeg.
                listBmp[j].Save(tempPath + "image_" + j + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            process.StartInfo.FileName = Config.GetConfig().ApplicationPath + "ffmpeg";
            if (File.Exists(MusicPath))
            {
                // length is in milliseconds and DateTime ticks are 100 ns, so length * 10000 ticks formats
                // as the -t duration. For example, 5000 gives 00:00:05.000. Both the looped images
                // and the music are cut at this length.
                process.StartInfo.Arguments = "-f image2 -r " + frameRate
                        + " -loop_input -i \"" + tempPath + "image_%d.jpg\" -i \"" + MusicPath + "\" -t "
                        + new DateTime(length * 10000L).ToString("HH:mm:ss.fff") + " -r " + frameRate
                        + " -s cif -vcodec mpeg4 -acodec libfaac -ac 1 -ar 8000  -ab 12200 -y \"" + tempPath + "temp.mp4\"";
            }
            else
            {
                process.StartInfo.Arguments = "-f image2 -r " + frameRate
                        + "  -loop_input -i \"" + tempPath + "image_%d.jpg\" -t "
                        + new DateTime(length * 10000L).ToString("HH:mm:ss.fff") + " -r " + frameRate
                        + " -s cif -vcodec mpeg4 -y \"" + tempPath + "temp.mp4\"";
            }
            // Redirecting a stream needs UseShellExecute false.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            // ffmpeg's progress on the redirected error stream is read as it comes, so a full pipe
            // cannot stop ffmpeg.
            process.BeginErrorReadLine();
            // Waits at most 10000 ms for ffmpeg before temp.mp4 is copied.
            process.WaitForExit(10000);

            File.Copy(tempPath + "temp.mp4", savePath, true);
        }

        /// <summary>
        /// Key made of the adapter address text, three random digits and the time to the second.
        /// randNum is 1000 to 1999, so dropping its first character gives three zero-padded digits:
        /// 1042 gives 042.
        /// </summary>
        private string MakeAnimeKey()
        {
            string animeKey = "";

            Random random = new Random();
            int randNum = random.Next(1000) + 1000;
            animeKey += GetMacAdress() + randNum.ToString().Substring(1);
            animeKey += DateTime.Now.ToString("yyyyMMddHHmmss");
            return animeKey;
        }

        /// <summary>
        /// Queries WMI for the network adapter configurations and returns the MacAddress of the
        /// first with IPEnabled true; with none, the fixed fallback text is returned.
        /// </summary>
        private String GetMacAdress()
        {
            String mac = "00:00:00:00:00:00";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if ("True".Equals(mo["IPEnabled"].ToString()))
                {
                    return mo["MacAddress"].ToString();
                }
            }
            return mac;
        }

        /// <summary>
        /// Stretches src onto a new stage-sized bitmap, which the caller must dispose.
        /// </summary>
        private Bitmap MakePreviewImage(Bitmap src)
        {
            Bitmap preview = new Bitmap(MAX_WIDTH, MAX_HEIGHT, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics layerGraphics = Graphics.FromImage(preview);
            layerGraphics.DrawImage(src, new Rectangle(0, 0, MAX_WIDTH, MAX_HEIGHT), new Rectangle(0, 0, src.Width, src.Height), GraphicsUnit.Pixel);
            layerGraphics.Dispose();
            return preview;
        }

        /// <summary>
        /// Save sets id, type, name and animeKey on the object returned here, so those fields of
        /// mAnimeInfo keep their values.
        /// </summary>
        private AnimeInfo CloneAnime()
        {
            AnimeInfo info = new AnimeInfo();
            // motion
            info.motion = mAnimeInfo.motion;
            // face
            info.face = mAnimeInfo.face;
            // music
            info.music = mAnimeInfo.music;
            // bgimage, bgcolor
            info.bgImage = mAnimeInfo.bgImage;
            // sound
            info.sound = mAnimeInfo.sound;
            // effect
            info.effect = mAnimeInfo.effect;
            // adorn
            info.adorn = mAnimeInfo.adorn;
            // track
            info.track = mAnimeInfo.track;
            // text
            info.text = mAnimeInfo.text;
            // avabuffer
            info.buffer = mAnimeInfo.buffer;
            // avagif
            info.previewPath = mAnimeInfo.previewPath;

            info.id = mAnimeInfo.id;
            info.userId = mAnimeInfo.userId;
            info.name = mAnimeInfo.name;
            info.animeKey = mAnimeInfo.animeKey;
            info.path = mAnimeInfo.path;
            info.previewImgUrl = mAnimeInfo.previewImgUrl;
            info.downloadUrl = mAnimeInfo.downloadUrl;
            
            info.frameCount = mAnimeInfo.frameCount;
            info.frames = mAnimeInfo.frames;
            info.delays = mAnimeInfo.delays;
            info.colorTableSize = mAnimeInfo.colorTableSize;
            info.colorTable = mAnimeInfo.colorTable;
            info.width = mAnimeInfo.width;
            info.height = mAnimeInfo.height;
            return info;
        }
    }   
}
