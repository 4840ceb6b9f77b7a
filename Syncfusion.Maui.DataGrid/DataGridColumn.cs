namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Globalization;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.DataGrid.Helper;

    /// <summary>
    /// Represents the base class of the columns of <see cref="SfDataGrid"/>. A column maps one
    /// property of the records, named by <see cref="MappingName"/>, to the cells of one grid
    /// column, and decides how those cells show the value.
    /// </summary>
    public class DataGridColumn : BindableObject, IDisposable
    {
        #region Fields

        /// <summary>
        /// The display binding in use: <see cref="DisplayBinding"/> when set, otherwise a binding
        /// to <see cref="MappingName"/>. It is made again when the binding information changes.
        /// </summary>
        private BindingBase? cacheDisplayBinding;

        /// <summary>
        /// Set once the column is disposed.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridColumn"/> class.
        /// </summary>
        public DataGridColumn()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the record property that the column shows.
        /// </summary>
        public string MappingName
        {
            get { return (string)GetValue(MappingNameProperty); }
            set { SetValue(MappingNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the column's header cell. When it is null, the header shows
        /// <see cref="MappingName"/>.
        /// </summary>
        public string HeaderText
        {
            get { return (string)GetValue(HeaderTextProperty); }
            set { SetValue(HeaderTextProperty, value); }
        }

        /// <summary>
        /// Gets the key of the renderer that draws the column's cells in
        /// <see cref="SfDataGrid.CellRenderers"/>.
        /// </summary>
        public string CellType { get; internal set; } = "Text";

        /// <summary>
        /// Gets or sets the alignment of the text in the column's cells.
        /// </summary>
        public TextAlignment CellTextAlignment
        {
            get { return (TextAlignment)GetValue(CellTextAlignmentProperty); }
            set { SetValue(CellTextAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the alignment of the text in the column's header cell.
        /// </summary>
        public TextAlignment HeaderTextAlignment
        {
            get { return (TextAlignment)GetValue(HeaderTextAlignmentProperty); }
            set { SetValue(HeaderTextAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format string applied to the cell values, for example "N2".
        /// </summary>
        public string Format
        {
            get { return (string)GetValue(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the culture used to format the cell values. When it is null, the current
        /// culture is used.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return (CultureInfo)GetValue(CultureInfoProperty); }
            set { SetValue(CultureInfoProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cells of the column can be edited.
        /// </summary>
        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the column can be sorted.
        /// </summary>
        public bool AllowSorting
        {
            get { return (bool)GetValue(AllowSortingProperty); }
            set { SetValue(AllowSortingProperty, value); }
        }

        /// <summary>
        /// Gets or sets how the width of the column is decided. <see cref="ColumnWidthMode.None"/>
        /// leaves it to <see cref="SfDataGrid.ColumnWidthMode"/>.
        /// </summary>
        public ColumnWidthMode ColumnWidthMode
        {
            get { return (ColumnWidthMode)GetValue(ColumnWidthModeProperty); }
            set { SetValue(ColumnWidthModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width of the column. When it is <see cref="double.NaN"/>, the width
        /// comes from the width mode.
        /// </summary>
        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// Gets the width the column was given by the last layout.
        /// </summary>
        public double ActualWidth { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether the column is shown.
        /// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the condition that the filter row applies for this column.
        /// </summary>
        public FilterRowCondition FilterRowCondition
        {
            get { return (FilterRowCondition)GetValue(FilterRowConditionProperty); }
            set { SetValue(FilterRowConditionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the binding that gives the value each cell shows. When it is null, the
        /// cells show the property named by <see cref="MappingName"/>.
        /// </summary>
        public BindingBase DisplayBinding
        {
            get { return (BindingBase)GetValue(DisplayBindingProperty); }
            set { SetValue(DisplayBindingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the binding an editor writes the edited value through. When it is null,
        /// the editor writes the property named by <see cref="MappingName"/>.
        /// </summary>
        public BindingBase ValueBinding
        {
            get { return (BindingBase)GetValue(ValueBindingProperty) ?? new Binding(MappingName); }
            set { SetValue(ValueBindingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether each cell loads a view that shows its value.
        /// When it is false, the cell draws its formatted value itself.
        /// </summary>
        public bool LoadUIView
        {
            get { return (bool)GetValue(LoadUIViewProperty); }
            set { SetValue(LoadUIViewProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style applied to the column's cells.
        /// </summary>
        public Style CellStyle
        {
            get { return (Style)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the space between a cell's border and its text.
        /// </summary>
        public Thickness CellPadding
        {
            get { return (Thickness)GetValue(CellPaddingProperty); }
            set { SetValue(CellPaddingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the row of the column in a <see cref="DataGridMultiRowViewDefinition"/>.
        /// </summary>
        public int Row
        {
            get { return (int)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }

        /// <summary>
        /// Gets or sets the column of the column in a <see cref="DataGridMultiRowViewDefinition"/>.
        /// </summary>
        public int Column
        {
            get { return (int)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of rows the column spans in a <see cref="DataGridMultiRowViewDefinition"/>.
        /// </summary>
        public int RowSpan
        {
            get { return (int)GetValue(RowSpanProperty); }
            set { SetValue(RowSpanProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of columns the column spans in a <see cref="DataGridMultiRowViewDefinition"/>.
        /// </summary>
        public int ColumnSpan
        {
            get { return (int)GetValue(ColumnSpanProperty); }
            set { SetValue(ColumnSpanProperty, value); }
        }

        /// <summary>
        /// Gets the grid the column belongs to.
        /// </summary>
        internal SfDataGrid? DataGrid { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the column was generated from the records' properties.
        /// </summary>
        internal bool IsAutoGenerated { get; set; }

        /// <summary>
        /// Gets a value indicating whether the column shows no record property. Such a column
        /// computes its values itself.
        /// </summary>
        internal virtual bool IsUnbound => false;

        /// <summary>
        /// Gets the display binding in use, with the column's converter set.
        /// </summary>
        internal BindingBase? CacheDisplayBinding
        {
            get
            {
                if (cacheDisplayBinding == null)
                {
                    cacheDisplayBinding = DisplayBinding ?? (string.IsNullOrEmpty(MappingName) ? null : new Binding(MappingName));
                    if (cacheDisplayBinding != null)
                    {
                        SetConverterForDisplayBinding();
                    }
                }

                return cacheDisplayBinding;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the culture used to format the values: <see cref="CultureInfo"/>, or the current culture.
        /// </summary>
        internal CultureInfo GetCulture()
        {
            return CultureInfo ?? CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Gets the text a cell of this column shows for a value: the value passed through the
        /// display binding's converter, then through <see cref="Format"/>.
        /// </summary>
        /// <param name="value">The value of the record property.</param>
        /// <returns>The value to show.</returns>
        public virtual object GetFormattedValue(object value)
        {
            var converted = SfDataGridHelpers.GetConvertedCellValue(this, value);
            if (converted is IFormattable formattable && !string.IsNullOrEmpty(Format))
            {
                return formattable.ToString(Format, GetCulture());
            }

            return converted;
        }

        /// <summary>
        /// Sets the converter of the display binding: a <see cref="ColumnValueConverter"/> on a
        /// binding, a <see cref="MultiColumnValueConverter"/> on a multi binding. A converter that
        /// the binding already has is kept.
        /// </summary>
        protected virtual void SetConverterForDisplayBinding()
        {
            if (CacheDisplayBinding is Binding binding && binding.Converter is null)
            {
                binding.Converter = new ColumnValueConverter(this);
            }
            else if (CacheDisplayBinding is MultiBinding multiBinding && multiBinding.Converter is null)
            {
                multiBinding.Converter = new MultiColumnValueConverter(this);
            }
        }

        /// <summary>
        /// Gets the item of a list whose member at a path (the item itself when the path is
        /// empty) equals a value, or null when none does.
        /// </summary>
        internal static object? FindSelectedItem(System.Collections.IEnumerable? itemsSource, string? path, object? value)
        {
            if (itemsSource == null || value == null)
            {
                return null;
            }

            foreach (var item in itemsSource)
            {
                if (Equals(string.IsNullOrEmpty(path) ? item : SfDataGridHelpers.GetPropertyValue(item, path), value))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Joins the column to a grid, or leaves it when the grid is null.
        /// </summary>
        internal void SetGrid(SfDataGrid? grid)
        {
            DataGrid = grid;
        }

        /// <summary>
        /// Refreshes the cells of this column in the rows of its grid.
        /// </summary>
        internal void RefreshColumnCells()
        {
            DataGrid?.RowGenerator.RefreshColumnCells(this);
        }

        /// <summary>
        /// Releases the column's display binding and leaves its grid.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                cacheDisplayBinding = null;
                DataGrid = null;
                isDisposed = true;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called when a property that the display binding is made from changes: the binding is
        /// made again and the column's cells show the values anew.
        /// </summary>
        protected static void OnUpdateBindingInfo(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataGridColumn column)
            {
                column.cacheDisplayBinding = null;
                column.RefreshColumnCells();
            }
        }

        private static void OnHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DataGridColumn)?.DataGrid?.RowGenerator.RefreshHeaderCells();
        }

        private static void OnColumnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DataGridColumn)?.DataGrid?.RefreshColumns();
        }

        private static void OnCellAppearanceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DataGridColumn)?.DataGrid?.RowGenerator.RefreshCellStyles();
        }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Identifies the <see cref="MappingName"/> bindable property.
        /// </summary>
        public static readonly BindableProperty MappingNameProperty =
            BindableProperty.Create(nameof(MappingName), typeof(string), typeof(DataGridColumn), null, propertyChanged: OnUpdateBindingInfo);

        /// <summary>
        /// Identifies the <see cref="HeaderText"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn), null, propertyChanged: OnHeaderTextChanged);

        /// <summary>
        /// Identifies the <see cref="CellTextAlignment"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CellTextAlignmentProperty =
            BindableProperty.Create(nameof(CellTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start, propertyChanged: OnCellAppearanceChanged);

        /// <summary>
        /// Identifies the <see cref="HeaderTextAlignment"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderTextAlignmentProperty =
            BindableProperty.Create(nameof(HeaderTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start, propertyChanged: OnCellAppearanceChanged);

        /// <summary>
        /// Identifies the <see cref="Format"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FormatProperty =
            BindableProperty.Create(nameof(Format), typeof(string), typeof(DataGridColumn), null, propertyChanged: OnUpdateBindingInfo);

        /// <summary>
        /// Identifies the <see cref="CultureInfo"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CultureInfoProperty =
            BindableProperty.Create(nameof(CultureInfo), typeof(CultureInfo), typeof(DataGridColumn), null, propertyChanged: OnUpdateBindingInfo);

        /// <summary>
        /// Identifies the <see cref="AllowEditing"/> bindable property.
        /// </summary>
        public static readonly BindableProperty AllowEditingProperty =
            BindableProperty.Create(nameof(AllowEditing), typeof(bool), typeof(DataGridColumn), true);

        /// <summary>
        /// Identifies the <see cref="AllowSorting"/> bindable property.
        /// </summary>
        public static readonly BindableProperty AllowSortingProperty =
            BindableProperty.Create(nameof(AllowSorting), typeof(bool), typeof(DataGridColumn), true);

        /// <summary>
        /// Identifies the <see cref="ColumnWidthMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColumnWidthModeProperty =
            BindableProperty.Create(nameof(ColumnWidthMode), typeof(ColumnWidthMode), typeof(DataGridColumn), ColumnWidthMode.None, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="Width"/> bindable property.
        /// </summary>
        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(DataGridColumn), double.NaN, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="Visible"/> bindable property.
        /// </summary>
        public static readonly BindableProperty VisibleProperty =
            BindableProperty.Create(nameof(Visible), typeof(bool), typeof(DataGridColumn), true, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="FilterRowCondition"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowConditionProperty =
            BindableProperty.Create(nameof(FilterRowCondition), typeof(FilterRowCondition), typeof(DataGridColumn), default(FilterRowCondition));

        /// <summary>
        /// Identifies the <see cref="DisplayBinding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DisplayBindingProperty =
            BindableProperty.Create(nameof(DisplayBinding), typeof(BindingBase), typeof(DataGridColumn), null, propertyChanged: OnUpdateBindingInfo);

        /// <summary>
        /// Identifies the <see cref="ValueBinding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ValueBindingProperty =
            BindableProperty.Create(nameof(ValueBinding), typeof(BindingBase), typeof(DataGridColumn), null);

        /// <summary>
        /// Identifies the <see cref="LoadUIView"/> bindable property.
        /// </summary>
        public static readonly BindableProperty LoadUIViewProperty =
            BindableProperty.Create(nameof(LoadUIView), typeof(bool), typeof(DataGridColumn), false, propertyChanged: OnUpdateBindingInfo);

        /// <summary>
        /// Identifies the <see cref="CellStyle"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CellStyleProperty =
            BindableProperty.Create(nameof(CellStyle), typeof(Style), typeof(DataGridColumn), null, propertyChanged: OnCellAppearanceChanged);

        /// <summary>
        /// Identifies the <see cref="CellPadding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CellPaddingProperty =
            BindableProperty.Create(nameof(CellPadding), typeof(Thickness), typeof(DataGridColumn), new Thickness(8, 0), propertyChanged: OnCellAppearanceChanged);

        /// <summary>
        /// Identifies the <see cref="Row"/> bindable property.
        /// </summary>
        public static readonly BindableProperty RowProperty =
            BindableProperty.Create(nameof(Row), typeof(int), typeof(DataGridColumn), 0, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="Column"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColumnProperty =
            BindableProperty.Create(nameof(Column), typeof(int), typeof(DataGridColumn), 0, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="RowSpan"/> bindable property.
        /// </summary>
        public static readonly BindableProperty RowSpanProperty =
            BindableProperty.Create(nameof(RowSpan), typeof(int), typeof(DataGridColumn), 1, propertyChanged: OnColumnLayoutChanged);

        /// <summary>
        /// Identifies the <see cref="ColumnSpan"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColumnSpanProperty =
            BindableProperty.Create(nameof(ColumnSpan), typeof(int), typeof(DataGridColumn), 1, propertyChanged: OnColumnLayoutChanged);

        #endregion
    }
}
