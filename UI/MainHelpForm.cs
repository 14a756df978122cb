/*
 * Shows the help form, titled by message M032 with controls set from MainHelpForm.xml; its close
 * button is the only wired action.
 */
using System;
using System.Windows.Forms;

using Util;
using UserControls;
using MessageService;
using AutoUpdate;

namespace UI
{
    public partial class MainHelpForm : BaseForm
    {

		public MainHelpForm()
		{
			InitializeComponent();
			FormControlsSetting.SetFormControls(this, this.Name + ".xml");
			this.Text = MessageOutput.GetMessageById(MessageOutput.M032);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
