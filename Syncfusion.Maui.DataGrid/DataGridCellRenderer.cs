namespace Syncfusion.Maui.DataGrid
{
    using System.Collections.Generic;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;

    /// <summary>
    /// Shows the cells of one cell type of <see cref="SfDataGrid"/>.
    /// </summary>
    public interface IDataGridCellRenderer
    {
        /// <summary>
        /// Gets or sets the grid whose cells the renderer shows.
        /// </summary>
        SfDataGrid? DataGrid { get; set; }

        /// <summary>
        /// Makes a cell show its column's value of its row's record.
        /// </summary>
        void PrepareColumn(DataColumnBase dataColumn);

        /// <summary>
        /// Makes a cell show the current value again.
        /// </summary>
        void RefreshDisplayValue(DataColumnBase dataColumn);

        /// <summary>
        /// Gets a value indicating whether the renderer's cells can be edited.
        /// </summary>
        bool IsEditable { get; }

        /// <summary>
        /// Puts a cell into edit: its editor replaces its display. Returns whether it did.
        /// </summary>
        bool BeginEdit(DataColumnBase dataColumn);

        /// <summary>
        /// Gets the value the editor of the cell in edit holds.
        /// </summary>
        object? GetControlValue();

        /// <summary>
        /// Takes a cell out of edit: its display replaces its editor.
        /// </summary>
        void EndEdit(DataColumnBase dataColumn);

        /// <summary>
        /// Releases what the renderer set on a cell, before another renderer takes it.
        /// </summary>
        void UnloadColumn(DataColumnBase dataColumn);
    }

    /// <summary>
    /// The base of the renderers that show a cell through a display view of type
    /// <typeparamref name="TDisplayElement"/> and edit it through a view of type
    /// <typeparamref name="TEditElement"/>.
    /// </summary>
    /// <typeparam name="TDisplayElement">The type of the view that shows the value.</typeparam>
    /// <typeparam name="TEditElement">The type of the view that edits the value.</typeparam>
    public abstract class DataGridCellRenderer<TDisplayElement, TEditElement> : IDataGridCellRenderer
        where TDisplayElement : View
        where TEditElement : View
    {
        /// <inheritdoc/>
        public SfDataGrid? DataGrid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the renderer's cells can be edited.
        /// </summary>
        public bool IsEditable { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the renderer's cells can take focus.
        /// </summary>
        public bool IsFocusable { get; protected set; }

        /// <summary>
        /// Gets the view of the cell in edit, or null when the renderer edits no cell.
        /// </summary>
        internal DataGridCell? CurrentCellElement { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the renderer holds a cell in edit.
        /// </summary>
        protected internal bool HasCurrentCellState => CurrentCellElement != null;

        /// <summary>
        /// Gets a value indicating whether the cell the renderer holds is being edited.
        /// </summary>
        protected internal bool IsInEditing => CurrentCellElement?.DataColumn.IsEditing == true;

        /// <summary>
        /// Gets the view the cell in edit shows: its editor while editing.
        /// </summary>
        protected View? CurrentCellRendererElement => CurrentCellElement?.Content;

        /// <summary>
        /// Gets a value indicating whether the editor has the focus; it takes it once it is set up,
        /// so values set while setting it up raise no change.
        /// </summary>
        protected bool IsFocused { get; private set; }

        /// <summary>
        /// Gets the row and column lines of the cell in edit.
        /// </summary>
        internal Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex CurrentCellIndex => CurrentCellElement == null
            ? Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex.Empty
            : new Syncfusion.Maui.GridCommon.ScrollAxis.RowColumnIndex(CurrentCellElement.DataColumn.RowIndex, CurrentCellElement.DataColumn.ColumnIndex);

        /// <inheritdoc/>
        public virtual bool BeginEdit(DataColumnBase dataColumn)
        {
            if (!IsEditable || OnCreateEditUIView() is not TEditElement editView)
            {
                return false;
            }

            UnloadColumn(dataColumn);
            CurrentCellElement = dataColumn.ColumnElement;
            dataColumn.IsEditing = true;
            dataColumn.ColumnElement.Content = editView;
            UpdateEditViewCellStyle(dataColumn, editView);
            OnInitializeEditView(dataColumn, editView);
            IsFocused = true;
            return true;
        }

        /// <inheritdoc/>
        public virtual void EndEdit(DataColumnBase dataColumn)
        {
            IsFocused = false;
            if (dataColumn.ColumnElement.Content is TEditElement editView)
            {
                UnwireEditUIElement(editView);
                dataColumn.ColumnElement.Content = null;
            }

            dataColumn.IsEditing = false;
            CurrentCellElement = null;
            PrepareColumn(dataColumn);
        }

        /// <summary>
        /// Gets the value the editor holds, or the cell value of the cell in edit when it has no editor.
        /// </summary>
        public virtual object? GetControlValue()
        {
            return CurrentCellElement?.DataColumn.CellValue;
        }

        /// <summary>
        /// Sets the value the editor holds.
        /// </summary>
        public virtual void SetControlValue(object? value)
        {
        }

        /// <summary>
        /// Makes the view that edits a cell's value; a renderer whose cells are not edited makes none.
        /// </summary>
        protected virtual TEditElement? OnCreateEditUIView() => null;

        /// <summary>
        /// Sets an editor up for a cell: its binding context is the row's record.
        /// </summary>
        public virtual void OnInitializeEditView(DataColumnBase dataColumn, TEditElement view)
        {
            view.BindingContext = dataColumn.RowData;
        }

        /// <summary>
        /// Gives an editor the fonts and colours of the grid's rows.
        /// </summary>
        protected internal virtual void UpdateEditViewCellStyle(DataColumnBase dataColumn, TEditElement editView)
        {
        }

        /// <summary>
        /// Releases an editor taken out of a cell.
        /// </summary>
        protected virtual void UnwireEditUIElement(TEditElement editElement)
        {
            editElement.BindingContext = null;
        }

        /// <summary>
        /// Gets the style that applies to a cell's editor: the given style, when there is one.
        /// </summary>
        protected Style? GetStyle(DataGridCell cell, Style? style)
        {
            return style;
        }

        /// <inheritdoc/>
        public virtual void PrepareColumn(DataColumnBase dataColumn)
        {
            OnUpdateCellValue(dataColumn);
            var cell = dataColumn.ColumnElement;
            if (LoadsDisplayView(dataColumn))
            {
                if (cell.Content is not TDisplayElement view)
                {
                    view = OnCreateDisplayUIView();
                    cell.Content = view;
                }

                OnInitializeDisplayView(dataColumn, view);
            }
            else
            {
                UnloadColumn(dataColumn);
            }

            cell.InvalidateDrawable();
        }

        /// <inheritdoc/>
        public virtual void RefreshDisplayValue(DataColumnBase dataColumn)
        {
            PrepareColumn(dataColumn);
        }

        /// <inheritdoc/>
        public virtual void UnloadColumn(DataColumnBase dataColumn)
        {
            if (dataColumn.ColumnElement.Content is TDisplayElement view)
            {
                SuspendBinding(dataColumn, view);
            }

            dataColumn.ColumnElement.Content = null;
        }

        /// <summary>
        /// Gets a value indicating whether a cell shows its value through a display view; when not,
        /// the cell draws its formatted value.
        /// </summary>
        protected virtual bool LoadsDisplayView(DataColumnBase dataColumn)
        {
            return dataColumn.DataGridColumn?.LoadUIView == true;
        }

        /// <summary>
        /// Makes the view that shows a cell's value.
        /// </summary>
        protected abstract TDisplayElement OnCreateDisplayUIView();

        /// <summary>
        /// Reads the cell value from the record; a record cell whose column loads no view takes the
        /// text it draws from the value. A multi binding has no single path, so its value is read
        /// at the mapping name.
        /// </summary>
        protected virtual void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            var column = dataColumn.DataGridColumn;
            if (column == null)
            {
                return;
            }

            var path = dataColumn.ColumnDisplayBinding is Binding binding ? binding.Path : column.MappingName;
            dataColumn.CellValue = SfDataGridHelpers.GetCellValue(DataGrid, dataColumn.RowData, path);
        }

        /// <summary>
        /// Sets a display view up to show a cell: its binding context is the row's record and its
        /// binding is set anew.
        /// </summary>
        public virtual void OnInitializeDisplayView(DataColumnBase dataColumn, TDisplayElement view)
        {
            SuspendBinding(dataColumn, view);
            view.BindingContext = dataColumn.RowData;
            ResumeBinding(dataColumn, view);
        }

        /// <summary>
        /// Sets the binding of a display view.
        /// </summary>
        protected internal virtual void ResumeBinding(DataColumnBase dataColumn, TDisplayElement view)
        {
        }

        /// <summary>
        /// Removes the binding of a display view.
        /// </summary>
        protected internal virtual void SuspendBinding(DataColumnBase dataColumn, TDisplayElement view)
        {
        }
    }

    /// <summary>
    /// Shows a cell as text: a label bound through the column's display binding, or the
    /// formatted value the cell draws.
    /// </summary>
    public class DataGridTextCellRenderer : DataGridCellRenderer<SfDataGridLabel, Entry>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridTextCellRenderer"/> class.
        /// </summary>
        public DataGridTextCellRenderer()
        {
            IsEditable = true;
            IsFocusable = true;
        }

        /// <inheritdoc/>
        protected override SfDataGridLabel OnCreateDisplayUIView() => new SfDataGridLabel();

        /// <inheritdoc/>
        protected override Entry OnCreateEditUIView() => new Entry();

        /// <summary>
        /// Sets the entry up with the cell value in the column's culture; the text typed in it
        /// then raises <see cref="SfDataGrid.CellValueChanged"/>.
        /// </summary>
        public override void OnInitializeEditView(DataColumnBase dataColumn, Entry view)
        {
            base.OnInitializeEditView(dataColumn, view);
            view.Text = System.Convert.ToString(dataColumn.CellValue, dataColumn.DataGridColumn?.GetCulture());
            view.TextChanged += OnEditViewTextChanged;
        }

        /// <inheritdoc/>
        protected override void UnwireEditUIElement(Entry editElement)
        {
            base.UnwireEditUIElement(editElement);
            editElement.TextChanged -= OnEditViewTextChanged;
        }

        /// <summary>
        /// Raises <see cref="SfDataGrid.CellValueChanged"/> with the text typed in the entry of the cell in edit.
        /// </summary>
        private void OnEditViewTextChanged(object? sender, TextChangedEventArgs e)
        {
            if (CurrentCellElement != null)
            {
                DataGrid?.RaiseCellValueChanged(CurrentCellElement.DataColumn, e.NewTextValue);
            }
        }

        /// <summary>
        /// Gets the entry's text while editing.
        /// </summary>
        public override object? GetControlValue()
        {
            return IsInEditing && CurrentCellRendererElement is Entry entry ? entry.Text : base.GetControlValue();
        }

        /// <summary>
        /// Sets the entry's text while editing.
        /// </summary>
        public override void SetControlValue(object? value)
        {
            if (IsInEditing && CurrentCellRendererElement is Entry entry)
            {
                entry.Text = value?.ToString();
            }
        }

        /// <summary>
        /// Gives the entry the grid's row font and text colour.
        /// </summary>
        protected internal override void UpdateEditViewCellStyle(DataColumnBase dataColumn, Entry editView)
        {
            var style = DataGrid?.DefaultStyle;
            if (style != null)
            {
                editView.FontSize = style.RowFontSize;
                editView.FontFamily = style.RowFontFamily;
                editView.FontAttributes = style.RowFontAttributes;
                editView.TextColor = style.RowTextColor;
                editView.BackgroundColor = style.InputBackgroundColor;
            }
        }

        /// <inheritdoc/>
        protected internal override void ResumeBinding(DataColumnBase dataColumn, SfDataGridLabel view)
        {
            var binding = BindingUtility.CreateBinding(dataColumn.ColumnDisplayBinding);
            if (binding != null)
            {
                view.SetBinding(Label.TextProperty, binding);
            }
        }

        /// <inheritdoc/>
        protected internal override void SuspendBinding(DataColumnBase dataColumn, SfDataGridLabel view)
        {
            view.RemoveBinding(Label.TextProperty);
        }
    }

    /// <summary>
    /// Shows a header cell: the column's <see cref="DataGridColumn.HeaderText"/>, or its mapping
    /// name when there is no header text.
    /// </summary>
    public class DataGridHeaderCellRenderer : DataGridCellRenderer<SfDataGridLabel, View>
    {
        /// <inheritdoc/>
        protected override SfDataGridLabel OnCreateDisplayUIView() => new SfDataGridLabel();

        /// <summary>
        /// Takes the header text, and the sort direction and sort number of the column from
        /// <see cref="SfDataGrid.SortColumnDescriptions"/>.
        /// </summary>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            dataColumn.CellValue = dataColumn.DataGridColumn?.HeaderText ?? dataColumn.DataGridColumn?.MappingName;
            dataColumn.FormattedCellValue = dataColumn.CellValue as string;
            var sortColumns = DataGrid?.SortColumnDescriptions;
            var sortColumn = dataColumn.DataGridColumn == null ? null : sortColumns?[dataColumn.DataGridColumn.MappingName];
            dataColumn.ColumnElement.SortDirection = sortColumn?.SortDirection;
            dataColumn.ColumnElement.SortNumber = sortColumn != null && DataGrid!.ShowSortNumbers && sortColumns!.Count > 1 ? sortColumns.IndexOf(sortColumn) + 1 : 0;
        }

        /// <inheritdoc/>
        protected internal override void ResumeBinding(DataColumnBase dataColumn, SfDataGridLabel view)
        {
            view.Text = dataColumn.FormattedCellValue;
        }
    }

    /// <summary>
    /// Shows the cell of a <see cref="DataGridCheckBoxSelectorColumn"/>: a check box that is
    /// checked while the row's record is selected, or, in the header, while every record is.
    /// </summary>
    public class DataGridCheckBoxSelectorCellRenderer : DataGridCellRenderer<CheckBox, CheckBox>
    {
        /// <inheritdoc/>
        protected override CheckBox OnCreateDisplayUIView() => new CheckBox();

        /// <inheritdoc/>
        protected override bool LoadsDisplayView(DataColumnBase dataColumn) => true;

        /// <inheritdoc/>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            dataColumn.CellValue = dataColumn.DataRow.RowType == RowType.HeaderRow ? DataGrid?.AreAllRecordsSelected() == true : DataGrid?.IsSelectedRecord(dataColumn.RowData) == true;
            dataColumn.FormattedCellValue = null;
        }

        /// <inheritdoc/>
        protected internal override void ResumeBinding(DataColumnBase dataColumn, CheckBox view)
        {
            view.IsChecked = dataColumn.CellValue is true;
        }
    }

    /// <summary>
    /// Shows a true or false record value as a check box.
    /// </summary>
    public class DataGridCheckBoxCellRenderer : DataGridCellRenderer<CheckBox, CheckBox>
    {
        /// <inheritdoc/>
        protected override CheckBox OnCreateDisplayUIView() => new CheckBox { IsEnabled = false };

        /// <inheritdoc/>
        protected override bool LoadsDisplayView(DataColumnBase dataColumn) => true;

        /// <inheritdoc/>
        protected internal override void ResumeBinding(DataColumnBase dataColumn, CheckBox view)
        {
            view.IsChecked = dataColumn.CellValue is true;
        }
    }

    /// <summary>
    /// Shows a cell that has no value: an indent cell, or a cell of an unbound row.
    /// </summary>
    public class DataGridIndentCellRenderer : DataGridCellRenderer<SfDataGridLabel, View>
    {
        /// <inheritdoc/>
        protected override SfDataGridLabel OnCreateDisplayUIView() => new SfDataGridLabel();

        /// <inheritdoc/>
        protected override bool LoadsDisplayView(DataColumnBase dataColumn) => false;

        /// <inheritdoc/>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            dataColumn.CellValue = null;
            dataColumn.FormattedCellValue = null;
        }
    }

    /// <summary>
    /// Shows the caption of a group: its text from <see cref="SfDataGrid.GroupCaptionTextFormat"/>.
    /// </summary>
    public class DataGridCaptionSummaryCellRenderer : DataGridCellRenderer<SfDataGridLabel, View>
    {
        /// <inheritdoc/>
        protected override SfDataGridLabel OnCreateDisplayUIView() => new SfDataGridLabel();

        /// <inheritdoc/>
        protected override bool LoadsDisplayView(DataColumnBase dataColumn) => false;

        /// <inheritdoc/>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            dataColumn.CellValue = dataColumn.RowData as Group;
            dataColumn.FormattedCellValue = dataColumn.RowData is Group group ? DataGrid?.GetGroupCaptionText(group) : null;
        }
    }

    /// <summary>
    /// Shows a summary cell: the aggregate of the summary column mapped to the cell's column,
    /// or, for a summary shown in one piece, the summary row's title with its aggregates.
    /// </summary>
    public class DataGridSummaryCellRenderer : DataGridCellRenderer<SfDataGridLabel, View>
    {
        /// <inheritdoc/>
        protected override SfDataGridLabel OnCreateDisplayUIView() => new SfDataGridLabel();

        /// <inheritdoc/>
        protected override bool LoadsDisplayView(DataColumnBase dataColumn) => false;

        /// <inheritdoc/>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            var entry = dataColumn.RowData as SummaryRecordEntry ?? (dataColumn.RowData as Group)?.CaptionSummary;
            dataColumn.CellValue = entry;
            dataColumn.FormattedCellValue = entry == null ? null
                : dataColumn.LastColumnIndex > dataColumn.ColumnIndex ? SfDataGridHelpers.GetSummaryTitle(entry, dataColumn.DataGridColumn?.GetCulture())
                : SfDataGridHelpers.GetSummaryText(entry, dataColumn.DataGridColumn);
        }
    }

    /// <summary>
    /// The renderers of <see cref="SfDataGrid"/>, by cell type.
    /// </summary>
    public class GridCellRendererCollection
    {
        private readonly Dictionary<string, IDataGridCellRenderer> renderers = new Dictionary<string, IDataGridCellRenderer>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GridCellRendererCollection"/> class.
        /// </summary>
        /// <param name="dataGrid">The grid whose cells the renderers show.</param>
        public GridCellRendererCollection(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        /// <summary>
        /// Gets the grid whose cells the renderers show.
        /// </summary>
        public SfDataGrid DataGrid { get; }

        /// <summary>
        /// Gets the renderer of a cell type, or null when there is none.
        /// </summary>
        public IDataGridCellRenderer? this[string cellType] => renderers.TryGetValue(cellType, out var renderer) ? renderer : null;

        /// <summary>
        /// Adds the renderer of a cell type, or replaces the one it has.
        /// </summary>
        public void Add(string cellType, IDataGridCellRenderer renderer)
        {
            renderer.DataGrid = DataGrid;
            renderers[cellType] = renderer;
        }

        /// <summary>
        /// Removes the renderer of a cell type.
        /// </summary>
        public void Remove(string cellType)
        {
            renderers.Remove(cellType);
        }

        /// <summary>
        /// Gets a value indicating whether a cell type has a renderer.
        /// </summary>
        public bool ContainsKey(string cellType) => renderers.ContainsKey(cellType);
    }

    /// <summary>
    /// The label that shows a value in a cell of <see cref="SfDataGrid"/>.
    /// </summary>
    public class SfDataGridLabel : Label
    {
    }
}
