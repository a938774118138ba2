/*
 * Limits how a control can be resized on the design surface, based on a boolean property of the
 * designed component. The SelectionRules getter fetches the component and looks up a property
 * whose name comes from StringResources.Default2. It then reads that property's value through
 * small static helpers that take and return object and cast inside.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
namespace ControlSelection
{
    // Requires reference to System.Design
    internal partial class SelectionRulesDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules rules = base.SelectionRules;

                // The string indexer yields null when the component has no property of that name,
                // so the base rules are then kept unchanged.
                var property = (PropertyDescriptor)GetPropertyByName(GetProperties(GetComponent(this)), BoxValue(94956));
                if (property != null)
                {
                    // The cast assumes the property holds a bool; when true, left and right
                    // handles are withheld so only height can change.
                    if ((bool)GetPropertyValue(property, GetComponent(this)))
                    {
                        rules = SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable |
                                   SelectionRules.BottomSizeable;
                    }
                    else
                    {
                        // When false, all four edges are sizeable.
                        rules = SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable |
                                   SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
                    }
                }

                return rules;
            }
        }

        public SelectionRulesDesigner()
        {
            NwkIrjLBEcLCoJ17jyH(this);
        }

        /// <summary>
        /// Expects a ComponentDesigner; any other object throws InvalidCastException.
        /// </summary>
        internal static object GetComponent(object e) => ((ComponentDesigner)e).Component;
        internal static object GetProperties(object e)
        {
            return TypeDescriptor.GetProperties(e);
        }
        internal static object BoxValue(int e)
        {
            return StringResources.Default2.MsiydBXHBZ(e);
        }
        internal static object GetPropertyByName(object e, object o) => ((PropertyDescriptorCollection)e)[(string)o];
        internal static object GetPropertyValue(object e, object o) => ((PropertyDescriptor)e).GetValue(o);
    }
}
