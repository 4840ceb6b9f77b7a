// Stand-in for the touch types of Syncfusion.Maui.Core.Internals, which no registry serves. A
// platform hands each pointer event to the views that listen; here a host or a test plays the
// platform by calling OnTouch.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// What a pointer did.
    /// </summary>
    public enum PointerActions
    {
        /// <summary>The pointer went down.</summary>
        Pressed,

        /// <summary>The pointer moved.</summary>
        Moved,

        /// <summary>The pointer went up.</summary>
        Released,

        /// <summary>The gesture was cancelled.</summary>
        Cancelled,

        /// <summary>The pointer entered the view.</summary>
        Entered,

        /// <summary>The pointer left the view.</summary>
        Exited,
    }

    /// <summary>
    /// One pointer event, at a point of the view that listens.
    /// </summary>
    public class PointerEventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="PointerEventArgs"/> class.</summary>
        public PointerEventArgs(long pointerId, PointerActions action, Point touchPoint)
        {
            PointerId = pointerId;
            Action = action;
            TouchPoint = touchPoint;
        }

        /// <summary>Gets the pointer the event belongs to.</summary>
        public long PointerId { get; }

        /// <summary>Gets what the pointer did.</summary>
        public PointerActions Action { get; }

        /// <summary>Gets where the pointer is, in the view's coordinates.</summary>
        public Point TouchPoint { get; }
    }

    /// <summary>
    /// A view that takes the pointer events the platform hands it.
    /// </summary>
    public interface ITouchListener
    {
        /// <summary>Takes one pointer event.</summary>
        void OnTouch(PointerEventArgs e);
    }
}
