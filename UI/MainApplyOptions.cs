/*
 * Edits two boolean settings: auto-run at startup and close-to-tray. The real check boxes are
 * hidden. Clicking the picture box beside one flips it, and its CheckedChanged handler swaps the
 * picture's image. Load copies Settings.Default into the check boxes, and only the confirm button
 * writes them back.
 */
using System;
using System.Windows.Forms;
using System.Management;
using Util;
using UI.Properties;
using System.Drawing;


namespace UI
{
    /// <summary>
    /// 基本设置
    /// </summary>
    public partial class MainApplyOptions : BaseForm
    {
        public MainApplyOptions()
        {
            InitializeComponent();
            FormControlsSetting.SetFormControls(this, Name + ".xml");
            // The title comes from message M031 and replaces the designer text.
            Text = MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M031, null);
        }
        private void ApplyOptions_Load(object sender, EventArgs e)
        {
            // Assigning false to an unchecked box raises no CheckedChanged, so the picture keeps
            // its not-checked background image.
            this.chkStartWithWin.Checked = Properties.Settings.Default.IsChkAutoRun;//是否开机运行
            this.chkToTray.Checked = Properties.Settings.Default.IsChkCloseToTray;//是否关闭至托盘
        }
        private void btnCannel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // OK is returned only when auto-run changed; a change to close-to-tray alone still
            // returns Cancel, although it is stored below.
            if (Properties.Settings.Default.IsChkAutoRun == this.chkStartWithWin.Checked)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            Properties.Settings.Default.IsChkAutoRun = this.chkStartWithWin.Checked;
            Properties.Settings.Default.IsChkCloseToTray = this.chkToTray.Checked;
            Close();
        }
        #region 是否开机运行
        private void picStartWithWin_Click(object sender, EventArgs e)
        {
            chkStartWithWin.Checked = !chkStartWithWin.Checked;
        }
        #endregion
        #region 是否关闭至托盘
        private void picToTray_Click(object sender, EventArgs e)
        {
            chkToTray.Checked = !chkToTray.Checked;
        }
        #endregion
        #region CheckedChangedEvent
        private void chkStartWithWin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkStartWithWin.Checked == true)
            {
                // The Image draws over the not-checked BackgroundImage set in the designer.
                this.picStartWithWin.Image = Resources.r_chk_checked;
            }
            else
            {
                this.picStartWithWin.Image = Resources.r_chk_notchecked;
            }
        }
        private void chkToTray_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkToTray.Checked == true)
            {
                this.picToTray.Image = Resources.r_chk_checked;
            }
            else
            {
                this.picToTray.Image = Resources.r_chk_notchecked;
            }
        }
        #endregion
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without writing to Settings.Default, the same as cancel.
            Close();
        }
    }
}
