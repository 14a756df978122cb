/*
 * A text box that drops cut, copy, paste and context-menu window messages before the base text box
 * sees them. Clipboard transfers and the right-click menu therefore never act on its text, while
 * all other messages are handled normally.
 */
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// TextBoxPassword の概要の説明です。
    /// </summary>
    public class TextBoxPassword : System.Windows.Forms.TextBox
    {
        protected override void WndProc(ref Message m)
        {
            const int WM_CUT = 768;
            const int WM_CONTEXTMENU = 123;
            const int WM_COPY = 769;
            const int WM_PASTE = 770;

            // この処理で Ctrl+C Ctrl+V Ctrl+X Shift+Del Shift+Ins のｵﾍﾟﾚｰｼｮﾝをｶｯﾄする。
            if ((m.Msg != WM_CUT) && (m.Msg != WM_CONTEXTMENU) && (m.Msg != WM_COPY) && (m.Msg != WM_PASTE))
            {
                base.WndProc(ref m);
            }
            return;
        }
    }
}
