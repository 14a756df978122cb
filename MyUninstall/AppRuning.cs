/*
 * Borderless dialog whose OK and close buttons both just close it; after the designer layout, the
 * form's Name plus ".xml" is passed to Util.FormControlsSetting.SetFormControls. With no title
 * bar, the mouse handlers drag the form: mouse-down records an offset and sets mMoving, mouse-move
 * repositions the form while it is set, and mouse-up clears it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using UserControls;

namespace MyUninstall
{
    public partial class AppRuning : Form
    {
        /// <summary>
        /// 菜单移动标示
        /// </summary>
        private bool mMoving;
        /// <summary>
        /// 菜单移动准备坐标点
        /// </summary>
        private Point mPoint;

        public AppRuning()
        {
            InitializeComponent();
            Util.FormControlsSetting.SetFormControls(this, this.Name + ".xml");
        }

        private void lblOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonLabel1_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// 标题上按下鼠标
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ctrTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Negated click point inside the form; adding it to the screen cursor yields the
                // form's top-left, e.g. click (40, 10) with cursor (500, 300) gives (460, 290).
                mPoint = new Point(-e.X, -e.Y);
                mMoving = true;
            }
        }

        /// <summary>
        /// 标题上移动鼠标
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ctrTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMoving)
            {
                // Screen coordinates are used because e.X and e.Y are relative to the form being
                // moved.
                Point newScreen = Control.MousePosition;
                newScreen.Offset(mPoint.X, mPoint.Y);
                this.Location = newScreen;
            }
        }
        
        /// <summary>
        /// 标题上抬起鼠标
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ctrTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left release ends the drag, matching the left-only start.
                mMoving = false;
            }
        }

    }
}
