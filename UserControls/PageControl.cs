/*
 * Splits ItemCount items into pages of PageItemCount and lets the user move between them with
 * previous and next buttons or by typing a page number and pressing Go or Enter. Setting either
 * count recomputes the page count, pulls the current page back into range and hides the control
 * when there are no pages. Every page change goes through the PageNo setter, which ignores values
 * outside 1..PageCount or equal to the current page, and otherwise updates the label and raises
 * PageNoChanged. A handler then reads StartIndex and EndIndex to load one page. The text box
 * filters typed keys to digits and clamps its value when focus leaves it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace UserControls
{
    public partial class PageControl : UserControl
    {
        Regex digitsOnly = new Regex("^[0-9]+$");
        int itemCount;
        int pageCount;
        int pageItemCount = 12;
        int pageNo = 1;

        public PageControl()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public int ItemCount
        {
            set
            {
                this.itemCount = value;
                this.OnPageInit();
            }
            get
            {
                return this.itemCount;
            }
        }

        /// <summary>
        /// 每个页面显示的记录数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public int PageItemCount
        {
            set
            {
                this.pageItemCount = value;
                this.OnPageInit();
            }
            get
            {
                return this.pageItemCount;
            }
        }

        /// <summary>
        /// 设置或返回当前页号
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public int PageNo
        {
            set
            {
                // Out-of-range values are dropped rather than clamped. On page 1, lblPre's PageNo
                // -= 1 asks for 0 and nothing happens.
                if (value > 0 && value <= this.pageCount && value != this.pageNo)
                {
                    this.pageNo = value;
                    this.OnPageNoChanged(new EventArgs());
                }
            }
            get
            {
                return this.pageNo;
            }
        }

        /// <summary>
        /// 返回总页数
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int PageCount
        {
            get
            {
                return this.pageCount;
            }
        }

        /// <summary>
        /// 返回当前页的开始记录索引
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int StartIndex
        {
            get
            {
                if (this.pageItemCount <= 0 || this.pageNo <= 0)
                {
                    return 0;
                }
                else
                {
                    // Zero-based index of the first item. With 12 items per page, page 3 starts at
                    // (3 - 1) * 12 = 24.
                    return (this.pageNo - 1) * this.PageItemCount;
                }
            }
        }

        /// <summary>
        /// 返回当前页的结束记录索引
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int EndIndex
        {
            get
            {
                // The end is exclusive and is capped at ItemCount. With 25 items on page 3, 24 +
                // 12 = 36 is at least 25, so 25 is returned, giving one item.
                if (this.StartIndex + this.PageItemCount >= this.ItemCount)
                {
                    return this.ItemCount;
                }
                else
                {
                    return this.StartIndex + this.PageItemCount;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        public event EventHandler PageNoChanged;

        private String inText;

        private bool isKeyPress = false;

        /// <summary>
        /// 当当前页号发生变化时触发，可以根据 StartIndex 和 EndIndex 查询一页数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPageNoChanged(EventArgs e)
        {
            if(this.txtPageNo.Text.Equals(this.pageNo))
            {
                return;
            }
            this.lblPageNo.Text = this.pageNo.ToString();

            if (this.PageNoChanged != null)
            {
                this.PageNoChanged(this, e);
            }
        }

        /// <summary>
        /// 根据 ItemCount 和 PageItemCount 计算总页数
        /// </summary>
        protected virtual void OnPageInit()
        {
            // Rounds up. 25 items at 12 per page gives 25 / 12 + 1 = 3 pages, while 24 items gives
            // 2. When pageItemCount is 0 or less, pageCount keeps its previous value.
            if (this.pageItemCount > 0)
            {
                if (this.ItemCount % this.pageItemCount != 0)
                {
                    this.pageCount = this.itemCount / this.pageItemCount + 1;
                }
                else
                {
                    this.pageCount = this.itemCount / this.pageItemCount;
                }
            }
            // When pageCount drops to 0, the setter rejects 0, so pageNo keeps its old value while
            // the control is hidden.
            if (this.pageCount < this.pageNo)
            {
                this.PageNo = this.pageCount;
            }
            this.lblPageCount.Text = this.pageCount.ToString();
            this.Visible = this.pageCount > 0;
        }

        private void lblPre_Click(object sender, EventArgs e)
        {
            this.PageNo -= 1;
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            this.PageNo += 1;
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // Text that is no number, such as pasted letters, leaves the page as it is.
            if (this.digitsOnly.IsMatch(this.txtPageNo.Text))
            {
                this.PageNo = int.Parse(this.txtPageNo.Text);
            }
        }

        private void txtPageNo_TextChanged(object sender, EventArgs e)
        {
            // Only text changes that follow a KeyPress are checked. Text set by code, such as the
            // restore below or the clamping in Leave, passes through untouched.
            if (!this.isKeyPress)
            {
                return;
            }
            this.isKeyPress = false;
            int cursorPosi = this.txtPageNo.SelectionStart;
            // An empty box is allowed so the user can delete all digits. Other non-digit text is
            // replaced by the text saved in KeyPress, and the cursor moves back one place to where
            // the rejected character was typed.
            if (!this.digitsOnly.IsMatch(this.txtPageNo.Text) && this.txtPageNo.Text != String.Empty)
            {
                this.txtPageNo.Text = this.inText;
                this.txtPageNo.SelectionStart = cursorPosi - 1;
            }
        }

        private void txtPageNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.isKeyPress = true;
            // Saves the text as it was before this key changes it, so TextChanged can restore it.
            this.inText = this.txtPageNo.Text;
        }


        private void txtPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, moving focus to btnGo first raises txtPageNo's Leave, which
            // clamps the text to the page range before btnGo_Click parses it.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnGo.Focus();
                btnGo_Click(null, null);
            }
        }

        private void txtPageNo_Leave(object sender, EventArgs e)
        {
            // Empty or non-numeric text is left for btnGo_Click, which ignores it.
            if (!this.digitsOnly.IsMatch(this.txtPageNo.Text) || this.txtPageNo.Text == string.Empty)
            {
                return;
            }
            // Clamps into 1..PageCount. With 3 pages, "7" becomes "3" and "0" becomes "1".
            if(Int32.Parse(this.txtPageNo.Text) > this.pageCount)
            {
                this.txtPageNo.Text = this.pageCount.ToString();
            }
            else if(Int32.Parse(this.txtPageNo.Text) <= 0)
            {
                this.txtPageNo.Text = "1";
            }
        }

    }
}
