/*
 * Adds to the partial sign-in form a nested delegate type for methods taking no arguments and
 * returning nothing.
 */
using System.Windows.Forms;
using PopTable;

using operateHelp;
using System.Media;
using BasicInfo;

namespace Customerinfo
{
    public partial class frmLogin : FormBase 
    {
        /// <summary>
        /// Nested and public, so code outside the form refers to it as frmLogin.MyInvoke.
        /// </summary>
        public delegate void MyInvoke();
    }
}
