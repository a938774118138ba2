namespace Customerinfo.operateHelp
{
    partial class TabPageButton
    {
        private void InitializeComponent()
        {
            this.Name = "TabPageButton";
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        }
    }
}
