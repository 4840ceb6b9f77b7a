/*
 * Decides whether a gesture recognizer may take a touch, holding the interaction controller weakly
 * so that it can still be collected.
 */
using System;
using UIKit;

namespace Syncfusion.Maui.DataGrid
{
    internal class DataGridInteractionProxy
    {
        readonly WeakReference<DataGridInteractionController> _view;

        public DataGridInteractionProxy(DataGridInteractionController view)
        {
            _view = new WeakReference<DataGridInteractionController>(view);
        }

        public bool ShouldReceiveTouch(UIGestureRecognizer recognizer, UITouch touch)
        {
            _view.TryGetTarget(out var view);
            var owner = view?.DataGrid?.VisualContainer.ScrollOwner;
            // A missing controller or scroll owner accepts the touch; only active scrolling
            // rejects it.
            return owner == null || !owner.IsInScrolling;
        }
    }
}
