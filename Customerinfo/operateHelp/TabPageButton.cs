/*
 * Turns a PictureBox into a three-state image button whose frames are cut from one vertical image
 * strip at the control's size. Frame 0 is the resting look, frame 1 the hover look, and frame 2
 * the pressed or selected look. The mouse overrides swap frames and leave frame 2 alone on hover
 * changes. A left release inside the bounds raises ButtonClick. SetSelectedStatus and
 * SetUnSelectedStatus pin or clear frame 2 together with the Selected flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 图片按钮
    /// </summary>
    public partial class TabPageButton : PictureBox
    {
        #region 事件

        /// <summary>
        /// 单击按钮执行的事件
        /// </summary>
        public event EventHandler ButtonClick;

        #endregion

        #region 公共变量

        /// <summary>
        /// 图片集合
        /// </summary>
        internal ImageCollection StateImages;

        /// <summary>
        /// 按钮背景色
        /// </summary>
        private Color backColor;

        /// <summary>
        /// 按钮是否处于被选中的状态
        /// </summary>
        public bool Selected;

        #endregion

        #region 构造函数

        /// <summary>
        /// 图片按钮 
        /// </summary>
        public TabPageButton()
        {
            //初始化图片集合
            StateImages = new ImageCollection();
            Selected = false;
            InitializeComponent();
            //按钮初始化
            BackColor = Color.Transparent;
            ForeColor = System.Drawing.Color.FromArgb(16, 16, 16);
            // This runs after InitializeComponent, so frames are cut at the designer size. The
            // strip needs at least three frames of that size for the indexes used below.
            CreateImages(Properties.Resources.TabPageButtonImages, 2);
            Image = StateImages.Images[0];
        }

        #endregion

        #region 属性

        /// <summary>
        /// 按钮当前显示的图片
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }

        #endregion

        #region 公共方法

        public void CreateImages(Image img, int orderType)
        {
            StateImages = new ImageCollection();
            // Frames are cut at the size the control has when this is called. For example, an
            // 80x30 button reads an 80x90 strip as three frames.
            StateImages.ImageSize = new Size(Width, Height);
            Image refImage = img;
            StateImages.AddImageStripVertical(refImage);
        }

        /// <summary>
        /// 设置为已选中状态
        /// </summary>
        public void SetSelectedStatus()
        {
            Image = StateImages.Images[2];
            // Selected is what OnMouseUp falls back to after a press is released outside the
            // button.
            Selected = true;
        }

        /// <summary>
        /// 设置为未被选中的状态下跳转时的状态
        /// </summary>
        public void SetUnSelectedStatus()
        {
            Image = StateImages.Images[0];
            Selected = false;
        }

        #endregion

        #region 重载

        #region 鼠标事件

        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // While frame 2 shows, the hover frame is skipped and the base MouseEnter event is not
            // raised either.
            if (Image != StateImages.Images[2])
                base.OnMouseEnter(e);
            else
                return;
            Image = StateImages.Images[1];
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // A selected or pressed button keeps frame 2 when the pointer leaves, and MouseLeave
            // is not raised.
            if (Image != StateImages.Images[2])
                base.OnMouseLeave(e);
            else
                return;
            Image = StateImages.Images[0];
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bool isLeftClick = e.Button == MouseButtons.Left;
            // Only the left button shows the pressed frame; other buttons just raise the base
            // event.
            if (!isLeftClick)
                return;
            Image = StateImages.Images[2];
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool isLeftClick = e.Button == MouseButtons.Left;
            if (!isLeftClick)
                return;
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // e.X and e.Y are client coordinates, so this checks that the release happened over
            // the button itself.
            if (rect.Contains(new Point(e.X, e.Y)))
            {
                Image = StateImages.Images[2];
                // This path shows frame 2 but leaves Selected unchanged.
                ButtonClickAction();
                return;
            }
            // Dragging off before release cancels the click. An unselected button returns to frame
            // 0, and a selected one stays on frame 2.
            Image = Selected ? StateImages.Images[2] : StateImages.Images[0];
        }

        #endregion

        #endregion

        #region 私有方法

        /// <summary>
        /// 单击按钮执行的事件
        /// </summary>
        private void ButtonClickAction()
        {
            // With no subscribers the click is dropped without any effect.
            if (ButtonClick == null)
                return;
            //执行按钮单击执行的事件
            this.ButtonClick(this, System.EventArgs.Empty);
        }

        #endregion
    }
}
