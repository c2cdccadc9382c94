/*
 * Three events, each raised by a matching public On method that passes this instance as sender and
 * the given args unchanged. When nobody has subscribed, a raise is a no-op.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class GaiaToExtenderEvents
    {
        public event EventHandler<PositionEventArgs> SetMouseLocation;
        public void OnSetMouseLocation(PositionEventArgs args)
        {
            if (SetMouseLocation != null)
            {
                SetMouseLocation(this, args);
            }
        }

        public event EventHandler<BBoxEventArgs> SetMapBBox;
        /// <summary>
        /// Handlers receive both corners and the SRS string from BBoxEventArgs. No conversion or
        /// ordering of the corners is done here.
        /// </summary>
        public void OnSetMapBBox(BBoxEventArgs args)
        {
            if (SetMapBBox != null)
            {
                SetMapBBox(this, args);
            }
        }

        /// <summary>
        /// Handlers get Filename, and Title stays null unless the sender used the two-argument
        /// constructor.
        /// </summary>
        public event EventHandler<FileNameEventArgs> SessionLoaded;
        public void OnSessionLoaded(FileNameEventArgs args)
        {
            if (null != SessionLoaded)
            {
                SessionLoaded(this, args);
            }
        }
    }
}
