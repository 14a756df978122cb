/*
 * Lets the user pick one of five balloon styles, set its angle and type a caption for Manager's
 * current anime, redrawing the first frame after each change. clickedInfo holds the style being
 * built, and style clicks, clear and OK pass it to Manager.SetText. The angle is written straight
 * into the anime's text object. The controls are filled only when FormLoad is called, since
 * InitializeComponent wires no Load handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UserControls;
using ButtonLabel = UserControls.ButtonLabel;
using Info;
using Services.Manager;
using Factory;
using DataManager.Bean;
using Services;
using MessageService;
using Util;

namespace UI
{
	public class EditTextForm : BaseForm
	{
		private IContainer components;
		private Panel pnlText;
		private Label lblText;
		private SeekBar skbAngle;
		private Label lblAngle;
		private ButtonLabel btnClearText;
		private ButtonLabel btnOk;
		private RichTextBox richTextBox;
		private TextView textView1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			TextInfo textInfo1 = new TextInfo();
			this.pnlText = new Panel();
			this.richTextBox = new RichTextBox();
			this.textView1 = new TextView();
			this.btnOk = new ButtonLabel();
			this.btnClearText = new ButtonLabel();
			this.lblAngle = new Label();
			this.skbAngle = new SeekBar();
			this.lblText = new Label();
			this.pnlText.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlText
			// 
			this.pnlText.BackColor = Color.FromArgb(66, 127, 183);
			this.pnlText.Controls.Add(this.richTextBox);
			this.pnlText.Controls.Add(this.textView1);
			this.pnlText.Controls.Add(this.btnOk);
			this.pnlText.Controls.Add(this.btnClearText);
			this.pnlText.Controls.Add(this.lblAngle);
			this.pnlText.Controls.Add(this.skbAngle);
			this.pnlText.Controls.Add(this.lblText);
			this.pnlText.Location = new Point(1, 2);
			this.pnlText.Name = "pnlText";
			this.pnlText.Size = new Size(505, 419);
			this.pnlText.TabIndex = 0;
			// 
			// richTextBox
			// 
			this.richTextBox.Location = new Point(41, 145);
			this.richTextBox.MaxLength = 80;
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.Size = new Size(333, 48);
			this.richTextBox.TabIndex = 23;
			this.richTextBox.Text = "";
			this.richTextBox.Enter += new EventHandler(this.richTextBox_Enter);
			this.richTextBox.Leave += new EventHandler(this.richTextBox_Leave);
			// 
			// textView1
			// 
			this.textView1.BackColor = Color.FromArgb(66, 127, 183);
			this.textView1.Location = new Point(11, 220);
			this.textView1.Name = "textView1";
			this.textView1.Size = new Size(477, 99);
			this.textView1.TabIndex = 24;
			this.textView1.TextInfo = textInfo1;
			this.textView1.itemClick += new TextView.TextClickEventHandler(this.textView1_itemClick);
			// 
			// btnOk
			// 
			this.btnOk.BackColor = Color.Transparent;
			this.btnOk.BackGroundImage = global::UI.Properties.Resources.r_btn_confirm;
			this.btnOk.Checked = false;
			this.btnOk.CheckedImage = null;
			this.btnOk.DisableImage = null;
			this.btnOk.GroupId = "";
			this.btnOk.Image = global::UI.Properties.Resources.r_btn_confirm;
			this.btnOk.Location = new Point(380, 155);
			this.btnOk.MouseDownImage = global::UI.Properties.Resources.r_btn_confirm_down;
			this.btnOk.MouseEnterImage = global::UI.Properties.Resources.r_btn_confirm_enter;
			this.btnOk.Name = "btnOk";
			this.btnOk.SingleCheck = false;
			this.btnOk.Size = new Size(90, 33);
			this.btnOk.TabIndex = 20;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// btnClearText
			// 
			this.btnClearText.BackColor = Color.Transparent;
			this.btnClearText.BackGroundImage = global::UI.Properties.Resources.r_btn_clear_text;
			this.btnClearText.Checked = false;
			this.btnClearText.CheckedImage = null;
			this.btnClearText.DisableImage = null;
			this.btnClearText.GroupId = "";
			this.btnClearText.Image = global::UI.Properties.Resources.r_btn_clear_text;
			this.btnClearText.Location = new Point(11, 355);
			this.btnClearText.MouseDownImage = global::UI.Properties.Resources.r_btn_clear_text_down;
			this.btnClearText.MouseEnterImage = global::UI.Properties.Resources.r_btn_clear_text_enter;
			this.btnClearText.Name = "btnClearText";
			this.btnClearText.SingleCheck = false;
			this.btnClearText.Size = new Size(123, 43);
			this.btnClearText.TabIndex = 18;
			this.btnClearText.Click += new EventHandler(this.btnClearText_Click);
			// 
			// lblAngle
			// 
			this.lblAngle.BackColor = Color.Transparent;
			this.lblAngle.Image = global::UI.Properties.Resources.r_lbl_angle;
			this.lblAngle.Location = new Point(50, 92);
			this.lblAngle.Name = "lblAngle";
			this.lblAngle.Size = new Size(46, 21);
			this.lblAngle.TabIndex = 17;
			this.lblAngle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// skbAngle
			// 
			this.skbAngle.BackColor = Color.Transparent;
			this.skbAngle.Enable = true;
			this.skbAngle.Location = new Point(102, 96);
			this.skbAngle.Maximum = 100;
			this.skbAngle.Minimum = 0;
			this.skbAngle.Name = "skbAngle";
			this.skbAngle.Size = new Size(259, 17);
			this.skbAngle.TabIndex = 1;
			this.skbAngle.Value = 0;
			this.skbAngle.ValueChanged += new EventHandler(this.skbAngle_ValueChanged);
			// 
			// lblText
			// 
			this.lblText.Image = global::UI.Properties.Resources.r_pic_text_instruction;
			this.lblText.Location = new Point(5, 3);
			this.lblText.Name = "lblText";
			this.lblText.Size = new Size(495, 52);
			this.lblText.TabIndex = 0;
			// 
			// EditTextForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 11F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(550, 514);
			this.Controls.Add(this.pnlText);
			this.Name = "EditTextForm";
			this.Text = "EditTextForm";
			this.pnlText.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private AnimationFaceEditService textEditService = new AnimationFaceEditService();

		/// <summary>
		/// Hint shown in an empty caption box: Enter clears it, Leave restores it, and OK stores it
		/// as an empty caption.
		/// </summary>
		private static string message = MessageOutput.GetMessageById(MessageOutput.M043);

		private List<TextInfo> textList = new List<TextInfo>();
		private TextInfo clickedInfo = new TextInfo();

		public EditTextForm()
		{
			InitializeComponent();
			FormControlsSetting.SetFormControls(this, this.Name + ".xml");
		}

		public void FormLoad()
		{
			initTexts();
			SetSeekBar();
			// OK without a new style click keeps the anime's current balloon.
			this.clickedInfo = Manager.GetAnime().text;
			if (!string.IsNullOrEmpty(Manager.GetAnime().text.text))
			{
				this.richTextBox.Text = Manager.GetAnime().text.text;
			}
			if (string.IsNullOrEmpty(this.richTextBox.Text))
			{
				this.richTextBox.Text = EditTextForm.message;
			}
		}

		private void initTexts()
		{
			// Builds entries with ids "0" to "4" from TextFactory entries 0 to 4.
			for (int i = 0; i < 5; i++)
			{
				TextInfo textInfo = new TextInfo();
				TextFactory.TextValue text = TextFactory.GetText(i);
				textInfo.id = i.ToString();
				textInfo.path = text.path;
				textInfo.locatePoint = text.point;
				textInfo.realHeight = text.realHeight;
				textInfo.realWidth = text.realWidth;
				textInfo.textColor = text.color.ToString();
				this.textList.Add(textInfo);
			}
			this.textView1.setTextItems(this.textList);
			this.richTextBox.Font = new Font("宋体", 14f);
			this.richTextBox.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			// Widens the seek bar range from the designer's 0–100 to 0–360.
			this.skbAngle.Maximum = 360;
		}

		private void SetSeekBar()
		{
			// The default style takes no angle, so the bar is zeroed and disabled; any other style
			// shows the anime's stored angle.
			if (!Manager.GetAnime().text.id.Equals(TextFactory.TEXT_DEFAULT))
			{
				this.skbAngle.Value = Manager.GetAnime().text.angle;
				this.skbAngle.Enable = true;
			}
			else
			{
				this.skbAngle.Value = 0;
				this.skbAngle.Enable = false;
			}
		}

		private void textView1_itemClick(object sender, TextView.TextEventArgs e)
		{
            // With no style on the anime, the selection is reset to the default id and an empty
            // path, so the check below treats any click as a change.
            if ((Manager.GetAnime() == null) || (Manager.GetAnime().text == null) || string.IsNullOrEmpty(Manager.GetAnime().text.id))
            {
                clickedInfo.id = TextFactory.TEXT_DEFAULT;
				clickedInfo.path = string.Empty;
			}
			// Clicking the style already selected, matched by path, changes nothing.
			if (e.infoArg.path != clickedInfo.path)
			{
				clickedInfo.id = e.infoArg.id;
				clickedInfo.path= e.infoArg.path;
				clickedInfo.locatePoint = e.infoArg.locatePoint;
				clickedInfo.realHeight = e.infoArg.realHeight;
				clickedInfo.realWidth = e.infoArg.realWidth;
				clickedInfo.textColor = e.infoArg.textColor;
				// Every flag is cleared and the list reloaded before the selection is marked, so
				// only one item shows as selected.
				ClearAllMark();
				clickedInfo.isSecected = true;
				this.textView1.setTextItem(clickedInfo, e.index);
				Manager.SetText(clickedInfo);
				Manager.ShowFirstBitmap();
				// Runs after SetText so the bar follows the new style's id.
				SetSeekBar();
			}
		}

		private void ClearAllMark()
		{
			foreach (TextInfo current in this.textList)
			{
				current.isSecected = false;
			}
			this.textView1.setTextItems(this.textList);
		}

		private void skbAngle_ValueChanged(object sender, EventArgs e)
		{
			TextInfo text = Manager.GetAnime().text;
			// Changes the text object in place, so no SetText call is needed before redrawing.
			text.angle = this.skbAngle.Value;
			AnimeManager.GetInstance().ShowFirstBitmap();
		}

		private void btnClearText_Click(object sender, EventArgs e)
		{
			this.clickedInfo = new TextInfo();
			AnimeManager.GetInstance().SetText(new TextInfo());
			AnimeManager.GetInstance().ShowFirstBitmap();
			this.SetSeekBar();
		}

		/// <summary>
		/// Stores the caption with line breaks removed, so two typed lines "ab" and "cd" become
		/// "abcd". It also stores the box's font name, then hands the selection to Manager.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// The hint text is no caption.
			this.clickedInfo.text = this.richTextBox.Text.Equals(EditTextForm.message) ? "" : this.richTextBox.Text.Replace("\n", "");
			this.clickedInfo.font = this.richTextBox.Font.Name;
			Manager.SetText(clickedInfo);
			AnimeManager.GetInstance().ShowFirstBitmap();
		}

		private void richTextBox_Leave(object sender, EventArgs e)
		{
			if (this.richTextBox.Text.Length <= 0)
			{
				this.richTextBox.Text = EditTextForm.message;
			}
		}

		private void richTextBox_Enter(object sender, EventArgs e)
		{
			if (this.richTextBox.Text.Equals(EditTextForm.message))
			{
				this.richTextBox.Clear();
			}
		}
	}
}
