// Stand-in for the settings types of Syncfusion.Maui.Data that the grid names, which no registry serves.
namespace Syncfusion.Maui.Data
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// How the view answers a change of an item value; the flags combine.
    /// </summary>
    [Flags]
    public enum LiveDataUpdateMode
    {
        /// <summary>The view is not updated.</summary>
        Default = 0,

        /// <summary>Sorting, grouping and filtering are applied again.</summary>
        AllowDataShaping = 1,

        /// <summary>Summaries are computed again.</summary>
        AllowSummaryUpdate = 2,
    }

    /// <summary>
    /// When summaries are computed.
    /// </summary>
    public enum CalculationMode
    {
        /// <summary>All summaries are computed when the view is built.</summary>
        Default,

        /// <summary>Each summary is computed when it is first shown.</summary>
        OnDemandCaptionSummary,
    }

    /// <summary>
    /// Where the placeholder for a new item goes.
    /// </summary>
    public enum NewItemPlaceholderPosition
    {
        /// <summary>No placeholder.</summary>
        None,

        /// <summary>At the start of the view.</summary>
        AtBeginning,

        /// <summary>At the end of the view.</summary>
        AtEnd,
    }

    /// <summary>
    /// Compares two values of one property for sorting.
    /// </summary>
    public class SortComparer
    {
        /// <summary>Gets or sets the name of the property the comparer sorts.</summary>
        public string? PropertyName { get; set; }

        /// <summary>Gets or sets the comparer.</summary>
        public System.Collections.IComparer? Comparer { get; set; }
    }

    /// <summary>
    /// The comparers used to sort by property.
    /// </summary>
    public class SortComparers : ObservableCollection<SortComparer>
    {
    }
}
