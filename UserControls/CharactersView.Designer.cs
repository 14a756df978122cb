namespace UserControls
{
    partial class CharactersView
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
            DataManager.Bean.CharacterInfo characterInfo1 = new DataManager.Bean.CharacterInfo();
            DataManager.Bean.CharacterInfo characterInfo2 = new DataManager.Bean.CharacterInfo();
            DataManager.Bean.CharacterInfo characterInfo3 = new DataManager.Bean.CharacterInfo();
            this.characterItem1 = new UserControls.CharacterItem();
            this.characterItem2 = new UserControls.CharacterItem();
            this.characterItem3 = new UserControls.CharacterItem();
            this.btnRight = new UserControls.ButtonLabel();
            this.btnLeft = new UserControls.ButtonLabel();
            this.SuspendLayout();
            // 
            // characterItem1
            // 
            this.characterItem1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.characterItem1.BackColor = System.Drawing.Color.Transparent;
            this.characterItem1.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
            this.characterItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.characterItem1.CharacterInfo = characterInfo1;
            this.characterItem1.Location = new System.Drawing.Point(50, 0);
            this.characterItem1.Margin = new System.Windows.Forms.Padding(0);
            this.characterItem1.Name = "characterItem1";
            this.characterItem1.Size = new System.Drawing.Size(100, 115);
            this.characterItem1.TabIndex = 3;
            // 
            // characterItem2
            // 
            this.characterItem2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.characterItem2.BackColor = System.Drawing.Color.Transparent;
            this.characterItem2.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
            this.characterItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.characterItem2.CharacterInfo = characterInfo2;
            this.characterItem2.Location = new System.Drawing.Point(150, 0);
            this.characterItem2.Margin = new System.Windows.Forms.Padding(0);
            this.characterItem2.Name = "characterItem2";
            this.characterItem2.Size = new System.Drawing.Size(100, 115);
            this.characterItem2.TabIndex = 4;
            // 
            // characterItem3
            // 
            this.characterItem3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.characterItem3.BackColor = System.Drawing.Color.Transparent;
            this.characterItem3.BackgroundImage = global::UserControls.Properties.Resources.r_pic_character_back;
            this.characterItem3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.characterItem3.CharacterInfo = characterInfo3;
            this.characterItem3.Location = new System.Drawing.Point(250, 0);
            this.characterItem3.Margin = new System.Windows.Forms.Padding(0);
            this.characterItem3.Name = "characterItem3";
            this.characterItem3.Size = new System.Drawing.Size(100, 115);
            this.characterItem3.TabIndex = 5;
            // 
            // btnRight
            // 
            this.btnRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BackGroundImage = global::UserControls.Properties.Resources.r_btn_right;
            this.btnRight.Checked = false;
            this.btnRight.CheckedImage = null;
            this.btnRight.DisableImage = null;
            this.btnRight.GroupId = "";
            this.btnRight.Image = global::UserControls.Properties.Resources.r_btn_right;
            this.btnRight.Location = new System.Drawing.Point(355, 40);
            this.btnRight.MouseDownImage = global::UserControls.Properties.Resources.r_btn_right_down;
            this.btnRight.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_right_enter;
            this.btnRight.Name = "btnRight";
            this.btnRight.SingleCheck = false;
            this.btnRight.Size = new System.Drawing.Size(25, 38);
            this.btnRight.TabIndex = 2;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BackGroundImage = global::UserControls.Properties.Resources.r_btn_left;
            this.btnLeft.Checked = false;
            this.btnLeft.CheckedImage = null;
            this.btnLeft.DisableImage = null;
            this.btnLeft.GroupId = "";
            this.btnLeft.Image = global::UserControls.Properties.Resources.r_btn_left;
            this.btnLeft.Location = new System.Drawing.Point(21, 40);
            this.btnLeft.MouseDownImage = global::UserControls.Properties.Resources.r_btn_left_down;
            this.btnLeft.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_left_enter;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.SingleCheck = false;
            this.btnLeft.Size = new System.Drawing.Size(25, 38);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // CharactersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(72)))), ((int)(((byte)(111)))));
            this.Controls.Add(this.characterItem1);
            this.Controls.Add(this.characterItem2);
            this.Controls.Add(this.characterItem3);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CharactersView";
            this.Size = new System.Drawing.Size(400, 115);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 左ボタン
        /// </summary>
        private ButtonLabel btnLeft;
        /// <summary>
        /// 右ボタン
        /// </summary>
        private ButtonLabel btnRight;
        /// <summary>
        /// キャラクタ項目
        /// </summary>
        private CharacterItem characterItem1;
        /// <summary>
        /// キャラクタ項目
        /// </summary>
        private CharacterItem characterItem2;
        /// <summary>
        /// キャラクタ項目
        /// </summary>
        private CharacterItem characterItem3;
    }
}
