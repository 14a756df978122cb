using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace MessageService
{
    partial class MessageForm
    {
        private bool mMoving;
        private Point mPoint;
        private IContainer components;
        private Label lblMessage;
        private PictureBox picMark;
        private Panel pnlTitle;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.picMark = new PictureBox();
            this.pnlTitle = new Panel();
            this.btnCancel = new ButtonLabel();
            this.btnOK = new ButtonLabel();
            ((ISupportInitialize)this.picMark).BeginInit();
            base.SuspendLayout();
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("NSimSun", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblMessage.ForeColor = SystemColors.ControlLight;
            this.lblMessage.Location = new Point(0x48, 100);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(0xe4, 0x74);
            this.lblMessage.TabIndex = 1;
            this.picMark.BackColor = Color.Transparent;
            this.picMark.Location = new Point(0x12, 0x5e);
            this.picMark.Name = "picMark";
            this.picMark.Size = new Size(0x2c, 0x2d);
            this.picMark.TabIndex = 2;
            this.picMark.TabStop = false;
            this.pnlTitle.BackColor = Color.Transparent;
            this.pnlTitle.Location = new Point(2, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(314, 0x2a);
            this.pnlTitle.TabIndex = 3;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackGroundImage = Properties.Resources.btn_cancel;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedImage = null;
            this.btnCancel.DisableImage = null;
            this.btnCancel.GroupId = "";
            this.btnCancel.Image = Properties.Resources.btn_cancel;
            this.btnCancel.Location = new Point(0xb0, 0xe5);
            this.btnCancel.MouseDownImage = Properties.Resources.btn_cancel_down;
            this.btnCancel.MouseEnterImage = Properties.Resources.btn_cancel_enter;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SingleCheck = false;
            this.btnCancel.Size = new Size(90, 0x27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackGroundImage = Properties.Resources.btn_ok;
            this.btnOK.Checked = false;
            this.btnOK.CheckedImage = null;
            this.btnOK.DisableImage = null;
            this.btnOK.GroupId = "";
            this.btnOK.Image = Properties.Resources.btn_ok;
            this.btnOK.Location = new Point(0x34, 0xe5);
            this.btnOK.MouseDownImage = Properties.Resources.btn_ok_down;
            this.btnOK.MouseEnterImage = Properties.Resources.btn_ok_enter;
            this.btnOK.Name = "btnOK";
            this.btnOK.SingleCheck = false;
            this.btnOK.Size = new Size(90, 0x27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.message_box_bg;
            base.ClientSize = new Size(0x13e, 0x132);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.pnlTitle);
            base.Controls.Add(this.picMark);
            base.Controls.Add(this.lblMessage);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "MessageForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "确认";
            ((ISupportInitialize)this.picMark).EndInit();
            base.ResumeLayout(false);
        }
        private ButtonLabel btnOK;
        private ButtonLabel btnCancel;
    }
}
