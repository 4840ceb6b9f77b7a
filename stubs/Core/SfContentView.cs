// Stand-in for the content view and the effects view of Syncfusion.Maui.Core, which no registry
// serves: a drawable view with one content view, and a content view that reports taps.
namespace Syncfusion.Maui.Core
{
    /// <summary>
    /// A drawable view that shows one content view, filling it.
    /// </summary>
    public class SfContentView : SfView
    {
        private View? content;

        /// <summary>Gets or sets the content view.</summary>
        public View? Content
        {
            get => content;
            set
            {
                if (content != null)
                {
                    Children.Remove(content);
                }

                content = value;
                if (content != null)
                {
                    Children.Add(content);
                }
            }
        }
    }

    /// <summary>
    /// A content view that shows touch effects and reports when a touch on it ends.
    /// </summary>
    public class SfEffectsView : SfContentView
    {
        /// <summary>Raised when a touch on the view ends.</summary>
        public event EventHandler? TouchUp;

        /// <summary>Ends a touch on the view, as the platform does when the pointer goes up on it.</summary>
        public void RaiseTouchUp() => TouchUp?.Invoke(this, EventArgs.Empty);
    }
}
