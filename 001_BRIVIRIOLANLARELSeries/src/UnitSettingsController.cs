/*
 * Keeps one registered control visible per selected menu and hides the rest. Call Register for
 * each menu before SwitchDisplay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    internal class UnitSettingsController
    {
        private Dictionary<ProductModelMenu, Control> Controls { get; set; } = new Dictionary<ProductModelMenu, Control>();
        internal UnitSettingsController()
        {
        }
        public void Register(ProductModelMenu menu, Control control)
        {
            // Dictionary.Add throws ArgumentException if this menu is already registered.
            Controls.Add(menu, control);
        }
        public void SwitchDisplay(ProductModelMenu selectedMenu)
        {
            // If selectedMenu has no registered control, every registered control ends up hidden.
            foreach (ProductModelMenu target in Enum.GetValues(typeof(ProductModelMenu)))
            {
                if (Controls.ContainsKey(target))
                {
                    if (target == selectedMenu)
                    {
                        Controls[target].Visible = true;
                    }
                    else
                    {
                        Controls[target].Visible = false;
                    }
                }
            }
        }
    }
}
