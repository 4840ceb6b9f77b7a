// Stand-in for the collection view of Syncfusion.Maui.Data, which is not served by any registry:
// a view over any IEnumerable that wraps each item in a record, reads item properties by name,
// sorts, groups and sums the records, and follows the changes of the source and its items.
namespace Syncfusion.Maui.Data
{
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Reflection;
    using PropertyGroupDescription = Syncfusion.Data.PropertyGroupDescription;

    /// <summary>
    /// A view over a source collection, as the grid reads it.
    /// </summary>
    public interface ICollectionViewAdv : IDisposable
    {
        /// <summary>Raised when the source collection changes, before the view follows the change.</summary>
        event NotifyCollectionChangedEventHandler? SourceCollectionChanged;

        /// <summary>Raised when a property of an item in the view changes.</summary>
        event PropertyChangedEventHandler? RecordPropertyChanged;

        /// <summary>Gets the source collection.</summary>
        IEnumerable SourceCollection { get; }

        /// <summary>Gets the records of the view, one per source item, in view order.</summary>
        RecordsList Records { get; }

        /// <summary>Gets the descriptions the records are sorted by, in priority order.</summary>
        ObservableCollection<SortDescription> SortDescriptions { get; }

        /// <summary>Gets the descriptions the records are grouped by, one per group level.</summary>
        ObservableCollection<PropertyGroupDescription> GroupDescriptions { get; }

        /// <summary>Gets the comparers used to sort by property.</summary>
        SortComparers SortComparers { get; }

        /// <summary>Gets the summary rows computed over all records.</summary>
        ObservableCollection<ISummaryRow> TableSummaryRows { get; }

        /// <summary>Gets the summary rows computed over each group.</summary>
        ObservableCollection<ISummaryRow> SummaryRows { get; }

        /// <summary>Gets or sets the summary row computed for each group caption.</summary>
        ISummaryRow? CaptionSummaryRow { get; set; }

        /// <summary>Gets the group that holds the first level groups, or null when the view is not grouped.</summary>
        Group? TopLevelGroup { get; }

        /// <summary>Gets or sets a value indicating whether new groups show their contents.</summary>
        bool AutoExpandGroups { get; set; }

        /// <summary>Gets or sets how the view answers changes of item values.</summary>
        LiveDataUpdateMode LiveDataUpdateMode { get; set; }

        /// <summary>Gets a value indicating whether a batch of changes is open.</summary>
        bool IsInDeferRefresh { get; }

        /// <summary>Gets a value indicating whether the source holds XML elements.</summary>
        bool IsXElementBound { get; }

        /// <summary>Gets a value indicating whether an item is being edited through the view.</summary>
        bool IsEditingItem { get; }

        /// <summary>Gets the object that reads and writes item properties by name.</summary>
        IPropertyAccessProvider GetPropertyAccessProvider();

        /// <summary>Gets the properties of the items in the view.</summary>
        PropertyDescriptorCollection GetItemProperties();

        /// <summary>Gets the entries the view shows, in order: records, or groups with their contents.</summary>
        IReadOnlyList<NodeEntry> GetDisplayElements();
    }

    /// <summary>
    /// Reads and writes item properties by name. A name may be a dotted path ("Address.City").
    /// </summary>
    public interface IPropertyAccessProvider
    {
        /// <summary>Gets the value of a property of an item, or null when the item has none of that name.</summary>
        object? GetValue(object? item, string propertyName);

        /// <summary>Sets the value of a property of an item; returns false when it cannot.</summary>
        bool SetValue(object? item, string propertyName, object? value);
    }

    /// <summary>
    /// An entry of the view.
    /// </summary>
    public class NodeEntry
    {
        /// <summary>Gets or sets the level of the entry; records and first level groups are below the top level 0.</summary>
        public int Level { get; set; }
    }

    /// <summary>
    /// An entry of the view that holds one source item.
    /// </summary>
    public class RecordEntry : NodeEntry
    {
        /// <summary>Initializes a new instance of the <see cref="RecordEntry"/> class.</summary>
        public RecordEntry(object? data) => Data = data;

        /// <summary>Gets the source item.</summary>
        public object? Data { get; }
    }

    /// <summary>
    /// The collection view over a source collection.
    /// </summary>
    public class CollectionViewAdv : ICollectionViewAdv, IPropertyAccessProvider, ISupportInitialize
    {
        private readonly Type? itemType;

