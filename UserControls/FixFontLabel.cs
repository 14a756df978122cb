/*
 * A label that pins its font face: each font assigned through Font keeps its size, style and unit
 * but is rebuilt with the face in fixFontName and a fixed character set byte. If AllowFixFont is
 * false, the font is used as given.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
	/// <summary>
	/// FixFontLabel の概要の説明です。
	/// </summary>
	public class FixFontLabel : System.Windows.Forms.Label
	{
		private bool allowFix = true;
		private string fixFontName = "NSimSun";

		[Description(" ユーザーがフォントを固定することができるかどうかを示す値を取得または設定します。"),DefaultValue(true)]
		public bool AllowFixFont
		{
			set{allowFix = value;}
			get{return allowFix;}
		}

		public FixFontLabel()
		{
			// "NSimSun" を固定フォントになるように assign
			base.Font = new Font(fixFontName ,Font.Size ,Font.Style, Font.Unit, (byte)134);
		}

		public override Font Font 
		{
			get 
			{
				return base.Font;
			}
			set 
			{
				SetLabelFont(value);
				return;
			}
		}

		private void SetLabelFont(Font newFont)
		{
			// A null assignment is ignored, leaving the current font in place.
			if (newFont == null)
			{
				return;
			}
			
			if (allowFix)
			{
				base.Font = new Font(fixFontName, newFont.Size,  newFont.Style, newFont.Unit, (byte)134);
			}
			else
			{
				base.Font = newFont;
			}

			return;
		}
	}
}
