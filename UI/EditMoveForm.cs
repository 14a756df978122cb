/*
 * Records and deletes a motion track on the anime from Manager, swapping which buttons and
 * pictures are shown according to whether a track exists. Both record buttons share one click
 * handler that prepares a track and shows the recording layout. Delete clears the track, and any
 * visibility change of the panel resets to the default layout.
 */
using System;
using System.Windows.Forms;

namespace UI
{
    public partial class EditMoveForm :BaseForm
    {
        public EditMoveForm()
        {
            InitializeComponent();
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");
        }

        private void picboxRecordLocus_Click(object sender, EventArgs e)
        {
            Manager.PrepareTrack();
            SetRecordingLayout();
        }

        private void picboxDelLocus_Click(object sender, EventArgs e)
        {
            // Points and count are both cleared because the default layout decides from count
            // alone.
            Manager.GetAnime().track.points = null;
            Manager.GetAnime().track.count = 0;
            SetDefaultLayout();
        }

        private void pnlRecordLocus_VisibleChanged(object sender, EventArgs e)
        {
            SetDefaultLayout();
        }

        public void SetDefaultLayout()
        {
            if (Manager.GetAnime().track.count != 0)
            {
                // A saved track shows the record-over button in place of the begin button, since
                // both sit at the same spot.
                picboxRecordOver.Visible = true;
                this.picboxBeginRecording.Visible = true;
                this.picboxRecordLocus.Visible = false;
            }
            else
            {
                picboxRecordOver.Visible = false;
                this.picboxBeginRecording.Visible = true;
                this.picboxRecordLocus.Visible = true;
            }
            btnlabRecording.Visible = false;
            this.picboxRecording.Visible = false;
        }

        private void SetRecordingLayout()
        {
            picboxRecordLocus.Visible = false;
            picboxRecordOver.Visible = false;
            this.picboxBeginRecording.Visible = false;
            // The recording button and picture take the spots of the hidden ones.
            this.btnlabRecording.Visible = true;
            this.picboxRecording.Visible = true;
        }
    }
}
