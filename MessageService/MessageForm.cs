/*
 * Shows a borderless modal confirmation dialog and returns the user's choice. The static Show
 * builds a MessageForm, fills in title and message, then calls InitButton, InitDefaultButton and
 * InitIcon with the caller's options before showing it modally. OK and Cancel each set
 * DialogResult and close the form. The three title-panel mouse handlers share mMoving and mPoint
 * so the frameless window can be dragged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace MessageService
{
    public partial class MessageForm : Form
    {
        public MessageForm()
        {
            InitializeComponent();
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseMove);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrTitle_MouseUp);
            // The file name passed on is built from the form's Name, giving "MessageForm.xml".
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");
        }
        public void InitButton(MessageBoxIcon icon)
        {
            // Information, Warning and Error share values with Asterisk, Exclamation and Hand, so
            // these dialogs show only OK, moved to Cancel's position; Question and None keep both
            // buttons.
            switch (icon)
            {
                case MessageBoxIcon.Information:
                case MessageBoxIcon.Warning:
                case MessageBoxIcon.Error:
                    {
                        this.btnOK.Left = this.btnCancel.Left;
                        this.btnCancel.Visible = false;
                        break;
                    }
            }
        }
        public void InitDefaultButton(MessageBoxDefaultButton button)
        {
            // Any value other than Button1, including Button3, focuses Cancel.
            if (button == MessageBoxDefaultButton.Button1)
            {
                this.btnOK.Focus();
            }
            else
            {
                this.btnCancel.Focus();
            }
        }
        public void InitIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    this.picMark.Image = Properties.Resources.pic_information;
                    break;
                case MessageBoxIcon.Exclamation:
                    this.picMark.Image = Properties.Resources.pic_warning;
                    break;
                case MessageBoxIcon.Hand:
                    this.picMark.Image = Properties.Resources.pic_error;
                    break;
                case MessageBoxIcon.Question:
                    this.picMark.Image = Properties.Resources.pic_question;
                    break;
            }
        }
        public static DialogResult Show(Form onwer, string message, string title, MessageBoxIcon icon)
        {
            return Show(onwer, message, title, icon, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(Form onwer, string message, string title, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            MessageForm form = new MessageForm();
            form.Text = title;
            form.lblMessage.Text = message;
            form.InitButton(icon);
            form.InitDefaultButton(defaultButton);
            form.InitIcon(icon);
            // ShowDialog blocks until a button closes the form, and a form shown modally is not
            // disposed by Close, hence the explicit Dispose.
            DialogResult result = form.ShowDialog(onwer);
            form.Dispose();
            return result;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void ctrTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click position inside the title panel so that later moves can
                // subtract it from the cursor's screen position.
                mPoint = new Point(-e.X, -e.Y);
                mMoving = true;
            }
        }
        private void ctrTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMoving)
            {
                // Example: grabbed at (30, 10) with the cursor at screen (500, 300), the form
                // moves to (470, 290).
                Point location = MousePosition;
                location.Offset(mPoint.X, mPoint.Y);
                this.Location = location;
            }
        }
        private void ctrTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Only releasing the left button ends a drag, matching the press that started it in
            // ctrTitle_MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                mMoving = false;
            }
        }
    }
}
