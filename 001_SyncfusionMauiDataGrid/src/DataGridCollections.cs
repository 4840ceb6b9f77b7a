namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.ObjectModel;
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
    }

    /// <summary>
    /// Represents a summary row of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridSummaryRow : BindableObject
    {
    }

    /// <summary>
    /// Represents a summary row over all records of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridTableSummaryRow : DataGridSummaryRow
    {
    }

    /// <summary>
    /// Represents a header row above the column headers that spans several columns.
    /// </summary>
    public class DataGridStackedHeaderRow : BindableObject
    {
    }

    /// <summary>
    /// Represents an item of a context menu of <see cref="SfDataGrid"/>.
    /// </summary>
    public class MenuItem : BindableObject
    {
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
    /// Copies and pastes the cells of <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridCopyPasteController
    {
    }
}
