using System;
using System.Collections.Generic;

namespace TelreNor.Misc.CtlMiscThings
{
    /// <summary>
    /// Merkt sich je Fensterhandle, um wie viele Pixel ein Steuerelement bei großen Schriftarten
    /// höher wurde; spätere Größenänderungen gehen von der vergrößerten Höhe aus.
    /// </summary>
    public class ResizeHandler
    {
        private static ResizeHandler _this = null;
        private readonly Dictionary<IntPtr, int> _heightDeltas = new Dictionary<IntPtr, int>();

        public static ResizeHandler getInstance()
        {
            if (_this == null)
                _this = new ResizeHandler();
            return _this;
        }

        public void addAdaptToHeightToBaseValuesByHandle(IntPtr handle, int heightDelta)
        {
            int old;
            _heightDeltas.TryGetValue(handle, out old);
            _heightDeltas[handle] = old + heightDelta;
        }
    }
}
