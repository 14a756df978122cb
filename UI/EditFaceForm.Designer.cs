using System.ComponentModel;
using System.Windows.Forms;
using UserControls;

namespace UI
{
    partial class EditFaceForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFace = new System.Windows.Forms.Panel();
            this.skbAngle = new UserControls.SeekBar();
            this.skbLUM = new UserControls.SeekBar();
            this.skbScale = new UserControls.SeekBar();
            this.skbSAT = new UserControls.SeekBar();
            this.faceView = new UserControls.FaceView();
            this.pageControl = new UserControls.PageControl();
            this.lblAngle = new System.Windows.Forms.Label();
            this.lblLum = new System.Windows.Forms.Label();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblSat = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblClearFace = new UserControls.ButtonLabel();
            this.lblSelectFaceFromLocal = new UserControls.ButtonLabel();
            this.pnlFace.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFace
            // 
            this.pnlFace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.pnlFace.Controls.Add(this.lblAngle);
            this.pnlFace.Controls.Add(this.lblLum);
            this.pnlFace.Controls.Add(this.skbAngle);
            this.pnlFace.Controls.Add(this.skbLUM);
            this.pnlFace.Controls.Add(this.lblScale);
            this.pnlFace.Controls.Add(this.lblSat);
            this.pnlFace.Controls.Add(this.skbScale);
            this.pnlFace.Controls.Add(this.skbSAT);
            this.pnlFace.Controls.Add(this.label1);
            this.pnlFace.Controls.Add(this.lblClearFace);
            this.pnlFace.Controls.Add(this.lblSelectFaceFromLocal);
            this.pnlFace.Controls.Add(this.faceView);
            this.pnlFace.Controls.Add(this.pageControl);
            this.pnlFace.Location = new System.Drawing.Point(12, 13);
            this.pnlFace.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFace.Name = "pnlFace";
            this.pnlFace.Size = new System.Drawing.Size(505, 495);
            this.pnlFace.TabIndex = 4;
            // 
            // skbAngle
            // 
            this.skbAngle.BackColor = System.Drawing.Color.Transparent;
            this.skbAngle.Enable = true;
            this.skbAngle.Location = new System.Drawing.Point(310, 180);
            this.skbAngle.Maximum = 120;
            this.skbAngle.Minimum = 0;
            this.skbAngle.Name = "skbAngle";
            this.skbAngle.Size = new System.Drawing.Size(187, 20);
            this.skbAngle.TabIndex = 15;
            this.skbAngle.Value = 0;
            this.skbAngle.ValueChanged += new System.EventHandler(this.skbAngle_ValueChanged);
            // 
            // skbLUM
            // 
            this.skbLUM.BackColor = System.Drawing.Color.Transparent;
            this.skbLUM.Enable = true;
            this.skbLUM.Location = new System.Drawing.Point(61, 179);
            this.skbLUM.Maximum = 10;
            this.skbLUM.Minimum = 0;
            this.skbLUM.Name = "skbLUM";
            this.skbLUM.Size = new System.Drawing.Size(187, 20);
            this.skbLUM.TabIndex = 15;
            this.skbLUM.Value = 0;
            this.skbLUM.ValueChanged += new System.EventHandler(this.skb_ValueChanged);
            // 
            // skbScale
            // 
            this.skbScale.BackColor = System.Drawing.Color.Transparent;
            this.skbScale.Enable = true;
            this.skbScale.Location = new System.Drawing.Point(310, 222);
            this.skbScale.Maximum = 150;
            this.skbScale.Minimum = 60;
            this.skbScale.Name = "skbScale";
            this.skbScale.Size = new System.Drawing.Size(187, 20);
            this.skbScale.TabIndex = 13;
            this.skbScale.Value = 60;
            this.skbScale.ValueChanged += new System.EventHandler(this.skbScale_ValueChanged);
            // 
            // skbSAT
            // 
            this.skbSAT.BackColor = System.Drawing.Color.Transparent;
            this.skbSAT.Enable = true;
            this.skbSAT.Location = new System.Drawing.Point(61, 221);
            this.skbSAT.Maximum = 10;
            this.skbSAT.Minimum = 0;
            this.skbSAT.Name = "skbSAT";
            this.skbSAT.Size = new System.Drawing.Size(187, 20);
            this.skbSAT.TabIndex = 13;
            this.skbSAT.Value = 0;
            this.skbSAT.ValueChanged += new System.EventHandler(this.skb_ValueChanged);
            // 
            // faceView
            // 
            this.faceView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.faceView.BackColor = System.Drawing.Color.Transparent;
            this.faceView.Location = new System.Drawing.Point(9, 265);
            this.faceView.Margin = new System.Windows.Forms.Padding(0);
            this.faceView.Name = "faceView";
            this.faceView.Size = new System.Drawing.Size(488, 163);
            this.faceView.TabIndex = 8;
            this.faceView.ChoosePicFaceClick += new UserControls.FaceItem.ChooseFaceEventHandler(this.faceView_ChoosePicFaceClick);
            // 
            // pageControl
            // 
            this.pageControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pageControl.BackColor = System.Drawing.Color.Transparent;
            this.pageControl.Location = new System.Drawing.Point(251, 454);
            this.pageControl.Margin = new System.Windows.Forms.Padding(0);
            this.pageControl.Name = "pageControl";
            this.pageControl.Size = new System.Drawing.Size(246, 35);
            this.pageControl.TabIndex = 7;
            this.pageControl.PageNoChanged += new System.EventHandler(this.pageControl_PageNoChanged);
            // 
            // lblAngle
            // 
            this.lblAngle.BackColor = System.Drawing.Color.Transparent;
            this.lblAngle.Image = global::UI.Properties.Resources.r_lbl_angle;
            this.lblAngle.Location = new System.Drawing.Point(259, 176);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(46, 25);
            this.lblAngle.TabIndex = 16;
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLum
            // 
            this.lblLum.BackColor = System.Drawing.Color.Transparent;
            this.lblLum.Image = global::UI.Properties.Resources.r_lbl_lum;
            this.lblLum.Location = new System.Drawing.Point(10, 175);
            this.lblLum.Name = "lblLum";
            this.lblLum.Size = new System.Drawing.Size(46, 25);
            this.lblLum.TabIndex = 16;
            this.lblLum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScale
            // 
            this.lblScale.BackColor = System.Drawing.Color.Transparent;
            this.lblScale.Image = global::UI.Properties.Resources.r_lbl_zoom;
            this.lblScale.Location = new System.Drawing.Point(259, 218);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(46, 25);
            this.lblScale.TabIndex = 14;
            this.lblScale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSat
            // 
            this.lblSat.BackColor = System.Drawing.Color.Transparent;
            this.lblSat.Image = global::UI.Properties.Resources.r_lbl_sat;
            this.lblSat.Location = new System.Drawing.Point(10, 217);
            this.lblSat.Name = "lblSat";
            this.lblSat.Size = new System.Drawing.Size(46, 25);
            this.lblSat.TabIndex = 14;
            this.lblSat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.label1.Image = global::UI.Properties.Resources.r_pic_face_explain;
            this.label1.Location = new System.Drawing.Point(5, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(495, 161);
            this.label1.TabIndex = 12;
            // 
            // lblClearFace
            // 
            this.lblClearFace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblClearFace.BackColor = System.Drawing.Color.Transparent;
            this.lblClearFace.BackGroundImage = global::UI.Properties.Resources.r_btn_clear_face;
            this.lblClearFace.Checked = false;
            this.lblClearFace.CheckedImage = null;
            this.lblClearFace.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblClearFace.DisableImage = null;
            this.lblClearFace.GroupId = "";
            this.lblClearFace.Image = global::UI.Properties.Resources.r_btn_clear_face;
            this.lblClearFace.Location = new System.Drawing.Point(126, 449);
            this.lblClearFace.Margin = new System.Windows.Forms.Padding(0);
            this.lblClearFace.MouseDownImage = global::UI.Properties.Resources.r_btn_clear_face_down;
            this.lblClearFace.MouseEnterImage = global::UI.Properties.Resources.r_btn_clear_face_enter;
            this.lblClearFace.Name = "lblClearFace";
            this.lblClearFace.SingleCheck = false;
            this.lblClearFace.Size = new System.Drawing.Size(123, 51);
            this.lblClearFace.TabIndex = 11;
            this.lblClearFace.Click += new System.EventHandler(this.lblClearFace_Click);
            // 
            // lblSelectFaceFromLocal
            // 
            this.lblSelectFaceFromLocal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSelectFaceFromLocal.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectFaceFromLocal.BackGroundImage = global::UI.Properties.Resources.r_btn_selectimage;
            this.lblSelectFaceFromLocal.Checked = false;
            this.lblSelectFaceFromLocal.CheckedImage = null;
            this.lblSelectFaceFromLocal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSelectFaceFromLocal.DisableImage = null;
            this.lblSelectFaceFromLocal.GroupId = "";
            this.lblSelectFaceFromLocal.Image = global::UI.Properties.Resources.r_btn_selectimage;
            this.lblSelectFaceFromLocal.Location = new System.Drawing.Point(3, 447);
            this.lblSelectFaceFromLocal.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectFaceFromLocal.MouseDownImage = global::UI.Properties.Resources.r_btn_selectimage_down;
            this.lblSelectFaceFromLocal.MouseEnterImage = global::UI.Properties.Resources.r_btn_selectimage_enter;
            this.lblSelectFaceFromLocal.Name = "lblSelectFaceFromLocal";
            this.lblSelectFaceFromLocal.SingleCheck = false;
            this.lblSelectFaceFromLocal.Size = new System.Drawing.Size(123, 51);
            this.lblSelectFaceFromLocal.TabIndex = 10;
            this.lblSelectFaceFromLocal.Click += new System.EventHandler(this.lblSelectFaceFromLocal_Click);
            // 
            // EditFaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 607);
            this.Controls.Add(this.pnlFace);
            this.Name = "EditFaceForm";
            this.Text = "AnimationFaceEditFrom";
            this.pnlFace.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlFace;
        private PageControl pageControl;
        private FaceView faceView;
        private ButtonLabel lblSelectFaceFromLocal;
        private ButtonLabel lblClearFace;
        private Label label1;
        private Label lblLum;
        private SeekBar skbLUM;
        private Label lblSat;
        private SeekBar skbSAT;
        private Label lblAngle;
        private SeekBar skbAngle;
        private Label lblScale;
        private SeekBar skbScale;
    }
}
