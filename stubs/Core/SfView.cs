// Stand-in for the base view of Syncfusion.Maui.Core, which is not served by any registry.
// On plain net10.0 there is no platform handler, so this view lays out its children itself:
// Measure calls MeasureContent (a WidthRequest or HeightRequest wins, as on MAUI's own views)
// and Arrange calls ArrangeContent. Drawing goes through OnDraw, which a platform (or a test)
// calls with a canvas; nothing draws on its own here.
namespace Syncfusion.Maui.Core
{
    using Microsoft.Maui.Layouts;

    /// <summary>
    /// Decides where a view's own drawing goes relative to its children.
    /// </summary>
    public enum DrawingOrder
    {
        /// <summary>The view draws nothing.</summary>
        NoDraw,

        /// <summary>The drawing is placed above the children.</summary>
        AboveContent,

        /// <summary>The drawing is placed below the children.</summary>
        BelowContent,
    }

    /// <summary>
    /// A layout that can also draw on a canvas.
    /// </summary>
    public interface IDrawableLayout : IDrawable
    {
        /// <summary>Gets or sets where the drawing goes relative to the children.</summary>
        DrawingOrder DrawingOrder { get; set; }

        /// <summary>Asks for the drawing to be redone.</summary>
        void InvalidateDrawable();
    }

    /// <summary>
    /// A layout whose children are measured and arranged by <see cref="MeasureContent"/> and
    /// <see cref="ArrangeContent"/>, and which draws through <see cref="OnDraw"/>.
    /// </summary>
    public class SfView : Layout, IDrawableLayout
    {
        /// <summary>Gets or sets where the drawing goes relative to the children.</summary>
        public DrawingOrder DrawingOrder { get; set; } = DrawingOrder.NoDraw;

        /// <summary>Gets or sets a value indicating whether children are clipped to the bounds.</summary>
        public bool ClipToBounds
        {
            get => IsClippedToBounds;
            set => IsClippedToBounds = value;
        }

        /// <summary>Asks for the drawing to be redone; a platform would redraw on its next frame.</summary>
        public void InvalidateDrawable()
        {
        }

        void IDrawable.Draw(ICanvas canvas, RectF dirtyRect) => OnDraw(canvas, dirtyRect);

        /// <summary>Draws the view on the canvas.</summary>
        protected virtual void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
        }

        /// <summary>Measures the children; by default each gets the whole space and the largest wins.</summary>
        protected virtual Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            double width = 0, height = 0;
            foreach (var child in Children)
            {
                var size = child.Measure(widthConstraint, heightConstraint);
                width = Math.Max(width, size.Width);
                height = Math.Max(height, size.Height);
            }

            return new Size(width, height);
        }

        /// <summary>Arranges the children; by default each fills the bounds.</summary>
        protected virtual Size ArrangeContent(Rect bounds)
        {
            foreach (var child in Children)
            {
                child.Arrange(bounds);
            }

            return bounds.Size;
        }

        /// <inheritdoc/>
        protected override Size MeasureOverride(double widthConstraint, double heightConstraint)
        {
            IView view = this;
            var size = MeasureContent(widthConstraint, heightConstraint);
            return new Size(
                LayoutManager.ResolveConstraints(widthConstraint, view.Width, size.Width),
                LayoutManager.ResolveConstraints(heightConstraint, view.Height, size.Height));
        }

        /// <inheritdoc/>
        protected override Size ArrangeOverride(Rect bounds)
        {
            base.ArrangeOverride(bounds);
            ArrangeContent(new Rect(0, 0, Frame.Width, Frame.Height));
            return Frame.Size;
        }

        /// <inheritdoc/>
        protected override ILayoutManager CreateLayoutManager() => new ContentLayoutManager(this);

        private sealed class ContentLayoutManager : ILayoutManager
        {
            private readonly SfView view;

            public ContentLayoutManager(SfView view) => this.view = view;

            public Size Measure(double widthConstraint, double heightConstraint) => view.MeasureContent(widthConstraint, heightConstraint);

            public Size ArrangeChildren(Rect bounds) => view.ArrangeContent(bounds);
        }
    }
}
