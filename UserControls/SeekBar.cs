/*
 * Draws a seek bar from three bitmap resources and lets the user pick an integer between Minimum
 * and Maximum by dragging the thumb or clicking the track. SetValue clamps and stores the value
 * and raises ValueChanged when it changes. SetLayer maps the stored value to a pixel offset that
 * places the thumb and sizes the filled part, then repaints. The mouse handlers go the other way,
 * turning a pixel offset into a value. LockLayout holds off that repositioning so range and value
 * can be set together and laid out once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
	/// <summary>
	/// SeekBar の概要の説明です。
	/// </summary>
	public class SeekBar : System.Windows.Forms.UserControl
	{
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;

		public SeekBar()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | 
				ControlStyles.ResizeRedraw | 
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
		}

		/// <summary> 使用されているリソースに後処理を実行します。</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SeekBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "SeekBar";
			this.Size = new System.Drawing.Size(114, 20);
			this.SizeChanged += new System.EventHandler(this.SeekBar_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		//最大値
		private int mMaxNum  = 100;
		//最小値
		private int mMinNum  = 0;
		//有効/無効
		private bool mEnable = true;
		//現在位置		
		private int mValue   = 0;
		//バー左上座標
		private Rectangle mBackRect  = new Rectangle(7,5,100,11);
		//前半部左上座標
		private Rectangle mFrontRect = new Rectangle(7,5,0,11);
		//現在位置左上座標
		private Rectangle mThumbRect = new Rectangle(0, 2,12,18); 
		//上下左右変更ロック
		private bool mLayerLock = false;

		[Description("コントロール調整可能"),Browsable(true)]
		public bool Enable
		{
			get{return mEnable;}
			set
			{
				// Repaints only on a real change, since the thumb is drawn only while enabled.
				if(mEnable == value)return;
				mEnable = value;
				Refresh();
			}
		}

		[Description("コントロールの範囲の最小値"),Browsable(true)]
		public int Minimum
		{
			get{return mMinNum;}
			set
			{
				// A minimum above the maximum is pulled down to it. The value is raised directly
				// rather than through SetValue, so ValueChanged is not raised here.
				if(value > mMaxNum)value = mMaxNum;
				mMinNum = value;
				if(mMinNum > mValue)
					mValue = mMinNum;
				if(!mLayerLock)
					SetLayer(mValue);
			}
		}
		[Browsable(true),Description("コントロールの範囲の最大値")]
		public int Maximum
		{
			get{return mMaxNum;}
			set
			{
				// Mirrors Minimum: the maximum never drops below the minimum, and lowering the
				// value here does not raise ValueChanged.
				if(value < mMinNum)value = mMinNum;
				mMaxNum = value;
				if(mMaxNum < mValue)
					mValue = mMaxNum;
				if(!mLayerLock)SetLayer(mValue);
			}
		}
		[Description("現在位置"),Browsable(true)]
		public int Value
		{
			get{return mValue;}
			set
			{
				SetValue(value);
				// The thumb follows the stored value, which SetValue clamped.
				if(!mLayerLock)SetLayer(mValue);
			}
		}

		//値変更イベント
		private System.EventHandler mValueChanged;
		[Browsable(true),Description("設定値変更")]
		public event System.EventHandler ValueChanged
		{
			add{mValueChanged += value;}
			remove{mValueChanged -= value;}
		}

		//ドラッグ対応
		private int mMouseX  = 0;
		private bool mMoving = false;
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if(!mEnable)return;

			if(e.Button == MouseButtons.Left)
			{
				Point p = PointToClient(Control.MousePosition);
				// A drag starts only when the press lands on the thumb; mMouseX keeps the x so
				// later moves apply deltas.
				if(mThumbRect.Contains(p))
				{
					mMouseX = p.X;
					mMoving = true;
				}
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if(!mEnable)return;

			if(mMoving)
			{
				int mWidth  = mBackRect.Width;
				int mNewPos = PointToClient(Control.MousePosition).X;
				// Shifts the thumb by the mouse movement since the last event and clamps it to
				// 0..track width.
				int mPos = mThumbRect.X + mNewPos - mMouseX;
				if(mPos < 0)mPos = 0;
				if(mPos > mWidth)mPos = mWidth;
				
				int mRange = mMaxNum - mMinNum;
				// Truncating scale from pixels to value. Example: width 100, range 0..200, offset
				// 37 gives 0.37 × 200 = 74.
				int newValue = (int)((float)mPos / (float)mWidth * mRange) + mMinNum;
				SetValue(newValue);
				
				mThumbRect.X = mPos;
				mMouseX = mNewPos;
				mFrontRect.Width = mPos;
				Refresh();
			}
		}	
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// Releasing any button ends the drag.
			if(mMoving)
				mMoving = false;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			if(!mEnable)return;

			Point p = PointToClient(Control.MousePosition);
			if(mBackRect.Contains(p))
			{
				int mWidth  = mBackRect.Width;
				// Centres the thumb on the click point. Example: a click at x 57 with a 12-pixel
				// thumb gives offset 51.
				int mPos    = p.X - mThumbRect.Width / 2;
				if(mPos < 0)mPos = 0;
				if(mPos > mWidth)mPos = mWidth;
				
				int mRange = mMaxNum - mMinNum;
				int newValue = (int)((float)mPos / (float)mWidth * mRange) + mMinNum;
				SetValue(newValue);
				
				mThumbRect.X = mPos;
				mFrontRect.Width = mPos;
				Refresh();
			}
		}
		
		private void SeekBar_SizeChanged(object sender, System.EventArgs e)
		{
			// The track is 14 pixels narrower than the control, matching the 7-pixel left offset
			// on each side. The default width of 114 gives 100.
			mBackRect.Width = Size.Width - 14;
			SetLayer(mValue);
		}

		private void SetValue(int value)
		{
			if(value > mMaxNum)value = mMaxNum;
			if(value < mMinNum)value = mMinNum;
			int old = mValue;
			mValue  = value;
			// The comparison is made after clamping, so setting an out-of-range value that clamps
			// to the current one raises nothing.
			if(old != value)
			{
				//値が変わればイベント処理
				if(mValueChanged != null)	
					mValueChanged(this,new EventArgs());
			}
		}

		private void SetLayer(int value)
		{
			int mWidth  = mBackRect.Width;
			int mRange  = mMaxNum - mMinNum;
			// Inverse of the mouse mapping. Example: range 0..100, width 100, value 25 gives
			// offset 25.
			int mPos    = (int)((float)(value - mMinNum) / (float)mRange * mWidth);
			mThumbRect.X = mPos;
			mFrontRect.Width = mPos;
			Refresh();

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Each read of a resource makes a new bitmap, released once drawn.
			using(Image back = Properties.Resources.r_seek_back, front = Properties.Resources.r_seek_front,
				thumb = Properties.Resources.r_seek_thumb)
			{
				e.Graphics.DrawImage(back ,mBackRect);
				// The source rectangle matches the destination size, so the fill image is cropped
				// from its left rather than stretched.
				e.Graphics.DrawImage(front,mFrontRect ,
					new Rectangle(0, 0,mFrontRect.Width ,mFrontRect.Height),GraphicsUnit.Pixel);
				// While disabled, only the track and fill are drawn.
				if(mEnable)
				{
					e.Graphics.DrawImage(thumb,mThumbRect);
				}
			}
		}

		//レイアウト変更をロックするかどうか
		public void LockLayout(bool layerLock)
		{
			mLayerLock = layerLock;
			// Unlocking applies the current range and value in a single layout pass.
			if(!layerLock)SetLayer(mValue);
		}

	}
}
