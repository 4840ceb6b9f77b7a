using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.GridCommon.ScrollAxis;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents a data grid control that displays a row detail view grid when expanded.
    /// </summary>
    public partial class SfDataGrid : IDetailsViewNotifier
    {
        // Identifies the SelectedDetailsViewDataGridProperty bindable property.
        internal static readonly BindableProperty SelectedDetailsViewDataGridProperty;

        /// <summary>
        /// Gets or sets the style to be applied on the descendant details view data grid.
        /// </summary>
        internal DataGridStyle DetailsViewDefaultStyle
        {
            // A null stored value is returned as null through the null-forgiving default, so
            // callers must check it.
            get
            {
                object value = GetValue(DetailsViewDefaultStyleProperty);
                if (value != null)
                {
                    return (DataGridStyle)value;
                }

                return default(DataGridStyle)!;
            }
            set
            {
                SetValue(DetailsViewDefaultStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets the collection that specifies the details view for this data grid.
        /// </summary>
        /// <value>It takes the <see cref="DetailsViewDefinition"/> object.</value>
        public DetailsViewDefinition DetailsViewDefinition
        {
            // A null stored value yields null. Without a definition no details view is produced.
            get
            {
                object value = GetValue(DetailsViewDefinitionProperty);
                if (value != null)
                {
                    return (DetailsViewDefinition)value;
                }

                return default(DetailsViewDefinition)!;
            }
            set
            {
                SetValue(DetailsViewDefinitionProperty, value);
            }
        }

        internal SfDataGrid SelectedDetailsViewDataGrid
        {
            get
            {
                // Null means no nested details view grid is currently selected.
                object value = GetValue(SelectedDetailsViewDataGridProperty);
                if (value != null)
                {
                    return (SfDataGrid)value;
                }

                return default(SfDataGrid)!;
            }
            set
            {
                SetValue(SelectedDetailsViewDataGridProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that determines whether a row should be highlighted when the mouse pointer hovers over it.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        /// <remarks>For the changes to take effect, re-set the <see cref="DataGridStyle"/> to this data grid.</remarks>
        public bool AllowRowHoverHighlighting
        {
            get
            {
                return (bool)GetValue(AllowRowHoverHighlightingProperty);
            }

            set
            {
                SetValue(AllowRowHoverHighlightingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that determines whether a column should be highlighted when the mouse pointer hovers over it.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        /// <remarks>For the changes to take effect, re-set the <see cref="DataGridStyle"/> to this data grid.</remarks>
        public bool AllowColumnHoverHighlighting
        {
            get
            {
                return (bool)GetValue(AllowColumnHoverHighlightingProperty);
            }

            set
            {
                SetValue(AllowColumnHoverHighlightingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to notify the parent data grid for any scroll and validation errors changes.
        /// </summary>
        /// <exclude />
        internal bool NotifyEventsToParentDataGrid
        {
            get
            {
                return (bool)GetValue(NotifyEventsToParentDataGridProperty);
            }

            set
            {
                SetValue(NotifyEventsToParentDataGridProperty, value);
            }
        }

        internal bool EnableDataVirtualization
        {
            get
            {
                return (bool)GetValue(EnableDataVirtualizationProperty);
            }

            set
            {
                SetValue(EnableDataVirtualizationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value which indicates the collection of records to be displayed by the data grid.
        /// </summary>
        /// <value>This property takes <see cref="object"/> values. It overrides the ItemsSource property of <see cref="ICollectionView"/> and binds the data directly to the <see cref="SfDataGrid"/>.</value>
        public object ItemsSource
        {
            // This holds any object. Its shape is checked in the change callback, not here.
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value which indicates the collection of records to be displayed by the data grid through <see cref="ICollectionViewAdv"/>.
        /// </summary>
        /// <value>This takes the collection of Records objects and populates it in the data grid.</value>
        public Syncfusion.Maui.Data.ICollectionViewAdv View
        {
            get { return (Syncfusion.Maui.Data.ICollectionViewAdv)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value indicating the orientation of the scrollable content area.
        /// </summary>
        /// <value>It takes the <see cref="Microsoft.Maui.ScrollOrientation"/> values.The default value is <see cref="Microsoft.Maui.ScrollOrientation.Both"/>.</value>
        public Microsoft.Maui.ScrollOrientation ScrollOrientation
        {
            get { return (Microsoft.Maui.ScrollOrientation)GetValue(ScrollOrientationProperty); }
            set { SetValue(ScrollOrientationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value indicating the width of the column when <see cref="SfDataGrid.ColumnWidthMode"/> set to any one of the <see cref="ColumnWidthMode.None"/>, <see cref="ColumnWidthMode.FitByHeader"/>, or <see cref="ColumnWidthMode.FitWithHeaderAndLastRow"/>. This value are ignored when <see cref="SfDataGrid.ColumnWidthMode"/> is set to <see cref="ColumnWidthMode.FitByCell"/>, <see cref="ColumnWidthMode.FitByHeaderAndCell"/>, or <see cref="ColumnWidthMode.Fill"/>.
        /// </summary>
        /// <value>It holds value of <see cref="double"/> as value, The default value is <c>100</c>.</value>
        public double DefaultColumnWidth
        {
            get { return (double)GetValue(DefaultColumnWidthProperty); }
            set { SetValue(DefaultColumnWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets the mode for deciding width of the columns in data grid which are applicable when <see cref="SfDataGrid.ScrollOrientation" /> set to <see cref="Microsoft.Maui.ScrollOrientation.Vertical"/> or <see cref="Microsoft.Maui.ScrollOrientation.Neither"/>.
        /// </summary>
        /// <value><see cref="Syncfusion.Maui.DataGrid.ColumnWidthMode"/> values. The default value is <see cref="Syncfusion.Maui.DataGrid.ColumnWidthMode.None"/>.</value>
        public ColumnWidthMode ColumnWidthMode
        {
            get { return (ColumnWidthMode)GetValue(ColumnWidthModeProperty); }
            set { SetValue(ColumnWidthModeProperty, value); }
        }

        /// <summary>
        /// Gets the collection of GridCellRenderer.
        /// </summary>
        public GridCellRendererCollection CellRenderers
        {
            // Read-only from outside. The collection comes from the registered property and has no
            // default creator, so it may be null until assigned internally.
            get { return (GridCellRendererCollection)GetValue(CellRenderersProperty); }
        }

        /// <summary>
        /// Gets the collection of GridFilterRowCellRenderer.
        /// </summary>
		public GridCellRendererCollection FilterRowCellRenderers
        {
            get { return (GridCellRendererCollection)GetValue(FilterRowCellRenderersProperty); }
        }

        /// <summary>
        /// Gets or sets a value indicating the position of the filter row, when an attempt is made to filter several columns.
        /// </summary>
        /// <value>A value indicating the filter row position, when an attempt is made to filter several columns. The default  value is <see cref="DataGridFilterRowPosition.None"/>.</value>
        public DataGridFilterRowPosition FilterRowPosition
        {
            get { return (DataGridFilterRowPosition)GetValue(FilterRowPositionProperty); }
            set { SetValue(FilterRowPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the collection of ColumnCollection
        /// needs to be initialized in the view. It is only applicable when auto generate columns mode is none.
        /// <remarks>
        /// UseBinding property value of textbox column should be the property path value of the child row if auto generate relations is set to false.
        /// </remarks>
        /// </summary>
        /// <value>Takes a ColumnCollection as a value.</value>
        public ColumnCollection Columns
        {
            get { return (ColumnCollection)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the mode for generating columns.
        /// </summary>
        /// <value>It takes the enum Syncfusion.Maui.DataGrid.AutoGenerateColumnsMode</value> values.
        /// <remarks>
        /// The mode indicates when the columns needs to be generated while populating records to the DataGridSource when remote data binding approach takes place.
        /// </remarks>
        public AutoGenerateColumnsMode AutoGenerateColumnsMode
        {
            get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsModeProperty); }
            set { SetValue(AutoGenerateColumnsModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value indicates whether to generate child relations automatically.
        /// </summary>
        public bool AutoGenerateRelations
        {
            get
            {
                return (bool)GetValue(AutoGenerateRelationsProperty);
            }

            set
            {
                SetValue(AutoGenerateRelationsProperty, value);
            }
        }

        /// <summary>
        /// Gets a collection that defines the sorting for the data grid.
        /// </summary>
        /// <remarks>
        /// To perform sorting in the data grid, SortColumnDescriptions property should be set to sort particular column. After modification, SortColumnDescriptions collection will be updated
        /// to notify for ascending or descending sorting.
        /// </remarks>
        public SortColumnDescriptionCollection SortColumnDescriptions
        {
            // Getter only. Callers modify the returned per-grid collection instead of replacing
            // it.
            get { return (SortColumnDescriptionCollection)GetValue(SortColumnDescriptionsProperty); }
        }

        /// <summary>
        /// Gets or sets a value indicating the style to be applied to the data grid.
        /// </summary>
        public DataGridStyle DefaultStyle
        {
            get { return (DataGridStyle)GetValue(DefaultStyleProperty); }
            set { SetValue(DefaultStyleProperty, value); }
        }

        /// <summary>
        /// Stores the horizontal and vertical lines that are drawn between each row and column cells.
        /// </summary>
        public GridLinesVisibility HeaderGridLinesVisibility
        {
            get { return (GridLinesVisibility)GetValue(HeaderGridLinesVisibilityProperty); }
            set { SetValue(HeaderGridLinesVisibilityProperty, value); }
        }

        /// <summary>
        /// Stores the horizontal and vertical lines that are drawn in the row, column, stacked header, footer and table summary rows.
        /// </summary>
        /// <remarks>
        /// For the changes to take affect, re-set the <see cref="DataGridStyle" /> to data grid.
        /// </remarks>
        public GridLinesVisibility GridLinesVisibility
        {
            get { return (GridLinesVisibility)GetValue(GridLinesVisibilityProperty); }
            set { SetValue(GridLinesVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the scroll position should be maintained when underlying view changes.
        /// </summary>
        /// <value><c>True</c> if the scroll position should be maintained when underlying view changes; otherwise <c>False</c>. The default value is <c>False</c>.</value>
        /// <remarks>
        /// Value is maintained only when the underlying view gets changed and not <b>ItemsSource</b>.
        /// </remarks>
        public bool CanMaintainScrollPosition
        {
            get { return (bool)GetValue(CanMaintainScrollPositionProperty); }
            set { SetValue(CanMaintainScrollPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether a data grid allows editing the record.
        /// </summary>
        /// <value>The default value is <see cref="bool.False"/>.</value>
        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether the last modified value can be undone or redone using undo/redo keyboard shortcuts.
        /// </summary>
        /// <value><c>True</c> if the editing operation, such as adding, removing, programmatically setting, or replacing cut-and-pasted data in the cells, can be undone; otherwise, <c>False</c>. The default value is <c>True</c> if <see cref="SfDataGrid.AllowEditing"/> is enabled.</value>
        /// <remarks>
        /// To use this feature, you must set <see cref="SfDataGrid.AllowEditing"/> to <c>True</c> in the data grid.
        /// </remarks>
        public bool AllowUndoRedo
        {
            get { return (bool)GetValue(AllowUndoRedoProperty); }
            set { SetValue(AllowUndoRedoProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines the maximum number of undo/redo operations allowed on a data grid.
        /// </summary>
        /// <value>Integer value that indicates the maximum number of undo/redo operations allowed on a data grid. The default value is 5.</value>
        public int MaxUndoRedoActions
        {
            get { return (int)GetValue(MaxUndoRedoActionsProperty); }
            set { SetValue(MaxUndoRedoActionsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the tap action used to initiate edit on a data grid cell by tap.
        /// </summary>
        /// <value>A <see cref="DataGridTapAction"/> value, that influences the edit initiation. The default value is <see cref="DataGridTapAction.OnDoubleTap"/>.</value>
        public DataGridTapAction EditTapAction
        {
            get { return (DataGridTapAction)GetValue(EditTapActionProperty); }
            set { SetValue(EditTapActionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that decides whether the end user can resize the columns.
        /// </summary>
        /// <value>It holds <c>true</c> if the <see cref="SfDataGrid" /> supports interactive column resizing; otherwise, <c>false</c>.The default value is <c>false</c>.</value>
        /// <remarks>
        /// The column resizing behavior can also be customized using the <see cref="SfDataGrid.ColumnResizing"/> event.
        /// </remarks>
        public bool AllowResizingColumns
        {
            get { return (bool)GetValue(AllowResizingColumnsProperty); }
            set { SetValue(AllowResizingColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that decides whether the end user can resize the rows.
        /// </summary>
        /// <value>It holds <c>true</c> if the <see cref="SfDataGrid" /> supports interactive row resizing; otherwise, <c>false</c>.The default value is <c>false</c>.</value>
        /// <remarks>
        /// The row resizing behavior can also be customized using the <see cref="SfDataGrid.RowResizing"/> event.
        /// </remarks>
        public bool AllowResizingRows
        {
            get { return (bool)GetValue(AllowResizingRowsProperty); }
            set { SetValue(AllowResizingRowsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the modes when columns are resized.
        /// </summary>
        /// <value>The column resize mode when column is being resized. The default value is <see cref="DataGridColumnResizeMode.OnTouchUp"/>.</value>
        public DataGridColumnResizeMode ColumnResizingMode
        {
            get { return (DataGridColumnResizeMode)GetValue(ColumnResizingModeProperty); }
            set { SetValue(ColumnResizingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the modes when rows are resized.
        /// </summary>
        /// <value>The row resize mode when row is being resized. The default value is <see cref="DataGridRowResizeMode.OnTouchUp"/>.</value>
        public DataGridRowResizeMode RowResizingMode
        {
            get { return (DataGridRowResizeMode)GetValue(RowResizingModeProperty); }
            set { SetValue(RowResizingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether a row can be dragged from one position to another within a data grid.
        /// </summary>
        /// <value>
        ///  <c>true</c> if the end-user can drag row from one position to another; otherwise, <c>false</c>. The default value is <c>false</c>.
        /// </value>
        public bool AllowDraggingRow
        {
            get { return (bool)GetValue(AllowDraggingRowProperty); }
            set { SetValue(AllowDraggingRowProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether the dragged row is animated when the <see cref="AllowDraggingRowAnimation"/> property is set to <c>true</c>.
        /// </summary>
        /// <value>
        /// The default value is <c>false</c>.
        /// </value>
        /// <remarks>
        /// The <see cref="AllowDraggingRowAnimation"/> property is used to enable or disable the row animation during drag and drop action, enhancing the visual feedback when rows are dragged using the drag and drop functionality in the data grid.
        /// </remarks>
        public bool AllowDraggingRowAnimation
        {
            get { return (bool)GetValue(AllowDraggingRowAnimationProperty); }
            set { SetValue(AllowDraggingRowAnimationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DataTemplate that is used to define the appearance of the dragging row.
        /// </summary>
        /// <value>By default, it is null.</value>
        /// <remarks>
        /// The <see cref="RowDragDropTemplate"/> property is used to define the appearance of the dragging row instead of the default.
        /// </remarks>
        public DataTemplate RowDragDropTemplate
        {
            // Null means the default drag visual is used, not a template.
            get
            {
                object val = GetValue(RowDragDropTemplateProperty);
                if (val != null)
                {
                    return (DataTemplate)val;
                }

                return default(DataTemplate)!;
            }

            set
            {
                SetValue(RowDragDropTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DataTemplate that is used to define the appearance of the dragging column.
        /// </summary>
        /// <value>By default, it is null.</value>
        /// <remarks>
        /// The <see cref="ColumnDragDropTemplate"/> property is used to define the appearance of the dragging column instead of the default.
        /// </remarks>
        public DataTemplate ColumnDragDropTemplate
        {
            // Null means the default column drag visual is used.
            get
            {
                object val = GetValue(ColumnDragDropTemplateProperty);
                if (val != null)
                {
                    return (DataTemplate)val;
                }

                return default(DataTemplate)!;
            }

            set
            {
                SetValue(ColumnDragDropTemplateProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the definition to load the record content in separate multiple rows in each data grid rows.
        /// </summary>
		/// <value>It takes <see cref="DataGridMultiRowViewDefinition"/> object as a value.</value>
        /// <remarks>
        /// While using this feature you must apply a <see cref="DataTemplate"/> on <see cref="GridTemplateColumn"/>.
        /// </remarks>
        public DataGridMultiRowViewDefinition MultiRowViewDefinition
        {
            // Null means rows are not split into multiple lines.
            get
            {
                object value = GetValue(MultiRowViewDefinitionProperty);
                if (value != null)
                {
                    return (DataGridMultiRowViewDefinition)value;
                }

                return default(DataGridMultiRowViewDefinition)!;
            }

            set
            {
                SetValue(MultiRowViewDefinitionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the height of a data record row.
        /// </summary>
        /// <value>The height of a data row. The default value is <b>47</b>.</value>
        public double RowHeight
        {
            get { return (double)this.GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height of header row.
        /// </summary>
        /// <value>The height of the header row. The default value is <b>55</b>.</value>
        public double HeaderRowHeight
        {
            get { return (double)this.GetValue(HeaderRowHeightProperty); }
            set { SetValue(HeaderRowHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height of grid group row.
        /// </summary>
        /// <value>The height of the group row. The default value is <b>Nan</b>.</value>
        /// <remarks>
        /// Setting <b>Nan</b> for this property will allow to set height individually by using <see cref="DataGridGroupingGroupHeight"/>
        /// </remarks>
        public double GroupRowHeight
        {
            get { return (double)GetValue(GroupRowHeightProperty); }
            set { SetValue(GroupRowHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that decides whether the grid records needs to be updated live.
        /// </summary>
        /// <value>A value which indicates the grid records needs to be updated live. The default value is <see cref="Syncfusion.Maui.Data.LiveDataUpdateMode.AllowDataShaping"/>.</value>
        /// <remarks>
        /// When the <see cref="LiveDataUpdateMode"/> is set to <see cref="LiveDataUpdateMode.AllowDataShaping"/>, this allows the style and cell templates to be updated live.
        /// </remarks>
        public Syncfusion.Maui.Data.LiveDataUpdateMode LiveDataUpdateMode
        {
            get { return (Syncfusion.Maui.Data.LiveDataUpdateMode)GetValue(LiveDataUpdateModeProperty); }
            set { SetValue(LiveDataUpdateModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a view and define the necessary properties required to load more records in the data grid.
        /// </summary>
        /// <remarks>
        /// Load more indicator has storage part and custom view container part. When the load more template is not null, the template content converts as load more indicator.
        /// </remarks>
        public DataGridLoadMoreView LoadMoreView
        {
            // This normally returns the per-grid instance from the default creator, unless null
            // was assigned explicitly.
            get
            {
                object value = GetValue(LoadMoreViewProperty);
                if (value != null)
                {
                    return (DataGridLoadMoreView)value;
                }

                return default(DataGridLoadMoreView)!;
            }

            set
            {
                SetValue(LoadMoreViewProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the processing has completed in a data grid and is awaiting for user input.
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that decides whether the end user can select the column or not.
        /// </summary>
        /// <value> <c>True</c> if column selection is enabled; otherwise, <c>false</c>.The default value is <c>false</c>.</value>
        /// <remarks>
        /// To enable column selection, the <see cref="SelectionUnit"/> must be in <see cref="DataGridSelectionUnit.Cell"/> or <see cref="DataGridSelectionUnit.Any"/>.
        /// </remarks>
        public bool AllowColumnSelection
        {
            get
            {
                return (bool)GetValue(AllowColumnSelectionProperty);
            }
            set
            {
                SetValue(AllowColumnSelectionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that decides whether to support load more functionality in a data grid.
        /// </summary>
        /// <value><c>True</c> if the data grid supports load more functionality; otherwise, <c>false</c> if the data grid doesnt support load more functionality. The default value is <c>False</c>.</value>
        /// <remarks>
        /// When this property is set to <c>True</c>, the data grid automatically loads more data when the user reaches the bottom of the data grid. When this property is set to false, the data grid does not automatically load more data; the load more view should be implemented manually.
        /// </remarks>
        public bool AllowLoadMore
        {
            get
            {
                return (bool)GetValue(AllowLoadMoreProperty);
            }

            set
            {
                SetValue(AllowLoadMoreProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the location where the load more indicator is displayed.
        /// </summary>
        /// <value>A <see cref="DataGridLoadMorePosition"/> value. The default value is <see cref="DataGridLoadMorePosition.Bottom"/>.</value>
        /// <remarks>
        /// Use the <see cref="LoadMorePosition"/> property to customize the position where the load more indicator is displayed.
        /// </remarks>
        public DataGridLoadMorePosition LoadMorePosition
        {
            get { return (DataGridLoadMorePosition)GetValue(LoadMorePositionProperty); }
            set { SetValue(LoadMorePositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the pull gesture to be used to refresh a data grid.
        /// </summary>
        public Syncfusion.Maui.PullToRefresh.PullToRefreshTransitionType TransitionType
        {
            get { return (Syncfusion.Maui.PullToRefresh.PullToRefreshTransitionType)GetValue(TransitionTypeProperty); }
            set { SetValue(TransitionTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when data grid is requested to load more records.
        /// </summary>
        /// <value>The default value is <c>null</c>.</value>
        /// <remarks>
        /// When the <see cref="AllowLoadMore"/> property is set to <c>true</c>, the <see cref="LoadMoreCommand"/> is executed automatically once the grid is reached at the bottom of the grid. Use this command to asynchronously retrieve and display additional records. You can also bind this command to a custom button to manually trigger load more data.
        /// </remarks>
        public ICommand LoadMoreCommand
        {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="LoadMoreCommand"/>.
        /// </summary>
        /// <value>The default value is <c>null</c>.</value>
        /// <remarks>
        /// This property allows you to pass a custom parameter to the <see cref="LoadMoreCommand"/> when data loading is triggered. When the command is invoked, this parameter will be available in the event arguments and can be accessed through the <see cref="DataGridLoadMoreEventArgs.CommandParameter"/> property.
        /// </remarks>
        public object LoadMoreCommandParameter
        {
            get { return GetValue(LoadMoreCommandParameterProperty); }
            set { SetValue(LoadMoreCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the option to trigger loading more records in a data grid.
        /// </summary>
        /// <value>A <see cref="DataGridLoadMoreOption"/> value. The default value is <see cref="DataGridLoadMoreOption.Manual"/>.</value>
        public DataGridLoadMoreOption LoadMoreOption
        {
            get { return (DataGridLoadMoreOption)GetValue(LoadMoreOptionProperty); }
            set { SetValue(LoadMoreOptionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data sorting modes of the data grid.
        /// </summary>
        /// <value>It holds the <see cref="DataGridSortingMode"/> value. The default value is <see cref="DataGridSortingMode.None"/></value>
        /// <remarks>
        /// Sorting can be enabled for a particular column (or) for entire data grid. To perform sorting for a particular column, the <see cref="GridColumn.AllowSorting"/> property must be set to <c>true</c>. To perform sorting in the data grid, the <see cref="SfDataGrid.SortingMode"/> property should be set to sort a particular column.
        /// </remarks>
        public DataGridSortingMode SortingMode
        {
            get { return (DataGridSortingMode)GetValue(SortingModeProperty); }
            set { SetValue(SortingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether multiple sorting by the same column to be allowed.
        /// </summary>
        /// <value><c>True</c> when multiple sorting by the same column is to allowed; otherwise, <c>False</c>, if it is not allowed. The default value is <c>False</c>.</value>
        /// <remarks>
        /// Sorting can be performed for a particular column using <see cref="SortingMode"/> or for entire data grid using <see cref="GridColumn.AllowSorting"/>.To perform sorting not only in ascending and descending order, but also tri state sorting i.e) none state order,  the <see cref="SfDataGrid.AllowTriStateSorting"/> property should be set to true.
        /// </remarks>
        public bool AllowTriStateSorting
        {
            get { return (bool)GetValue(AllowTriStateSortingProperty); }
            set { SetValue(AllowTriStateSortingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the sorting number.
        /// </summary>
        /// <value><c>True</c> if the sort order is displayed; otherwise, <c>False</c> if the sort order is not displayed.The default value is <c>false</c>.</value>
        /// <remarks>
        /// Sorting can be enabled for a particular column or for entire data grid.To perform sorting in the data grid, <see cref="SfDataGrid.SortingMode"/> should be set to a mode other than <see cref="DataGridSortingMode.None"/>. This allows you to display the sort order of the column.
        /// </remarks>
        public bool ShowSortNumbers
        {
            get { return (bool)GetValue(ShowSortNumbersProperty); }
            set { SetValue(ShowSortNumbersProperty, value); }
        }

        /// <summary>
        /// Gets a collection that defines a custom comparer to specifies a comparison mechanism based on a specific case.
        /// </summary>
        /// <remarks>
        /// The sort comparer must be implemented within the <see cref="SortComparer.Compare(object, object)" /> and instantiate it to the columns in data grid.
        /// </remarks>
        public Syncfusion.Maui.Data.SortComparers SortComparers
        {
            get { return (Syncfusion.Maui.Data.SortComparers)GetValue(SortComparersProperty); }
        }

        /// <summary>
        /// Gets or sets a value indicating the combination of gestures for sorting the records in a data grid.
        /// </summary>
        /// <value>It takes the <see cref="DataGridSortingGestureType"/> value. The default value is <see cref="DataGridSortingGestureType.Tap"/>.</value>
        /// <remarks>
        /// The SortingMode property should be set to Single or Multiple.
        /// </remarks>
        public DataGridSortingGestureType SortingGestureType
        {
            get { return (DataGridSortingGestureType)GetValue(SortingGestureTypeProperty); }
            set { SetValue(SortingGestureTypeProperty, value); }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the keyboard navigation is to be enabled.
        /// </summary>
        /// <value>A value which indicates the whether keyboard navigation is enabled. The default value is <c>true</c>.</value>
        public bool AllowKeyboardNavigation
        {
            get { return (bool)GetValue(AllowKeyboardNavigationProperty); }
            set { SetValue(AllowKeyboardNavigationProperty, value); }
        }

        /// <summary>
        /// Gets or sets value indicating the type of navigation mode to navigate from one cell to another cell.
        /// </summary>
        /// <value>One of the enumeration values that specifies the navigation mode. The default value is <see cref="DataGridNavigationMode.Cell"/>.</value>
        public DataGridNavigationMode NavigationMode
        {
            get { return (DataGridNavigationMode)GetValue(NavigationModeProperty); }
            set { SetValue(NavigationModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets an enumeration value which determines whether or not selection is allowed and how many items can be selected.
        /// </summary>
        /// <value>One of the enumeration values that specifies the selection mode. The default value is <see cref="DataGridSelectionMode.None"/>.</value>
        public DataGridSelectionMode SelectionMode
        {
            get
            {
                return (DataGridSelectionMode)GetValue(SelectionModeProperty);
            }

            set
            {
                SetValue(SelectionModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the expander column.
        /// </summary>
        /// <value>The default value is <c>35</c>.</value>
        public double ExpanderColumnWidth
        {
            get { return (double)GetValue(ExpanderColumnWidthProperty); }
            set { SetValue(ExpanderColumnWidthProperty, value); }
        }

        /// <summary>
        /// Gets the collection used to display the aggregate values defined to a <see cref="TableSummaryRows" />. The  
        /// TableSummaryRow displays summaries without grouping.
        /// </summary>
        public ObservableCollection<DataGridTableSummaryRow> TableSummaryRows
        {
            get { return (ObservableCollection<DataGridTableSummaryRow>)GetValue(TableSummaryRowsProperty); }
        }

        /// <summary>
        /// Gets the collection used to display the aggregate values defined to a <see cref="DataGridSummaryRow" />. The GroupSummaryRow displays summaries in a groups.
        /// </summary>
        public ObservableCollection<DataGridSummaryRow> GroupSummaryRows
        {
            get { return (ObservableCollection<DataGridSummaryRow>)GetValue(GroupSummaryRowsProperty); }
        }

        /// <summary>
        /// Gets or sets a data template to be used to for presenting summary information for the whole table.
        /// </summary>
        public DataTemplate TableSummaryTemplate
        {
            get { return (DataTemplate)GetValue(TableSummaryTemplateProperty); }
            set { SetValue(TableSummaryTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template to be used for presenting summary information in a grouped table.
        /// </summary>
        public DataTemplate GroupSummaryTemplate
        {
            get { return (DataTemplate)GetValue(GroupSummaryTemplateProperty); }
            set { SetValue(GroupSummaryTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data template used for decorating the group expander header row.
        /// </summary>
		/// <value>A type of <see cref="DataTemplate" />,that contain the <see cref="DataGrid" /> as an object.</value>
        /// <remarks>
        /// When the <see cref="AllowGroupExpandCollapse"/> property is set to true, an expander image appears in the grid header indicating that all the records have been collapsed. If you want to add expand or collapse all records, you can use group expand collapse template.
        /// </remarks>
        public DataTemplate GroupExpandCollapseTemplate
        {
            get { return (DataTemplate)GetValue(GroupExpandCollapseTemplateProperty); }
            set { SetValue(GroupExpandCollapseTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template for sorting of column.
        /// </summary>
		/// <value>A type of <see cref="DataTemplate" />,that contain the <see cref="DataGrid" /> as an object.</value>
        /// <remarks>
        /// When the <see cref="GridColumn.AllowSorting"/> property is set to true, the sorting option is given for the corresponding column. If you want to display icon for sorting, you can use sort icon template.
        /// </remarks>
        public DataTemplate SortIconTemplate
        {
            get { return (DataTemplate)GetValue(SortIconTemplateProperty); }
            set { SetValue(SortIconTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template for tool tip.
        /// </summary>
        public DataTemplate ToolTipTemplate
        {
            get { return (DataTemplate)GetValue(ToolTipTemplateProperty); }
            set { SetValue(ToolTipTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template for error tip.
        /// </summary>
        public DataTemplate ErrorTipTemplate
        {
            get { return (DataTemplate)GetValue(ErrorTipTemplateProperty); }
            set { SetValue(ErrorTipTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template for error icon template.
        /// </summary>
        public DataTemplate ErrorIconTemplate
        {
            get { return (DataTemplate)GetValue(ErrorIconTemplateProperty); }
            set { SetValue(ErrorIconTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the calculation mode(s) applied for generating the options in the summary row column(s) UI.
        /// </summary>
        /// <value>It holds the <see cref="Syncfusion.Maui.Data.CalculationMode"/> enumeration value.</value>
        /// <remarks>
        /// Multiple calculation modes can be set to this property by separating each value using operator |
        /// </remarks>
        public Syncfusion.Maui.Data.CalculationMode SummaryCalculationMode
        {
            get { return (Syncfusion.Maui.Data.CalculationMode)GetValue(SummaryCalculationModeProperty); }
            set { SetValue(SummaryCalculationModeProperty, value); }
        }

        /// <summary>
        /// This is a plain auto-property, not bindable, so setting it raises no change
        /// notification. It defaults to 35.
        /// </summary>
        internal double TouchIndentation { get; set; } = 35;

        /// <summary>
        /// Gets a value indicating the index of the selected element in a data grid.
        /// </summary>
        /// <value>An integer that indicates index number of the selected element. By default, it is '-1' if none of the element has been selected.</value>
        /// <remarks>
        /// When the data is selected programmatically, this property provides the index of the selected data row or column in a data grid. Irrespective of UI, the exact index of the data row or column based on the <see cref="DataGridSelectionUnit"/> is determined.
        /// </remarks>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected row of a data grid.
		/// It is useful if you need to get a row object.
        /// </summary>
        /// <value>An object for the selected row. The default value is <c>null</c>.</value>
        public object SelectedRow
        {
            get 
            {
                // Null means no row is selected.
                return GetValue(SelectedRowProperty); 
            }
            set 
            {
                SetValue(SelectedRowProperty, value); 
            }
        }

        /// <summary>
        /// Gets the rows that are selected in a data grid.
		/// It is useful if you need to get collection of row objects.
        /// </summary>
        /// <remarks>
        /// The <see cref="SelectedRows"/> will returns collection of row objects.
        /// </remarks> 
        public object SelectedRows
        {
            // Without an explicit set, this returns the per-instance ObservableCollection of the selected records.
            get { return GetValue(SelectedRowsProperty); }
            set { SetValue(SelectedRowsProperty, value); }
        }

        /// <summary>
        /// Gets or sets currently selected record of a data grid.
        /// </summary>
        public object CurrentRow
        {
            get { return GetValue(CurrentRowProperty); }
            set { SetValue(CurrentRowProperty, value); }
        }

        /// <summary>
        /// Gets or sets currently selected index of a data grid.
        /// </summary>
        public Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex CurrentCell
        {
            get { return (Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex)GetValue(CurrentCellProperty); }
            set { SetValue(CurrentCellProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the count at which a new row style is to be applied to a data grid.
        /// </summary>
        /// <value>The default  value is 2. </value>
        /// <remarks>
        /// For the changes to take affect, re-set the <see cref="DataGridStyle" /> to data grid.
        /// </remarks>
        public int AlternationRowCount
        {
            get { return (int)GetValue(AlternationRowCountProperty); }
            set { SetValue(AlternationRowCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not horizontal scroll bars should be displayed.
        /// </summary>
        /// <value>This property takes the <see cref="ScrollBarVisibility"/> value as a value. The default value is <see cref="ScrollBarVisibility.Default" />.
        /// <c>ScrollBarVisibility.Default</c> the scrollbar visibility is changed based on the specified platforms. <c>ScrollBarVisibility.Never</c> makes the scrollbar temporarily disappear.<c>ScrollBarVisibility.Always</c> to keep the scrollbar permanently visible. <c>ScrollBarVisibility.Auto</c> to make the scrollbar visibility automatic based on item collection page height.</value>
        /// <remarks>
        /// For the changes to take affect, re-set the <see cref="DataGridStyle" /> to data grid.
        /// When the <see cref="SfDataGrid.ColumnWidthMode"/> set to None or None with <see cref="SfDataGrid.DefaultColumnWidth"/> to 0, it is preferable to set the property as <see cref="ScrollBarVisibility.Always" />. 
        /// The ScrollBarVisibility.Default behavior will be depend upon platforms.<br /> </remarks>
        public Microsoft.Maui.ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return (Microsoft.Maui.ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// Indicates the row count to be frozen at the top of a data grid. 
        /// </summary>
        /// <value>The value that indicates the row count to be frozen at top. The default value is 0.</value>
		/// <remarks>
        /// The valid values are 0 or above 0. Otherwise ArgumentException will be thrown.
        /// </remarks>
        public int FrozenRowCount
        {
            get { return (int)GetValue(FrozenRowCountProperty); }
            set { SetValue(FrozenRowCountProperty, value); }
        }

        /// <summary>
        /// Indicates the row count to be frozen at the bottom of a data grid.
        /// </summary>
        /// <value>The value that indicates the row count to be frozen at bottom. The default value is 0.</value>
        /// <remarks>
        /// The valid values are 0 or above 0. Otherwise ArgumentException will be thrown.
        /// </remarks>
        public int FooterFrozenRowCount
        {
            get { return (int)GetValue(FooterFrozenRowCountProperty); }
            set { SetValue(FooterFrozenRowCountProperty, value); }
        }

        /// <summary>
        /// Indicates the column count to be frozen at the left side of a data grid.
        /// </summary>
        /// <value>The value that indicates the column count to be frozen at left side. The default value is 0.</value>
		/// <remarks>
        /// The valid values are 0 or above 0. Otherwise ArgumentException will be thrown.
        /// </remarks>
        public int FrozenColumnCount
        {
            get { return (int)GetValue(FrozenColumnCountProperty); }
            set { SetValue(FrozenColumnCountProperty, value); }
        }

        /// <summary>
        /// Indicates the column count to be frozen at the right side of a data grid.
        /// </summary>
        /// <value>The value that indicates the column count to be frozen at right side. The default value is 0.</value>
		/// <remarks>
        /// The valid values are 0 or above 0. Otherwise ArgumentException will be thrown.
        /// </remarks>
        public int FooterFrozenColumnCount
        {
            get { return (int)GetValue(FooterFrozenColumnCountProperty); }
            set { SetValue(FooterFrozenColumnCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not vertical scroll bars should be displayed.
        /// </summary>
        /// <value>This takes the <see cref="ScrollBarVisibility"/> value. The default value is <see cref="ScrollBarVisibility.Default"/>.
        /// <c>ScrollBarVisibility.Default</c> the scrollbar visibility is changed based on the specified platforms. <c>ScrollBarVisibility.Never</c> makes the scrollbar temporarily disappear. <c>ScrollBarVisibility.Always</c> to keep the scrollbar permanently visible. <c>ScrollBarVisibility.Auto</c> to make the scrollbar visibility automatic based on item collection page height.</value>
        /// <remarks>
        /// For the changes to take affect, re-set the <see cref="DataGridStyle" /> to data grid.
        /// When the <see cref="SfDataGrid.ColumnWidthMode"/> set to None or None with <see cref="SfDataGrid.DefaultColumnWidth"/> to 0, it is preferable to set the property as <see cref="ScrollBarVisibility.Always" />. 
        /// The ScrollBarVisibility.Default behavior will be depend upon platforms.<br />
        ///  </remarks>
        public Microsoft.Maui.ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (Microsoft.Maui.ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating when the columns needs to be generated for an Enumerable data type.
        /// </summary>
        /// <value>Takes <see cref="AutoGenerateColumnsModeForCustomType"/> value.</value>
        public AutoGenerateColumnsModeForCustomType AutoGenerateColumnsModeForCustomType
        {
            get { return (AutoGenerateColumnsModeForCustomType)GetValue(AutoGenerateColumnsModeForCustomTypeProperty); }
            set { SetValue(AutoGenerateColumnsModeForCustomTypeProperty, value); }
        }
        /// <summary>
        /// Gets a collection that defines the grouping for the data grid.
        /// </summary>
        public GroupColumnDescriptionCollection GroupColumnDescriptions
        {
            // Getter only. Grouping is changed by editing this collection.
            get { return (GroupColumnDescriptionCollection)GetValue(GroupColumnDescriptionsProperty); }
        }

        /// <summary>
        /// Gets a collection that defines the stacked header for the data grid.
        /// </summary>
        public ObservableCollection<DataGridStackedHeaderRow> StackedHeaderRows
        {
            get { return (ObservableCollection<DataGridStackedHeaderRow>)GetValue(StackedHeaderRowsProperty); }
        }

        /// <summary>
        /// Gets or sets the mode of grouping.
        /// </summary>
        public GroupingMode GroupingMode
        {
            get { return (GroupingMode)GetValue(GroupingModeProperty); }
            set { SetValue(GroupingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataGridSummaryRow"/> for showing summary values under group caption area. This
        /// <c>CaptionSummaryRow</c> can be defined only in grouped data grid.
        /// </summary>
        public DataGridSummaryRow CaptionSummaryRow
        {
            get { return (DataGridSummaryRow)GetValue(CaptionSummaryRowProperty); }
            set { SetValue(CaptionSummaryRowProperty, value); }
        }

        /// <summary>
        /// Gets or sets a data template to be used to for presenting summary information under group caption area.
        /// </summary>
        public DataTemplate CaptionSummaryTemplate
        {
            get { return (DataTemplate)GetValue(CaptionSummaryTemplateProperty); }
            set { SetValue(CaptionSummaryTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the display text for group captions.
        /// </summary>
		/// <value>A value of type <see cref="string"/>. The default value is Null.</value>
        /// <remarks>
        /// The GroupCaptionTextFormat takes the properties of group column in the data grid as template string following the format. For an instance, if "{Currency} - {Count} Items" is the value set  for GroupCaptionTextFormat, the Group caption is displayed in the UI as "USA - 10 Items"
        /// Currency is the instance of property name in the collection and Count is the predefined property of every grouping.
        /// </remarks>
        public string GroupCaptionTextFormat
        {
            get { return (string)GetValue(GroupCaptionTextFormatProperty); }
            set { SetValue(GroupCaptionTextFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether group rows automatically expanded or collapsed initially.
        /// </summary>
        /// <value><c>True</c> if group rows are automatically expanded; otherwise <c>False</c> if group rows are automatically collapsed. The default value is <c>True</c>.</value>
        public bool AutoExpandGroups
        {
            get { return (bool)GetValue(AutoExpandGroupsProperty); }
            set { SetValue(AutoExpandGroupsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a group rows can be expanded or collapsed.
        /// </summary>
        /// <value><c>True</c> if group rows allow to expand or collapse; otherwise, <c>False</c> if group rows doesn't allow to expand or collapse.The default value is <c>false</c>.</value>
        /// <remarks>
        /// The group rows expands or collapses when you click the group expander in the UI which appears on the each group rows. If you want to expand or collapse the group rows when you click anywhere in the group rows, the <see cref="DataGridGroupingGroupRow.IsExpanded"/> property in the <see cref="GridGroupRowTapped"/> event must be set to desire.
        /// </remarks>
        public bool AllowGroupExpandCollapse
        {
            get { return (bool)GetValue(AllowGroupExpandCollapseProperty); }
            set { SetValue(AllowGroupExpandCollapseProperty, value); }
        }

        /// <summary>
        /// Gets or sets the widths of the indent columns.
        /// </summary>
        /// <remarks>The default value is <c>35</c>.</remarks>
        public double IndentColumnWidth
        {
            get { return (double)GetValue(IndentColumnWidthProperty); }
            set { SetValue(IndentColumnWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grouped columns are displayed along with other columns.
        /// </summary>
        /// <value><c>True</c> if the grouped  columns are displayed along with other columns; otherwise, <c>false</c>. The Default value is <c>true</c>.</value>
        /// <remarks>
        /// You can use this property to hide or show the columns that are grouped.
        /// When you group a column in data grid, the column is moved to the first column and displayed. To stop displaying those columns, you must set <see cref="ShowColumnWhenGrouped"/> property to  <c>False</c>.
        /// </remarks>
        public bool ShowColumnWhenGrouped
        {
            get
            {
                return (bool)GetValue(ShowColumnWhenGroupedProperty);
            }

            set
            {
                SetValue(ShowColumnWhenGroupedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether scrolling in diagonally to be enabled when not having selection.
        /// </summary>
        /// <value><c>True</c> if the diagonal scrolling is enabled;otherwise, <c>False</c> if the diagonal scrolling is disabled. The default value is <c>True</c>.</value>
        public bool AllowDiagonalScrolling
        {
            get
            {
                return (bool)GetValue(AllowDiagonalScrollingProperty);
            }
            set
            {
                SetValue(AllowDiagonalScrollingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a current selection index for a view has to be pushed asynchronously.
        /// </summary>
        /// <value><c>True</c> if current selection index for a view has to be pushed asynchronously; otherwise, <c>False</c> if current selection index for a view has to be pushed synchronously.The default value is <c>False</c>.</value>
        /// <remarks>
        /// Set this property to <c>True</c> to  make the grid use the asynchronous path which defers the selection operation to the background until the UI is ready.
        /// </remarks>
        public bool AllowAsyncScrolling
        {
            get
            {
                return (bool)GetValue(AllowAsyncScrollingProperty);
            }
            set
            {
                SetValue(AllowAsyncScrollingProperty, value);
            }
        }

        /// <summary>
        /// Gets a collection containing the UnboundRows for the SfDataGrid.
        /// </summary>
        /// <value>The collection containing the UnboundRows.</value>
        public DataGridUnboundRows UnboundRows
        {
            // Getter only. The returned collection already references this grid.
            get { return (DataGridUnboundRows)GetValue(UnboundRowsProperty); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the row header should be displayed.
        /// </summary>
        /// <value>true if the row header should be displayed; otherwise, false.</value>
        /// <remarks>
        /// When changes are made for this property, you should also reset the <cref="DefaultStyle"/> for the changes to get affected.
        /// </remarks>
        public bool ShowRowHeader
        {
            get
            {
                return (bool)GetValue(ShowRowHeaderProperty); ;
            }
            set
            {
                SetValue(ShowRowHeaderProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the row header which holds row header cells.
        /// </summary>
        /// <value>The width of the row header. The default value is <b>30</b>.</value>
        public double RowHeaderWidth
        {
            get
            {
                return (double)GetValue(RowHeaderWidthProperty);
            }
            set
            {
                SetValue(RowHeaderWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the data template used for decorating the row header.
        /// </summary>
        /// <value>A type of <see cref="DataTemplate" />, that contain the <see cref="DataGrid" /> as an object.</value>
        public DataTemplate RowHeaderTemplate
        {
            get
            {
                return (DataTemplate)GetValue(RowHeaderTemplateProperty);
            }
            set
            {
                SetValue(RowHeaderTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets the current cell manager used internally by the <see cref="SfDataGrid"/> control.
        /// </summary>
        /// <remarks>
        /// This property is intended for internal seal usage and not intended for public consumption. It provides direct access to the internal cell management logic which handles activation, editing, formatting, cell validation, and interaction logic.
        /// </remarks>
        internal DataGridCurrentCellManager CurrentCellManager
        {
            // Internal getter with no setter. The value comes from the registered property.
            get { return (DataGridCurrentCellManager)GetValue(CurrentCellManagerProperty); }
        }

        /// <summary>
        /// Gets the selection controller used internally by the SfDataGrid.
        /// </summary>
        /// <remarks>
        /// This property is intended for internal seal usage and not intended for public consumption. It provides direct access to the selection logic, allowing manipulation of row/cell selections.
        /// </remarks>
        internal DataGridSelectionController SelectionController
        {
            get { return (DataGridSelectionController)GetValue(SelectionControllerProperty); }
            // The private setter keeps the controller replaceable only from inside the grid. The
            // property's change callback still runs when it is replaced.
            private set { SetValue(SelectionControllerProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell is tapped in the <see cref="SfDataGrid"/>
        /// </summary>
        /// <value>
        /// An <see cref="ICommand"/> to be executed when the cell is tapped.
        /// </value>
        public ICommand? CellTappedCommand
        {
            get { return (ICommand)GetValue(CellTappedCommandProperty); }
            set { SetValue(CellTappedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellTappedCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object? CellTappedCommandParameter
        {
            get { return GetValue(CellTappedCommandParameterProperty); }
            set { SetValue(CellTappedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell is double tapped in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public ICommand? CellDoubleTappedCommand
        {
            get { return (ICommand)GetValue(CellDoubleTappedCommandProperty); }
            set { SetValue(CellDoubleTappedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellDoubleTappedCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object? CellDoubleTappedCommandParameter
        {
            get { return GetValue(CellDoubleTappedCommandParameterProperty); }
            set { SetValue(CellDoubleTappedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell entered in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>
        /// An <see cref="ICommand"/> to be executed when the cell has been entered.
        /// </value>
        public ICommand CellEnteredCommand
        {
            get { return (ICommand)GetValue(CellEnteredCommandProperty); }
            set { SetValue(CellEnteredCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellEnteredCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object CellEnteredCommandParameter
        {
            get { return GetValue(CellEnteredCommandParameterProperty); }
            set { SetValue(CellEnteredCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell is long pressed in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>
        /// An <see cref="ICommand"/> to be executed when the cell has been long pressed.
        /// </value>
        public ICommand CellLongPressCommand
        {
            get { return (ICommand)GetValue(CellLongPressCommandProperty); }
            set { SetValue(CellLongPressCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellLongPressCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object CellLongPressCommandParameter
        {
            get { return GetValue(CellLongPressCommandParameterProperty); }
            set { SetValue(CellLongPressCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell exited in the SfDataGrid.
        /// </summary>
        /// <value>
        /// An <see cref="ICommand"/> to be executed when the cell has been exited.
        /// </value>
        public ICommand CellExitedCommand
        {
            get { return (ICommand)GetValue(CellExitedCommandProperty); }
            set { SetValue(CellExitedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellExitedCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object CellExitedCommandParameter
        {
            get { return GetValue(CellExitedCommandParameterProperty); }
            set { SetValue(CellExitedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell hovered in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>
        /// An <see cref="ICommand"/> to be executed when the cell has been hovered.
        /// </value>
        public ICommand CellHoveredCommand
        {
            get { return (ICommand)GetValue(CellHoveredCommandProperty); }
            set { SetValue(CellHoveredCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellHoveredCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object CellHoveredCommandParameter
        {
            get { return GetValue(CellHoveredCommandParameterProperty); }
            set { SetValue(CellHoveredCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when a cell is right tapped in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>
        /// An <see cref="Command"/> to be executed when the cell has been right tapped.
        /// </value>
        public ICommand CellRightTappedCommand
        {
            get { return (ICommand)GetValue(CellRightTappedCommandProperty); }
            set { SetValue(CellRightTappedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to be passed to the <see cref="CellRightTappedCommand"/>.
        /// </summary>
        /// <value>
        /// The default value is <c>null</c>.
        /// </value>
        public object CellRightTappedCommandParameter
        {
            get { return GetValue(CellRightTappedCommandParameterProperty); }
            set { SetValue(CellRightTappedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether user can delete the rows or row records in a data grid.
        /// </summary>
        public bool AllowDeleting
        {
            get { return (bool)GetValue(AllowDeletingProperty); }
            set { SetValue(AllowDeletingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataGridLostFocusBehavior"/> when the focus to be lost from current cell.
        /// </summary>
        /// <value>The value that indicates how the focus to be lost from current cell.</value>
        public DataGridLostFocusBehavior LostFocusBehavior
        {
            get { return (DataGridLostFocusBehavior)GetValue(LostFocusBehaviorProperty); }
            set { SetValue(LostFocusBehaviorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that decides whether a column can be dragged from one position to another within a data grid.
        /// </summary>
        /// <value>
        ///  true if the end-user can drag column from one position to another; otherwise, false. The default value is false.
        /// </value>
        public bool AllowDraggingColumn
        {
            get { return (bool)GetValue(AllowDraggingColumnProperty); }
            set { SetValue(AllowDraggingColumnProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicates whether the data grid should reuse the previously generated row if its BindingContext is changed.
        /// </summary>
        /// <value><c>True</c> if the row can be reused, otherwise <c>False</c>. The default value is <c>True</c>.</value>
        public bool ReuseRowsOnItemsSourceChange
        {
            get { return (bool)GetValue(ReuseRowsOnItemsSourceChangeProperty); }
            set { SetValue(ReuseRowsOnItemsSourceChangeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether, a row can be swipped in a data grid.
        /// </summary>
        public bool AllowSwiping
        {
            get { return (bool)GetValue(AllowSwipingProperty); }
            set { SetValue(AllowSwipingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the template used for rendering swipe when swiping the row from left to right.
        /// </summary>
        /// <value>A type of <see cref="DataTemplate" />, that contain the <see cref="DataGrid" /> as an object.</value>
        /// <remarks>
        /// Templates used for generating the custom swipe container when the property AllowSwiping is enabled.
        /// </remarks>
        public Microsoft.Maui.Controls.DataTemplate LeftSwipeTemplate
        {
            get
            {
                return (Microsoft.Maui.Controls.DataTemplate)GetValue(LeftSwipeTemplateProperty);
            }
            set
            {
                SetValue(LeftSwipeTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the template used for rendering swipe when swiping the row from right to left.
        /// </summary>
        /// <value>A type of <see cref="DataTemplate" />, that contain the <see cref="DataGrid" /> as an object.</value>
        /// <remarks>
        /// Templates used for generating the custom swipe container when the property AllowSwiping is enabled.
        /// </remarks>
        public Microsoft.Maui.Controls.DataTemplate RightSwipeTemplate
        {
            get
            {
                return (Microsoft.Maui.Controls.DataTemplate)GetValue(RightSwipeTemplateProperty);
            }
            set
            {
                SetValue(RightSwipeTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum value that a row can be swiped in the data grid.
        /// </summary>
        /// <value>An object for the maximum swipe offset value. The default value is <c>200</c>.</value>
        public double MaxSwipeOffset
        {
            get
            {
                return (double)GetValue(MaxSwipeOffsetProperty);
            }
            set
            {
                SetValue(MaxSwipeOffsetProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that determines whether swipe offset to be set for left and right swipe offset.
        /// </summary>
        /// Gets or sets a mode that defines when the swipe offset is to be calculated.
        /// <value>One of the enumeration values that specifies the swipe offset mode. The default value is <see cref="DataGridSwipeOffsetMode.Custom"/>.</value>
		/// <remarks>
        /// Gets or sets a value that determines whether swipe offset to be set for left and right swipe offset.
        /// When <see cref="SwipeOffsetMode"/> is set to <c>DataGridSwipeOffsetMode.Custom</c>, the swipe offset set for the <see cref="MaxSwipeOffset"/> property to be considered for left and right swipe offset. When <see cref="SwipeOffsetMode"/> is set to <c>DataGridSwipeOffsetMode.RowSize</c>, swiping offset set according to the row size. When <see cref="SwipeOffsetMode"/> is set to <c>DataGridSwipeOffsetMode.DeviceSize</c>, swiping offset set according to the device size.
        /// </remarks>
        public DataGridSwipeOffsetMode SwipeOffsetMode
        {
            get { return (DataGridSwipeOffsetMode)GetValue(SwipeOffsetModeProperty); }
            set { SetValue(SwipeOffsetModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to support pull to refresh functionality in a data grid.
        /// </summary>
        public bool AllowPullToRefresh
        {
            get { return (bool)GetValue(AllowPullToRefreshProperty); }
            set { SetValue(AllowPullToRefreshProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command that is executed when data grid is requested to refresh.
        /// </summary>
        /// <value>The default value is <c>null</c>.</value>
		/// <remarks>
        /// When the <see cref="AllowLoadMore"/> property is set to <c>true</c>, use <see cref="PullToRefreshCommand"/> property to asynchronously retrieve and display more records . You can also bind this command to a custom button to manually load more data.
        /// </remarks>
        public ICommand PullToRefreshCommand
        {
            get
            {
                return (ICommand)GetValue(PullToRefreshCommandProperty);
            }
            set
            {
                SetValue(PullToRefreshCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the auto fetch size to load records while scrolling through virtualization.
        /// </summary>
        /// <value>The default value is <c>5</c>.</value>
        public int DataFetchSize
        {
            get
            {
                return (int)GetValue(DataFetchSizeProperty);
            }

            set
            {
                SetValue(DataFetchSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value indicating the type of the data source from which the bindingcontext has been generated.
        /// </summary>
        public Type SourceType
        {
            get
            {
                return (Type)GetValue(SourceTypeProperty);
            }

            set
            {
                SetValue(SourceTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the filteing can be applied in the view.
        /// </summary>
        /// <remarks>Read-only.</remarks>
        public bool CanUseViewFilter
        {
            // There is no CLR setter, so outside code cannot turn the view filter off through this
            // property.
            get { return (bool)GetValue(CanUseViewFilterProperty); }
        }

        /// <summary>
        /// Gets or sets a value indicating the selection unit to be applied over rows, columns, cells, or any unit depending on selection points.
        /// </summary>
        /// <value>It takes the <see cref="DataGridSelectionUnit"/> value. The default value is <see cref="DataGridSelectionUnit.Row"/>.</value>
        /// <remarks>
        /// This property sets the selection behavior for rows, columns, cells, or any unit based on interaction points. The default value is <see cref="DataGridSelectionUnit.Row"/>.
        /// </remarks>
        public DataGridSelectionUnit SelectionUnit
        {
            get { return (DataGridSelectionUnit)GetValue(SelectionUnitProperty); }
            set { SetValue(SelectionUnitProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value indicating the view to be shown at the center, when there is no records to display.
        /// </summary>
        /// <value>It takes the UI content to show in the DataGrid, when there is no records to display.</value>
        public object EmptyView
        {
            get
            {
                return GetValue(EmptyViewProperty);
            }

            set
            {
                SetValue(EmptyViewProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a data template for empty view.
        /// </summary>
        /// <value>It takes the DataTemplate for EmptyView.</value>
        /// <remarks>
        /// This EmptyViewTemplate is only used for displaying the empty view,
        /// when there is no records to display in the DataGrid.
        /// </remarks>
        public DataTemplate EmptyViewTemplate
        {
            get { return (DataTemplate)GetValue(EmptyViewTemplateProperty); }
            set { SetValue(EmptyViewTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the option for overscrolling the data grid vertically.
        /// </summary>
        /// <value>One of the <see cref="Syncfusion.Maui.DataGrid.DataGridVerticalOverScrollMode"/> values. The default value is <see cref="Syncfusion.Maui.DataGrid.DataGridVerticalOverScrollMode.Bounce"/>.</value>
        public DataGridVerticalOverScrollMode VerticalOverScrollMode
        {
            get { return (DataGridVerticalOverScrollMode)GetValue(VerticalOverScrollModeProperty); }
            set { SetValue(VerticalOverScrollModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the option for overscrolling the data grid horizontally.
        /// </summary>
        /// <value>One of the <see cref="DataGridHorizontalOverScrollMode"/> values. The default value is <see cref="DataGridHorizontalOverScrollMode.Bounce"/>.</value>
        public DataGridHorizontalOverScrollMode HorizontalOverScrollMode
        {
            get { return (DataGridHorizontalOverScrollMode)GetValue(HorizontalOverScrollModeProperty); }
            set { SetValue(HorizontalOverScrollModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the view to be shown or hided, when there is no details view definition for the row.
        /// </summary>
        /// <value><c>True</c> if the view is to be hided; otherwise, <c>False</c>.</value>
        public bool HideEmptyDataGridViewDefinition
        {
            get { return (bool)GetValue(HideEmptyDataGridViewDefinitionProperty); }
            set { SetValue(HideEmptyDataGridViewDefinitionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the details view indent cell to be shown or hided.
        /// </summary>
        /// <value>Defines whether the details view indent cell to be shown or hided.</value>
        public bool ShowDetailsViewIndentCell
        {
            get { return (bool)GetValue(ShowDetailsViewIndentCellProperty); }
            set { SetValue(ShowDetailsViewIndentCellProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding of the parent data grid details view definition.Only configurable in parent data grid.
        /// </summary>
        /// <value>The padding of the details view definition.The default value is 0 for left thickness and 4 for other thickness..</value>
        /// <exclude/>
        internal Microsoft.Maui.Thickness DetailsViewPadding
        {
            // Only the parent grid is meant to configure this padding. The default leaves the left
            // edge at 0.
            get { return (Microsoft.Maui.Thickness)GetValue(DetailsViewPaddingProperty); }

            set { SetValue(DetailsViewPaddingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the behavior to be performed on copy.
        /// </summary>
        /// <value>It takes the <see cref="DataGridCopyOption"/> values.</value>
        /// <remarks>
        /// The DataGridCopyOption.CutData value is ignored for <see cref="DataGridSelectionUnit.Cell"/> and <see cref="DataGridSelectionUnit.Any"/> .
        /// </remarks>
        public DataGridCopyOption CopyOption
        {
            get { return (DataGridCopyOption)GetValue(CopyOptionProperty); }
            set { SetValue(CopyOptionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the behavior to be performed on paste.
        /// </summary>
        /// <value>It takes the <see cref="DataGridPasteOption"/> values.</value>
        /// <remarks>
        /// Some paste option may not be compatible with all selection unit.
        /// </remarks>
        public DataGridPasteOption PasteOption
        {
            get { return (DataGridPasteOption)GetValue(PasteOptionProperty); }
            set { SetValue(PasteOptionProperty, value); }
        }

        /// <summary>
        /// Gets the CopyPaste controller used internally by the <see cref="SfDataGrid"/> control.
        /// </summary>
        /// <remarks>
        /// This property is intended for internal seal usage and not intended for public consumption. It provides direct access to the internal copy-paste logic, allowing manipulation of row/cell copy-paste operations.
        /// </remarks>
        internal DataGridCopyPasteController CopyPasteController
        {
            get { return (DataGridCopyPasteController)GetValue(CopyPasteControllerProperty); }
            set { SetValue(CopyPasteControllerProperty, value); }
        }

        /// <summary>
        /// Gets the validation mode.
        /// </summary>
        internal DataGridValidationMode DataGridValidationMode
        {
            // Backed by a property registered as "ValidationMode".
            get { return (DataGridValidationMode)GetValue(DataGridValidationModeProperty); }
            set { SetValue(DataGridValidationModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show or hide the add new row and also configure the position of the placeholder.
        /// </summary>
        /// <value>It takes the <see cref="DataGridAddNewRowPosition"/> value.</value>
        public DataGridAddNewRowPosition AddNewRowPosition
        {
            get { return (DataGridAddNewRowPosition)GetValue(AddNewRowPositionProperty); }
            set { SetValue(AddNewRowPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the text of the add new row.
        /// </summary>
        public string AddNewRowText
        {
            get { return (string)GetValue(AddNewRowTextProperty); }
            set { SetValue(AddNewRowTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to add the new row in the top or bottom.
        /// </summary>
		/// <value>A Position of type <see cref="Syncfusion.Maui.Data.NewItemPlaceholderPosition"/>.</value>
        /// <remarks>
        /// It only has effect when the <see cref="System.Collections.ObjectModel.ObservableCollection{T}"/> or IList is set to <see cref="SfDataGrid.ItemsSource"/> and CanAddNew is sure in that case.
        /// </remarks>
        public Syncfusion.Maui.Data.NewItemPlaceholderPosition NewItemPlaceholderPosition
        {
            get { return (Syncfusion.Maui.Data.NewItemPlaceholderPosition)GetValue(NewItemPlaceholderPositionProperty); }
            set { SetValue(NewItemPlaceholderPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the scrolling mode that determines the behavior of the scrolling in the <see cref="SfDataGrid"/>.
        /// </summary>
        /// <value>It holds <see cref="DataGridScrollingMode"/> value. The default value is <see cref="DataGridScrollingMode.Pixel" />.</value>
        public DataGridScrollingMode ScrollingMode
        {
            get { return (DataGridScrollingMode)GetValue(ScrollingModeProperty); }
            set { SetValue(ScrollingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether to show or hide tooltip when mouse hover on the cell.
        /// </summary>
        public bool ShowToolTip
        {
            get { return (bool)GetValue(ShowToolTipProperty); }
            set { SetValue(ShowToolTipProperty, value); }
        }

        /// <summary>
        /// Gets or sets the delay time in milli seconds for show TooltipDelay.
        /// </summary>
        public int TooltipDelay
        {
            get { return (int)GetValue(TooltipDelayProperty); }
            set { SetValue(TooltipDelayProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether filtering actions such as search, sorting and grouping are allowed in the data grid.
        /// </summary>
        /// <value>
        /// The default value is <c>false</c>.
        /// </value>
        public bool AllowFiltering
        {
            get { return (bool)GetValue(AllowFilteringProperty); }
            set { SetValue(AllowFilteringProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether a column header can be highlighted when the mouse pointer hovers over it.
        /// </summary>
        /// <value>
        /// The default value is <c>false</c>.
        /// </value>
        public bool AllowHeaderCellHoverHighlighting
        {
            get { return (bool)GetValue(AllowHeaderCellHoverHighlightingProperty); }
            set { SetValue(AllowHeaderCellHoverHighlightingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the filter popup style to the data grid.
        /// </summary>
        /// <remarks>
        /// You can customize the look and feel of the filter popup using this property, like corner radius, background color, show margin and so on.
        /// </remarks>
        public Style FilterPopupStyle
        {
            get { return (Style)GetValue(FilterPopupStyleProperty); }
            set { SetValue(FilterPopupStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data template for filtering in a data grid.
        /// </summary>
        public DataTemplate FilterIconTemplate
        {
            get { return (DataTemplate)GetValue(FilterIconTemplateProperty); }
            set { SetValue(FilterIconTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that contains the context menu items to be shown when right-clicking on a column header.
        /// </summary>
        /// <value> Contains the menu items to be shown when right-clicking on a column header.</value>
        /// <remarks>
        /// This menu mainly focuses on Core features, and will provide a mechanism to enable/disable and show/hide any of these features. By default, the context menu items will include options for Sorting, Grouping, Filtering, Freeze panes, Clear Filter, Clear Sorting, and Clear Grouping. The grouping and filtering actions can be performed on the column header.
        /// </remarks>
        public MenuItemCollection HeaderContextMenu
        {
            get { return (MenuItemCollection)GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that contains the context menu items to be shown when right-clicking on a data record.
        /// </summary>
        /// <value> Contains the menu items to be shown when right-clicking on a data record.</value>
		/// <remarks>
        /// These are positioned under the record at runtime by default and not floating. It displays the menu item getting from a MenuItemCollection.
        /// </remarks>
        public MenuItemCollection RecordContextMenu
        {
            get { return (MenuItemCollection)GetValue(RecordContextMenuProperty); }
            set { SetValue(RecordContextMenuProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that contains the context menu items to be shown when right-clicking on a caption row.
        /// </summary>
        /// <value> Contains the menu items to be shown when right-clicking on a caption row.</value>
        public MenuItemCollection GroupCaptionContextMenu
        {
            get { return (MenuItemCollection)GetValue(GroupCaptionContextMenuProperty); }
            set { SetValue(GroupCaptionContextMenuProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that contains the context menu items to be shown when right-clicking on a group summary record.
        /// </summary>
        /// <value> Contains the menu items to be shown when right-clicking on a group summary record.</value>
        public MenuItemCollection GroupSummaryContextMenu
        {
            get { return (MenuItemCollection)GetValue(GroupSummaryContextMenuProperty); }
            set { SetValue(GroupSummaryContextMenuProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that contains the context menu items to be shown when right-clicking on a table summary record.
        /// </summary>
        /// <value> Contains the menu items to be shown when right-clicking on a table summary record.</value>
        public MenuItemCollection TableSummaryContextMenu
        {
            get { return (MenuItemCollection)GetValue(TableSummaryContextMenuProperty); }
            set { SetValue(TableSummaryContextMenuProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether the context menu separators are to be drawn or not.
        /// </summary>
        /// <value> <c>true</c> if the context menu separators are to be shown; otherwise, <c>false</c>. The default value is <c>false</c>.</value>
        /// <remarks>
        /// This property helps to enable or disable the separator for the context menu collection.
        /// </remarks>
        public bool EnableContextMenuSeparators
        {
            get { return (bool)GetValue(EnableContextMenuSeparatorsProperty); }
            set { SetValue(EnableContextMenuSeparatorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grouping actions can be performed.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool AllowGrouping
        {
            get { return (bool)GetValue(AllowGroupingProperty); }
            set { SetValue(AllowGroupingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether search actions can be performed.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool AllowSearching
        {
            get { return (bool)GetValue(AllowSearchingProperty); }
            set { SetValue(AllowSearchingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value for the drop area text.
        /// </summary>
        /// <value>
        /// The default value is "Drag and drop column headers to group them".
        /// </value>
        internal string GroupDropAreaText
        {
            // Internal text with a fixed English default set at registration.
            get { return (string)GetValue(GroupDropAreaTextProperty); }
            set { SetValue(GroupDropAreaTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the height of the group drop area container.
        /// </summary>
        internal double GroupDropAreaHeight
        {
            get { return (double)GetValue(GroupDropAreaHeightProperty); }
            set { SetValue(GroupDropAreaHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ColumnChooserView is to be shown in a data grid.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool ShowColumnChooser
        {
            get { return (bool)GetValue(ShowColumnChooserProperty); }
            set { SetValue(ShowColumnChooserProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the text to be displayed in the ColumnChooserView Header.
        /// </summary>
        /// <value>The default value is <c>String.Empty</c>.</value>
        public string? ColumnChooserHeaderText
        {
            // The value may be null if a binding supplies one, even though the default is empty.
            get { return (string?)GetValue(ColumnChooserHeaderTextProperty); }
            set { SetValue(ColumnChooserHeaderTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the the liquid glass effect is to be enabled in the data grid, such as grouping, header context menu and so on.
        /// </summary>
        /// <value>true if the liquid glass effect is set in the data grid; otherwise, false. The default value is false.
        /// </value>
        public bool EnableLiquidGlassEffect
        {
            get { return (bool)GetValue(EnableLiquidGlassEffectProperty); }
            set { SetValue(EnableLiquidGlassEffectProperty, value); }
        }

        // Identifies the DetailsViewDefinition bindable property.
        internal static readonly BindableProperty DetailsViewDefinitionProperty;

        // Identifies the AllowRowHoverHighlighting bindable property.
        internal static readonly BindableProperty AllowRowHoverHighlightingProperty;

        // Identifies the AllowColumnHoverHighlighting bindable property.
        internal static readonly BindableProperty AllowColumnHoverHighlightingProperty;

		// identifies the NotifyEventsToParentDataGrid bindable property.
        internal static readonly BindableProperty NotifyEventsToParentDataGridProperty;

        #region PublicProperty
        /// <summary>
        /// Identifies the EnableDataVirtualization bindable property.
        /// </summary>
        internal static readonly BindableProperty EnableDataVirtualizationProperty;

        /// <summary>
        /// Identifies the ItemsSource bindable property.
        /// </summary>
        /// <value>
        /// Identifies <see cref="SfDataGrid.ItemsSourceProperty"/> for binding the collection of records to be displayed by the data grid.
        /// </value>
        internal static readonly BindableProperty ItemsSourceProperty;
        /// <summary>
        /// Registered without a change callback, so replacing the view does not notify the grid
        /// through this property.
        /// </summary>
        internal static readonly BindableProperty ViewProperty;

        // Identifies the ScrollOrientation bindable property.
        internal static readonly BindableProperty ScrollOrientationProperty;

        // Identifies the DefaultColumnWidth bindable property.
        internal static readonly BindableProperty DefaultColumnWidthProperty;

        // Identifies the ColumnWidthMode bindable property.
        internal static readonly BindableProperty ColumnWidthModeProperty;

        // Identifies the CellRenderers bindable property.
        internal static readonly BindableProperty CellRenderersProperty;

        // Identifies the FilterRowCellRenderers bindable property.
		internal static readonly BindableProperty FilterRowCellRenderersProperty;

        // Identifies the FilterRowPosition bindable property.
        internal static readonly BindableProperty FilterRowPositionProperty = null;

        // Identifies the Columns bindable property.
        internal static readonly BindableProperty ColumnsProperty;

        // Identifies the AutoGenerateColumnsMode bindable property.
        internal static readonly BindableProperty AutoGenerateColumnsModeProperty;

        // Identifies the AutoGenerateRelations bindable property.
        internal static readonly BindableProperty AutoGenerateRelationsProperty;

        // Identifies the SortColumnDescriptions bindable property.
        internal static readonly BindableProperty SortColumnDescriptionsProperty;

        // Identifies the DefaultStyle bindable property.
        internal static readonly BindableProperty DefaultStyleProperty;

        // Identifies the HeaderGridLinesVisibility bindable property.
        internal static readonly BindableProperty HeaderGridLinesVisibilityProperty;

        // Identifies the GridLinesVisibility bindable property.
        internal static readonly BindableProperty GridLinesVisibilityProperty;

        /// <summary>
        /// This field has no change callback. The flag is read when the underlying view changes.
        /// </summary>
        internal static readonly BindableProperty CanMaintainScrollPositionProperty;

        // Identifies the AllowEditing bindable property.
        internal static readonly BindableProperty AllowEditingProperty;

        // Identifies the AllowUndoRedo bindable property.
        internal static readonly BindableProperty AllowUndoRedoProperty;

        // Identifies the MaxUndoRedoActions bindable property.
        internal static readonly BindableProperty MaxUndoRedoActionsProperty;

        // Identifies the EditTapAction bindable property.
        internal static readonly BindableProperty EditTapActionProperty;

        // Identifies the AllowResizingColumns bindable property.
        internal static readonly BindableProperty AllowResizingColumnsProperty;

        // Identifies the AllowResizingRows bindable property.
        internal static readonly BindableProperty AllowResizingRowsProperty;

        // Identifies the ColumnResizingMode bindable property.
        internal static readonly BindableProperty ColumnResizingModeProperty;

        // Identifies the RowResizingMode bindable property.
        internal static readonly BindableProperty RowResizingModeProperty;

        // Identifies the AllowDraggingRow bindable property.
        internal static readonly BindableProperty AllowDraggingRowProperty;

        // Identifies the AllowDraggingRowAnimation bindable property.
        internal static readonly BindableProperty AllowDraggingRowAnimationProperty;

        // Identifies the RowDragDropTemplate bindable property.
        internal static readonly BindableProperty RowDragDropTemplateProperty;

        // Identifies the ColumnDragDropTemplate bindable property.
        internal static readonly BindableProperty ColumnDragDropTemplateProperty;

        // Identifies the MultiRowViewDefinition bindable property.
        internal static readonly BindableProperty MultiRowViewDefinitionProperty;

        // Identifies the RowHeight bindable property.
        internal static readonly BindableProperty RowHeightProperty;

        // Identifies the HeaderRowHeight bindable property.
        internal static readonly BindableProperty HeaderRowHeightProperty;

        // Identifies the GroupRowHeight bindable property.
        internal static readonly BindableProperty GroupRowHeightProperty;

        // Identifies the LiveDataUpdateMode bindable property.
        internal static readonly BindableProperty LiveDataUpdateModeProperty;

        // Identifies the LoadMoreView bindable property.
        internal static readonly BindableProperty LoadMoreViewProperty;

        // Identifies the IsBusy bindable property.
        internal static readonly BindableProperty IsBusyProperty;

        // Identifies the AllowColumnSelection bindable property.
        internal static readonly BindableProperty AllowColumnSelectionProperty;

        // Identifies the AllowLoadMore bindable property.
        internal static readonly BindableProperty AllowLoadMoreProperty;

        // Identifies the LoadMorePosition bindable property.
        internal static readonly BindableProperty LoadMorePositionProperty;

        // Identifies the TransitionType bindable property.
        internal static readonly BindableProperty TransitionTypeProperty;

        // Identifies the LoadMoreCommand bindable property.
        internal static readonly BindableProperty LoadMoreCommandProperty;

        // Identifies the LoadMoreCommandParameter bindable property.
        internal static readonly BindableProperty LoadMoreCommandParameterProperty;

        // Identifies the LoadMoreOption bindable property.
        internal static readonly BindableProperty LoadMoreOptionProperty;

        // Identifies the SortingMode bindable property.
        internal static readonly BindableProperty SortingModeProperty;

        // Identifies the AllowTriStateSorting bindable property.
        internal static readonly BindableProperty AllowTriStateSortingProperty;

        // Identifies the ShowSortNumbers bindable property.
        internal static readonly BindableProperty ShowSortNumbersProperty;

        // Identifies the SortComparers bindable property.
        internal static readonly BindableProperty SortComparersProperty;

        // Identifies the SortingGestureType bindable property.
        internal static readonly BindableProperty SortingGestureTypeProperty;

        // Identifies the NavigationMode bindable property.
        internal static readonly BindableProperty NavigationModeProperty;

        // Identifies the AllowKeyboardNavigation bindable property.
        internal static readonly BindableProperty AllowKeyboardNavigationProperty;

        // Identifies the SelectionMode bindable property.
        internal static readonly BindableProperty SelectionModeProperty;

        // Identifies the ExpanderColumnWidth bindable property.
        internal static readonly BindableProperty ExpanderColumnWidthProperty;

        // Identifies the TableSummaryRows bindable property.
        internal static readonly BindableProperty TableSummaryRowsProperty;

        // Identifies the GroupSummaryRows bindable property.
        internal static readonly BindableProperty GroupSummaryRowsProperty;

        // Identifies the TableSummaryTemplate bindable property.
        internal static readonly BindableProperty TableSummaryTemplateProperty;

        // Identifies the GroupSummaryTemplate bindable property.
        internal static readonly BindableProperty GroupSummaryTemplateProperty;

        // Identifies the GroupExpandCollapseTemplate bindable property.
        internal static readonly BindableProperty GroupExpandCollapseTemplateProperty;

        // Identifies the SortIconTemplate bindable property.
        internal static readonly BindableProperty SortIconTemplateProperty;

        // Identifies the ToolTipTemplate bindable property.
        internal static readonly BindableProperty ToolTipTemplateProperty;

        // Identifies the ErrorTipTemplate bindable property.
        internal static readonly BindableProperty ErrorTipTemplateProperty;

        // Identifies the ErrorIconTemplate bindable property.
        internal static readonly BindableProperty ErrorIconTemplateProperty;

        // Identifies the SummaryCalculationMode bindable property.
        internal static readonly BindableProperty SummaryCalculationModeProperty;

        // Identifies the SelectedIndex bindable property.
        internal static readonly BindableProperty SelectedIndexProperty;

        // Identifies the SelectedRow bindable property.
        internal static readonly BindableProperty SelectedRowProperty;

        // Identifies the SelectedRows bindable property.
        internal static readonly BindableProperty SelectedRowsProperty;

        // Identifies the CurrentRow bindable property.
        internal static readonly BindableProperty CurrentRowProperty;

        // Identifies the CurrentCell bindable property.
        internal static readonly BindableProperty CurrentCellProperty;

        // Identifies the AlternationRowCount bindable property.
        internal static readonly BindableProperty AlternationRowCountProperty;

        // Identifies the HorizontalScrollBarVisibility bindable property.
        internal static readonly BindableProperty HorizontalScrollBarVisibilityProperty;

        // Identifies the FrozenRowCount bindable property.
        internal static readonly BindableProperty FrozenRowCountProperty;

        // Identifies the FooterFrozenRowCount bindable property.
        internal static readonly BindableProperty FooterFrozenRowCountProperty;

        // Identifies the FrozenColumnCount bindable property.
        internal static readonly BindableProperty FrozenColumnCountProperty;

        // Identifies the FooterFrozenColumnCount bindable property.
        internal static readonly BindableProperty FooterFrozenColumnCountProperty;

        // Identifies the VerticalScrollBarVisibility bindable property.
        internal static readonly BindableProperty VerticalScrollBarVisibilityProperty;

        // Identifies the AutoGenerateColumnsModeForCustomType bindable property.
        internal static readonly BindableProperty AutoGenerateColumnsModeForCustomTypeProperty;

        // Identifies the GroupColumnDescriptions bindable property.
        internal static readonly BindableProperty GroupColumnDescriptionsProperty;

        // Identifies the StackedHeaderRows bindable property.
        internal static readonly BindableProperty StackedHeaderRowsProperty;

        // Identifies the GroupingMode bindable property.
        internal static readonly BindableProperty GroupingModeProperty;

        // Identifies the CaptionSummaryRow bindable property.
        internal static readonly BindableProperty CaptionSummaryRowProperty;

        // Identifies the CaptionSummaryTemplate bindable property.
        internal static readonly BindableProperty CaptionSummaryTemplateProperty;

        // Identifies the GroupCaptionTextFormat bindable property.
        internal static readonly BindableProperty GroupCaptionTextFormatProperty;

        // Identifies the AutoExpandGroups bindable property.
        internal static readonly BindableProperty AutoExpandGroupsProperty;

        // Identifies the AllowGroupExpandCollapse bindable property.
        internal static readonly BindableProperty AllowGroupExpandCollapseProperty;

        // Identifies the IndentColumnWidth bindable property.
        internal static readonly BindableProperty IndentColumnWidthProperty;

        // Identifies the ShowColumnWhenGrouped bindable property.
        internal static readonly BindableProperty ShowColumnWhenGroupedProperty;

        // Identifies the AllowDiagonalScrolling bindable property.
        internal static readonly BindableProperty AllowDiagonalScrollingProperty;

        // Identifies the AllowAsyncScrolling bindable property.
        internal static readonly BindableProperty AllowAsyncScrollingProperty;

        // Identifies the UnboundRows bindable property.
        internal static readonly BindableProperty UnboundRowsProperty;

        // Identifies the ShowRowHeader bindable property.
        internal static readonly BindableProperty ShowRowHeaderProperty;

        // Identifies the RowHeaderWidth bindable property.
        internal static readonly BindableProperty RowHeaderWidthProperty;

        // Identifies the RowHeaderTemplate bindable property.
        internal static readonly BindableProperty RowHeaderTemplateProperty;

        // Identifies the CurrentCellManager bindable property.
        internal static readonly BindableProperty CurrentCellManagerProperty;

        // Identifies the SelectionController bindable property.
        internal static readonly BindableProperty SelectionControllerProperty;

        // Identifies the CellTappedCommand bindable property.
        internal static readonly BindableProperty CellTappedCommandProperty;

        // Identifies the CellTappedCommandParameter bindable property.
        internal static readonly BindableProperty CellTappedCommandParameterProperty;

        // Identifies the CellDoubleTappedCommand bindable property.
        internal static readonly BindableProperty CellDoubleTappedCommandProperty;

        // Identifies the CellDoubleTappedCommandParameter bindable property.
        internal static readonly BindableProperty CellDoubleTappedCommandParameterProperty;

        // Identifies the CellEnteredCommand bindable property.
        internal static readonly BindableProperty CellEnteredCommandProperty;

        // Identifies the CellEnteredCommandParameter bindable property.
        internal static readonly BindableProperty CellEnteredCommandParameterProperty;

        // Identifies the CellLongPressCommand bindable property.
        internal static readonly BindableProperty CellLongPressCommandProperty;

        // Identifies the CellLongPressCommandParameter bindable property.
        internal static readonly BindableProperty CellLongPressCommandParameterProperty;

        // Identifies the CellExitedCommand bindable property.
        internal static readonly BindableProperty CellExitedCommandProperty;

        // Identifies the CellExitedCommandParameter bindable property.
        internal static readonly BindableProperty CellExitedCommandParameterProperty;

        // Identifies the CellHoveredCommand bindable property.
        internal static readonly BindableProperty CellHoveredCommandProperty;

        // Identifies the CellHoveredCommandParameter bindable property.
        internal static readonly BindableProperty CellHoveredCommandParameterProperty;

        // Identifies the CellRightTappedCommand bindable property.
        internal static readonly BindableProperty CellRightTappedCommandProperty;

        // Identifies the CellRightTappedCommandParameter bindable property.
        internal static readonly BindableProperty CellRightTappedCommandParameterProperty;

        // Identifies the AllowDeleting bindable property.
        internal static readonly BindableProperty AllowDeletingProperty;

        // Identifies the LostFocusBehavior bindable property.
        internal static readonly BindableProperty LostFocusBehaviorProperty;

        // Identifies the AllowDraggingColumn bindable property.
        internal static readonly BindableProperty AllowDraggingColumnProperty;

        // Identifies the ReuseRowsOnItemsSourceChange bindable property.
        internal static readonly BindableProperty ReuseRowsOnItemsSourceChangeProperty;

        // Identifies the AllowSwiping bindable property.
        internal static readonly BindableProperty AllowSwipingProperty;

        // Identifies the LeftSwipeTemplate bindable property.
        internal static readonly BindableProperty LeftSwipeTemplateProperty;

        // Identifies the RightSwipeTemplate bindable property.
        internal static readonly BindableProperty RightSwipeTemplateProperty;

        // Identifies the MaxSwipeOffset bindable property.
        internal static readonly BindableProperty MaxSwipeOffsetProperty;

        // Identifies the SwipeOffsetMode bindable property.
        internal static readonly BindableProperty SwipeOffsetModeProperty;

        // Identifies the AllowPullToRefresh bindable property.
        internal static readonly BindableProperty AllowPullToRefreshProperty;

        // Identifies the PullToRefreshCommand bindable property.
        internal static readonly BindableProperty PullToRefreshCommandProperty;

        // Identifies the DataFetchSize bindable property.
        internal static readonly BindableProperty DataFetchSizeProperty;

        // Identifies the SourceType bindable property.
        internal static readonly BindableProperty SourceTypeProperty;

        // Identifies the CanUseViewFilter bindable property.
        internal static readonly BindableProperty CanUseViewFilterProperty;

        // Identifies the SelectionUnit bindable property.
        internal static readonly BindableProperty SelectionUnitProperty;

        // Identifies the EmptyView bindable property.
        internal static readonly BindableProperty EmptyViewProperty;

        // Identifies the EmptyViewTemplate bindable property.
        internal static readonly BindableProperty EmptyViewTemplateProperty;

        // Identifies the VerticalOverScrollMode bindable property.
        internal static readonly BindableProperty VerticalOverScrollModeProperty;

        // Identifies the HorizontalOverScrollMode bindable property.
        internal static readonly BindableProperty HorizontalOverScrollModeProperty;

        // Identifies the DetailsViewDefaultStyle bindable property.
        internal static readonly BindableProperty DetailsViewDefaultStyleProperty;

        // Identifies the DetailsViewPadding bindable property.
        internal static readonly BindableProperty DetailsViewPaddingProperty;

        // Identifies the CopyOption bindable property.
        internal static readonly BindableProperty CopyOptionProperty;

        // Identifies the PasteOption bindable property.
        internal static readonly BindableProperty PasteOptionProperty;

        // Identifies the CopyPasteController bindable property.
        internal static readonly BindableProperty CopyPasteControllerProperty;

        // Identifies the HideEmptyDataGridViewDefinition bindable property.
        internal static readonly BindableProperty HideEmptyDataGridViewDefinitionProperty;

        // Identifies the ShowDetailsViewIndentCell bindable property.
        internal static readonly BindableProperty ShowDetailsViewIndentCellProperty;

        // Identifies the DataGridValidationMode bindable property.
        internal static readonly BindableProperty DataGridValidationModeProperty;

        // Identifies the AddNewRowPosition bindable property.
        internal static readonly BindableProperty AddNewRowPositionProperty;

        // Identifies the AddNewRowText bindable property.
        internal static readonly BindableProperty AddNewRowTextProperty;

        // Identifies the NewItemPlaceholderPosition bindable property.
        internal static readonly BindableProperty NewItemPlaceholderPositionProperty;

        // Identifies the ScrollingMode bindable property.
        internal static readonly BindableProperty ScrollingModeProperty;

        // Identifies the ShowToolTip bindable property.
        internal static readonly BindableProperty ShowToolTipProperty;

        // Identifies the TooltipDelay bindable property.
        internal static readonly BindableProperty TooltipDelayProperty;

        // Identifies the AllowFiltering bindable property.
        internal static readonly BindableProperty AllowFilteringProperty;

        // Identifies the AllowHeaderCellHoverHighlighting bindable property.
        internal static readonly BindableProperty AllowHeaderCellHoverHighlightingProperty;

        // Identifies the Style bindable property.
        internal static readonly BindableProperty FilterPopupStyleProperty;

        // Identifies the FilterIconTemplate bindable property.
        internal static readonly BindableProperty FilterIconTemplateProperty;

        // Identifies the HeaderContextMenu bindable property.
        internal static readonly BindableProperty HeaderContextMenuProperty;

        // Identifies the RecordContextMenu bindable property.
        internal static readonly BindableProperty RecordContextMenuProperty;

        // Identifies the GroupCaptionContextMenu bindable property.
        internal static readonly BindableProperty GroupCaptionContextMenuProperty;

        // Identifies the GroupSummaryContextMenu bindable property.
        internal static readonly BindableProperty GroupSummaryContextMenuProperty;

        // Identifies the TableSummaryContextMenu bindable property.
        internal static readonly BindableProperty TableSummaryContextMenuProperty;

        //Identifies the EnableContextMenuSeparators bindable property.
        internal static readonly BindableProperty EnableContextMenuSeparatorsProperty = null;

		// Identifies the AllowGrouping bindable property.
        internal static readonly BindableProperty AllowGroupingProperty;

        // Identifies the AllowSearching bindable property.
        internal static readonly BindableProperty AllowSearchingProperty;

        // Identifies the GroupDropAreaText bindable property.
        internal static readonly BindableProperty GroupDropAreaTextProperty;

        // Identifies the GroupDropAreaHeight bindable property.
        internal static readonly BindableProperty GroupDropAreaHeightProperty;

        // Identifies the ShowColumnChooser bindable property.
        internal static readonly BindableProperty ShowColumnChooserProperty;

        // Identifies the ColumnChooserHeaderText bindable property.
        internal static readonly BindableProperty ColumnChooserHeaderTextProperty;

        // Identifies the EnableLiquidGlassEffect bindable property.
        internal static readonly BindableProperty EnableLiquidGlassEffectProperty;

        // Identifies the AllowSelectionOnSecondaryTap bindable property.
        internal static readonly BindableProperty AllowSelectionOnSecondaryTapProperty = null;

        // Identifies the AllowSelectionOnPress bindable property.
        internal static readonly BindableProperty AllowSelectionOnPressProperty = null;

        // Identifies the ShrinkWrapRows bindable property.
        internal static readonly BindableProperty ShrinkWrapRowsProperty;

        // Identifies the ShrinkWrapColumns bindable property.
        internal static readonly BindableProperty ShrinkWrapColumnsProperty;

        // Identifies the EditorSelectionBehavior bindable property.
        internal static readonly BindableProperty EditorSelectionBehaviorProperty;
        #endregion

        /// <summary>
        /// Static constructor that registers every bindable property of this partial class. Each
        /// static readonly field must be assigned here before any instance is created. Field
        /// initializers that set some of these fields to null run first, so the assignments below
        /// replace them.
        /// </summary>
        static SfDataGrid()
        {
            // The change callback means a new definition is pushed to the details-view logic.
            // Setting the same value again raises no callback.
            DetailsViewDefinitionProperty = BindableProperty.Create(nameof(DetailsViewDefinition), typeof(DetailsViewDefinition), typeof(SfDataGrid), null, propertyChanged: OnDetailsViewDefinitionChanged);

            AllowRowHoverHighlightingProperty = BindableProperty.Create(nameof(AllowRowHoverHighlighting), typeof(bool), typeof(SfDataGrid), false);

            AllowColumnHoverHighlightingProperty = BindableProperty.Create(nameof(AllowColumnHoverHighlighting), typeof(bool), typeof(SfDataGrid), false);

			NotifyEventsToParentDataGridProperty = BindableProperty.Create(nameof(NotifyEventsToParentDataGrid), typeof(bool), typeof(SfDataGrid), false);

            // The default binding mode is two-way, so a bound source receives changes made by the
            // grid.
            EnableDataVirtualizationProperty = BindableProperty.Create(nameof(EnableDataVirtualization), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            // Both is the default. The change callback lets the scroll orientation update after
            // layout.
            ScrollOrientationProperty = BindableProperty.Create(nameof(ScrollOrientation), typeof(Microsoft.Maui.ScrollOrientation), typeof(SfDataGrid), Microsoft.Maui.ScrollOrientation.Both, BindingMode.TwoWay, propertyChanged: OnScrollOrientationChanged);

            DefaultColumnWidthProperty = BindableProperty.Create(nameof(DefaultColumnWidth), typeof(double), typeof(SfDataGrid), 100d, propertyChanged: OnDefaultColumnWidthChanged);

            ColumnWidthModeProperty = BindableProperty.Create(nameof(ColumnWidthMode), typeof(ColumnWidthMode), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.ColumnWidthMode.None, propertyChanged: OnColumnWidthModeChanged);

            // Assigning a new source triggers the rebind path in OnItemsSourceChanged. Setting the
            // same instance again raises no callback.
            ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid), null, propertyChanged: OnItemsSourceChanged);

            // No change callback is registered, so assigning View directly does not trigger any
            // refresh from here.
            ViewProperty = BindableProperty.Create(nameof(View), typeof(Syncfusion.Maui.Data.ICollectionViewAdv), typeof(SfDataGrid), null);

            CellRenderersProperty = BindableProperty.Create(nameof(CellRenderers), typeof(GridCellRendererCollection), typeof(SfDataGrid), null);

            FilterRowCellRenderersProperty = BindableProperty.Create(nameof(FilterRowCellRenderers), typeof(GridCellRendererCollection), typeof(SfDataGrid), null);

            // This assignment replaces the null written by the field initializer, which runs
            // earlier.
            FilterRowPositionProperty = BindableProperty.Create(nameof(FilterRowPosition), typeof(DataGridFilterRowPosition), typeof(SfDataGrid), DataGridFilterRowPosition.None, propertyChanged: OnFilterRowPositionChanged);

            // The default comes from a creator, so each grid gets its own ColumnCollection tied to
            // that grid. A plain default value would be one instance shared by every grid.
            ColumnsProperty = BindableProperty.Create(nameof(Columns), typeof(ColumnCollection), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                var grid = (SfDataGrid)bindable;
                return new ColumnCollection(grid);
            }, propertyChanged: OnColumnsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

            // Reset is the default mode. Two-way binding lets the grid write the mode back.
            AutoGenerateColumnsModeProperty = BindableProperty.Create(nameof(AutoGenerateColumnsMode), typeof(AutoGenerateColumnsMode), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.AutoGenerateColumnsMode.Reset, propertyChanged: OnAutoGenerateColumnsModeChanged, defaultBindingMode: BindingMode.TwoWay);

            // The trailing null is an explicit empty validateValue argument.
            AutoGenerateRelationsProperty = BindableProperty.Create(nameof(AutoGenerateRelations), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay, null);

            // The creator reads grid.Columns, so the first read of SortColumnDescriptions also
            // creates the default Columns collection if none was set. The sort collection is built
            // over the Columns instance present at that moment.
            SortColumnDescriptionsProperty = BindableProperty.Create(nameof(SortColumnDescriptions), typeof(SortColumnDescriptionCollection), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                SfDataGrid? grid = bindable as SfDataGrid;
                // The null-forgiving operator is used because the bindable is always the
                // SfDataGrid that owns this property.
                return new SortColumnDescriptionCollection(grid!.Columns, grid);
            }, propertyChanged: OnSortColumnDescriptionChanged, defaultBindingMode: BindingMode.TwoWay);

            // The creator runs only when the style is read before one is assigned. It flags
            // isDefaultStyle so later code can tell a built-in style from one the user supplied.
            DefaultStyleProperty = BindableProperty.Create(nameof(DefaultStyle), typeof(DataGridStyle), typeof(SfDataGrid), null, defaultValueCreator: (bindable) =>
            {
                SfDataGrid grid = bindable as SfDataGrid;
                // This flag is set only on this path. Assigning DefaultStyle directly does not
                // pass through here.
                grid.isDefaultStyle = true;
                return new DataGridStyle();
            }, propertyChanged: OnDefaultStyleChanged, defaultBindingMode: BindingMode.OneWay);

            HeaderGridLinesVisibilityProperty = BindableProperty.Create(nameof(HeaderGridLinesVisibility), typeof(GridLinesVisibility), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.GridLinesVisibility.Horizontal, propertyChanged: OnHeaderGridLinesVisibilityChanged);

            GridLinesVisibilityProperty = BindableProperty.Create(nameof(GridLinesVisibility), typeof(GridLinesVisibility), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.GridLinesVisibility.Horizontal, propertyChanged: OnGridLinesVisibilityChanged);

            // No change callback is registered. The flag is only read when the view changes.
            CanMaintainScrollPositionProperty = BindableProperty.Create(nameof(CanMaintainScrollPosition), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            AllowEditingProperty = BindableProperty.Create(nameof(AllowEditing), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnAllowEditingPropertyChanged);

            // The default is true, but per the documentation undo and redo also require
            // AllowEditing.
            AllowUndoRedoProperty = BindableProperty.Create(nameof(AllowUndoRedo), typeof(bool), typeof(SfDataGrid), true, propertyChanged: OnAllowUndoRedoChanged);

            // 5 is the default upper bound on stored undo and redo steps.
            MaxUndoRedoActionsProperty = BindableProperty.Create(nameof(MaxUndoRedoActions), typeof(int), typeof(SfDataGrid), 5, propertyChanged: OnMaxUndoRedoActionsChanged);

            EditTapActionProperty = BindableProperty.Create(nameof(EditTapAction), typeof(DataGridTapAction), typeof(SfDataGrid), DataGridTapAction.OnDoubleTap);

            AllowResizingColumnsProperty = BindableProperty.Create(nameof(AllowResizingColumns), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            AllowResizingRowsProperty = BindableProperty.Create(nameof(AllowResizingRows), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            // Registered under the name "ColumnResizeMode", not the CLR property name
            // ColumnResizingMode. Property-changed notifications carry the registered name.
            ColumnResizingModeProperty = BindableProperty.Create("ColumnResizeMode", typeof(DataGridColumnResizeMode), typeof(SfDataGrid), DataGridColumnResizeMode.OnTouchUp, BindingMode.TwoWay);

            // Registered under "RowResizeMode" while the CLR property is RowResizingMode.
            // Notifications use the registered name.
            RowResizingModeProperty = BindableProperty.Create("RowResizeMode", typeof(DataGridRowResizeMode), typeof(SfDataGrid), DataGridRowResizeMode.OnTouchUp, BindingMode.TwoWay);

            AllowDraggingRowProperty = BindableProperty.Create(nameof(AllowDraggingRow), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            AllowDraggingRowAnimationProperty = BindableProperty.Create(nameof(AllowDraggingRowAnimation), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay);

            RowDragDropTemplateProperty = BindableProperty.Create(nameof(RowDragDropTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnRowDragTemplatePropertyChanged);

            ColumnDragDropTemplateProperty = BindableProperty.Create(nameof(ColumnDragDropTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnColumnDragTemplatePropertyChanged);

            MultiRowViewDefinitionProperty = BindableProperty.Create(nameof(MultiRowViewDefinition), typeof(DataGridMultiRowViewDefinition), typeof(SfDataGrid), null);

            // Data rows default to 47 and header rows to 55 device-independent units.
            RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(SfDataGrid), 47d, propertyChanged: OnRowHeightChanged);

            HeaderRowHeightProperty = BindableProperty.Create(nameof(HeaderRowHeight), typeof(double), typeof(SfDataGrid), 55d, propertyChanged: OnHeaderRowHeightChanged);

            // NaN is the default. It leaves group row height unset, so heights can be supplied per
            // group instead.
            GroupRowHeightProperty = BindableProperty.Create(nameof(GroupRowHeight), typeof(double), typeof(SfDataGrid), double.NaN, propertyChanged: OnGroupRowHeightChanged);

            LiveDataUpdateModeProperty = BindableProperty.Create(nameof(LiveDataUpdateMode), typeof(Syncfusion.Maui.Data.LiveDataUpdateMode), typeof(SfDataGrid), Data.LiveDataUpdateMode.AllowDataShaping, propertyChanged: OnLiveDataUpdateModePropertyChanged);

            // Each grid receives its own load more view constructed with a reference back to that
            // grid. The creator runs lazily on first read.
            LoadMoreViewProperty = BindableProperty.Create(nameof(LoadMoreView), typeof(DataGridLoadMoreView), typeof(SfDataGrid), null, propertyChanged: OnLoadMoreViewChanged, defaultValueCreator: (bindable) =>
            {
                var grid = bindable as SfDataGrid;
                return new DataGridLoadMoreView(grid!);
            });

            IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnIsBusyChanged);

            AllowColumnSelectionProperty = BindableProperty.Create(nameof(AllowColumnSelection), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            AllowLoadMoreProperty = BindableProperty.Create(nameof(AllowLoadMore), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnAllowLoadMorePropertyChanged);

            LoadMorePositionProperty = BindableProperty.Create(nameof(LoadMorePosition), typeof(DataGridLoadMorePosition), typeof(SfDataGrid), DataGridLoadMorePosition.Bottom, propertyChanged: OnLoadMorePositionChanged);

            TransitionTypeProperty = BindableProperty.Create(nameof(TransitionType), typeof(Syncfusion.Maui.PullToRefresh.PullToRefreshTransitionType), typeof(SfDataGrid), Syncfusion.Maui.PullToRefresh.PullToRefreshTransitionType.Push, propertyChanged: OnTransitionTypeChanged);

            LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null, propertyChanged: OnLoadMoreCommandChanged);

            LoadMoreCommandParameterProperty = BindableProperty.Create(nameof(LoadMoreCommandParameter), typeof(object), typeof(SfDataGrid), null, BindingMode.TwoWay);

            LoadMoreOptionProperty = BindableProperty.Create(nameof(LoadMoreOption), typeof(DataGridLoadMoreOption), typeof(SfDataGrid), DataGridLoadMoreOption.Manual, BindingMode.TwoWay, propertyChanged: OnLoadMoreOptionChanged);

            SortingModeProperty = BindableProperty.Create(nameof(SortingMode), typeof(DataGridSortingMode), typeof(SfDataGrid), DataGridSortingMode.None, propertyChanged: OnSortingModeChanged);

            AllowTriStateSortingProperty = BindableProperty.Create(nameof(AllowTriStateSorting), typeof(bool), typeof(SfDataGrid), false);

            ShowSortNumbersProperty = BindableProperty.Create(nameof(ShowSortNumbers), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnShowSortNumbersChanged);

            // Each grid gets a separate comparer collection, so comparers added on one grid do not
            // leak into another.
            SortComparersProperty = BindableProperty.Create(nameof(SortComparers), typeof(Syncfusion.Maui.Data.SortComparers), typeof(SfDataGrid), defaultValueCreator: (obj) =>
            {
                return new Syncfusion.Maui.Data.SortComparers();
            });

            SortingGestureTypeProperty = BindableProperty.Create(nameof(SortingGestureType), typeof(DataGridSortingGestureType), typeof(SfDataGrid), DataGridSortingGestureType.Tap);

            NavigationModeProperty = BindableProperty.Create(nameof(NavigationMode), typeof(DataGridNavigationMode), typeof(SfDataGrid), DataGridNavigationMode.Cell, propertyChanged: OnNavigationModeChanged, defaultBindingMode: BindingMode.TwoWay);

            AllowKeyboardNavigationProperty = BindableProperty.Create(nameof(AllowKeyboardNavigation), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay);

            SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(DataGridSelectionMode), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.DataGridSelectionMode.None, BindingMode.TwoWay, propertyChanged: OnSelectionModeChanged);

            ExpanderColumnWidthProperty = BindableProperty.Create(nameof(ExpanderColumnWidth), typeof(double), typeof(SfDataGrid), 35d, BindingMode.OneWay, propertyChanged: OnExpanderColumnWidthChanged);

            // Each grid gets its own summary collections through a creator. A shared default would
            // make rows added on one grid appear on every grid.
            TableSummaryRowsProperty = BindableProperty.Create(nameof(TableSummaryRows), typeof(ObservableCollection<DataGridTableSummaryRow>), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                return new ObservableCollection<DataGridTableSummaryRow>();
            }, propertyChanged: OnTableSummaryRowsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

            GroupSummaryRowsProperty = BindableProperty.Create(nameof(GroupSummaryRows), typeof(ObservableCollection<DataGridSummaryRow>), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                return new ObservableCollection<DataGridSummaryRow>();
            }, propertyChanged: OnGroupSummaryRowsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

            TableSummaryTemplateProperty = BindableProperty.Create(nameof(TableSummaryTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnTableSummaryTemplateChanged);

            GroupSummaryTemplateProperty = BindableProperty.Create(nameof(GroupSummaryTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnGroupSummaryTemplateChanged);

            GroupExpandCollapseTemplateProperty = BindableProperty.Create(nameof(GroupExpandCollapseTemplate), typeof(DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnGroupExpandCollapseTemplateChanged);

            SortIconTemplateProperty = BindableProperty.Create(nameof(SortIconTemplate), typeof(DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnSortIconTemplateChanged);

            ToolTipTemplateProperty = BindableProperty.Create(nameof(ToolTipTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

            ErrorTipTemplateProperty = BindableProperty.Create(nameof(ErrorTipTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

            ErrorIconTemplateProperty = BindableProperty.Create(nameof(ErrorIconTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

            SummaryCalculationModeProperty = BindableProperty.Create(nameof(SummaryCalculationMode), typeof(Syncfusion.Maui.Data.CalculationMode), typeof(SfDataGrid), default(Syncfusion.Maui.Data.CalculationMode), BindingMode.OneWay, propertyChanged: OnSummaryCalculationModePropertyChanged);

            // -1 means nothing is selected. The two-way default lets a bound view model receive
            // index changes made by the grid.
            SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfDataGrid), -1, propertyChanged: OnSelectedIndexChanged, defaultBindingMode: BindingMode.TwoWay);

            SelectedRowProperty = BindableProperty.Create(nameof(SelectedRow), typeof(object), typeof(SfDataGrid), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnSelectedRowChanged);

            // The property is typed object, but its default is an ObservableCollection of the
            // selected row objects created per instance. Code that reads SelectedRows before
            // assignment receives that collection, not null.
            SelectedRowsProperty = BindableProperty.Create(nameof(SelectedRows), typeof(object), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                return new ObservableCollection<object>();
            }, propertyChanged: OnSelectedRowsChanged, defaultBindingMode: BindingMode.OneWay);

            CurrentRowProperty = BindableProperty.Create(nameof(CurrentRow), typeof(object), typeof(SfDataGrid), null, BindingMode.TwoWay, propertyChanged: OnCurrentRowChanged);

            CurrentCellProperty = BindableProperty.Create(nameof(CurrentCell), typeof(Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex), typeof(SfDataGrid), null, BindingMode.TwoWay, propertyChanged: OnCurrentCellChanged);

            // With the default of 2, styles alternate every other row.
            AlternationRowCountProperty = BindableProperty.Create(nameof(AlternationRowCount), typeof(int), typeof(SfDataGrid), 2, BindingMode.TwoWay, propertyChanged: OnAlternationRowCountChanged);

            HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(Microsoft.Maui.ScrollBarVisibility), typeof(SfDataGrid), Microsoft.Maui.ScrollBarVisibility.Default, propertyChanged: OnHorizontalScrollBarVisibilityChanged);

            // The frozen count properties default to 0. The documentation states that negative
            // values throw, though that check is not made in this registration.
            FrozenRowCountProperty = BindableProperty.Create(nameof(FrozenRowCount), typeof(int), typeof(SfDataGrid), 0, BindingMode.TwoWay, propertyChanged: OnFrozenRowCountPropertyChanged);

            FooterFrozenRowCountProperty = BindableProperty.Create(nameof(FooterFrozenRowCount), typeof(int), typeof(SfDataGrid), 0, BindingMode.TwoWay, propertyChanged: OnFooterFrozenRowCountPropertyChanged);

            FrozenColumnCountProperty = BindableProperty.Create(nameof(FrozenColumnCount), typeof(int), typeof(SfDataGrid), 0, BindingMode.TwoWay, propertyChanged: OnFrozenColumnCountPropertyChanged);

            FooterFrozenColumnCountProperty = BindableProperty.Create(nameof(FooterFrozenColumnCount), typeof(int), typeof(SfDataGrid), 0, BindingMode.TwoWay, propertyChanged: OnFooterFrozenColumnCountPropertyChanged);

            VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(Microsoft.Maui.ScrollBarVisibility), typeof(SfDataGrid), Microsoft.Maui.ScrollBarVisibility.Default, propertyChanged: OnVerticalScrollBarVisibilityChanged);

            AutoGenerateColumnsModeForCustomTypeProperty = BindableProperty.Create(nameof(AutoGenerateColumnsModeForCustomType), typeof(AutoGenerateColumnsModeForCustomType), typeof(SfDataGrid), AutoGenerateColumnsModeForCustomType.Parent);

            // Each grid gets its own group description collection. The collection is passed the
            // owning grid.
            GroupColumnDescriptionsProperty = BindableProperty.Create(nameof(GroupColumnDescriptions), typeof(GroupColumnDescriptionCollection), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                return new GroupColumnDescriptionCollection(bindable as SfDataGrid);
            }, propertyChanged: OnGroupColumnDescriptionChanged, defaultBindingMode: BindingMode.TwoWay);

            // Each grid gets its own stacked header collection.
            StackedHeaderRowsProperty = BindableProperty.Create(nameof(StackedHeaderRows), typeof(ObservableCollection<DataGridStackedHeaderRow>), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                return new ObservableCollection<DataGridStackedHeaderRow>();
            }, propertyChanged: OnStackedHeaderRowsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

            GroupingModeProperty = BindableProperty.Create(nameof(GroupingMode), typeof(GroupingMode), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.GroupingMode.Single, propertyChanged: OnGroupingModeChanged);

            CaptionSummaryRowProperty = BindableProperty.Create(nameof(CaptionSummaryRow), typeof(DataGridSummaryRow), typeof(SfDataGrid), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnCaptionSummaryRowChanged);

            CaptionSummaryTemplateProperty = BindableProperty.Create(nameof(CaptionSummaryTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), defaultValue: null, BindingMode.Default, propertyChanged: OnCaptionSummaryTemplateChanged);

            GroupCaptionTextFormatProperty = BindableProperty.Create(nameof(GroupCaptionTextFormat), typeof(string), typeof(SfDataGrid), null, BindingMode.TwoWay, propertyChanged: OnGroupCaptionTextFormatChanged);

            AutoExpandGroupsProperty = BindableProperty.Create(nameof(AutoExpandGroups), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay, propertyChanged: OnAutoExpandGroupsChanged);

            AllowGroupExpandCollapseProperty = BindableProperty.Create(nameof(AllowGroupExpandCollapse), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnAllowGroupExpandCollapseChanged);

            IndentColumnWidthProperty = BindableProperty.Create(nameof(IndentColumnWidth), typeof(double), typeof(SfDataGrid), 35d, BindingMode.TwoWay, propertyChanged: OnIndentColumnWidthChanged);

            ShowColumnWhenGroupedProperty = BindableProperty.Create(nameof(ShowColumnWhenGrouped), typeof(bool), typeof(SfDataGrid), true, BindingMode.OneWay, propertyChanged: OnShowColumnWhenGroupedChanged);

            AllowDiagonalScrollingProperty = BindableProperty.Create(nameof(AllowDiagonalScrolling), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay, propertyChanged: OnAllowDiagonalScrollingChanged);

            AllowAsyncScrollingProperty = BindableProperty.Create(nameof(AllowAsyncScrolling), typeof(bool), typeof(SfDataGrid), false);

            // The rows collection is bound to its grid through Grid before it is returned. Code in
            // the collection can therefore reach the grid from the first use.
            UnboundRowsProperty = BindableProperty.Create(nameof(UnboundRows), typeof(DataGridUnboundRows), typeof(SfDataGrid), defaultValueCreator: (bindable) =>
            {
                var rows = new DataGridUnboundRows();
                rows.Grid = (SfDataGrid)bindable;
                return rows;
            }, propertyChanged: OnUnboundRowsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

            ShowRowHeaderProperty = BindableProperty.Create(nameof(ShowRowHeader), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnShowRowHeaderChanged);

            // The row header defaults to 30 wide. It is shown only when ShowRowHeader is true.
            RowHeaderWidthProperty = BindableProperty.Create(nameof(RowHeaderWidth), typeof(double), typeof(SfDataGrid), 30d, BindingMode.TwoWay, propertyChanged: OnRowHeaderWidthChanged);

            RowHeaderTemplateProperty = BindableProperty.Create(nameof(RowHeaderTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), defaultValue: null);

            // No default manager is created here. The value stays null until it is assigned
            // elsewhere.
            CurrentCellManagerProperty = BindableProperty.Create(nameof(CurrentCellManager), typeof(DataGridCurrentCellManager), typeof(SfDataGrid), null, BindingMode.TwoWay);

            // The change callback lets a newly assigned selection controller be wired into the
            // grid.
            SelectionControllerProperty = BindableProperty.Create(nameof(SelectionController), typeof(DataGridSelectionController), typeof(SfDataGrid), null, BindingMode.TwoWay, propertyChanged: OnSelectionControllerChanged);

            CellTappedCommandProperty = BindableProperty.Create(nameof(CellTappedCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellTappedCommandParameterProperty = BindableProperty.Create(nameof(CellTappedCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellDoubleTappedCommandProperty = BindableProperty.Create(nameof(CellDoubleTappedCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellDoubleTappedCommandParameterProperty = BindableProperty.Create(nameof(CellDoubleTappedCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellEnteredCommandProperty = BindableProperty.Create(nameof(CellEnteredCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellEnteredCommandParameterProperty = BindableProperty.Create(nameof(CellEnteredCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellLongPressCommandProperty = BindableProperty.Create(nameof(CellLongPressCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellLongPressCommandParameterProperty = BindableProperty.Create(nameof(CellLongPressCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellExitedCommandProperty = BindableProperty.Create(nameof(CellExitedCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellExitedCommandParameterProperty = BindableProperty.Create(nameof(CellExitedCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellHoveredCommandProperty = BindableProperty.Create(nameof(CellHoveredCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellHoveredCommandParameterProperty = BindableProperty.Create(nameof(CellHoveredCommandParameter), typeof(object), typeof(SfDataGrid), null);

            CellRightTappedCommandProperty = BindableProperty.Create(nameof(CellRightTappedCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null);

            CellRightTappedCommandParameterProperty = BindableProperty.Create(nameof(CellRightTappedCommandParameter), typeof(object), typeof(SfDataGrid), null);

            // Deleting defaults to true, unlike most other Allow properties here.
            AllowDeletingProperty = BindableProperty.Create(nameof(AllowDeleting), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay);

            LostFocusBehaviorProperty = BindableProperty.Create(nameof(LostFocusBehavior), typeof(DataGridLostFocusBehavior), typeof(SfDataGrid), DataGridLostFocusBehavior.Default, BindingMode.TwoWay);

            AllowDraggingColumnProperty = BindableProperty.Create(nameof(AllowDraggingColumn), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnAllowDraggingColumnChanged);

            ReuseRowsOnItemsSourceChangeProperty = BindableProperty.Create(nameof(ReuseRowsOnItemsSourceChange), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay, propertyChanged: OnReuseRowsOnItemsSourceChangeChanged);

            AllowSwipingProperty = BindableProperty.Create(nameof(AllowSwiping), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnAllowSwipingChanged);

            LeftSwipeTemplateProperty = BindableProperty.Create(nameof(LeftSwipeTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnSwipeTemplateChanged);

            RightSwipeTemplateProperty = BindableProperty.Create(nameof(RightSwipeTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), null, propertyChanged: OnSwipeTemplateChanged);

            // The 200 default applies only while SwipeOffsetMode is Custom.
            MaxSwipeOffsetProperty = BindableProperty.Create(nameof(MaxSwipeOffset), typeof(double), typeof(SfDataGrid), 200d, BindingMode.TwoWay, propertyChanged: OnMaxSwipeOffsetChanged);

            SwipeOffsetModeProperty = BindableProperty.Create(nameof(SwipeOffsetMode), typeof(DataGridSwipeOffsetMode), typeof(SfDataGrid), DataGridSwipeOffsetMode.Custom, BindingMode.TwoWay, propertyChanged: OnSwipeOffsetModeChanged);

            AllowPullToRefreshProperty = BindableProperty.Create(nameof(AllowPullToRefresh), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnAllowPullToRefreshChanged);

            PullToRefreshCommandProperty = BindableProperty.Create(nameof(PullToRefreshCommand), typeof(System.Windows.Input.ICommand), typeof(SfDataGrid), null, BindingMode.TwoWay, propertyChanged: OnPullToRefreshCommandChanged);

            // 5 records are fetched per virtualization step by default.
            DataFetchSizeProperty = BindableProperty.Create(nameof(DataFetchSize), typeof(int), typeof(SfDataGrid), 5, BindingMode.TwoWay);

            SourceTypeProperty = BindableProperty.Create(nameof(SourceType), typeof(Type), typeof(SfDataGrid), null, BindingMode.TwoWay);

            // The default is true. The property exposes only a getter, so the grid sets it
            // internally.
            CanUseViewFilterProperty = BindableProperty.Create(nameof(CanUseViewFilter), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay);

            SelectionUnitProperty = BindableProperty.Create(nameof(SelectionUnit), typeof(DataGridSelectionUnit), typeof(SfDataGrid), DataGridSelectionUnit.Row, BindingMode.TwoWay, propertyChanged: OnSelectionUnitChanged);

            EmptyViewProperty = BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(SfDataGrid), null, propertyChanged: OnEmptyViewChanged);

            EmptyViewTemplateProperty = BindableProperty.Create(nameof(EmptyViewTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), defaultValue: null, BindingMode.Default, propertyChanged: OnEmptyViewTemplateChanged);

            VerticalOverScrollModeProperty = BindableProperty.Create(nameof(VerticalOverScrollMode), typeof(DataGridVerticalOverScrollMode), typeof(SfDataGrid), DataGridVerticalOverScrollMode.Bounce, BindingMode.TwoWay, propertyChanged: OnVerticalOverScrollModeChanged);

            HorizontalOverScrollModeProperty = BindableProperty.Create(nameof(HorizontalOverScrollMode), typeof(DataGridHorizontalOverScrollMode), typeof(SfDataGrid), DataGridHorizontalOverScrollMode.Bounce, BindingMode.TwoWay, propertyChanged: OnHorizontalOverScrollModeChanged);

            // The default is default(DataGridStyle), which is null for a reference type. A details
            // view grid has no style of its own until one is assigned.
            DetailsViewDefaultStyleProperty = BindableProperty.Create(nameof(DetailsViewDefaultStyle), typeof(DataGridStyle), typeof(SfDataGrid), default(DataGridStyle), BindingMode.OneWay, propertyChanged: OnDetailsViewDataGridStyleChanged);

            // No default is given, so the value starts as null until a details view grid is
            // selected.
            SelectedDetailsViewDataGridProperty = BindableProperty.Create(nameof(SelectedDetailsViewDataGrid), typeof(SfDataGrid), typeof(SfDataGrid));

            // Left, top, right, bottom equal 0, 4, 4, 4. The details view sits flush on the left
            // and inset by 4 on the other sides.
            DetailsViewPaddingProperty = BindableProperty.Create(nameof(DetailsViewPadding), typeof(Microsoft.Maui.Thickness), typeof(SfDataGrid), new Microsoft.Maui.Thickness(0, 4, 4, 4), BindingMode.OneWay);

            CopyOptionProperty = BindableProperty.Create(nameof(CopyOption), typeof(DataGridCopyOption), typeof(SfDataGrid), DataGridCopyOption.CopyData, BindingMode.OneWay);

            PasteOptionProperty = BindableProperty.Create(nameof(PasteOption), typeof(DataGridPasteOption), typeof(SfDataGrid), DataGridPasteOption.PasteData, BindingMode.OneWay);

            CopyPasteControllerProperty = BindableProperty.Create(nameof(CopyPasteController), typeof(DataGridCopyPasteController), typeof(SfDataGrid), null, BindingMode.OneWay);

            HideEmptyDataGridViewDefinitionProperty = BindableProperty.Create(nameof(HideEmptyDataGridViewDefinition), typeof(bool), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnHideEmptyDataGridViewDefinitionChanged);

            ShowDetailsViewIndentCellProperty = BindableProperty.Create(nameof(ShowDetailsViewIndentCell), typeof(bool), typeof(SfDataGrid), true, BindingMode.OneWay, propertyChanged: OnShowDetailsViewIndentCellChanged);

            // Registered as "ValidationMode" while the CLR property is DataGridValidationMode.
            // Name-based checks must use the registered string.
            DataGridValidationModeProperty = BindableProperty.Create("ValidationMode", typeof(DataGridValidationMode), typeof(SfDataGrid), Syncfusion.Maui.DataGrid.DataGridValidationMode.None, BindingMode.OneWay, propertyChanged: OnGridValidationPropertyChanged);

            AddNewRowPositionProperty = BindableProperty.Create(nameof(AddNewRowPosition), typeof(DataGridAddNewRowPosition), typeof(SfDataGrid), DataGridAddNewRowPosition.None, propertyChanged: OnAddNewRowPositionChanged);

            // This is the literal default placeholder text. The change callback lets the new row's
            // label refresh.
            AddNewRowTextProperty = BindableProperty.Create(nameof(AddNewRowText), typeof(string), typeof(SfDataGrid), "Click here to add new row", propertyChanged: OnAddNewRowTextChanged);

            NewItemPlaceholderPositionProperty = BindableProperty.Create(nameof(NewItemPlaceholderPosition), typeof(Syncfusion.Maui.Data.NewItemPlaceholderPosition), typeof(SfDataGrid), default(Syncfusion.Maui.Data.NewItemPlaceholderPosition), BindingMode.OneWay, propertyChanged: OnNewItemPlaceholderPositionChanged);
            
            ScrollingModeProperty = BindableProperty.Create(nameof(ScrollingMode), typeof(DataGridScrollingMode), typeof(SfDataGrid), DataGridScrollingMode.Pixel, BindingMode.TwoWay);
            
            ShowToolTipProperty = BindableProperty.Create(nameof(ShowToolTip), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay, propertyChanged: OnShowToolTipPropertyChanged);

            // 0 means the tooltip appears without delay, in milliseconds.
            TooltipDelayProperty = BindableProperty.Create(nameof(TooltipDelay), typeof(int), typeof(SfDataGrid), 0, BindingMode.TwoWay);

            AllowFilteringProperty = BindableProperty.Create(nameof(AllowFiltering), typeof (bool), typeof(SfDataGrid), false, BindingMode.OneWay, propertyChanged: OnAllowFilteringChanged);

            AllowHeaderCellHoverHighlightingProperty = BindableProperty.Create(nameof(AllowHeaderCellHoverHighlighting), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay);
            
            FilterPopupStyleProperty = BindableProperty.Create(nameof(FilterPopupStyle), typeof(Microsoft.Maui.Controls.Style), typeof(SfDataGrid), null, BindingMode.OneWay);

            FilterIconTemplateProperty = BindableProperty.Create(nameof(FilterIconTemplate), typeof(Microsoft.Maui.Controls.DataTemplate), typeof(SfDataGrid), defaultValue: null, BindingMode.Default, propertyChanged: OnFilterIconTemplatePropertyChanged);

            HeaderContextMenuProperty = BindableProperty.Create(nameof(HeaderContextMenu), typeof(MenuItemCollection), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnHeaderContextMenuPropertyChanged);

            RecordContextMenuProperty = BindableProperty.Create(nameof(RecordContextMenu), typeof(MenuItemCollection), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnRecordContextMenuPropertyChanged);

            GroupCaptionContextMenuProperty = BindableProperty.Create(nameof(GroupCaptionContextMenu), typeof(MenuItemCollection), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnGroupCaptionContextMenuPropertyChanged);

            GroupSummaryContextMenuProperty = BindableProperty.Create(nameof(GroupSummaryContextMenu), typeof(MenuItemCollection), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnGroupSummaryContextMenuPropertyChanged);

            TableSummaryContextMenuProperty = BindableProperty.Create(nameof(TableSummaryContextMenu), typeof(MenuItemCollection), typeof(SfDataGrid), null, BindingMode.OneWay, propertyChanged: OnTableSummaryContextMenuPropertyChanged);

            // This assignment replaces the null from the field initializer.
            EnableContextMenuSeparatorsProperty = BindableProperty.Create(nameof(EnableContextMenuSeparators), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay, propertyChanged: OnEnableContextMenuSeparatorsPropertyChanged);

            AllowGroupingProperty = BindableProperty.Create(nameof(AllowGrouping), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnAllowGroupingPropertyChanged);

            AllowSearchingProperty = BindableProperty.Create(nameof(AllowSearching), typeof(bool), typeof(SfDataGrid), false, propertyChanged: OnAllowSearchingPropertyChanged);

            // This is the literal default text for the group drop area.
            GroupDropAreaTextProperty = BindableProperty.Create(nameof(GroupDropAreaText), typeof(string), typeof(SfDataGrid), "Drag and drop column headers to group them", BindingMode.OneWay, propertyChanged: OnGroupDropAreaTextPropertyChanged);

            // 55 matches the default header row height.
            GroupDropAreaHeightProperty = BindableProperty.Create(nameof(GroupDropAreaHeight), typeof(double), typeof(SfDataGrid), 55.0d, BindingMode.TwoWay, propertyChanged: OnGroupDropAreaHeightPropertyChanged);

            ShowColumnChooserProperty = BindableProperty.Create(nameof(ShowColumnChooser), typeof(bool), typeof(SfDataGrid), false, BindingMode.OneWay, propertyChanged: OnShowColumnChooserPropertyChanged);

            // The default is an empty string, not null, although the CLR property is declared
            // nullable.
            ColumnChooserHeaderTextProperty = BindableProperty.Create(nameof(ColumnChooserHeaderText), typeof(string), typeof(SfDataGrid), string.Empty, BindingMode.OneWay, propertyChanged: OnColumnChooserHeaderTextPropertyChanged);

            EnableLiquidGlassEffectProperty = BindableProperty.Create(nameof(EnableLiquidGlassEffect), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnEnableLiquidGlassEffectPropertyChanged);

            // This assignment replaces the null from the field initializer. The default true lets
            // a secondary tap select.
            AllowSelectionOnSecondaryTapProperty = BindableProperty.Create(nameof(AllowSelectionOnSecondaryTap), typeof(bool), typeof(SfDataGrid), true, BindingMode.TwoWay);

            // This assignment replaces the null from the field initializer.
            AllowSelectionOnPressProperty = BindableProperty.Create(nameof(AllowSelectionOnPress), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

            ShrinkWrapRowsProperty = BindableProperty.Create(nameof(ShrinkWrapRows), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnShrinkWrapRowsPropertyChanged);

            ShrinkWrapColumnsProperty = BindableProperty.Create(nameof(ShrinkWrapColumns), typeof (bool), typeof (SfDataGrid), false, BindingMode.TwoWay, propertyChanged: OnShrinkWrapColumnsPropertyChanged);

            // SelectAll is the default, so the editor's text is fully selected when editing
            // starts.
            EditorSelectionBehaviorProperty = BindableProperty.Create(nameof(EditorSelectionBehavior), typeof(DataGridEditorSelectionBehavior), typeof(SfDataGrid), DataGridEditorSelectionBehavior.SelectAll, BindingMode.TwoWay, propertyChanged: OnEditorSelectionBehaviorChanged);
        }
    }
}
