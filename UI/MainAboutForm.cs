/*
 * Shows the about form, titled by message M033 with controls set from MainAboutForm.xml; its close
 * button closes it.
 */
using System;
using System.Windows.Forms;

using Util;
using MessageService;

namespace UI
{
    public partial class MainAboutForm : BaseForm
    {

		public MainAboutForm()
		{
			InitializeComponent();
			FormControlsSetting.SetFormControls(this, this.Name + ".xml");
			this.Text = MessageOutput.GetMessageById(MessageOutput.M033);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
