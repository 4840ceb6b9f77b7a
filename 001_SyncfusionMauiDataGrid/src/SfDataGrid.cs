namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Core;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;

    /// <summary>
    /// Represents a data grid control that shows the records of <see cref="ItemsSource"/> in rows
    /// and their properties in <see cref="Columns"/>.
    /// </summary>
    /// <remarks>
    /// The grid realises only the rows and cells that are in view. A host creates it, sets
    /// <see cref="ItemsSource"/> and, when the columns are not generated, <see cref="Columns"/>,
    /// and lays it out.
    /// </remarks>
    public partial class SfDataGrid : SfView
    {
        #region Fields

        /// <summary>
        /// Set when <see cref="DefaultStyle"/> was made by the grid rather than given by the user.
        /// </summary>
        internal bool isDefaultStyle;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfDataGrid"/> class.
        /// </summary>
        public SfDataGrid()
        {
            VisualContainer = new VisualContainer(this);
            RowGenerator = new RowGenerator(this);
            ColumnSizer = new ColumnSizer(this);
            SetValue(CellRenderersProperty, CreateCellRenderers());
            SetValue(CurrentCellManagerProperty, new DataGridCurrentCellManager(this));
            SelectionController = new DataGridRowSelectionController(this);
            Columns.CollectionChanged += OnColumnsCollectionChanged;
            DefaultStyle.Parent = this;
            Children.Add(VisualContainer);
            RefreshContainer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether a secondary (right) tap selects the row.
        /// </summary>
        /// <value>The default value is <c>true</c>.</value>
        public bool AllowSelectionOnSecondaryTap
        {
            get { return (bool)GetValue(AllowSelectionOnSecondaryTapProperty); }
            set { SetValue(AllowSelectionOnSecondaryTapProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a row is selected when it is pressed rather than
        /// when the press is released.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool AllowSelectionOnPress
        {
            get { return (bool)GetValue(AllowSelectionOnPressProperty); }
            set { SetValue(AllowSelectionOnPressProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grid takes only the height its rows need.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool ShrinkWrapRows
        {
            get { return (bool)GetValue(ShrinkWrapRowsProperty); }
            set { SetValue(ShrinkWrapRowsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the grid takes only the width its columns need.
        /// </summary>
        /// <value>The default value is <c>false</c>.</value>
        public bool ShrinkWrapColumns
        {
            get { return (bool)GetValue(ShrinkWrapColumnsProperty); }
            set { SetValue(ShrinkWrapColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets how much of the editor's text is selected when editing starts.
        /// </summary>
        /// <value>The default value is <see cref="DataGridEditorSelectionBehavior.SelectAll"/>.</value>
        public DataGridEditorSelectionBehavior EditorSelectionBehavior
        {
            get { return (DataGridEditorSelectionBehavior)GetValue(EditorSelectionBehaviorProperty); }
            set { SetValue(EditorSelectionBehaviorProperty, value); }
        }

        /// <summary>
        /// Gets the container that holds the row and column lines and the realised rows.
        /// </summary>
        internal VisualContainer VisualContainer { get; }

        /// <summary>
        /// Gets the generator that realises the rows in view.
        /// </summary>
        internal RowGenerator RowGenerator { get; }

        /// <summary>
        /// Gets the sizer that sets the column widths.
        /// </summary>
        internal ColumnSizer ColumnSizer { get; }

        /// <summary>
        /// Gets or sets the number of row lines above the first record: the header row and the
        /// rows frozen with it.
        /// </summary>
        internal int HeaderLineCount { get; set; }

        /// <summary>
        /// Gets a value indicating whether the grid has a view over its items source.
        /// </summary>
        internal bool HasView => View != null;

        #endregion

        #region Methods

        /// <summary>
        /// Gets a value indicating whether a record is selected: it is <see cref="SelectedRow"/>
        /// or one of <see cref="SelectedRows"/>.
        /// </summary>
        internal bool IsSelectedRecord(object? record)
        {
            return record != null && (Equals(SelectedRow, record) || (SelectedRows is IList rows && rows.Contains(record)));
        }

        /// <summary>
        /// Sets <see cref="HeaderLineCount"/>: the header row and the lines above it.
        /// </summary>
        internal void RefreshHeaderLineCount()
        {
            HeaderLineCount = GridIndexResolver.GetHeaderIndex(this) + 1;
        }

        /// <summary>
        /// Makes the column lines match <see cref="Columns"/> and lays the grid out again.
        /// </summary>
        internal void RefreshColumns()
        {
            VisualContainer.ColumnCount = GridIndexResolver.GetStartColumnIndex(this) + Columns.Count;
            VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Makes the row lines match the records of <see cref="View"/>, sets every realised row
        /// aside so the rows in view show the current records, and refreshes the column lines.
        /// </summary>
        private void RefreshContainer()
        {
            RefreshHeaderLineCount();
            VisualContainer.RowCount = HeaderLineCount + (View?.Records.Count ?? 0);
            VisualContainer.FrozenRows = HeaderLineCount;
            RefreshRowHeights();
            RowGenerator.Items.ForEach(row => row.Recycle());
            RefreshColumns();
        }

        /// <summary>
        /// Gives the record rows <see cref="RowHeight"/> and the header row <see cref="HeaderRowHeight"/>,
        /// once for each row of the <see cref="MultiRowViewDefinition"/> when one is set.
        /// </summary>
        internal void RefreshRowHeights()
        {
            var rowsCount = MultiRowViewDefinition?.RowsCount ?? 1;
            VisualContainer.RowHeights.SuspendUpdates();
            VisualContainer.RowHeights.DefaultLineSize = RowHeight * rowsCount;
            VisualContainer.RowHeights.ResetLineSizes();
            VisualContainer.RowHeights[GridIndexResolver.GetHeaderIndex(this)] = HeaderRowHeight * rowsCount;
            VisualContainer.RowHeights.ResumeUpdates();
            VisualContainer.InvalidateForceLayout(false);
        }

        /// <summary>
        /// Adds a column for each property of the records that no column of <see cref="Columns"/>
        /// maps yet. In <see cref="AutoGenerateColumnsMode.Reset"/> the columns generated for
        /// an earlier items source are removed first; the columns the user added stay.
        /// </summary>
        private void GenerateColumns()
        {
            if (AutoGenerateColumnsMode == AutoGenerateColumnsMode.None || View == null)
            {
                return;
            }

            foreach (var column in Columns.Where(column => column.IsAutoGenerated).ToList())
            {
                Columns.Remove(column);
            }

            foreach (PropertyDescriptor property in View.GetItemProperties())
            {
                if (Columns.Any(column => column.MappingName == property.Name))
                {
                    continue;
                }

                var column = CreateColumn(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                column.MappingName = property.Name;
                column.IsAutoGenerated = true;
                Columns.Add(column);
            }
        }

        /// <summary>
        /// Makes the column generated for a property type: numbers get a
        /// <see cref="DataGridNumericColumn"/> (whole numbers without decimals), time spans a
        /// <see cref="DataGridTimePickerColumn"/>, everything else a <see cref="DataGridTextColumn"/>.
        /// </summary>
        private static DataGridColumn CreateColumn(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return new DataGridNumericColumn { Format = "N0" };
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return new DataGridNumericColumn();
                default:
                    return type == typeof(TimeSpan) ? new DataGridTimePickerColumn() : new DataGridTextColumn();
            }
        }

        /// <summary>
        /// Makes the renderers of the cell types the columns name.
        /// </summary>
        private GridCellRendererCollection CreateCellRenderers()
        {
            var renderers = new GridCellRendererCollection(this);
            renderers.Add("Header", new DataGridHeaderCellRenderer());
            foreach (var cellType in new[] { "Text", "Numeric", "Currency", "Percent", "TimePicker", "ComboBox" })
            {
                renderers.Add(cellType, new DataGridTextCellRenderer());
            }

            renderers.Add("CheckBoxSelector", new DataGridCheckBoxSelectorCellRenderer());
            return renderers;
        }

        /// <summary>
        /// Joins added columns to the grid, releases removed ones, and refreshes the column lines.
        /// </summary>
        private void OnColumnsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DataGridColumn column in e.OldItems)
                {
                    column.SetGrid(null);
                }
            }

            if (e.NewItems != null)
            {
                foreach (DataGridColumn column in e.NewItems)
                {
                    column.SetGrid(this);
                }
            }

            if (Columns.SuspendUpdate)
            {
                return;
            }

            RefreshColumns();
        }

        #endregion

        #region Property Changed Callbacks

        /// <summary>
        /// Refreshes the laid-out grid: every realised row shows its line anew at the next layout.
        /// </summary>
        private static void RefreshLayout(BindableObject bindable)
        {
            (bindable as SfDataGrid)?.VisualContainer.InvalidateForceLayout();
        }

        /// <summary>
        /// Applies the grid's style and grid line settings anew to the realised rows and cells.
        /// </summary>
        private static void RefreshStyles(BindableObject bindable)
        {
            (bindable as SfDataGrid)?.RowGenerator.RefreshCellStyles();
        }

        /// <summary>
        /// Makes a new view over the new items source, generates the columns, and rebuilds the
        /// rows. A null or non-enumerable source leaves the grid without a view and without records.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.View?.Dispose();
            grid.View = newValue is IEnumerable source ? new CollectionViewAdv(source) : null;
            grid.GenerateColumns();
            grid.RefreshContainer();
        }

        /// <summary>
        /// Moves the grid from the old column collection to the new one.
        /// </summary>
        private static void OnColumnsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            if (oldValue is ColumnCollection oldColumns)
            {
                oldColumns.CollectionChanged -= grid.OnColumnsCollectionChanged;
                oldColumns.ToList().ForEach(column => column.SetGrid(null));
            }

            if (newValue is ColumnCollection newColumns)
            {
                newColumns.CollectionChanged += grid.OnColumnsCollectionChanged;
                newColumns.ToList().ForEach(column => column.SetGrid(grid));
            }

            grid.RefreshContainer();
        }

        /// <summary>
        /// Generates the columns again under the new mode.
        /// </summary>
        private static void OnAutoGenerateColumnsModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (SfDataGrid)bindable;
            grid.GenerateColumns();
            grid.RefreshColumns();
        }

        /// <summary>
        /// Sizes the columns again.
        /// </summary>
        private static void OnDefaultColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Sizes the columns again.
        /// </summary>
        private static void OnColumnWidthModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Gives the record rows the new height.
        /// </summary>
        private static void OnRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => (bindable as SfDataGrid)?.RefreshRowHeights();

        /// <summary>
        /// Gives the header row the new height.
        /// </summary>
        private static void OnHeaderRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => (bindable as SfDataGrid)?.RefreshRowHeights();

        /// <summary>
        /// Applies the new style to the realised rows and cells.
        /// </summary>
        private static void OnDefaultStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is DataGridStyle style)
            {
                style.Parent = (SfDataGrid)bindable;
            }

            RefreshStyles(bindable);
        }

        /// <summary>
        /// Draws the record cells' grid lines anew.
        /// </summary>
        private static void OnGridLinesVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Draws the header cells' grid lines anew.
        /// </summary>
        private static void OnHeaderGridLinesVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Applies the row backgrounds anew, since the alternate rows change.
        /// </summary>
        private static void OnAlternationRowCountChanged(BindableObject bindable, object oldValue, object newValue) => RefreshStyles(bindable);

        /// <summary>
        /// Releases the selection controller that was replaced.
        /// </summary>
        private static void OnSelectionControllerChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (oldValue as DataGridSelectionController)?.Dispose();
        }

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AddNewRowPosition"/> changes.
        /// </summary>
        private static void OnAddNewRowPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AddNewRowText"/> changes.
        /// </summary>
        private static void OnAddNewRowTextChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowDiagonalScrolling"/> changes.
        /// </summary>
        private static void OnAllowDiagonalScrollingChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowDraggingColumn"/> changes.
        /// </summary>
        private static void OnAllowDraggingColumnChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowEditing"/> changes.
        /// </summary>
        private static void OnAllowEditingPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowFiltering"/> changes.
        /// </summary>
        private static void OnAllowFilteringChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowGroupExpandCollapse"/> changes.
        /// </summary>
        private static void OnAllowGroupExpandCollapsedChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowGrouping"/> changes.
        /// </summary>
        private static void OnAllowGroupingPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowLoadMore"/> changes.
        /// </summary>
        private static void OnAllowLoadMorePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowPullToRefresh"/> changes.
        /// </summary>
        private static void OnAllowPullToRefreshChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowSearching"/> changes.
        /// </summary>
        private static void OnAllowSearchingPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowSwiping"/> changes.
        /// </summary>
        private static void OnAllowSwipingChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AllowUndoRedo"/> changes.
        /// </summary>
        private static void OnAllowUndoRedoChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="AutoExpandGroups"/> changes.
        /// </summary>
        private static void OnAutoExpandGroupsChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CaptionSummaryRow"/> changes.
        /// </summary>
        private static void OnCaptionSummaryRowChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CaptionSummaryTemplate"/> changes.
        /// </summary>
        private static void OnCaptionSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ColumnChooserHeaderText"/> changes.
        /// </summary>
        private static void OnColumnChooserHeaderTextPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ColumnDragDropTemplate"/> changes.
        /// </summary>
        private static void OnColumnDragTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CurrentCell"/> changes.
        /// </summary>
        private static void OnCurrentCellChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="CurrentRow"/> changes.
        /// </summary>
        private static void OnCurrentRowChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DetailsViewDefaultStyle"/> changes.
        /// </summary>
        private static void OnDetailsViewDataGridStyleChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DetailsViewDefinition"/> changes.
        /// </summary>
        private static void OnDetailsViewDefinitionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EditorSelectionBehavior"/> changes.
        /// </summary>
        private static void OnEditorSelectionBehaviorChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EmptyView"/> changes.
        /// </summary>
        private static void OnEmptyViewChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EmptyViewTemplate"/> changes.
        /// </summary>
        private static void OnEmptyViewTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EnableContextMenuSeparators"/> changes.
        /// </summary>
        private static void OnEnableContextMenuSeparatorsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="EnableLiquidGlassEffect"/> changes.
        /// </summary>
        private static void OnEnableLiquidGlassEffectPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ExpanderColumnWidth"/> changes.
        /// </summary>
        private static void OnExpanderColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FilterIconTemplate"/> changes.
        /// </summary>
        private static void OnFilterIconTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FilterRowPosition"/> changes.
        /// </summary>
        private static void OnFilterRowPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FooterFrozenColumnCount"/> changes.
        /// </summary>
        private static void OnFooterFrozenColumnCountPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FooterFrozenRowCount"/> changes.
        /// </summary>
        private static void OnFooterFrozenRowCountPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FrozenColumnCount"/> changes.
        /// </summary>
        private static void OnFrozenColumnCountPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="FrozenRowCount"/> changes.
        /// </summary>
        private static void OnFrozenRowCountPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="DataGridValidationMode"/> changes.
        /// </summary>
        private static void OnGridValidationPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupCaptionContextMenu"/> changes.
        /// </summary>
        private static void OnGroupCaptionContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupCaptionTextFormat"/> changes.
        /// </summary>
        private static void OnGroupCaptionTextFormatChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupColumnDescriptions"/> changes.
        /// </summary>
        private static void OnGroupColumnDescriptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupDropAreaHeight"/> changes.
        /// </summary>
        private static void OnGroupDropAreaHeightPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupDropAreaText"/> changes.
        /// </summary>
        private static void OnGroupDropAreaTextPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupExpandCollapseTemplate"/> changes.
        /// </summary>
        private static void OnGroupExpandCollapseTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupRowHeight"/> changes.
        /// </summary>
        private static void OnGroupRowHeightChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupSummaryContextMenu"/> changes.
        /// </summary>
        private static void OnGroupSummaryContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupSummaryRows"/> changes.
        /// </summary>
        private static void OnGroupSummaryRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupSummaryTemplate"/> changes.
        /// </summary>
        private static void OnGroupSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="GroupingMode"/> changes.
        /// </summary>
        private static void OnGroupingModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HeaderContextMenu"/> changes.
        /// </summary>
        private static void OnHeaderContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HideEmptyDataGridViewDefinition"/> changes.
        /// </summary>
        private static void OnHideEmptyDataGridViewDefinitionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HorizontalOverScrollMode"/> changes.
        /// </summary>
        private static void OnHorizontalOverScrollModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="HorizontalScrollBarVisibility"/> changes.
        /// </summary>
        private static void OnHorizontalScrollBarVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="IndentColumnWidth"/> changes.
        /// </summary>
        private static void OnIndentColumnWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="IsBusy"/> changes.
        /// </summary>
        private static void OnIsBusyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LiveDataUpdateMode"/> changes.
        /// </summary>
        private static void OnLiveDataUpdateModePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreCommand"/> changes.
        /// </summary>
        private static void OnLoadMoreCommandChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreOption"/> changes.
        /// </summary>
        private static void OnLoadMoreOptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMorePosition"/> changes.
        /// </summary>
        private static void OnLoadMorePositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LoadMoreView"/> changes.
        /// </summary>
        private static void OnLoadMoreViewChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="MaxSwipeOffset"/> changes.
        /// </summary>
        private static void OnMaxSwipeOffSetChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="MaxUndoRedoActions"/> changes.
        /// </summary>
        private static void OnMaxUndoRedoActionsChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="NavigationMode"/> changes.
        /// </summary>
        private static void OnNavigationModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="NewItemPlaceholderPosition"/> changes.
        /// </summary>
        private static void OnNewItemPlaceholderPositionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="PullToRefreshCommand"/> changes.
        /// </summary>
        private static void OnPullToRefreshCommandChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="RecordContextMenu"/> changes.
        /// </summary>
        private static void OnRecordContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ReuseRowsOnItemsSourceChange"/> changes.
        /// </summary>
        private static void OnReuseRowsOnItemssourceChangeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="RowDragDropTemplate"/> changes.
        /// </summary>
        private static void OnRowDragTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="RowHeaderWidth"/> changes.
        /// </summary>
        private static void OnRowHeaderWidthChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ScrollOrientation"/> changes.
        /// </summary>
        private static void OnScrollOrientationChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectedIndex"/> changes.
        /// </summary>
        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectedRow"/> changes.
        /// </summary>
        private static void OnSelectedRowChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectedRows"/> changes.
        /// </summary>
        private static void OnSelectedRowsChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectionMode"/> changes.
        /// </summary>
        private static void OnSelectionModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SelectionUnit"/> changes.
        /// </summary>
        private static void OnSelectionUnitChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowColumnChooser"/> changes.
        /// </summary>
        private static void OnShowColumnChooserPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowColumnWhenGrouped"/> changes.
        /// </summary>
        private static void OnShowColumnWhenGroupedChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowDetailsViewIndentCell"/> changes.
        /// </summary>
        private static void OnShowDetailsViewIndentCellChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowRowHeader"/> changes.
        /// </summary>
        private static void OnShowRowHeaderChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowSortNumbers"/> changes.
        /// </summary>
        private static void OnShowSortNumbersChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShowToolTip"/> changes.
        /// </summary>
        private static void OnShowToolTipPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShrinkWrapColumns"/> changes.
        /// </summary>
        private static void OnShrinkWrapColumnsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="ShrinkWrapRows"/> changes.
        /// </summary>
        private static void OnShrinkWrapRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortColumnDescriptions"/> changes.
        /// </summary>
        private static void OnSortColumnDescriptionChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortIconTemplate"/> changes.
        /// </summary>
        private static void OnSortIconTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SortingMode"/> changes.
        /// </summary>
        private static void OnSortingModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="StackedHeaderRows"/> changes.
        /// </summary>
        private static void OnStackedHeaderRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SummaryCalculationMode"/> changes.
        /// </summary>
        private static void OnSummaryCalculationModePropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="SwipeOffsetMode"/> changes.
        /// </summary>
        private static void OnSwipeOffsetModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="LeftSwipeTemplate"/> or <see cref="RightSwipeTemplate"/> changes.
        /// </summary>
        private static void OnSwipeTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TableSummaryContextMenu"/> changes.
        /// </summary>
        private static void OnTableSummaryContextMenuPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TableSummaryRows"/> changes.
        /// </summary>
        private static void OnTableSummaryRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TableSummaryTemplate"/> changes.
        /// </summary>
        private static void OnTableSummaryTemplateChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="TransitionType"/> changes.
        /// </summary>
        private static void OnTransitionTypeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="UnboundRows"/> changes.
        /// </summary>
        private static void OnUnboundRowsPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="VerticalOverScrollMode"/> changes.
        /// </summary>
        private static void OnVerticalOverScrollModeChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);

        /// <summary>
        /// Refreshes the laid-out grid when <see cref="VerticalScrollBarVisibility"/> changes.
        /// </summary>
        private static void OnVerticalScrollBarVisibilityChanged(BindableObject bindable, object oldValue, object newValue) => RefreshLayout(bindable);
        #endregion
    }
}
