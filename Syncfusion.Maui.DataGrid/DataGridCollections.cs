namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Describes a column that the records of <see cref="SfDataGrid"/> are grouped by.
    /// </summary>
    public class GroupColumnDescription : BindableObject
    {
        /// <summary>
        /// Identifies the <see cref="ColumnName"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColumnNameProperty =
            BindableProperty.Create(nameof(ColumnName), typeof(string), typeof(GroupColumnDescription), null, BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the mapping name of the column the records are grouped by.
        /// </summary>
        public string ColumnName
        {
            get { return (string)GetValue(ColumnNameProperty); }
            set { SetValue(ColumnNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the converter that turns a column value into the key of its group.
        /// </summary>
        public IValueConverter? Converter { get; set; }

        /// <summary>
        /// Gets or sets the comparer that orders the groups by key.
        /// </summary>
        public IComparer<object>? Comparer { get; set; }

        /// <summary>
        /// Gets or sets the function that gives the group key of a record from the column name and the record.
        /// </summary>
        public Func<string, object, object>? KeySelector { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the records of each group are sorted too when
        /// the groups are ordered by <see cref="Comparer"/>.
        /// </summary>
        public bool SortGroupRecords { get; set; }
    }

    /// <summary>
    /// The columns the records of <see cref="SfDataGrid"/> are grouped by, in group level order.
    /// </summary>
    public class GroupColumnDescriptionCollection : ObservableCollection<GroupColumnDescription>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupColumnDescriptionCollection"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid that owns the descriptions.</param>
        public GroupColumnDescriptionCollection(SfDataGrid? dataGrid)
        {
            DataGrid = dataGrid;
        }

        /// <summary>
        /// Gets the data grid that owns the descriptions.
        /// </summary>
        internal SfDataGrid? DataGrid { get; }
    }

    /// <summary>
    /// The unbound rows of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridUnboundRows : ObservableCollection<DataGridUnboundRow>
    {
        /// <summary>
        /// Gets or sets the data grid that owns the rows.
        /// </summary>
        internal SfDataGrid? Grid { get; set; }

        /// <summary>
        /// Gets the number of rows at <see cref="DataGridUnboundRowPosition.Top"/>, which scroll with the records.
        /// </summary>
        internal int TopBodyUnboundRowCount { get; private set; }

        /// <summary>
        /// Gets the number of rows at <see cref="DataGridUnboundRowPosition.Bottom"/>, which scroll with the records.
        /// </summary>
        internal int BottomBodyUnboundRowCount { get; private set; }

        /// <summary>
        /// Gets the number of rows at <see cref="DataGridUnboundRowPosition.FixedTop"/>, frozen below the header.
        /// </summary>
        internal int FrozenUnboundRowCount { get; private set; }

        /// <summary>
        /// Gets the number of rows at <see cref="DataGridUnboundRowPosition.FixedBottom"/>, frozen at the bottom.
        /// </summary>
        internal int FooterUnboundRowCount { get; private set; }

        /// <summary>
        /// Counts the rows at each position anew.
        /// </summary>
        internal void ReCalculateUnboundRowsCount()
        {
            TopBodyUnboundRowCount = this.Count(row => row.Position == DataGridUnboundRowPosition.Top);
            BottomBodyUnboundRowCount = this.Count(row => row.Position == DataGridUnboundRowPosition.Bottom);
            FrozenUnboundRowCount = this.Count(row => row.Position == DataGridUnboundRowPosition.FixedTop);
            FooterUnboundRowCount = this.Count(row => row.Position == DataGridUnboundRowPosition.FixedBottom);
        }

        /// <inheritdoc/>
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                ReCalculateUnboundRowsCount();
            }

            base.OnCollectionChanged(e);
        }
    }

    /// <summary>
    /// Represents a summary row of <see cref="SfDataGrid"/>: the aggregates of its
    /// <see cref="SummaryColumns"/>, shown under the columns they sum, or as one text made from
    /// <see cref="Title"/> when <see cref="ShowSummaryInRow"/> is set.
    /// </summary>
    public class DataGridSummaryRow : BindableObject, Syncfusion.Maui.Data.ISummaryRow
    {
        /// <summary>
        /// Gets or sets the name of the row.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the row shows one text, made from
        /// <see cref="Title"/>, across all columns.
        /// </summary>
        public bool ShowSummaryInRow { get; set; }

        /// <summary>
        /// Gets or sets the text shown when <see cref="ShowSummaryInRow"/> is set; each
        /// "{Name}" in it is replaced by the aggregate of the summary column of that name.
        /// </summary>
        public string Title { get; set; } = string.Empty;

        /// <summary>
        /// Gets the aggregates of the row.
        /// </summary>
        public ObservableCollection<Syncfusion.Maui.Data.ISummaryColumn> SummaryColumns { get; } = new ObservableCollection<Syncfusion.Maui.Data.ISummaryColumn>();
    }

    /// <summary>
    /// Represents one aggregate of a <see cref="DataGridSummaryRow"/>.
    /// </summary>
    public class DataGridSummaryColumn : Syncfusion.Maui.Data.ISummaryColumn
    {
        /// <summary>
        /// Gets or sets the name of the aggregate.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the mapping name of the column the aggregate is computed over and shown under.
        /// </summary>
        public string MappingName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the aggregate computed.
        /// </summary>
        public Syncfusion.Maui.Data.SummaryType SummaryType { get; set; }

        /// <summary>
        /// Gets or sets the text shown; "{Count}", "{Sum}", "{Average}", "{Min}" or "{Max}" in it,
        /// with an optional format such as "{Sum:C}", is replaced by the aggregate. When it is
        /// null, the aggregate is shown alone.
        /// </summary>
        public string? Format { get; set; }
    }

    /// <summary>
    /// Represents a summary row over all records of <see cref="SfDataGrid"/>, shown above or below them.
    /// </summary>
    public class DataGridTableSummaryRow : DataGridSummaryRow, IDisposable
    {
        /// <summary>
        /// Identifies the <see cref="Position"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(SummaryRowPosition), typeof(DataGridTableSummaryRow), SummaryRowPosition.Bottom, propertyChanged: OnPositionChanged);

        /// <summary>
        /// Gets or sets whether the row is shown above or below the records.
        /// </summary>
        public SummaryRowPosition Position
        {
            get { return (SummaryRowPosition)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data grid that shows the row.
        /// </summary>
        internal SfDataGrid? DataGrid { get; set; }

        /// <summary>
        /// Releases the row from its data grid.
        /// </summary>
        public void Dispose()
        {
            DataGrid = null;
            GC.SuppressFinalize(this);
        }

        private static void OnPositionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var row = (DataGridTableSummaryRow)bindable;
            row.DataGrid?.GridModel?.OnTableSummaryPositionChanged(row, newValue);
        }
    }

    /// <summary>
    /// Represents a header row above the column headers that spans several columns.
    /// </summary>
    public class DataGridStackedHeaderRow : BindableObject
    {
        /// <summary>
        /// Gets the stacked columns of the row.
        /// </summary>
        public ObservableCollection<DataGridStackedColumn> Columns { get; } = new ObservableCollection<DataGridStackedColumn>();
    }

    /// <summary>
    /// Represents a cell of a <see cref="DataGridStackedHeaderRow"/> over several columns.
    /// </summary>
    public class DataGridStackedColumn : BindableObject
    {
    }

    /// <summary>
    /// Represents an item of a context menu of <see cref="SfDataGrid"/>: a text, an optional icon
    /// view, and the command run when the item is tapped.
    /// </summary>
    public class MenuItem : BindableObject
    {
        /// <summary>
        /// Identifies the <see cref="Text"/> bindable property.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItem), string.Empty);

        /// <summary>
        /// Identifies the <see cref="Icon"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(View), typeof(MenuItem), null);

        /// <summary>
        /// Identifies the <see cref="Command"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(MenuItem), null);

        /// <summary>
        /// Identifies the <see cref="CommandParameter"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(MenuItem), null);

        /// <summary>
        /// Identifies the <see cref="IsVisible"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(MenuItem), true);

        /// <summary>
        /// Gets or sets the text of the item.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the view shown before the text.
        /// </summary>
        public View? Icon
        {
            get { return (View?)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command run when the item is tapped.
        /// </summary>
        public System.Windows.Input.ICommand? Command
        {
            get { return (System.Windows.Input.ICommand?)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter of <see cref="Command"/>; when it is null, the item itself is passed.
        /// </summary>
        public object? CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is shown.
        /// </summary>
        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item stands for the items that do not fit,
        /// and shows them all when tapped.
        /// </summary>
        internal bool IsMoreItem { get; set; }
    }

    /// <summary>
    /// The items of a context menu of <see cref="SfDataGrid"/>.
    /// </summary>
    public class MenuItemCollection : ObservableCollection<MenuItem>
    {
    }

    /// <summary>
    /// The definition of the details view that an expanded record of <see cref="SfDataGrid"/> shows.
    /// </summary>
    public class DetailsViewDefinition
    {
    }

    /// <summary>
    /// Implemented by a data grid that notifies its details views.
    /// </summary>
    public interface IDetailsViewNotifier
    {
    }

    /// <summary>
    /// Represents the view that asks to load more records into <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridLoadMoreView : ContentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridLoadMoreView"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid the view loads records into.</param>
        internal DataGridLoadMoreView(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        /// <summary>
        /// Gets the data grid the view loads records into.
        /// </summary>
        internal SfDataGrid DataGrid { get; }
    }

    /// <summary>
    /// Keeps the rows of <see cref="SfDataGrid"/> that are swiped open.
    /// </summary>
    internal class DataGridSwipingController
    {
        /// <summary>
        /// Gets a value indicating whether a swiped row shows its swipe view; the grid opens none.
        /// </summary>
        internal bool IsSwipeViewInView() => false;
    }

    /// <summary>
    /// Copies and pastes the cells of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridCopyPasteController
    {
    }
}
