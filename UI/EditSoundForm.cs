/*
 * Records and previews one voice clip in a borderless panel. Each button handler changes Manager
 * or AudioManager state and then calls SetLayer, which picks the visible buttons from mRecording,
 * the stored sound's exist flag and Manager.GetState(). The 500 ms timClock advances skbProgress.
 * When the bar reaches its end, the timer finishes the recording or the preview itself, so the
 * timer must be disabled whenever either one ends.
 */
using System;
using System.Windows.Forms;
using Info;
using Services.Manager;
using Util;
using UI.Properties;

namespace UI
{
    /// <summary>
    /// 录音对话框
    /// </summary>
    public partial class EditSoundForm : BaseForm
    {
        /// <summary>
        /// True between RecordStart and the matching RecordEnd; SetLayer and timClock_Tick use it
        /// to tell recording from preview.
        /// </summary>
        private bool mRecording;

        public EditSoundForm()
        {
            InitializeComponent();
            FormControlsSetting.SetFormControls(this, Name + ".xml");
            // Runs after the control setup so the buttons first shown match the sound Manager
            // already holds.
            SetLayer();
        }

        private void picDelSound_Click(object sender, EventArgs e)
        {
            Manager.Stop();
            Manager.SetSound(new SoundInfo());
            timClock.Enabled = false;
            SetLayer();
            skbProgress.Value = 0;
        }

        private void picStartRecord_Click(object sender, EventArgs e)
        {
            Manager.Stop();
            Manager.Play(true, false);
            Services.Manager.AudioManager.RecordStart();
            timClock.Enabled = true;
            mRecording = true;
            SetLayer();
            skbProgress.Value = 0;
            // At 5 per 500 ms tick, a maximum of 200 caps a recording: the bar reaches 200 after
            // 40 ticks and the 41st tick calls StopRecord, about 20.5 seconds in.
            skbProgress.Maximum = 200;
        }

        private void timClock_Tick(object sender, EventArgs e)
        {
            // Together with the clamp below, the tick after the bar fills ends the session;
            // mRecording decides whether that is StopRecord or StopPlay.
            if (this.skbProgress.Value >= this.skbProgress.Maximum - 1)
            {
                if (this.mRecording)
                {
                    StopRecord();
                    return;
                }
                StopPlay();
                return;
            }
            this.skbProgress.Value = this.skbProgress.Value + 5;
            // Clamp for maximums not divisible by 5, e.g. Maximum 103: 100 + 5 = 105 becomes 103.
            if (this.skbProgress.Value >= this.skbProgress.Maximum)
            {
                this.skbProgress.Value = this.skbProgress.Maximum;
            }
        }

        private void picStopRecord_Click(object sender, EventArgs e)
        {
            StopRecord();
        }

        private void picPreviewStop_Click(object sender, EventArgs e)
        {
            StopPlay();
        }

        private void StopPlay()
        {
            Manager.Stop();
            Manager.ShowFirstBitmap();
            timClock.Enabled = false;
            SetLayer();
            skbProgress.Value = 0;
        }
        private void StopRecord()
        {
            // Both files share a base name built from the temp path and a day-to-second timestamp,
            // differing only by their Constants suffix.
            string path = Config.GetConfig().TempPath + DateTime.Now.ToString("ddHHmmss");
            string vWav = path + Constants.WAV_FILE;
            string vQcp = path + Constants.SOUND_FILE;
            // Stopped first so no further tick can call StopRecord again while this recording is
            // being finished.
            timClock.Enabled = false;
            // The returned length is stored as recoderTime, which picPreview_Click later uses as
            // the progress maximum.
            int recordTime = Services.Manager.AudioManager.RecordEnd(vWav, vQcp);
            Manager.Stop();
            SoundInfo vSoundinfo = new SoundInfo();
            vSoundinfo.exist = "1";
            vSoundinfo.path = vQcp;
            vSoundinfo.recoderTime = recordTime;
            Manager.SetSound(vSoundinfo);
            // Cleared before SetLayer so the start, preview and delete buttons come back.
            mRecording = false;
            SetLayer();
            skbProgress.Value = 0;
        }

        private void picPreview_Click(object sender, EventArgs e)
        {
            // Nothing to preview while the stored sound is marked "0".
            if ("0".Equals(Manager.GetSound().exist))
            {
                return;
            }
            AnimeManager.GetInstance().Play(true);
            SetLayer();
            skbProgress.Value = 0;
            // The same 5-per-tick step against recoderTime ends playback after about recoderTime /
            // 10 seconds.
            skbProgress.Maximum = Manager.GetSound().recoderTime;
            timClock.Enabled = true;
        }

        private void pnlRecordVoice_VisibleChanged(object sender, EventArgs e)
        {
            if (!pnlRecordVoice.Visible)
            {
                timClock.Enabled = false;
                if (this.mRecording)
                {
                    // Hiding the panel mid-recording ends it through the parameterless RecordEnd
                    // and, unlike StopRecord, stores no SoundInfo.
                    Services.Manager.AudioManager.RecordEnd();
                    this.mRecording = false;
                }
                SetLayer();
                skbProgress.Value = 0;
            }
        }
        /// <summary>
        /// picPreview and picPreviewStop share one location, and picStopRecord covers the start
        /// button's area, so at most one of each overlapping pair is made visible.
        /// </summary>
        private void SetLayer()
        {
            if (this.mRecording)
            {
                picStopRecord.Visible = true;
                picStartRecord.Visible = false;
                picPreview.Visible = false;
                picPreviewStop.Visible = false;
                picDelSound.Visible = false;
                return;
            }
            picStopRecord.Visible = false;
            picStartRecord.Visible = true;
            // Only exist "1" counts as a stored sound. While GetState() is STATE_PLAY, the
            // stop-preview button replaces preview.
            if ("1".Equals(Manager.GetSound().exist))
            {
                if (Manager.GetState() == AnimeManager.STATE_PLAY)
                {
                    picPreview.Visible = false;
                    picPreviewStop.Visible = true;
                }
                else
                {
                    picPreview.Visible = true;
                    picPreviewStop.Visible = false;
                }
                picDelSound.Visible = true;
                return;
            }
            picPreview.Visible = false;
            picPreviewStop.Visible = false;
            picDelSound.Visible = false;
        }
    }
}
