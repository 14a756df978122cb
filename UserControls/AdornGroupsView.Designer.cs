namespace UserControls
{
    partial class AdornGroupsView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataManager.Bean.AdornGroupInfo adornGroupInfo1 = new DataManager.Bean.AdornGroupInfo();
            DataManager.Bean.AdornGroupInfo adornGroupInfo2 = new DataManager.Bean.AdornGroupInfo();
            DataManager.Bean.AdornGroupInfo adornGroupInfo3 = new DataManager.Bean.AdornGroupInfo();
            this.adorngroupItems1 = new UserControls.AdornGroupItems();
            this.adorngroupItems3 = new UserControls.AdornGroupItems();
            this.adorngroupItems2 = new UserControls.AdornGroupItems();
            this.buttonLabel2 = new UserControls.ButtonLabel();
            this.buttonLabel1 = new UserControls.ButtonLabel();
            this.SuspendLayout();
            // 
            // adorngroupItems1
            // 
            this.adorngroupItems1.AdornGroupInfo = adornGroupInfo1;
            this.adorngroupItems1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adorngroupItems1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.adorngroupItems1.Cursor = System.Windows.Forms.Cursors.Default;
            this.adorngroupItems1.Location = new System.Drawing.Point(92, 0);
            this.adorngroupItems1.Name = "adorngroupItems1";
            this.adorngroupItems1.Size = new System.Drawing.Size(102, 111);
            this.adorngroupItems1.TabIndex = 5;
            // 
            // adorngroupItems3
            // 
            this.adorngroupItems3.AdornGroupInfo = adornGroupInfo2;
            this.adorngroupItems3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adorngroupItems3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.adorngroupItems3.Location = new System.Drawing.Point(306, 0);
            this.adorngroupItems3.Name = "adorngroupItems3";
            this.adorngroupItems3.Size = new System.Drawing.Size(102, 111);
            this.adorngroupItems3.TabIndex = 6;
            // 
            // adorngroupItems2
            // 
            this.adorngroupItems2.AdornGroupInfo = adornGroupInfo3;
            this.adorngroupItems2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.adorngroupItems2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.adorngroupItems2.Location = new System.Drawing.Point(199, 0);
            this.adorngroupItems2.Name = "adorngroupItems2";
            this.adorngroupItems2.Size = new System.Drawing.Size(102, 111);
            this.adorngroupItems2.TabIndex = 4;
            // 
            // buttonLabel2
            // 
            this.buttonLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.buttonLabel2.BackGroundImage = global::UserControls.Properties.Resources.r_btn_to_left;
            this.buttonLabel2.Checked = false;
            this.buttonLabel2.CheckedImage = null;
            this.buttonLabel2.DisableImage = null;
            this.buttonLabel2.GroupId = "";
            this.buttonLabel2.Image = global::UserControls.Properties.Resources.r_btn_to_left;
            this.buttonLabel2.Location = new System.Drawing.Point(37, 39);
            this.buttonLabel2.MouseDownImage = global::UserControls.Properties.Resources.r_btn_to_left_down;
            this.buttonLabel2.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_to_left_enter;
            this.buttonLabel2.Name = "buttonLabel2";
            this.buttonLabel2.SingleCheck = false;
            this.buttonLabel2.Size = new System.Drawing.Size(30, 31);
            this.buttonLabel2.TabIndex = 2;
            this.buttonLabel2.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // buttonLabel1
            // 
            this.buttonLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.buttonLabel1.BackGroundImage = global::UserControls.Properties.Resources.r_btn_to_right;
            this.buttonLabel1.Checked = false;
            this.buttonLabel1.CheckedImage = null;
            this.buttonLabel1.DisableImage = null;
            this.buttonLabel1.GroupId = "";
            this.buttonLabel1.Image = global::UserControls.Properties.Resources.r_btn_to_right;
            this.buttonLabel1.Location = new System.Drawing.Point(431, 39);
            this.buttonLabel1.MouseDownImage = global::UserControls.Properties.Resources.r_btn_to_right_down;
            this.buttonLabel1.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_to_right_enter;
            this.buttonLabel1.Name = "buttonLabel1";
            this.buttonLabel1.SingleCheck = false;
            this.buttonLabel1.Size = new System.Drawing.Size(30, 31);
            this.buttonLabel1.TabIndex = 2;
            this.buttonLabel1.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // AdornGroupsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(127)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.adorngroupItems1);
            this.Controls.Add(this.adorngroupItems3);
            this.Controls.Add(this.adorngroupItems2);
            this.Controls.Add(this.buttonLabel2);
            this.Controls.Add(this.buttonLabel1);
            this.Name = "AdornGroupsView";
            this.Size = new System.Drawing.Size(501, 107);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 左ボタン
        /// </summary>
        private ButtonLabel buttonLabel2;
        /// <summary>
        /// 右ボタン
        /// </summary>
        private ButtonLabel buttonLabel1;
        /// <summary>
        /// アイコンパーツ項目
        /// </summary>
        private AdornGroupItems adorngroupItems1;
        /// <summary>
        /// アイコンパーツ項目
        /// </summary>
        private AdornGroupItems adorngroupItems3;
        /// <summary>
        /// アイコンパーツ項目
        /// </summary>
        private AdornGroupItems adorngroupItems2;

    }
}
