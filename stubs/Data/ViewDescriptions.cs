// Stand-in for the sorting, grouping and summary types of Syncfusion.Maui.Data and
// Syncfusion.Data, which no registry serves: the descriptions a collection view sorts, groups
// and sums its records by, and the entries it shows for groups and summaries.
namespace Syncfusion.Data
{
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Groups records by the value of a property.
    /// </summary>
    public class PropertyGroupDescription
    {
        /// <summary>Initializes a new instance of the <see cref="PropertyGroupDescription"/> class.</summary>
        public PropertyGroupDescription(string propertyName, IValueConverter? converter = null)
        {
            PropertyName = propertyName;
            Converter = converter;
        }

        /// <summary>Gets or sets the name of the property the records are grouped by.</summary>
        public string PropertyName { get; set; }

        /// <summary>Gets or sets the converter that turns a property value into a group key.</summary>
        public IValueConverter? Converter { get; set; }
    }
}

namespace Syncfusion.Maui.Data
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Microsoft.Maui.Controls;
    using PropertyGroupDescription = Syncfusion.Data.PropertyGroupDescription;

    /// <summary>
    /// Lets a caller make several changes to a view and have the view refreshed once at the end.
    /// </summary>
    public interface ISupportInitialize
    {
        /// <summary>Starts a batch of changes; the view is not refreshed until the matching <see cref="EndInit"/>.</summary>
        void BeginInit(bool clearRecords);

        /// <summary>Ends a batch of changes and refreshes the view when it was the outermost batch.</summary>
        void EndInit();
    }

    /// <summary>
    /// Which change notifications a view listens to; the default listens to every one.
    /// </summary>
    [Flags]
    public enum NotificationSubscriptionMode
    {
        /// <summary>Every change is listened to.</summary>
        Default = 0,

        /// <summary>Changes of the source collection.</summary>
        CollectionChange = 1,

        /// <summary>Changes of item properties.</summary>
        PropertyChange = 2,

        /// <summary>Changes of the item properties that cells and unbound values show.</summary>
        CellPropertyAndUnBoundPropertyChange = 4,
    }

    /// <summary>
    /// Sorts records by a property.
    /// </summary>
    public class SortDescription
    {
        /// <summary>Initializes a new instance of the <see cref="SortDescription"/> class.</summary>
        public SortDescription()
        {
            PropertyName = string.Empty;
        }

        /// <summary>Initializes a new instance of the <see cref="SortDescription"/> class.</summary>
        public SortDescription(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        /// <summary>Gets or sets the name of the property the records are sorted by.</summary>
        public string PropertyName { get; set; }

        /// <summary>Gets or sets the direction of the sort.</summary>
        public ListSortDirection Direction { get; set; }
    }

    /// <summary>
    /// Groups records by the value of a property of a grid column.
    /// </summary>
    public class ColumnGroupDescription : PropertyGroupDescription
    {
        /// <summary>Initializes a new instance of the <see cref="ColumnGroupDescription"/> class.</summary>
        public ColumnGroupDescription(string propertyName, IValueConverter? converter = null, IComparer<object>? comparer = null, Func<string, object, object>? keySelector = null)
            : base(propertyName, converter)
        {
            Comparer = comparer;
            KeySelector = keySelector;
        }

        /// <summary>Gets or sets the comparer that orders the groups by key.</summary>
        public IComparer<object>? Comparer { get; set; }

        /// <summary>Gets or sets the function that gives the group key of a record from the property name and the record.</summary>
        public Func<string, object, object>? KeySelector { get; set; }

        /// <summary>Gets or sets a value indicating whether the records of each group are sorted too when the groups are ordered by <see cref="Comparer"/>.</summary>
        public bool SortGroupRecords { get; set; }

        /// <summary>
        /// Gets the key of the group a record belongs to: from <see cref="KeySelector"/>, else the
        /// property value through <see cref="PropertyGroupDescription.Converter"/>, else the value.
        /// </summary>
        internal object? GetKey(object? record, object? value)
        {
            if (KeySelector != null && record != null)
            {
                return KeySelector(PropertyName, record);
            }

            return Converter != null ? Converter.Convert(value, typeof(object), null, System.Globalization.CultureInfo.CurrentCulture) : value;
        }
    }

    /// <summary>
    /// The aggregate a summary column computes.
    /// </summary>
    public enum SummaryType
    {
        /// <summary>The number of records.</summary>
        Count,

        /// <summary>The sum of the values.</summary>
        Sum,

        /// <summary>The mean of the values.</summary>
        Average,

        /// <summary>The smallest value.</summary>
        Min,

        /// <summary>The largest value.</summary>
        Max,
    }

    /// <summary>
    /// A summary row: the aggregates shown for all records, a group, or a group caption.
    /// </summary>
    public interface ISummaryRow
    {
        /// <summary>Gets the name of the row.</summary>
        string Name { get; }

        /// <summary>Gets the columns whose aggregates the row shows.</summary>
        ObservableCollection<ISummaryColumn> SummaryColumns { get; }
    }

    /// <summary>
    /// One aggregate of a summary row.
    /// </summary>
    public interface ISummaryColumn
    {
        /// <summary>Gets the name of the aggregate.</summary>
        string Name { get; }

        /// <summary>Gets the name of the property the aggregate is computed over.</summary>
        string MappingName { get; }

        /// <summary>Gets the aggregate computed.</summary>
        SummaryType SummaryType { get; }
    }

    /// <summary>
    /// An entry of a view that holds the computed aggregates of a summary row.
    /// </summary>
    public class SummaryRecordEntry : NodeEntry
    {
        /// <summary>Initializes a new instance of the <see cref="SummaryRecordEntry"/> class.</summary>
        public SummaryRecordEntry(ISummaryRow? summaryRow, Group? parent)
        {
            SummaryRow = summaryRow;
            Parent = parent;
        }

        /// <summary>Gets or sets the summary row whose aggregates the entry holds.</summary>
        public ISummaryRow? SummaryRow { get; set; }

        /// <summary>Gets the group the aggregates are over, or null for all records.</summary>
        public Group? Parent { get; }

        /// <summary>Gets the aggregates by summary column name.</summary>
        public Dictionary<string, object?> SummaryValues { get; } = new Dictionary<string, object?>();
    }

    /// <summary>
    /// The records of a view, in view order, and the entries of the summaries over all records.
    /// </summary>
    public class RecordsList : List<RecordEntry>
    {
        /// <summary>Gets the entries of the table summary rows.</summary>
        public List<SummaryRecordEntry> TableSummaries { get; } = new List<SummaryRecordEntry>();
    }

    /// <summary>
    /// A group of records with one key. The top level group holds the first level groups; the
    /// records are held by the groups of the last level.
    /// </summary>
    public class Group : NodeEntry
    {
        /// <summary>Gets the key shared by the group's records.</summary>
        public object? Key { get; internal set; }

        /// <summary>Gets the description the group was made by.</summary>
        public ColumnGroupDescription? GroupDescription { get; internal set; }

        /// <summary>Gets or sets a value indicating whether the group shows its contents.</summary>
        public bool IsExpanded { get; set; }

        /// <summary>Gets a value indicating whether the group holds records rather than groups.</summary>
        public bool IsBottomLevel => Groups == null;

        /// <summary>Gets the child groups, or null for a group of the last level.</summary>
        public List<Group>? Groups { get; internal set; }

        /// <summary>Gets the records of the group and its child groups.</summary>
        public List<RecordEntry> Records { get; } = new List<RecordEntry>();

        /// <summary>Gets the entries of the group summary rows of the group.</summary>
        public List<SummaryRecordEntry> SummaryDetails { get; } = new List<SummaryRecordEntry>();

        /// <summary>Gets the entry of the caption summary row of the group.</summary>
        public SummaryRecordEntry? CaptionSummary { get; internal set; }

        /// <summary>Gets the number of records in the group.</summary>
        public int ItemsCount => Records.Count;

        /// <summary>Gets or sets the number of group levels below this group.</summary>
        internal int LevelCount { get; set; }

        /// <summary>Gets the number of group levels below this group.</summary>
        public int GetMaxLevel()
        {
            return LevelCount;
        }

        /// <summary>
        /// Gets the entries this group shows below itself, in order: its child groups with their
        /// contents, or its records, then its summary entries. A collapsed group shows nothing.
        /// </summary>
        public List<NodeEntry> GetDisplayElements()
        {
            var elements = new List<NodeEntry>();
            AddContents(elements);
            return elements;
        }

        /// <summary>Expands a group and returns the number of entries that now show below it.</summary>
        public int ExpandGroup(Group group)
        {
            group.IsExpanded = true;
            int count = 0;
            ComputeCount(group, ref count);
            return count;
        }

        /// <summary>Collapses a group.</summary>
        public void CollapseGroup(Group group)
        {
            group.IsExpanded = false;
        }

        /// <summary>Adds to count the number of entries that show below a group.</summary>
        public void ComputeCount(Group group, ref int count)
        {
            var elements = new List<NodeEntry>();
            group.AddContents(elements, ignoreExpanded: true);
            count += elements.Count;
        }

        private void AddContents(List<NodeEntry> elements, bool ignoreExpanded = false)
        {
            if (!IsExpanded && !ignoreExpanded)
            {
                return;
            }

            if (Groups != null)
            {
                foreach (var group in Groups)
                {
                    elements.Add(group);
                    group.AddContents(elements);
                }
            }
            else
            {
                elements.AddRange(Records);
            }

            elements.AddRange(SummaryDetails);
        }
    }
}