        /// <summary>The records in the order of the source, which sorting starts from.</summary>
        private readonly List<RecordEntry> sourceOrder = new List<RecordEntry>();

        private int deferCount;

        /// <summary>Initializes a new instance of the <see cref="CollectionViewAdv"/> class.</summary>
        public CollectionViewAdv(IEnumerable source)
        {
            SourceCollection = source ?? throw new ArgumentNullException(nameof(source));
            itemType = GetItemType(source);
            foreach (var item in source)
            {
                sourceOrder.Add(CreateRecord(item));
            }

            Records.AddRange(sourceOrder);
            if (source is INotifyCollectionChanged notifier)
            {
                notifier.CollectionChanged += OnSourceCollectionChanged;
            }

            SortDescriptions.CollectionChanged += OnDescriptionsChanged;
            GroupDescriptions.CollectionChanged += OnDescriptionsChanged;
            SortComparers.CollectionChanged += OnDescriptionsChanged;
            // A table summary row changes no records: its values are computed, and the grid adds
            // or removes its row itself.
            TableSummaryRows.CollectionChanged += (sender, e) => ComputeTableSummaries();
            SummaryRows.CollectionChanged += OnDescriptionsChanged;
        }

        /// <inheritdoc/>
        public event NotifyCollectionChangedEventHandler? SourceCollectionChanged;

        /// <inheritdoc/>
        public event PropertyChangedEventHandler? RecordPropertyChanged;

        /// <summary>Raised when the records change while the view is not grouped.</summary>
        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        /// <summary>Raised when a group comes or goes with one record while the view is grouped.</summary>
        public event NotifyCollectionChangedEventHandler? TopLevelGroupCollectionChanged;

        /// <inheritdoc/>
        public IEnumerable SourceCollection { get; }

        /// <inheritdoc/>
        public RecordsList Records { get; } = new RecordsList();

        /// <inheritdoc/>
        public ObservableCollection<SortDescription> SortDescriptions { get; } = new ObservableCollection<SortDescription>();

        /// <inheritdoc/>
        public ObservableCollection<PropertyGroupDescription> GroupDescriptions { get; } = new ObservableCollection<PropertyGroupDescription>();

        /// <inheritdoc/>
        public SortComparers SortComparers { get; } = new SortComparers();

        /// <inheritdoc/>
        public ObservableCollection<ISummaryRow> TableSummaryRows { get; } = new ObservableCollection<ISummaryRow>();

        /// <inheritdoc/>
        public ObservableCollection<ISummaryRow> SummaryRows { get; } = new ObservableCollection<ISummaryRow>();

        /// <inheritdoc/>
        public ISummaryRow? CaptionSummaryRow { get; set; }

        /// <inheritdoc/>
        public Group? TopLevelGroup { get; private set; }

        /// <inheritdoc/>
        public bool AutoExpandGroups { get; set; } = true;

        /// <inheritdoc/>
        public LiveDataUpdateMode LiveDataUpdateMode { get; set; }

        /// <summary>Gets or sets the test a source item must pass to be a record of the view; the view applies it at its next refresh.</summary>
        public Predicate<object?>? Filter { get; set; }

        /// <summary>Gets or sets which change notifications the view listens to.</summary>
        public NotificationSubscriptionMode NotificationSubscriptionMode { get; set; }

        /// <inheritdoc/>
        public bool IsInDeferRefresh => deferCount > 0;

        /// <inheritdoc/>
        public bool IsXElementBound => itemType?.FullName == "System.Xml.Linq.XElement";

        /// <inheritdoc/>
        public bool IsEditingItem => false;

        /// <inheritdoc/>
        public IPropertyAccessProvider GetPropertyAccessProvider() => this;

        /// <inheritdoc/>
        public PropertyDescriptorCollection GetItemProperties()
        {
            var type = itemType ?? Records.Select(r => r.Data?.GetType()).FirstOrDefault(t => t != null);
            return type == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(type);
        }

        /// <inheritdoc/>
        public IReadOnlyList<NodeEntry> GetDisplayElements()
        {
            return TopLevelGroup != null ? TopLevelGroup.GetDisplayElements() : Records;
        }

        /// <inheritdoc/>
        public object? GetValue(object? item, string propertyName)
        {
            object? value = item;
            foreach (var name in (propertyName ?? string.Empty).Split('.'))
            {
                var property = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    return null;
                }

                value = property.GetValue(value);
            }

            return value;
        }

