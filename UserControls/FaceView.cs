/*
 * Lays out four FaceItem tiles side by side, each 122 pixels wide at x = 0, 122, 244 and 366,
 * which fills the 488-pixel width. Init runs once from the constructor. It subscribes to the
 * choose and delete events of every child and re-raises them through this control's own
 * ChoosePicFaceClick and DeletePicFaceClick. A listener therefore subscribes once here instead of
 * to each tile, and the sender it receives is the clicked FaceItem.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using DataManager;
using DataManager.Bean;
using System.Runtime.CompilerServices;
using Info;
using Factory;
using MessageService;
using System.Drawing.Drawing2D;

namespace UserControls
{
    public class FaceView : System.Windows.Forms.UserControl
    {
        #region 变量
        #endregion
        #region 组件变量

        #endregion
        #region 成员
        /// <summary>
        /// 顔クリック
        /// </summary>
       [Description("顔クリック"), Browsable(true)]
        public event FaceItem.ChooseFaceEventHandler ChoosePicFaceClick;

        /// <summary>
        /// 顔削除クリック
        /// </summary>
        [Description("顔削除クリック"), Browsable(true)]
        public event FaceItem.DeleteFaceEventHandler DeletePicFaceClick;
        #endregion
        #region 内部类定义
        #endregion
        #region 构造函数
        public FaceView(): base()
        {
            InitializeComponent();
            this.SetStyle(
                  ControlStyles.UserPaint |
                  ControlStyles.ResizeRedraw |
                  ControlStyles.SupportsTransparentBackColor |
                  ControlStyles.AllPaintingInWmPaint |
                  ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Must follow InitializeComponent, because the tiles are only in Controls after it
            // runs; tiles added later are not wired.
            Init();
        }
        #endregion
        #region 资源清理

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null here, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 构造界面定义部分
        private System.ComponentModel.IContainer components;
        private FaceItem faceItem1;
        private FaceItem faceItem2;
        private FaceItem faceItem3;
        private FaceItem faceItem4;
        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.faceItem1 = new UserControls.FaceItem();
            this.faceItem2 = new UserControls.FaceItem();
            this.faceItem3 = new UserControls.FaceItem();
            this.faceItem4 = new UserControls.FaceItem();
            this.SuspendLayout();
            // 
            // faceItem1
            // 
            this.faceItem1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.faceItem1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.faceItem1.BackColor = System.Drawing.Color.Transparent;
            this.faceItem1.ChoosedFace = null;
            this.faceItem1.FaceBitmap = null;
            this.faceItem1.FaceId = 0;
            this.faceItem1.FacePath = null;
            this.faceItem1.Location = new System.Drawing.Point(0, 10);
            this.faceItem1.Margin = new System.Windows.Forms.Padding(0);
            this.faceItem1.Name = "faceItem1";
            this.faceItem1.OperateFlag = false;
            this.faceItem1.Size = new System.Drawing.Size(122, 130);
            this.faceItem1.TabIndex = 8;
            this.faceItem1.UserId = null;
            // 
            // faceItem2
            // 
            this.faceItem2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.faceItem2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.faceItem2.BackColor = System.Drawing.Color.Transparent;
            this.faceItem2.ChoosedFace = null;
            this.faceItem2.FaceBitmap = null;
            this.faceItem2.FaceId = 0;
            this.faceItem2.FacePath = null;
            this.faceItem2.Location = new System.Drawing.Point(122, 10);
            this.faceItem2.Margin = new System.Windows.Forms.Padding(0);
            this.faceItem2.Name = "faceItem2";
            this.faceItem2.OperateFlag = false;
            this.faceItem2.Size = new System.Drawing.Size(122, 130);
            this.faceItem2.TabIndex = 9;
            this.faceItem2.UserId = null;
            // 
            // faceItem3
            // 
            this.faceItem3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.faceItem3.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.faceItem3.BackColor = System.Drawing.Color.Transparent;
            this.faceItem3.ChoosedFace = null;
            this.faceItem3.FaceBitmap = null;
            this.faceItem3.FaceId = 0;
            this.faceItem3.FacePath = null;
            this.faceItem3.Location = new System.Drawing.Point(244, 10);
            this.faceItem3.Margin = new System.Windows.Forms.Padding(0);
            this.faceItem3.Name = "faceItem3";
            this.faceItem3.OperateFlag = false;
            this.faceItem3.Size = new System.Drawing.Size(122, 130);
            this.faceItem3.TabIndex = 10;
            this.faceItem3.UserId = null;
            // 
            // faceItem4
            // 
            this.faceItem4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.faceItem4.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.faceItem4.BackColor = System.Drawing.Color.Transparent;
            this.faceItem4.ChoosedFace = null;
            this.faceItem4.FaceBitmap = null;
            this.faceItem4.FaceId = 0;
            this.faceItem4.FacePath = null;
            this.faceItem4.Location = new System.Drawing.Point(366, 10);
            this.faceItem4.Margin = new System.Windows.Forms.Padding(0);
            this.faceItem4.Name = "faceItem4";
            this.faceItem4.OperateFlag = false;
            this.faceItem4.Size = new System.Drawing.Size(122, 130);
            this.faceItem4.TabIndex = 11;
            this.faceItem4.UserId = null;
            // 
            // FaceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.faceItem1);
            this.Controls.Add(this.faceItem2);
            this.Controls.Add(this.faceItem3);
            this.Controls.Add(this.faceItem4);
            this.Name = "FaceView";
            this.Size = new System.Drawing.Size(488, 150);
            this.ResumeLayout(false);

        }
        #endregion
        #region 内部方法
        private void Init()
        {
            // Each child is cast to FaceItem, so every control in Controls must be a FaceItem at
            // this point; any other control makes the cast throw InvalidCastException.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                ((FaceItem)this.Controls[i]).ChoosePicFaceClick += new FaceItem.ChooseFaceEventHandler(choosedPicFace_click);
                ((FaceItem)this.Controls[i]).DeletePicFaceClick += new FaceItem.DeleteFaceEventHandler(deletePicFace_click);
            }
        }
        #endregion
        #region 外部接口定义
        /// <summary>
        /// 顔クリックイベント発生
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChoosePicFaceClick(FaceItem.FaceEventArgs e)
        {
           
            // Raises the event with this FaceView as sender, whereas the forwarding handlers below
            // pass the originating FaceItem.
            if (ChoosePicFaceClick != null)
            {

                ChoosePicFaceClick(this, e);
            }
        }

        /// <summary>
        /// 顔削除クリックイベント発生
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDeletePicFaceClick(FaceItem.FaceEventArgs e)
        {
            
            if (DeletePicFaceClick != null)
            {
                DeletePicFaceClick(this, e);
            }
        }
        #endregion

        #region 内部回调

        /// <summary>
        /// 顔クリック
        /// </summary>
        private void choosedPicFace_click(object sender, FaceItem.FaceEventArgs e)
        {
            // The child's sender is passed on unchanged so the listener can tell which of the four
            // tiles was clicked; with no listener the click is dropped.
            if (ChoosePicFaceClick != null)
            {
                ChoosePicFaceClick(sender, e);
            }
        }

        /// <summary>
        /// 顔削除クリック
        /// </summary>
        private void deletePicFace_click(object sender, FaceItem.FaceEventArgs e)
        {
            // Same forwarding for deletion; the FaceEventArgs built by the tile reaches the
            // listener as it is.
            if (DeletePicFaceClick != null)
            {
                DeletePicFaceClick(sender, e);
            }
        }
        #endregion
    }
}
