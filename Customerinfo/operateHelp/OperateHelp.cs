/*
 * Defines button styles that differ only in their artwork. Each subclass of BaseButton overrides
 * CreateImages to load one bitmap from the project's resources, build a new ImageCollection with a
 * fixed frame size, and cut the bitmap into frames stacked top to bottom. The result is stored in
 * the inherited ButtonImages. The constructors add nothing of their own, and when CreateImages
 * runs and how ButtonImages is drawn is decided by BaseButton.
 */
using System.Drawing;
using DevExpress.Utils;


namespace Customerinfo.operateHelp
{
    #region 任务视图按钮样式

    /// <summary>
    /// 按钮样式,删除记录
    /// </summary>
    public class DelRecordButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource19();
            // Assigning a new collection replaces whatever ButtonImages held before, so calling
            // this again does not pile up frames.
            ButtonImages = new ImageCollection();
            // ImageSize has to be set before the strip is added, because AddImageStripVertical
            // slices the source bitmap using this width and height; here each frame is 75 by 21
            // pixels.
            ButtonImages.ImageSize = new Size(75, 21);
            // Frames are taken as consecutive 21-pixel bands from the top, so a 75 by 63 bitmap
            // would give three frames at indices 0, 1 and 2.
            ButtonImages.AddImageStripVertical(im);
        }

        /// <summary>
        /// Relies wholly on BaseButton's constructor; the only setup specific to this style lives
        /// in CreateImages.
        /// </summary>
        public DelRecordButton()
            : base()
        {

        }
    }
    /// <summary>
    /// 按钮样式,提高优先级
    /// </summary>
    public class ToUpButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource04();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(34, 10);
            ButtonImages.AddImageStripVertical(im);
        }

        public ToUpButton()
            : base()
        {

        }
    }
    /// <summary>
    /// 按钮样式,降低优先级
    /// </summary>
    public class ToDownButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource03();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(34, 10);
            ButtonImages.AddImageStripVertical(im);
        }

        public ToDownButton()
            : base()
        {

        }
    }
    /// <summary>
    /// 按钮样式,删除任务
    /// </summary>
    public class DelTaskButton : BaseButton
    {

        protected override void CreateImages()
        {
            System.Drawing.Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource16();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(75, 21);
            ButtonImages.AddImageStripVertical(im);
        }

        public DelTaskButton()
            : base()
        {

        }
    }
    /// <summary>
    /// 联系QQ按钮样式
    /// </summary>
    public class ContactQQ : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource11();
            ButtonImages = new ImageCollection();
            // ContactQQ and BtnOk use the largest frame, 116 by 38, so their bitmaps are cut into
            // 38-pixel-tall bands.
            ButtonImages.ImageSize = new Size(116, 38);
            ButtonImages.AddImageStripVertical(im);
        }

        public ContactQQ()
            : base()
        {

        }
    }
    /// <summary>
    /// OK按钮样式
    /// </summary>
    public class BtnOk : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource10();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(116, 38);
            ButtonImages.AddImageStripVertical(im);
        }

        public BtnOk()
            : base()
        {

        }
    }
    /// <summary>
    /// 任务回笔按钮样式
    /// </summary>
    public class TaskHBBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource18();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(75, 21);
            ButtonImages.AddImageStripVertical(im);
        }

        public TaskHBBtn()
            : base()
        {

        }
    }
    /// <summary>
    /// 【任务视图】记录去重的Button样式
    /// </summary>
    public class RecordQCBtn : BaseButton
    {

        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource22();
            ButtonImages = new ImageCollection();
            ButtonImages.ImageSize = new Size(75, 21);
            ButtonImages.AddImageStripVertical(im);
        }

        public RecordQCBtn()
            : base()
        {

        }
    }
    /// <summary>
    /// 【任务视图】个数返反
    /// </summary>
    public class RecordGSFBtn : BaseButton
    {

        protected override void CreateImages()
        {
            Image im = Customerinfo.operateHelp.Properties.Resources.BitmapResource21();
            ButtonImages = new ImageCollection();
            // This is the only style with an 85-pixel frame width; its height of 21 matches the
            // other task-view buttons.
            ButtonImages.ImageSize = new Size(85, 21);
            ButtonImages.AddImageStripVertical(im);
        }

        /// <summary>
        /// As with the other styles, constructing the button adds nothing beyond the base
        /// constructor.
        /// </summary>
        public RecordGSFBtn()
            : base()
        {

        }
    }
    #endregion
}
