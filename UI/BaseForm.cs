/*
 * Provides a borderless-style base form that the user can drag by whichever control is assigned as
 * its title, and a way to run work on a background thread behind a modal progress dialog. Dragging
 * uses three mouse handlers that share the press offset and a moving flag. StartWaitCallback
 * creates the worker thread and hands it, with its argument, to a nested ProgressForm. That dialog
 * starts the thread once shown, swaps paired images every half second, and closes when the thread
 * ends, which returns control to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Util;
using Services.Manager;

namespace UI
{
    /// <summary>
    /// フォームクラス
    /// </summary>
    public class BaseForm : Form
    {
        private IContainer components = null;
        private Control mTitle = null;
        /// <summary>
        /// mMoving is true from a left press on the title control until a left release; mPoint
        /// holds the negated position of that press within the control.
        /// </summary>
        private Boolean mMoving = false;
        private Point mPoint;
        /// <summary>
        /// Holds the dialog from the latest StartWaitCallback call; it is replaced on each call and
        /// disposed once its ShowDialog returns.
        /// </summary>
        private ProgressForm mForm = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "BaseForm";
        }

        #endregion

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together paint through a back
        /// buffer, which reduces flicker while the form is moved or resized.
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();

            // ユーザーコントロールを使用可能とする
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);
            // フレームワークにスタイルを更新させる
            UpdateStyles(); 

        }

        [Browsable(true)]
        [Description("タイトルコントロール")]
        public Control TitleCtrl
        {
            get { return mTitle; }
            // Attaches the three drag handlers to the given control; a null value throws when the
            // first handler is attached.
            set
            {
                mTitle = value;
                mTitle.MouseDown += new MouseEventHandler(ctrTitle_MouseDown);
                mTitle.MouseMove += new MouseEventHandler(ctrTitle_MouseMove);
                mTitle.MouseUp += new MouseEventHandler(ctrTitle_MouseUp);
            }
        }

        // ドラッグ開始
        private void ctrTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the click point inside the title control, negated. A click at (10, 5)
                // with the cursor at screen (500, 300) puts the window at (490, 295) on the next
                // move.
                mPoint = new Point(-e.X, -e.Y);
                mMoving = true;
            }
        }

        // ドラッグ処理
        private void ctrTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button press on the title control starts a drag, and only a left-button
            // release ends it.
            if (mMoving)
            {
                // MousePosition is in screen coordinates, the same ones a top-level form's
                // Location uses, so adding the negated press offset keeps the pressed point under
                // the cursor.
                Point point = Control.MousePosition;
                point.Offset(mPoint.X, mPoint.Y);
                this.Location = point;
            }
        }

        // ドラッグ終了
        private void ctrTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mMoving = false;
            }
        }

        /// <summary>
        /// Returns whatever AnimeManager.GetInstance returns, fetched again on every access.
        /// </summary>
        protected AnimeManager Manager
        {
            get { return AnimeManager.GetInstance(); }
        }

        protected delegate void WaitCallbackDelegate(object state);
        /// <summary>
        /// 処理中にダイアログを表示する
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="state">パラメータ</param>
        protected void StartWaitCallback(WaitCallbackDelegate method, object state)
        {
            // The thread is only created here; ProgressForm starts it with state after the dialog
            // appears.
            Thread workThread = new Thread(new ParameterizedThreadStart(method.Invoke));
            mForm = new ProgressForm();
            mForm.thread = workThread;
            mForm.objParam = state;
            // ShowDialog blocks until ProgressForm closes itself after the worker ends, so this
            // method returns only when the work is finished.
            mForm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            mForm.Dispose();
        }
        /// <summary>
        /// Modal dialog that starts the given thread once it is shown, cycles its images while the
        /// thread runs, and closes itself when the thread ends.
        /// </summary>
        private class ProgressForm : Form
        {
            private IContainer components = null;
            private PictureBox picGif;
            private PictureBox picText;
            private Panel panView;

            /// <summary>
            /// Both must be assigned before the dialog is shown, because OnShown starts thread with
            /// objParam.
            /// </summary>
            public Thread thread;
            public Object objParam;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            #region Windows フォーム デザイナで生成されたコード
            /// <summary> 
            /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
            /// コード エディタで変更しないでください。
            /// </summary>
            private void InitializeComponent()
            {
                this.picGif = new System.Windows.Forms.PictureBox();
                this.picText = new System.Windows.Forms.PictureBox();
                this.panView = new System.Windows.Forms.Panel();
                ((System.ComponentModel.ISupportInitialize)(this.picGif)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.picText)).BeginInit();
                this.panView.SuspendLayout();
                this.SuspendLayout();
                // 
                // picGif
                // 
                this.picGif.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
                this.picGif.Image = global::UI.Properties.Resources.r_pic_progress_01;
                this.picGif.Location = new System.Drawing.Point(7, 13);
                this.picGif.Name = "picGif";
                this.picGif.Size = new System.Drawing.Size(100, 91);
                this.picGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                this.picGif.TabIndex = 0;
                this.picGif.TabStop = false;
                // 
                // picText
                // 
                this.picText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
                this.picText.Image = global::UI.Properties.Resources.r_pic_progress_txt01;
                this.picText.Location = new System.Drawing.Point(122, 43);
                this.picText.Name = "picText";
                this.picText.Size = new System.Drawing.Size(218, 34);
                this.picText.TabIndex = 1;
                this.picText.TabStop = false;
                // 
                // panView
                // 
                this.panView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
                this.panView.Controls.Add(this.picGif);
                this.panView.Controls.Add(this.picText);
                this.panView.Location = new System.Drawing.Point(30, 28);
                this.panView.Name = "panView";
                this.panView.Size = new System.Drawing.Size(342, 115);
                this.panView.TabIndex = 2;
                // 
                // ProgressForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackgroundImage = global::UI.Properties.Resources.r_pic_progress_back;
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                this.ClientSize = new System.Drawing.Size(398, 170);
                this.Controls.Add(this.panView);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                ((System.ComponentModel.ISupportInitialize)(this.picGif)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.picText)).EndInit();
                this.panView.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion
            #region ANIMETIONS 

            /// <summary>
            /// Entries 0 to 3 are the text images and 4 to 7 the matching centre images, so index n
            /// pairs with n + 4.
            /// </summary>
            private Image[] picList = new Image[8];

            public ProgressForm()
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                InitializeComponent();
                // The name must be set before the call, because it builds the settings file name
                // "MainProgressForm.xml".
                Name = "MainProgressForm";
                FormControlsSetting.SetFormControls(this, Name + ".xml");
                //パネルに表示する画像
                picList[0] = Properties.Resources.r_pic_progress_txt01;
                picList[1] = Properties.Resources.r_pic_progress_txt02;
                picList[2] = Properties.Resources.r_pic_progress_txt03;
                picList[3] = Properties.Resources.r_pic_progress_txt04;
                //中央に表示する画像
                picList[4] = Properties.Resources.r_pic_progress_01;
                picList[5] = Properties.Resources.r_pic_progress_02;
                picList[6] = Properties.Resources.r_pic_progress_03;
                picList[7] = Properties.Resources.r_pic_progress_04;
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                int nCount = 0;

                // The thread starts here rather than in the constructor, so the dialog is already
                // on screen before the work begins.
                thread.Start(objParam);
                //半秒ずつ画像の確認をしている
                while (!thread.Join(500))
                {
                    // With nCount at 2, picGif shows picList[6] and picText shows picList[2], then
                    // nCount becomes 3.
                    picGif.Image = picList[nCount + 4];
                    picText.Image = picList[nCount++];
                    // DoEvents lets the dialog repaint the new images and handle messages while
                    // this handler keeps the UI thread busy.
                    System.Windows.Forms.Application.DoEvents();
                    // nCount runs 0 to 3 and then wraps to 0.
                    if (nCount >= picList.Length / 2)
                    {
                        nCount = 0;
                    }
                }
                // Closing the dialog lets ShowDialog in StartWaitCallback return.
                this.Close();
            }
            #endregion

        }
    }
}
