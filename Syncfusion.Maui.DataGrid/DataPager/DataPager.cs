namespace Syncfusion.Maui.DataGrid.DataPager
{
    /// <summary>
    /// Different shapes that can be applied to DataPager's pager navigation buttons
    /// </summary>
    public enum DataPagerButtonShape
    {
        /// <summary>
        /// Represents rectangular shape for the pager buttons.
        /// </summary>
        Rectangle,

        /// <summary>
        /// Represents circular shape for the pager buttons.
        /// </summary>
        Circle,
    }

    /// <summary>
    /// Determines the way in which data is displayed in the data pager.
    /// </summary>
    public enum DataPagerDisplayMode
    {
        /// <summary>
        /// Does not display the first, last and numeric values.
        /// </summary>
        None,

        /// <summary>
        /// First-page UI button will be displayed.
        /// </summary>
        First = 1,

        /// <summary>
        /// Last-page UI button will be displayed
        /// </summary>
        Last = 2,

        /// <summary>
        /// Previous-page UI button will be displayed.
        /// </summary>
        Previous = 4,

        /// <summary>
        /// Next-page UI button will be displayed.
        /// </summary>
        Next = 8,

        /// <summary>
        /// Numeric page UI button will be displayed.
        /// </summary>
        Numeric = 16,

        /// <summary>
        /// First-page and last-page UI buttons will be displayed.
        /// </summary>
        FirstLast = 3,

        /// <summary>
        /// Previous-page and next-page UI buttons will be displayed.
        /// </summary>
        PreviousNext = 12,

        /// <summary>
        /// First-page, last-page, and numeric UI buttons will be displayed.
        /// </summary>
        FirstLastNumeric = First + Last + Numeric,

        /// <summary>
        /// Previous-page, next-page, and numeric UI buttons will be displayed.
        /// </summary>
        PreviousNextNumeric = Previous + Next + Numeric,

        /// <summary>
        /// First-page, last-page, previous-page, and next-page UI buttons will be displayed.
        /// </summary>
        FirstLastPreviousNext = First + Last + Previous + Next,

        /// <summary>
        /// All UI navigation buttons(first-page, last-page, previous-page, next-page and numeric) will be displayed.
        /// </summary>
        FirstLastPreviousNextNumeric = First + Last + Previous + Next + Numeric,
    }

    /// <summary>
    /// Specifies the type of ellipsis displayed.
    /// </summary>
    public enum DataPagerEllipsisMode
    {
        /// <summary>
        /// This type of <see cref="DataPagerEllipsisMode"/> helps to display all the numeric buttons.
        /// </summary>
        None,

        /// <summary>
        /// This type of <see cref="DataPagerEllipsisMode"/> helps to display the ellipsis buttons before the numeric buttons.
        /// </summary>
        Before,
        /// <summary>
        /// This type of <see cref="DataPagerEllipsisMode"/> helps to display the ellipsis buttons after the numeric buttons.
        /// </summary>
        After,

        /// <summary>
        /// This type of <see cref="DataPagerEllipsisMode"/> helps to display the ellipsis buttons both before and after the numeric buttons.
        /// </summary>
        Both = Before | After,
    }

    /// <summary>
    /// Defines the various modes by which the numeric generation can happen.
    /// </summary>
    public enum DataPagerNumericButtonsGenerateMode
    {
        /// <summary>
        /// Every time the page changes, a new set of numeric buttons are generated based on the current page index.
        /// </summary>
        Auto,

        /// <summary>
        /// You must call the RefreshNumericButtons method of DataPager to generate the new set of numeric buttons.
        /// </summary>
        Manual
    }

    /// <summary>
    /// Specifies the scrolling orientation of the data pager.
    /// </summary>
    public enum DataPagerScrollOrientation
    {
        /// <summary>
        /// Vertical orientation.
        /// </summary>
        Vertical,

        /// <summary>
        /// Horizontal orientation.
        /// </summary>
        Horizontal
    }

    /// <summary>
    /// Specifies the type of navigation buttons in the data pager.
    /// </summary>
    public enum NavigationButtons
    {
        /// <summary>
        /// Represents the Navigate to first page Button.
        /// </summary>
        FirstPageButton, 
        /// <summary>
        /// Represents the Navigate to previous page Button.
        /// </summary>
        PreviousPageButton, 
        /// <summary>
        /// Represents the Navigate to next page Button.
        /// </summary>
        NextPageButton, 
        /// <summary>
        /// Represents the Navigate to last page Button.
        /// </summary>
        LastPageButton, 
        /// <summary>
        /// Represents the Numeric Button.
        /// </summary>
        NumericButton
    }

    /// <summary>
    /// Represents the position of ellipsis button.
    /// </summary>
    internal enum EllipsisPosition
    {
        /// <summary>
        /// None is zero, so a default-initialized EllipsisPosition means no ellipsis button, and it
        /// sits between Left and Right.
        /// </summary>
        None = 0,
        /// <summary>
        /// Left is negative and Right positive, so the sign alone tells the side, and the values
        /// are symmetric around None.
        /// </summary>
        Left = -1,
        /// <summary>
        /// Right is the only positive member; keeping Left at -1 and Right at 1 lets the two sides
        /// be told apart by sign rather than by name.
        /// </summary>
        Right = 1
    }
}
