// Stand-in for the popup of Syncfusion.Maui.Popup, which no registry serves: a view that, when
// opened, makes its content from its template and remembers where it was asked to show. With no
// platform window there is no overlay to draw it on.
namespace Syncfusion.Maui.Popup
{
    using System.ComponentModel;

    /// <summary>
    /// Where a popup shows relative to a view.
    /// </summary>
    public enum PopupRelativePosition
    {
        /// <summary>Below the view.</summary>
        AlignBottom,

        /// <summary>Below the view, aligned to its left edge.</summary>
        AlignBottomLeft,
    }

    /// <summary>
    /// Which sizes of a popup follow its content.
    /// </summary>
    public enum PopupAutoSizeMode
    {
        /// <summary>Neither.</summary>
        None,

        /// <summary>Both the width and the height.</summary>
        Both,
    }

    /// <summary>
    /// The look of a popup's frame.
    /// </summary>
    public class PopupStyle
    {
        /// <summary>Gets or sets the radius of the corners.</summary>
        public double CornerRadius { get; set; }

        /// <summary>Gets or sets a value indicating whether the popup casts a shadow.</summary>
        public bool HasShadow { get; set; }
    }

    /// <summary>
    /// A popup that shows content made from <see cref="ContentTemplate"/>.
    /// </summary>
    public class SfPopup : ContentView
    {
        private bool isOpen;

        /// <summary>Raised before the popup closes; the close can be cancelled.</summary>
        public event EventHandler<CancelEventArgs>? Closing;

        /// <summary>Raised after the popup closed.</summary>
        public event EventHandler? Closed;

        /// <summary>Gets or sets the template the content is made from.</summary>
        public DataTemplate? ContentTemplate { get; set; }

        /// <summary>Gets or sets which sizes follow the content.</summary>
        public PopupAutoSizeMode AutoSizeMode { get; set; }

        /// <summary>Gets or sets a value indicating whether a close button shows.</summary>
        public bool ShowCloseButton { get; set; }

        /// <summary>Gets or sets a value indicating whether a footer shows.</summary>
        public bool ShowFooter { get; set; }

        /// <summary>Gets or sets a value indicating whether a header shows.</summary>
        public bool ShowHeader { get; set; } = true;

        /// <summary>Gets or sets a value indicating whether the page is dimmed behind the popup.</summary>
        public bool ShowOverlayAlways { get; set; } = true;

        /// <summary>Gets or sets a value indicating whether the popup uses the liquid glass look.</summary>
        public bool EnableLiquidGlassEffect { get; set; }

        /// <summary>Gets the look of the popup's frame.</summary>
        public PopupStyle PopupStyle { get; } = new PopupStyle();

        /// <summary>Gets the view the popup last showed relative to, or null when it showed at a point.</summary>
        public View? RelativeView { get; private set; }

        /// <summary>Gets the point the popup last showed at, or its offset from <see cref="RelativeView"/>.</summary>
        public Point Position { get; private set; }

        /// <summary>Gets or sets a value indicating whether the popup is open; closing raises <see cref="Closing"/> and <see cref="Closed"/>.</summary>
        public bool IsOpen
        {
            get => isOpen;
            set
            {
                if (value == isOpen)
                {
                    return;
                }

                if (!value)
                {
                    var args = new CancelEventArgs();
                    Closing?.Invoke(this, args);
                    if (args.Cancel)
                    {
                        return;
                    }
                }

                isOpen = value;
                if (isOpen)
                {
                    Content = ContentTemplate?.CreateContent() as View;
                }
                else
                {
                    Closed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Opens the popup at a point.</summary>
        public void Show(double x, double y)
        {
            RelativeView = null;
            Position = new Point(x, y);
            IsOpen = true;
        }

        /// <summary>Opens the popup next to a view, moved by an offset.</summary>
        public void ShowRelativeToView(View view, PopupRelativePosition position, double absoluteX, double absoluteY)
        {
            RelativeView = view;
            Position = new Point(absoluteX, absoluteY);
            IsOpen = true;
        }
    }
}
