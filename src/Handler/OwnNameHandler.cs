/*
 * Reads and sets a user-chosen display name for the panel shown in a work area, or for a whole
 * category through the global configuration.
 */
using TelreNor.Classes;
using TelreNor.Panels;
using System.Windows.Forms;

namespace TelreNor.Handler
{
    public class OwnNameHandler
    {
        private Panel _pnlWork = null;

        private OwnNameHandler()
        {

        }

        /// <summary>
        /// The panel is required; getter and setter index its first control, so it must hold at
        /// least one.
        /// </summary>
        public OwnNameHandler(Panel pnlWork): this()
        {
            _pnlWork = pnlWork;
        }

        public string getOwnName()
        {
            // Only PanelBase controls carry a name; for anything else the getter returns null and
            // the setter does nothing.
            if (_pnlWork.Controls[0] is PanelBase)
            {
                return ((PanelBase)_pnlWork.Controls[0]).getOwnName();
            }
            
            return null;
        }

        public void setOwnName(string value)
        {
            if (_pnlWork.Controls[0] is PanelBase)
            {
                ((PanelBase)_pnlWork.Controls[0]).setOwnName(value);
            }
        }

        public string getOwnNameForCategoryOrDefault(MyEnums.EnumCategoryType category)
        {
            return MyGlobal.config.getOwnNameForCategoryOrDefault(category);
        }

        public void setOwnNameForCategory(MyEnums.EnumCategoryType category, string value)
        {
            MyGlobal.config.setOwnNameForCategory(category, value);
        }

    }
}
