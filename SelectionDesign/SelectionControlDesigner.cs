/*
 * Tells the forms designer how a control may be resized, based on a boolean property of the
 * component looked up by a name from StringResources. When that property is false, the control can
 * be moved and sized on all four edges; when true, only its top and bottom edges resize. If no
 * such property exists, the base rules stand.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace SelectionDesign
{
    internal class SelectionControlDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules rules = base.SelectionRules;
                PropertyDescriptor property = TypeDescriptor.GetProperties(Component)[StringResources.Default2.MsiydBXHBZ(94956)];
                if (property != null)
                {
                    bool enabled = (bool)property.GetValue(Component);
                    if (!enabled)
                    {
                        rules = SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
                    }
                    else
                    {
                        rules = SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable | SelectionRules.BottomSizeable;
                    }
                }
                return rules;
            }
        }
    }
}