        /// <inheritdoc/>
        public bool SetValue(object? item, string propertyName, object? value)
        {
            var names = (propertyName ?? string.Empty).Split('.');
            var owner = names.Length > 1 ? GetValue(item, string.Join(".", names.Take(names.Length - 1))) : item;
            var property = owner?.GetType().GetProperty(names[^1], BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite)
            {
                return false;
            }

            property.SetValue(owner, value);
            return true;
        }

        /// <inheritdoc/>
        public void BeginInit(bool clearRecords)
        {
            deferCount++;
        }

        /// <inheritdoc/>
        public void EndInit()
        {
            if (deferCount > 0 && --deferCount == 0)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Sorts, groups and sums the records anew and raises a reset.
        /// </summary>
        public void Refresh()
        {
            if (IsInDeferRefresh)
            {
                return;
            }

            var sorted = Sort(sourceOrder.Where(record => Filter == null || Filter(record.Data))).ToList();
            Records.Clear();
            Records.AddRange(sorted);
            BuildGroups();
            ComputeTableSummaries();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if (SourceCollection is INotifyCollectionChanged notifier)
            {
                notifier.CollectionChanged -= OnSourceCollectionChanged;
            }

            foreach (var record in Records)
            {
                if (record.Data is INotifyPropertyChanged item)
                {
                    item.PropertyChanged -= OnItemPropertyChanged;
                }
            }

            Records.Clear();
            sourceOrder.Clear();
            TopLevelGroup = null;
        }

        private static Type? GetItemType(IEnumerable source)
        {
            var enumerable = source.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            var type = enumerable?.GetGenericArguments()[0];
            return type == null || type == typeof(object) ? null : type;
        }

        private RecordEntry CreateRecord(object? item)
        {
            if (item is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += OnItemPropertyChanged;
            }

            return new RecordEntry(item);
        }

        private void ReleaseRecord(RecordEntry record)
        {
            if (record.Data is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnDescriptionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == GroupDescriptions)
            {
                // The top level group stands for the grouping as soon as the descriptions change,
                // with as many levels as there are descriptions; its groups are made at the refresh.
                TopLevelGroup = GroupDescriptions.Count == 0 ? null : TopLevelGroup ?? new Group { Level = 0, IsExpanded = true };
                if (TopLevelGroup != null)
                {
                    TopLevelGroup.LevelCount = GroupDescriptions.Count;
                }
            }

            Refresh();
        }

        private IEnumerable<RecordEntry> Sort(IEnumerable<RecordEntry> records)
        {
            IOrderedEnumerable<RecordEntry>? ordered = null;
            foreach (var description in SortDescriptions)
            {
                var comparer = GetComparer(description.PropertyName);
                Func<RecordEntry, object?> key = record => GetValue(record.Data, description.PropertyName);
                bool descending = description.Direction == ListSortDirection.Descending;
                ordered = ordered == null
                    ? (descending ? records.OrderByDescending(key, comparer) : records.OrderBy(key, comparer))
                    : (descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
            }

            return ordered ?? records;
        }

        private IComparer<object?> GetComparer(string propertyName)
        {
            var comparer = SortComparers.FirstOrDefault(c => c.PropertyName == propertyName)?.Comparer;
            return Comparer<object?>.Create((x, y) =>
            {
                if (comparer != null)
                {
                    return comparer.Compare(x, y);
                }

                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }

                return x is IComparable comparable && x.GetType() == y.GetType() ? comparable.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            });
        }

        private void BuildGroups()
        {
            var oldGroups = TopLevelGroup;
            if (GroupDescriptions.Count == 0)
            {
                TopLevelGroup = null;
                return;
            }

            TopLevelGroup = new Group { Level = 0, IsExpanded = true, LevelCount = GroupDescriptions.Count };
            TopLevelGroup.Records.AddRange(Records);
            FillGroup(TopLevelGroup, oldGroups, 0);
        }

        private void FillGroup(Group parent, Group? oldParent, int level)
        {
            if (level >= GroupDescriptions.Count)
            {
                foreach (var record in parent.Records)
                {
                    record.Level = level + 1;
                }

                ComputeGroupSummaries(parent);
                return;
            }

            var description = GroupDescriptions[level] as ColumnGroupDescription ?? new ColumnGroupDescription(GroupDescriptions[level].PropertyName, GroupDescriptions[level].Converter);
            var groups = new List<Group>();
            foreach (var record in parent.Records)
            {
                var key = description.GetKey(record.Data, GetValue(record.Data, description.PropertyName));
                var group = groups.FirstOrDefault(g => Equals(g.Key, key));
                if (group == null)
                {
                    var old = oldParent?.Groups?.FirstOrDefault(g => Equals(g.Key, key));
                    group = new Group { Key = key, Level = level + 1, LevelCount = GroupDescriptions.Count - level - 1, GroupDescription = description, IsExpanded = old?.IsExpanded ?? AutoExpandGroups };
                    groups.Add(group);
                }

                group.Records.Add(record);
            }

            if (description.Comparer != null)
            {
                groups = groups.OrderBy(g => g.Key, Comparer<object>.Create((x, y) => description.Comparer.Compare(x!, y!))).ToList();
            }
            else if (SortDescriptions.FirstOrDefault(s => s.PropertyName == description.PropertyName) is SortDescription sort)
            {
                var comparer = GetComparer(description.PropertyName);
                groups = (sort.Direction == ListSortDirection.Descending ? groups.OrderByDescending(g => g.Key, comparer) : groups.OrderBy(g => g.Key, comparer)).ToList();
            }

            parent.Groups = groups;
            foreach (var group in groups)
            {
                FillGroup(group, oldParent?.Groups?.FirstOrDefault(g => Equals(g.Key, group.Key)), level + 1);
            }

            if (level > 0)
            {
                ComputeGroupSummaries(parent);
            }
        }

        private void ComputeGroupSummaries(Group group)
        {
            group.SummaryDetails.Clear();
            foreach (var row in SummaryRows)
            {
                group.SummaryDetails.Add(ComputeSummary(new SummaryRecordEntry(row, group) { Level = group.Level }, group.Records));
            }

            group.CaptionSummary = CaptionSummaryRow == null ? null : ComputeSummary(new SummaryRecordEntry(CaptionSummaryRow, group) { Level = group.Level }, group.Records);
        }

        private void ComputeTableSummaries()
        {
            // The entry of a row is kept and computed in place, so a view that shows it sees the new values.
            var entries = Records.TableSummaries.ToList();
            Records.TableSummaries.Clear();
            foreach (var row in TableSummaryRows)
            {
                var entry = entries.FirstOrDefault(e => ReferenceEquals(e.SummaryRow, row)) ?? new SummaryRecordEntry(row, null);
                Records.TableSummaries.Add(ComputeSummary(entry, Records));
            }
        }

        private SummaryRecordEntry ComputeSummary(SummaryRecordEntry entry, IList<RecordEntry> records)
        {
            entry.SummaryValues.Clear();
            foreach (var column in entry.SummaryRow?.SummaryColumns ?? new ObservableCollection<ISummaryColumn>())
            {
                var values = records.Select(r => GetValue(r.Data, column.MappingName))
                    .Where(v => v is IConvertible convertible && convertible.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal)
                    .Select(v => Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture)).ToList();
                entry.SummaryValues[column.Name] = column.SummaryType switch
                {
                    SummaryType.Count => records.Count,
                    SummaryType.Sum => values.Sum(),
                    SummaryType.Average => values.Count > 0 ? values.Average() : null,
                    SummaryType.Min => values.Count > 0 ? values.Min() : null,
                    _ => values.Count > 0 ? values.Max() : null,
                };
            }

            return entry;
        }

