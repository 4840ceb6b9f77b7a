// Stand-in for the one type of Syncfusion.Maui.PullToRefresh that the grid names.
namespace Syncfusion.Maui.PullToRefresh
{
    /// <summary>
    /// How the pulled content moves while it is refreshed.
    /// </summary>
    public enum PullToRefreshTransitionType
    {
        /// <summary>The content is pushed down with the indicator.</summary>
        Push,

        /// <summary>The indicator slides over the content.</summary>
        SlideOnTop,
    }
}
