namespace UserControls
{
    partial class PageControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblPageNo = new UserControls.FixFontLabel();
            this.lblLineA = new UserControls.FixFontLabel();
            this.lblPageCount = new UserControls.FixFontLabel();
            this.txtPageNo = new System.Windows.Forms.TextBox();
            this.btnGo = new UserControls.ButtonLabel();
            this.lblNext = new UserControls.ButtonLabel();
            this.lblPre = new UserControls.ButtonLabel();
            this.SuspendLayout();
            // 
            // lblPageNo
            // 
            this.lblPageNo.AutoSize = true;
            this.lblPageNo.BackColor = System.Drawing.Color.Transparent;
            this.lblPageNo.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPageNo.ForeColor = System.Drawing.Color.White;
            this.lblPageNo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPageNo.Location = new System.Drawing.Point(47, 13);
            this.lblPageNo.Name = "lblPageNo";
            this.lblPageNo.Size = new System.Drawing.Size(11, 11);
            this.lblPageNo.TabIndex = 0;
            this.lblPageNo.Text = "1";
            this.lblPageNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLineA
            // 
            this.lblLineA.AutoSize = true;
            this.lblLineA.BackColor = System.Drawing.Color.Transparent;
            this.lblLineA.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLineA.ForeColor = System.Drawing.Color.White;
            this.lblLineA.Location = new System.Drawing.Point(63, 13);
            this.lblLineA.Name = "lblLineA";
            this.lblLineA.Size = new System.Drawing.Size(11, 11);
            this.lblLineA.TabIndex = 1;
            this.lblLineA.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPageCount.Font = new System.Drawing.Font("NSimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPageCount.ForeColor = System.Drawing.Color.White;
            this.lblPageCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPageCount.Location = new System.Drawing.Point(78, 13);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(11, 11);
            this.lblPageCount.TabIndex = 0;
            this.lblPageCount.Text = "1";
            this.lblPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPageNo
            // 
            this.txtPageNo.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPageNo.Location = new System.Drawing.Point(162, 9);
            this.txtPageNo.MaxLength = 4;
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Size = new System.Drawing.Size(30, 21);
            this.txtPageNo.TabIndex = 4;
            this.txtPageNo.Leave += new System.EventHandler(this.txtPageNo_Leave);
            this.txtPageNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNo_KeyPress);
            this.txtPageNo.TextChanged += new System.EventHandler(this.txtPageNo_TextChanged);
            this.txtPageNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPageNo_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.Color.Transparent;
            this.btnGo.BackGroundImage = global::UserControls.Properties.Resources.r_btn_go;
            this.btnGo.Checked = false;
            this.btnGo.CheckedImage = null;
            this.btnGo.DisableImage = null;
            this.btnGo.GroupId = "";
            this.btnGo.Image = global::UserControls.Properties.Resources.r_btn_go;
            this.btnGo.Location = new System.Drawing.Point(194, 2);
            this.btnGo.MouseDownImage = global::UserControls.Properties.Resources.r_btn_go_down;
            this.btnGo.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_go_enter;
            this.btnGo.Name = "btnGo";
            this.btnGo.SingleCheck = false;
            this.btnGo.Size = new System.Drawing.Size(42, 33);
            this.btnGo.TabIndex = 8;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblNext
            // 
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.BackGroundImage = global::UserControls.Properties.Resources.r_btn_to_right;
            this.lblNext.Checked = false;
            this.lblNext.CheckedImage = null;
            this.lblNext.DisableImage = null;
            this.lblNext.GroupId = "";
            this.lblNext.Image = global::UserControls.Properties.Resources.r_btn_to_right;
            this.lblNext.Location = new System.Drawing.Point(103, 4);
            this.lblNext.MouseDownImage = global::UserControls.Properties.Resources.r_btn_to_right_down;
            this.lblNext.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_to_right_enter;
            this.lblNext.Name = "lblNext";
            this.lblNext.SingleCheck = false;
            this.lblNext.Size = new System.Drawing.Size(34, 28);
            this.lblNext.TabIndex = 7;
            this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // lblPre
            // 
            this.lblPre.BackColor = System.Drawing.Color.Transparent;
            this.lblPre.BackGroundImage = global::UserControls.Properties.Resources.r_btn_to_left;
            this.lblPre.Checked = false;
            this.lblPre.CheckedImage = null;
            this.lblPre.DisableImage = null;
            this.lblPre.GroupId = "";
            this.lblPre.Image = global::UserControls.Properties.Resources.r_btn_to_left;
            this.lblPre.Location = new System.Drawing.Point(3, 4);
            this.lblPre.MouseDownImage = global::UserControls.Properties.Resources.r_btn_to_left_down;
            this.lblPre.MouseEnterImage = global::UserControls.Properties.Resources.r_btn_to_left_enter;
            this.lblPre.Name = "lblPre";
            this.lblPre.SingleCheck = false;
            this.lblPre.Size = new System.Drawing.Size(34, 28);
            this.lblPre.TabIndex = 6;
            this.lblPre.Click += new System.EventHandler(this.lblPre_Click);
            // 
            // PageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(72)))), ((int)(((byte)(111)))));
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPre);
            this.Controls.Add(this.txtPageNo);
            this.Controls.Add(this.lblLineA);
            this.Controls.Add(this.lblPageCount);
            this.Controls.Add(this.lblPageNo);
            this.Name = "PageControl";
            this.Size = new System.Drawing.Size(249, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FixFontLabel lblPageNo;
        private FixFontLabel lblLineA;
        private FixFontLabel lblPageCount;
        private System.Windows.Forms.TextBox txtPageNo;
        private ButtonLabel lblPre;
        private ButtonLabel lblNext;
        private ButtonLabel btnGo;
    }
}