        private int GetSortedIndex(RecordEntry record)
        {
            return Sort(Records.Append(record)).ToList().IndexOf(record);
        }

        private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            SourceCollectionChanged?.Invoke(this, e);
            if (Filter != null)
            {
                Reload();
            }
            else if (TopLevelGroup != null)
            {
                OnGroupedSourceChanged(e);
            }
            else if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    var record = CreateRecord(e.NewItems[i]);
                    sourceOrder.Insert(e.NewStartingIndex < 0 ? sourceOrder.Count : Math.Min(e.NewStartingIndex + i, sourceOrder.Count), record);
                    int index = SortDescriptions.Count > 0 || e.NewStartingIndex < 0 ? GetSortedIndex(record) : Math.Min(e.NewStartingIndex + i, Records.Count);
                    Records.Insert(index, record);
                    ComputeTableSummaries();
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, record, index));
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    // The removed object itself first, so of records equal by value the removed one goes.
                    int index = Records.FindIndex(r => ReferenceEquals(r.Data, item));
                    index = index >= 0 ? index : Records.FindIndex(r => Equals(r.Data, item));
                    if (index >= 0)
                    {
                        var record = Records[index];
                        ReleaseRecord(record);
                        Records.RemoveAt(index);
                        sourceOrder.Remove(record);
                        ComputeTableSummaries();
                        CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, record, index));
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace && e.NewItems?.Count == 1 && e.OldItems?.Count == 1 && SortDescriptions.Count == 0)
            {
                int index = Records.FindIndex(r => ReferenceEquals(r.Data, e.OldItems[0]));
                if (index >= 0)
                {
                    var oldRecord = Records[index];
                    ReleaseRecord(oldRecord);
                    var record = Records[index] = CreateRecord(e.NewItems[0]);
                    sourceOrder[sourceOrder.IndexOf(oldRecord)] = record;
                    ComputeTableSummaries();
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, record, oldRecord, index));
                }
            }
            else
            {
                Reload();
            }
        }

        /// <summary>
        /// Follows a change of the source while grouped. A record that comes with a group of its
        /// own, or goes with the last of its group, is raised as the group's caption row and
        /// record row; every other change resets the view.
        /// </summary>
        private void OnGroupedSourceChanged(NotifyCollectionChangedEventArgs e)
        {
            bool added = e.Action == NotifyCollectionChangedAction.Add && e.NewItems?.Count == 1;
            bool removed = e.Action == NotifyCollectionChangedAction.Remove && e.OldItems?.Count == 1;
            if (!added && !removed)
            {
                Reload();
                return;
            }

            var item = added ? e.NewItems![0] : e.OldItems![0];
            var before = GetDisplayElements().ToList();
            if (added)
            {
                var record = CreateRecord(item);
                sourceOrder.Insert(e.NewStartingIndex < 0 ? sourceOrder.Count : Math.Min(e.NewStartingIndex, sourceOrder.Count), record);
                Records.Insert(GetSortedIndex(record), record);
            }
            else
            {
                var record = Records.FirstOrDefault(r => ReferenceEquals(r.Data, item)) ?? Records.FirstOrDefault(r => Equals(r.Data, item));
                if (record != null)
                {
                    ReleaseRecord(record);
                    Records.Remove(record);
                    sourceOrder.Remove(record);
                }
            }

            BuildGroups();
            ComputeTableSummaries();
            var after = GetDisplayElements();
            var longer = added ? after : before;
            var shorter = added ? before : after;
            int index = FindFirstDifference(longer, shorter);
            if (longer.Count - shorter.Count == 2 && index >= 0 && index + 1 < longer.Count && longer[index] is Group && longer[index + 1] is RecordEntry entry)
            {
                var args = added
                    ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, entry, index)
                    : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, entry, index);
                TopLevelGroupCollectionChanged?.Invoke(this, args);
            }
            else
            {
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private static int FindFirstDifference(IReadOnlyList<NodeEntry> longer, IReadOnlyList<NodeEntry> shorter)
        {
            for (int i = 0; i < longer.Count; i++)
            {
                if (i >= shorter.Count || !SameEntry(longer[i], shorter[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        private static bool SameEntry(NodeEntry left, NodeEntry right)
        {
            return left is Group leftGroup && right is Group rightGroup ? Equals(leftGroup.Key, rightGroup.Key) && leftGroup.Level == rightGroup.Level : ReferenceEquals(left, right);
        }

        private void Reload()
        {
            foreach (var record in sourceOrder)
            {
                ReleaseRecord(record);
            }

            sourceOrder.Clear();
            foreach (var item in SourceCollection)
            {
                sourceOrder.Add(CreateRecord(item));
            }

            Refresh();
        }

        private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            RecordPropertyChanged?.Invoke(sender, e);
            bool shapes = SortDescriptions.Any(s => s.PropertyName == e.PropertyName) || GroupDescriptions.Any(g => g.PropertyName == e.PropertyName);
            if (LiveDataUpdateMode.HasFlag(LiveDataUpdateMode.AllowDataShaping) && shapes)
            {
                Refresh();
            }
            else if (LiveDataUpdateMode.HasFlag(LiveDataUpdateMode.AllowDataShaping) || LiveDataUpdateMode.HasFlag(LiveDataUpdateMode.AllowSummaryUpdate))
            {
                ComputeTableSummaries();
                if (TopLevelGroup != null)
                {
                    BuildGroups();
                }
            }
        }
    }
}
