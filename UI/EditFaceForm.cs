/*
 * Maintains a library of face images and applies a chosen one to the current animation, with
 * sliders for luminance, saturation, angle and scale. An imported picture either yields a face
 * directly from a ManyU image or is shrunk, saved as a temporary JPEG and run through face
 * detection, and the first face found is stored through faceEditService. RefreshFacePictureBox
 * fills the four FaceItem slots of faceView for pageControl's current page. Choosing a face hands
 * a FaceInfo to AnimeManager and redraws the first bitmap, and each slider writes its field back
 * to the applied face and redraws. FormLoad must be called after construction to populate the view
 * and sliders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FaceDect;
using Info;
using MessageService;
using Services;
using Services.Manager;
using UserControls;
using Util;

namespace UI
{
    public partial class EditFaceForm : BaseForm
    {

        /// <summary>
        /// Longest allowed side in pixels before detection; for example, a 1600x1200 picture is
        /// scaled to 800x600.
        /// </summary>
        private const int PIC_MAX_SIZE = 800;
        /// <summary>
        /// Slots per page; RefreshFacePictureBox indexes faceView.Controls up to this count, so
        /// faceView needs at least this many FaceItem children.
        /// </summary>
        private const int FACE_PAGE_COUNT = 4;
        /// <summary>
        /// Last clicked item, kept so clearing the face can redraw it without its selection mark.
        /// </summary>
        private FaceItem chooseFaceItem;
        private string chooseFaceImageControlNm = "";
        /// <summary>
        /// Path of the applied face; ChooseFace compares against it to ignore repeat clicks, and
        /// every item receives it as ChoosedFace.
        /// </summary>
        private string chooseCurrentFaceImagePath = "";
        private AnimationFaceEditService faceEditService = new AnimationFaceEditService();

        public EditFaceForm()
        {
            InitializeComponent();
            // Control settings come from an XML file named after the form, such as
            // "EditFaceForm.xml".
            FormControlsSetting.SetFormControls(this, this.Name + ".xml");

        }

        public void FormLoad()
        {
            // Faces are listed before the sliders are synced with the applied face.
            this.RefreshFacePictureBox();
            SetSeekBar();
        }

        //人物头像修改
        private void lblSelectFaceFromLocal_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Image Files(*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png";
                if (dialog.ShowDialog(AnimationEditForm.CommonAnimationEditForm) == DialogResult.OK)
                {
                    // A GUID-named file in the temp folder; the trailing separator is trimmed so
                    // exactly one Constants.SLASH joins the two parts.
                    string fileName = Path.GetTempPath().TrimEnd(Constants.SLASH.ToCharArray()) + Constants.SLASH + Guid.NewGuid().ToString() + ".jpg";
                    // ManyU images bypass resizing and detection: the extracted face is saved to
                    // the temp path and that file itself is stored.
                    if (ManyuImgChecker.CheckManyUImg(dialog.FileName))
                    {

                        Bitmap ori = ManyuImgChecker.getFaceFromManyUImg(dialog.FileName);
                        ori.Save(fileName);
                        ori.Dispose();

                        bool addRet = this.faceEditService.InsFaceInfo(fileName);
                        if (addRet)
                        {
                            this.RefreshFacePictureBox();
                        }
                        return;
                    }
                    
                    // Large pictures are scaled so the longer side becomes PIC_MAX_SIZE, keeping
                    // the aspect ratio.
                    Bitmap curImg = new Bitmap(dialog.FileName);
                    if (curImg.Width > EditFaceForm.PIC_MAX_SIZE || curImg.Height > EditFaceForm.PIC_MAX_SIZE)
                    {
                        Bitmap original = curImg;
                        // For example, 1000x500 becomes 800x400, while 600x1200 becomes 400x800.
                        if(curImg.Width > curImg.Height)
                        {
                            curImg = new Bitmap(curImg, EditFaceForm.PIC_MAX_SIZE,
                                (int)(EditFaceForm.PIC_MAX_SIZE * ((double)curImg.Height / (double)curImg.Width)));
                        }
                        else
                        {
                            curImg = new Bitmap(curImg,
                                (int)(EditFaceForm.PIC_MAX_SIZE * ((double)curImg.Width / (double)curImg.Height)),
                                EditFaceForm.PIC_MAX_SIZE);
                        }
                        // The source bitmap is disposed only after the scaled copy has been made
                        // from it.
                        original.Dispose();
                    }
                    curImg.Save(fileName, ImageFormat.Jpeg);
                    curImg.Dispose();
                    curImg = null;
                    // The detector reads the temporary JPEG, which is deleted afterwards, so only
                    // the paths returned by getFacePath remain.
                    FaceDector faceDector = new FaceDector(fileName);
                    string[] faceDetectPicPaths = faceDector.getFacePath();
                    if (new FileInfo(fileName).Exists)
                    {
                        File.Delete(fileName);
                    }
                    // No face found shows warning W010 and stores nothing.
                    if (faceDetectPicPaths == null || faceDetectPicPaths.Length == 0)
                    {
                        MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.W010, null);
                        return;
                    }
                    
                    // Only the first detected face is stored.
                    bool ret = this.faceEditService.InsFaceInfo(faceDetectPicPaths[0]);
                    if (ret)
                    {
                        this.RefreshFacePictureBox();
                    }

                }
            }
            catch (Exception)
            {
                // Any failure while loading, detecting or storing shows error E001.
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.E001, null);
            }


        }

        private void faceView_ChoosePicFaceClick(object sender, FaceItem.FaceEventArgs e)
        {
            // OperateFlag on the clicked item decides whether the click applies the face or
            // deletes it.
            FaceItem picBoxCurrent = (FaceItem)sender;
            this.chooseFaceItem = picBoxCurrent;
            if (picBoxCurrent.OperateFlag)
            {
                this.ChooseFace(picBoxCurrent);
            }
            else
            {
                this.DeleteFace(picBoxCurrent);
            }
        }

        private void pageControl_PageNoChanged(object sender, EventArgs e)
        {
            this.RefreshFacePictureBox();
        }

        private void lblClearFace_Click(object sender, EventArgs e)
        {
            // An empty FaceInfo replaces the applied face, the preview is redrawn and the sliders
            // are resynced with it.
            AnimeManager.GetInstance().SetFace(new FaceInfo());
            AnimeManager.GetInstance().ShowFirstBitmap();
            this.SetSeekBar();
            if (this.chooseFaceItem != null)
            {
                this.chooseFaceItem.ChoosedFace = "";
                this.chooseFaceItem.Draw();
            }

        }

        //刷新头像组件显示图片
        private void RefreshFacePictureBox()
        {
            List<FaceInfo> faceList = this.faceEditService.GetListFaceInfo();
            if (faceList != null)
            {
                FaceInfo[] faceArray = faceList.ToArray();
                // Both counts are set before StartIndex is read so it reflects the current page.
                this.pageControl.ItemCount = faceList.Count;
                this.pageControl.PageItemCount = EditFaceForm.FACE_PAGE_COUNT;

                // i % FACE_PAGE_COUNT maps a list index to a slot; with StartIndex 4, indexes 4..7
                // fill slots 0..3, and indexes past the list end get an empty path.
                for (int i = pageControl.StartIndex; i < (pageControl.StartIndex + EditFaceForm.FACE_PAGE_COUNT); i++)
                {
                    
                    int ind = i % EditFaceForm.FACE_PAGE_COUNT;
                    FaceItem item = (FaceItem)this.faceView.Controls[ind];
                    if (i < faceList.Count)
                    {
                        FaceInfo face = faceArray[i];
                        // Face ids are kept as strings and must parse as int here, or int.Parse
                        // throws.
                        item.FaceId = int.Parse(face.id);
                        item.FacePath = face.path;
                        item.ChoosedFace = this.chooseCurrentFaceImagePath;
                        item.Draw();
                    }
                    else
                    {
                        item.FacePath = "";
                        item.Draw();
                    }
                }
            }
        }


        //选择头像
        private void ChooseFace(FaceItem picBoxCurrent)
        {
            // When the animation has no applied face, the remembered path is forgotten so clicking
            // the same item applies it again.
            if (Manager.GetAnime() == null || Manager.GetAnime().face == null
                || string.IsNullOrEmpty(Manager.GetAnime().face.id))
            {
                chooseCurrentFaceImagePath = "";
            }

            // Clicking the face that is already applied does nothing.
            if (chooseCurrentFaceImagePath != picBoxCurrent.FacePath)
            {
                this.chooseFaceImageControlNm = picBoxCurrent.Name;
                chooseCurrentFaceImagePath = picBoxCurrent.FacePath;
                FaceInfo faceInfo = new FaceInfo();
                faceInfo.id = picBoxCurrent.FaceId.ToString();
                faceInfo.path = picBoxCurrent.FacePath;
                AnimeManager.GetInstance().SetFace(faceInfo);
                AnimeManager.GetInstance().ShowFirstBitmap();
                // The refresh pushes the new path to every slot as ChoosedFace before the sliders
                // load the face's values.
                this.RefreshFacePictureBox();
                this.SetSeekBar();
            }
        }
        //删除头像
        private void DeleteFace(FaceItem picBoxCurrent)
        {
            try
            {
                FaceInfo curFaceInfo = new FaceInfo();
                curFaceInfo.id = picBoxCurrent.FaceId.ToString();
                // The record is deleted first; the rest, including removal of the image file, runs
                // only if that succeeds.
                bool ret = this.faceEditService.DelFaceInfo(curFaceInfo);
                string fileName = picBoxCurrent.FacePath;
                if (ret)
                {
                    // Deleting the applied face also clears it from the animation and resets the
                    // sliders.
                    if (curFaceInfo.id.Equals(Manager.GetAnime().face.id))
                    {
                        Manager.SetFace(new FaceInfo());
                        Manager.ShowFirstBitmap();
                        this.SetSeekBar();
                    }
                    picBoxCurrent.FacePath = "";
                    picBoxCurrent.Draw();
                    this.RefreshFacePictureBox();
                    // The image file is removed only after the record is deleted and the view no
                    // longer shows it.
                    File.Delete(fileName);
                }
            }
            catch (Exception)
            {
                // Any failure during deletion shows error E006.
                MessageOutput.ShowDialog(AnimationEditForm.CommonAnimationEditForm, MessageOutput.E006, null);
            }
        }

        private void SetSeekBar()
        {
            // Slider positions are offset from face values: angle -60..60 maps to 0..120 and scale
            // 0.6..1.5 maps to 60..150.
            if (Manager.GetAnime().face.id != string.Empty)
            {
                this.skbLUM.Value = Manager.GetAnime().face.lum;
                this.skbSAT.Value = Manager.GetAnime().face.sat;
                this.skbAngle.Value = Manager.GetAnime().face.angle + 60;
                this.skbScale.Value = (int)(Manager.GetAnime().face.scale * 100);
                this.skbLUM.Enable = true;
                this.skbSAT.Enable = true;
                this.skbAngle.Enable = true;
                this.skbScale.Enable = true;
            }
            else
            {
                this.skbLUM.Value = 0;
                this.skbSAT.Value = 0;
                this.skbAngle.Value = 0;
                this.skbScale.Value = 0;
                this.skbLUM.Enable = false;
                this.skbSAT.Enable = false;
                this.skbAngle.Enable = false;
                this.skbScale.Enable = false;
            }
        }

        private void skb_ValueChanged(object sender, EventArgs e)
        {
            FaceInfo faceObj = Manager.GetAnime().face;
            // Shared by the luminance and saturation sliders; any sender other than skbLUM is
            // treated as the saturation slider.
            if ((sender as Control).Equals(this.skbLUM))
            {
                faceObj.lum = this.skbLUM.Value;
            }
            else
            {
                faceObj.sat = this.skbSAT.Value;
            }
            AnimeManager.GetInstance().ShowFirstBitmap();
        }

        private void skbAngle_ValueChanged(object sender, EventArgs e)
        {
            FaceInfo faceObj = Manager.GetAnime().face;
            // Inverse of the offset in SetSeekBar; a slider value of 90 gives an angle of 30.
            faceObj.angle = this.skbAngle.Value - 60;
            Manager.ShowFirstBitmap();
        }

        private void skbScale_ValueChanged(object sender, EventArgs e)
        {
            FaceInfo faceObj = Manager.GetAnime().face;
            // Slider percent to factor; a value of 120 gives a scale of 1.2.
            faceObj.scale = (float)this.skbScale.Value / 100;
            Manager.ShowFirstBitmap();
        }
    }
}
