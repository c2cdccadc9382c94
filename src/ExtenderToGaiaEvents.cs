/*
 * Each event is paired with a public On method that raises it, so any holder of the instance can
 * fire it, not only the class itself. Every raise passes this instance as sender. Payload events
 * get the caller's args object unchanged, and the data-less events get EventArgs.Empty. With no
 * subscribers a raise does nothing. No state is kept between calls.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class ExtenderToGaiaEvents
    {
        public event EventHandler<PositionEventArgs> ChangeMapCenter;
        /// <summary>
        /// Handlers run one after another on the caller's thread, in subscription order. An
        /// exception in one handler skips the rest and propagates out of this method.
        /// </summary>
        public void OnChangeCenterMap(PositionEventArgs args)
        {
            if (ChangeMapCenter != null)
            {
                ChangeMapCenter(this, args);
            }
        }

        public event EventHandler<BBoxEventArgs> ChangeMapBBox;
        public void OnChangeMapBBox(BBoxEventArgs args)
        {
            if (ChangeMapBBox != null)
            {
                ChangeMapBBox(this, args);
            }
        }

        public event EventHandler<FileNameEventArgs> AddFile;
        public void OnAddFile(FileNameEventArgs args)
        {
            if (AddFile != null)
            {
                AddFile(this, args);
            }
        }

        /// <summary>
        /// Adding and removing share ObjectEventArgs, so the object's type is not fixed here and
        /// handlers must cast Object themselves.
        /// </summary>
        public event EventHandler<ObjectEventArgs> AddGeoObject;
        public void OnAddGeoObject(ObjectEventArgs args)
        {
            if (AddGeoObject != null)
            {
                AddGeoObject(this, args);
            }
        }

        public event EventHandler<ObjectEventArgs> RemoveGeoObject;
        public void OnRemoveGeoObject(ObjectEventArgs args)
        {
            if (RemoveGeoObject != null)
            {
                RemoveGeoObject(this, args);
            }
        }

        public event EventHandler<ObjectEventArgs> RefreshLayer;
        public void OnRefreshLayer(ObjectEventArgs args)
        {
            if (RefreshLayer != null)
            {
                RefreshLayer(this, args);
            }
        }

        /// <summary>
        /// Unlike RefreshLayer, this event carries no object, so handlers cannot tell which layer
        /// changed.
        /// </summary>
        public event EventHandler RefreshAllLayers;
        public void OnRefreshAllLayers()
        {
            if (RefreshAllLayers != null)
            {
                RefreshAllLayers(this, EventArgs.Empty);
            }
        }

        public event EventHandler MarkSessionAsUnsaved;
        public void OnMarkSessionAsUnsaved()
        {
            if (MarkSessionAsUnsaved != null)
            {
                MarkSessionAsUnsaved(this, EventArgs.Empty);
            }
        }

        public event EventHandler StartNewSession;
        public void OnStartNewSession()
        {
            if (StartNewSession != null)
            {
                StartNewSession(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// LoadSession and LoadInsertSession take the same FileNameEventArgs payload. The only
        /// difference is which event fires, so handlers choose the behaviour.
        /// </summary>
        public event EventHandler<FileNameEventArgs> LoadSession;
        public void OnLoadSession(FileNameEventArgs args)
        {
            if (null != LoadSession)
            {
                LoadSession(this, args);
            }
        }

        public event EventHandler<FileNameEventArgs> LoadInsertSession;
        public void OnLoadInsertSession(FileNameEventArgs args)
        {
            if (null != LoadInsertSession)
            {
                LoadInsertSession(this, args);
            }
        }
    }
}
