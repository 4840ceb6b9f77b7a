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
        public PointerEventArgs(long pointerId, PointerActions action, Point touchPoint, VisualElement? source = null)
        {
            PointerId = pointerId;
            Action = action;
            TouchPoint = touchPoint;
            Source = source;
        }

        /// <summary>Gets the view that listens, whose coordinates <see cref="TouchPoint"/> is in.</summary>
        public VisualElement? Source { get; }

        /// <summary>Gets the pointer the event belongs to.</summary>
        public long PointerId { get; }

        /// <summary>Gets what the pointer did.</summary>
        public PointerActions Action { get; }

        /// <summary>Gets where the pointer is, in the view's coordinates.</summary>
        public Point TouchPoint { get; }

        /// <summary>
        /// Gets where the pointer is in the coordinates of a view inside the listening view
        /// (or of the listening view itself when it is null), or null when the view is not inside it.
        /// </summary>
        public Point? GetPosition(Element? relativeTo)
        {
            double x = TouchPoint.X, y = TouchPoint.Y;
            for (var element = relativeTo as VisualElement; element != null && element != Source; element = element.Parent as VisualElement)
            {
                if (element.Parent == null)
                {
                    return null;
                }

                x -= element.Frame.X;
                y -= element.Frame.Y;
            }

            return new Point(x, y);
        }
    }

    /// <summary>
    /// A long press, at a point of the view that listens.
    /// </summary>
    public class LongPressEventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="LongPressEventArgs"/> class.</summary>
        public LongPressEventArgs(Point touchPoint, GestureStatus status)
        {
            TouchPoint = touchPoint;
            Status = status;
        }

        /// <summary>Gets where the press is, in the view's coordinates.</summary>
        public Point TouchPoint { get; }

        /// <summary>Gets whether the press began or ended.</summary>
        public GestureStatus Status { get; }
    }

    /// <summary>
    /// A view that takes the long presses the platform hands it.
    /// </summary>
    public interface ILongPressListener
    {
        /// <summary>Takes a long press.</summary>
        void OnLongPress(LongPressEventArgs e);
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
