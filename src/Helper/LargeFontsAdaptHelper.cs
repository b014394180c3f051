/*
 * Enlarges WinForms controls by the factor in a LargeFontsObject, so layouts still fit when large
 * fonts are used. The simple helpers scale one size or position value each. adaptSpecialControls
 * finds buttons and the date, time and month entry controls under a container and makes them
 * taller. It then reports each height change, by window handle, to the shared ResizeHandler
 * instance so later resizing can take it into account.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using static TelreNor.Misc.CtlMiscThings.LargeFontsChecker;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlMonthYear;
using TelreNor.Misc.CtlTimeEntry;
using static TelreNor.Misc.CtlMiscThings.ResizeHandler;
using static TelreNor.Classes.Sys;

namespace TelreNor.Helper {


    public class LargeFontsAdaptHelper {

        /// <summary>
        /// Grows the height and moves the control up by the same amount, so its bottom edge stays
        /// in place; e.g. a height of 20 with factor 1.5 becomes 30, and Top drops by 10.
        /// </summary>
        public void doAdaptHeightAndTop(Control cmd,LargeFontsObject obj) {
            int iH=cmd.Height;
            doAdaptHeight(cmd, obj);
            cmd.Top-=(cmd.Height-iH);
        }
        /// <summary>
        /// When a partner control is given, the label takes that control's height. The partner then
        /// narrows and shifts right by the label's growth, so its right edge stays put; e.g. 100 at
        /// factor 1.2 becomes 120, and the partner moves 20 right and loses 20 of its width.
        /// </summary>
        public void doAdaptLabelWidth(Label lbl, LargeFontsObject obj, Control ctl=null) {
            int iW=lbl.Width;
            // The cast to int truncates, so small controls can grow a little less than the factor
            // would suggest.
            lbl.Width=(int)(obj.FactorIncrease*lbl.Width);
            if(ctl!=null) {
                lbl.Height=ctl.Height;
                ctl.Width-=lbl.Width-iW;
                ctl.Left+=lbl.Width-iW;
            }
        }
        public void doAdaptWidth(Control ctl, LargeFontsObject obj) {
            ctl.Width=(int)(obj.FactorIncrease*ctl.Width);
        }
        public void doAdaptHeight(Control ctl, LargeFontsObject obj) {
            ctl.Height=(int)(obj.FactorIncrease*ctl.Height);
        }
        public void doAdaptLeft(Control ctl, LargeFontsObject obj) {
            ctl.Left=(int)(obj.FactorIncrease*ctl.Left);
        }
        public void doAdaptTop(Control ctl, LargeFontsObject obj) {
            ctl.Top=(int)(obj.FactorIncrease*ctl.Top);
        }
        /// <summary>
        /// gesonderte Behandlung von Buttons und DateEntry-Controls
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="ctl"></param>
        public void adaptSpecialControls(LargeFontsObject obj, Control ctl) {
            // Buttons are the only controls here that also move up; their bottom edge stays fixed.
            List<Control>ls=findControlsByType(ctl, new List<Control>(), typeof(Button));
            foreach(Button cmdX in ls) {
                int iCurrHeight=cmdX.Height;
                doAdaptHeightAndTop(cmdX, obj);
                // The real pixel change is measured after scaling, not computed from the factor,
                // so it includes the truncation.
                int iDiff=cmdX.Height-iCurrHeight;
                Misc.CtlMiscThings.ResizeHandler.getInstance().addAdaptToHeightToBaseValuesByHandle(cmdX.Handle, iDiff);
            }
            // Date, time and month entry controls keep their Top and only grow downward.
            ls=findControlsByType(ctl, new List<Control>(), typeof(CtlDateEntry));
            foreach(CtlDateEntry cmdX in ls) {
                int iCurrHeight=cmdX.Height;
                doAdaptHeight(cmdX, obj);
                int iDiff=cmdX.Height-iCurrHeight;
                Misc.CtlMiscThings.ResizeHandler.getInstance().addAdaptToHeightToBaseValuesByHandle(cmdX.Handle, iDiff);
            }
            ls=findControlsByType(ctl, new List<Control>(), typeof(CtlTimeEntry));
            foreach(CtlTimeEntry cmdX in ls) {
                int iCurrHeight=cmdX.Height;
                doAdaptHeight(cmdX, obj);
                int iDiff=cmdX.Height-iCurrHeight;
                Misc.CtlMiscThings.ResizeHandler.getInstance().addAdaptToHeightToBaseValuesByHandle(cmdX.Handle, iDiff);
            }
            ls=findControlsByType(ctl, new List<Control>(), typeof(CtlMonthYear));
            foreach(CtlMonthYear cmdX in ls) {
                int iCurrHeight=cmdX.Height;
                doAdaptHeight(cmdX, obj);
                int iDiff=cmdX.Height-iCurrHeight;
                Misc.CtlMiscThings.ResizeHandler.getInstance().addAdaptToHeightToBaseValuesByHandle(cmdX.Handle, iDiff);
            }
        }
    }
}
