using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// DataGridStyle is a class defining non-theme specific properties of SfDataGrid.
    /// </summary>
    public partial class DataGridStyle : Element, IThemeElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridStyle"/> class.
        /// </summary>
        public DataGridStyle()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the hyperlink text color.
        /// </summary>
        public Color HyperlinkTextColor
        {
            // Every property here is a thin wrapper over a bindable property. Styles, bindings and
            // theme resources write through the bindable property, not through this setter. Keep
            // any extra logic out of the wrapper, since it would be skipped in those cases.
            get { return (Color)GetValue(HyperlinkTextColorProperty); }
            set { SetValue(HyperlinkTextColorProperty, value); }
        }

        /// <summary>
        /// Internal, so apps cannot set it directly. It can still reach the grid through the
        /// bindable property, for example from a theme.
        /// </summary>
        internal Color HyperlinkHoveredTextColor
        {
            get { return (Color)GetValue(HyperlinkHoveredTextColorProperty); }
            set { SetValue(HyperlinkHoveredTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background brush for the error tip.
        /// </summary>
        public Brush ErrorTipBackground
        {
            // Brush-typed, while ErrorTipTextColor and ErrorIconColor are Colors. A gradient or
            // image brush is accepted here but not for those.
            get { return (Brush)GetValue(ErrorTipBackgroundProperty); }
            set { SetValue(ErrorTipBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color for the error tip.
        /// </summary>
        public Color ErrorTipTextColor
        {
            get { return (Color)GetValue(ErrorTipTextColorProperty); }
            set { SetValue(ErrorTipTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the error icon.
        /// </summary>
        public Color ErrorIconColor
        {
            get { return (Color)GetValue(ErrorIconColorProperty); }
            set { SetValue(ErrorIconColorProperty, value); }
        }

        /// <summary>
        /// Internal colors such as this one are kept in the same bindable-property store as the
        /// public ones. That lets a single theme mechanism drive both.
        /// </summary>
        internal Color GroupIconColor
        {
            get { return (Color)GetValue(GroupIconColorProperty); }
            set { SetValue(GroupIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the expander icon.
        /// </summary>
        public Color ExpanderIconColor
        {
            get { return (Color)GetValue(ExpanderIconColorProperty); }
            set { SetValue(ExpanderIconColorProperty, value); }
        }

        /// <summary>
        /// Internal. Sort number text and background are set as a pair, so changing one without the
        /// other can leave the sort number unreadable.
        /// </summary>
        internal Color SortNumberTextColor
        {
            get { return (Color)GetValue(SortNumberTextColorProperty); }
            set { SetValue(SortNumberTextColorProperty, value); }
        }

        internal Color SortNumberBackground
        {
            get { return (Color)GetValue(SortNumberBackgroundProperty); }
            set { SetValue(SortNumberBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets sort icon
        /// </summary>
        public Color SortIconColor
        {
            get { return (Color)GetValue(SortIconColorProperty); }
            set { SetValue(SortIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for OK button in column chooser.
        /// </summary>
        internal Color ColumnChooserOkBackgroundColor
        {
            // Internal, so column chooser button colors can only come from inside the library or
            // from theme resources.
            get { return (Color)GetValue(ColumnChooserOkBackgroundColorProperty); }
            set { SetValue(ColumnChooserOkBackgroundColorProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets test color for the OK button in column chooser.
        /// </summary>
        internal Color ColumnChooserOkTextColor
        {
            get { return (Color)GetValue(ColumnChooserOkTextColorProperty); }
            set { SetValue(ColumnChooserOkTextColorProperty, value); }
        }
       
        /// <summary>
        /// Gets or sets the text color for the Cancle button in column chooser.
        /// </summary>
        internal Color ColumnChooserCancelTextColor
        {
            get { return (Color)GetValue(ColumnChooserCancelTextColorProperty); }
            set { SetValue(ColumnChooserCancelTextColorProperty, value); }
        }
       
        /// <summary>
        /// Gets or sets the text color for the checkbox in column chooser.
        /// </summary>
        internal Color ColumnChooserCheckBoxTextColor
        {
            get { return (Color)GetValue(ColumnChooserCheckBoxTextColorProperty); }
            set { SetValue(ColumnChooserCheckBoxTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the column resizing indicator.
        /// </summary>
        public Color ColumnResizingIndicatorColor
        {
            get { return (Color)GetValue(ColumnResizingIndicatorColorProperty); }
            set { SetValue(ColumnResizingIndicatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the row resizing indicator.
        /// </summary>
        public Color RowResizingIndicatorColor
        {
            get { return (Color)GetValue(RowResizingIndicatorColorProperty); }
            set { SetValue(RowResizingIndicatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Brush HeaderRowBackground
        {
            // Header backgrounds are Brushes, while row hover and search backgrounds are Colors. A
            // value cannot be shared between the two kinds without conversion.
            get { return (Brush)GetValue(HeaderRowBackgroundProperty); }
            set { SetValue(HeaderRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the header cells hovered of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Brush HeaderCellHoveredBackground
        {
            // Applies to the header cell under the pointer. It is distinct from
            // ColumnHoveredBackground, which covers the hovered column.
            get { return (Brush)GetValue(HeaderCellHoveredBackgroundProperty); }
            set { SetValue(HeaderCellHoveredBackgroundProperty, value); }
        }
        /// <summary>
        /// Gets or sets column resizing indicator icon.
        /// </summary>
        internal Color ColumnResizingIndicatorIconColor
        {
            get { return (Color)GetValue(ColumnResizingIndicatorIconColorProperty); }
            set { SetValue(ColumnResizingIndicatorIconColorProperty, value); }
        }
      
        /// <summary>
        /// Gets or sets check box  color.
        /// </summary>
        internal Color CheckBoxColor
        {
            get { return (Color)GetValue(CheckBoxColorProperty); }
            set { SetValue(CheckBoxColorProperty, value); }
        }
     
        /// <summary>
        /// Gets or sets filter bar input color.
        /// </summary>
        internal Color InputBackgroundColor
        {
            get { return (Color)GetValue(InputBackgroundColorProperty); }
            set { SetValue(InputBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for Context Menu.
        /// </summary>
        public Brush ContextMenuBackground
        {
            get { return (Brush)GetValue(ContextMenuBackgroundProperty); }
            set { SetValue(ContextMenuBackgroundProperty, value); }
        }
        /// <summary>
        /// Gets or sets the text color for the contextmenu items.
        /// </summary>
        internal Color ContextMenuTextColor
        {
            get { return (Color)GetValue(ContextMenuTextColorProperty); }
            set { SetValue(ContextMenuTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the border color for seach bar.
        /// </summary>
        public Color SearchToolbarViewStroke
        {
            // The search toolbar view's border color pairs with SearchToolbarViewStrokeThickness.
            // With a thickness of zero, this color has nothing to paint.
            get { return (Color)GetValue(SearchToolbarViewStrokeProperty); }
            set { SetValue(SearchToolbarViewStrokeProperty, value); }
        }
        /// <summary>
        ///  Gets or sets the border thickness for search bar.
        /// </summary>
        public float SearchToolbarViewStrokeThickness
        {
            // The stored value is unboxed straight to float. This works only if
            // SearchToolbarViewStrokeThicknessProperty holds a float. A boxed double or int would
            // throw InvalidCastException here rather than convert.
            get { return (float)GetValue(SearchToolbarViewStrokeThicknessProperty); }
            // From C#, the float value is boxed as float, which matches the getter. Values that
            // arrive through bindings or styles must also end up as float for the getter to work.
            set { SetValue(SearchToolbarViewStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for search bar.
        /// </summary>
        public Color SearchToolbarViewBackground
        {
            // SearchToolbarViewBackground and SearchBarBackground are separate properties with
            // separate backing fields. Setting one does not change the other.
            get { return (Color)GetValue(SearchToolbarViewBackgroundProperty); }
            set { SetValue(SearchToolbarViewBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for search bar.
        /// </summary>
        public Color SearchBarBackground
        {
            get { return (Color)GetValue(SearchBarBackgroundProperty); }
            set { SetValue(SearchBarBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color for search bar.
        /// </summary>
        public Color SearchBarTextColor
        {
            get { return (Color)GetValue(SearchBarTextColorProperty); }
            set { SetValue(SearchBarTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text font size for search bar.
        /// </summary>
        public double SearchBarTextFontSize
        {
            // Font size is a double, like the other font sizes in this class. Its backing property
            // must therefore hold a boxed double.
            get { return (double)GetValue(SearchBarTextFontSizeProperty); }
            set { SetValue(SearchBarTextFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text font family for search bar.
        /// </summary>
        public string SearchBarTextFontFamily
        {
            // A null or empty family defers to whatever the rendering code falls back on. Nothing
            // in this wrapper checks the value.
            get { return (string)GetValue(SearchBarTextFontFamilyProperty); }
            set { SetValue(SearchBarTextFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text font attributes for search bar.
        /// </summary>
        public FontAttributes SearchBarTextFontAttributes
        {
            // FontAttributes is a flags enum, so Bold and Italic can be combined in one value.
            get { return (FontAttributes)GetValue(SearchBarTextFontAttributesProperty); }
            set { SetValue(SearchBarTextFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the navigation icon color for search text box.
        /// </summary>
        internal Color SearchNavigationIconColor
        {
            get { return (Color)GetValue(SearchNavigationIconColorProperty); }
            set { SetValue(SearchNavigationIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the clear icon color for search text box.
        /// </summary>
        internal Color SearchClearIconColor
        {
            get { return (Color)GetValue(SearchClearIconColorProperty); }
            set { SetValue(SearchClearIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the search icon color for search text box.
        /// </summary>
        internal Color SearchIconColor
        {
            get { return (Color)GetValue(SearchIconColorProperty); }
            set { SetValue(SearchIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the divider line below
        ///  the search text box.
        /// </summary>
        internal Color SearchbarDivivderColor
        {
            // The wrapper and the bindable property share the spelling SearchbarDivivderColor.
            // Theme or style keys must match this exact name.
            get { return (Color)GetValue(SearchbarDivivderColorProperty); }
            set { SetValue(SearchbarDivivderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color for Context Menu border.
        /// </summary>
        public Color ContextMenuSeparatorColor
        {
            // Despite the border wording in its summary, this is the color paired with
            // ContextMenuSeparatorStroke.
            get { return (Color)GetValue(ContextMenuSeparatorColorProperty); }
            set { SetValue(ContextMenuSeparatorColorProperty, value); }
        }
        /// <summary>
        /// Gets or sets the color of an item when it is hovered over
        /// </summary>
        internal Color ContextMenuItemHoverColor
        {
            // Internal hover color for context menu items. It is a Color, while the menu
            // background is a Brush.
            get { return (Color)GetValue(ContextMenuItemHoverColorProperty); }
            set { SetValue(ContextMenuItemHoverColorProperty, value); }
        }


        /// <summary>
        /// Gets or sets the stroke thickness of the context menu separator.
        /// </summary>
        public double ContextMenuSeparatorStroke
        {
            // The separator stroke is a double, while the grid line thicknesses are floats. Check
            // each backing property's type before copying a default or a converter between them.
            get { return (double)GetValue(ContextMenuSeparatorStrokeProperty); }
            set { SetValue(ContextMenuSeparatorStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the stacked header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Brush StackedHeaderRowBackground
        {
            // Stacked header styling is separate from the header row's. Setting
            // HeaderRowBackground leaves stacked header rows unchanged.
            get { return (Brush)GetValue(StackedHeaderRowBackgroundProperty); }
            set { SetValue(StackedHeaderRowBackgroundProperty, value); }
        }
        /// <summary>
        /// Gets or sets the Grid Line Color.
        /// </summary>
        public Color GridLineColor
        {
            // GridLineColor covers body cells and HeaderGridLineColor covers header cells. Each
            // has its own thickness property.
            get { return (Color)GetValue(GridLineColorProperty); }
            set { SetValue(GridLineColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header grid line color.
        /// </summary>
        public Color HeaderGridLineColor
        {
            get { return (Color)GetValue(HeaderGridLineColorProperty); }
            set { SetValue(HeaderGridLineColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of grid line.
        /// </summary>
        public float GridLineStrokeThickness
        {
            // Unboxed directly as float. The backing bindable property's return type and default
            // must both be float, because an unbox cast does no numeric widening or narrowing.
            get { return (float)GetValue(GridLineStrokeThicknessProperty); }
            set { SetValue(GridLineStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of header grid line.
        /// </summary>
        public float HeaderGridLineStrokeThickness
        {
            // Same rule as GridLineStrokeThickness: the header line thickness must be stored as a
            // boxed float, or this cast throws.
            get { return (float)GetValue(HeaderGridLineStrokeThicknessProperty); }
            set { SetValue(HeaderGridLineStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of freeze pane line.
        /// </summary>
        public int FreezePaneLineStrokeThickness
        {
            // Unlike the other line thicknesses, this one is an int. Fractional thicknesses cannot
            // be expressed, and the backing property must hold a boxed int for this unbox to
            // succeed.
            get { return (int)GetValue(FreezePaneLineStrokeThicknessProperty); }
            set { SetValue(FreezePaneLineStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the load more options.
        /// </summary>
        public Brush LoadMoreBackground
        {
            // LoadMoreBackground fills the load-more area and LoadMoreButtonBackground fills the
            // button inside it. Both are Brushes.
            get { return (Brush)GetValue(LoadMoreBackgroundProperty); }
            set { SetValue(LoadMoreBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the load more button.
        /// </summary>
        public Brush LoadMoreButtonBackground
        {
            get { return (Brush)GetValue(LoadMoreButtonBackgroundProperty); }
            set { SetValue(LoadMoreButtonBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        public Color LoadMoreButtonTextColor
        {
            get { return (Color)GetValue(LoadMoreButtonTextColorProperty); }
            set { SetValue(LoadMoreButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color for the loader displayed.
        /// </summary>
        public Color LoadMoreIndicatorColor
        {
            get { return (Color)GetValue(LoadMoreIndicatorColorProperty); }
            set { SetValue(LoadMoreIndicatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public FontAttributes HeaderRowFontAttributes
        {
            get { return (FontAttributes)GetValue(HeaderRowFontAttributesProperty); }
            set { SetValue(HeaderRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the stacked header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public FontAttributes StackedHeaderRowFontAttributes
        {
            get { return (FontAttributes)GetValue(StackedHeaderRowFontAttributesProperty); }
            set { SetValue(StackedHeaderRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for the specified header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public string HeaderRowFontFamily
        {
            get { return (string)GetValue(HeaderRowFontFamilyProperty); }
            set { SetValue(HeaderRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for the specified stacked header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public string StackedHeaderRowFontFamily
        {
            get { return (string)GetValue(StackedHeaderRowFontFamilyProperty); }
            set { SetValue(StackedHeaderRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for specified header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public double HeaderRowFontSize
        {
            get { return (double)GetValue(HeaderRowFontSizeProperty); }
            set { SetValue(HeaderRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for specified stacked header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public double StackedHeaderRowFontSize
        {
            get { return (double)GetValue(StackedHeaderRowFontSizeProperty); }
            set { SetValue(StackedHeaderRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the text for specified header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Color HeaderRowTextColor
        {
            get { return (Color)GetValue(HeaderRowTextColorProperty); }
            set { SetValue(HeaderRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the text for specified stacked header row cells of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Color StackedHeaderRowTextColor
        {
            get { return (Color)GetValue(StackedHeaderRowTextColorProperty); }
            set { SetValue(StackedHeaderRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the detail rows of the <see cref="SfDataGrid"/>.
        /// </summary>
        public Brush RowBackground
        {
            // Applies to detail rows. AlternateRowBackground only takes effect where
            // IsAlternateRowBackground reports it as set.
            get { return (Brush)GetValue(RowBackgroundProperty); }
            set { SetValue(RowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for all the grid cells in the <see cref="SfDataGrid"/>.
        /// </summary>
        public double RowFontSize
        {
            get { return (double)GetValue(RowFontSizeProperty); }
            set { SetValue(RowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of all the cells in the <see cref="SfDataGrid"/>.
        /// </summary>
        public FontAttributes RowFontAttributes
        {
            get { return (FontAttributes)GetValue(RowFontAttributesProperty); }
            set { SetValue(RowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for all the cells in the  <see cref="SfDataGrid"/>.
        /// </summary>
        public string RowFontFamily
        {
            get { return (string)GetValue(RowFontFamilyProperty); }
            set { SetValue(RowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the text.
        /// </summary>
        public Color RowTextColor
        {
            // Text color for ordinary rows. Selected rows use SelectedRowTextColor instead, so
            // keep the two contrasting with their own backgrounds.
            get { return (Color)GetValue(RowTextColorProperty); }
            set { SetValue(RowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets CurrentCell border color.
        /// </summary>
        public Color CurrentCellBorderColor
        {
            // Pairs with CurrentCellBorderWidth. A width of zero leaves this color with nothing to
            // draw.
            get { return (Color)GetValue(CurrentCellBorderColorProperty); }
            set { SetValue(CurrentCellBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CurrentRow highlight color.
        /// </summary>
        public Color CurrentRowHighlightColor
        {
            get { return (Color)GetValue(CurrentRowHighlightColorProperty); }
            set { SetValue(CurrentRowHighlightColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets value to indicate CurrentCell border width.
        /// </summary>
        public double CurrentCellBorderWidth
        {
            // The border width is a double. A stored value of any other boxed numeric type would
            // fail this cast.
            get { return (double)GetValue(CurrentCellBorderWidthProperty); }
            set { SetValue(CurrentCellBorderWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets background for the rows when the row is selected in the <see cref="SfDataGrid"/>.
        /// </summary>
        public Brush SelectionBackground
        {
            // A Brush, while SelectedRowTextColor is a Color. Row backgrounds accept brushes, but
            // text colors must be solid.
            get { return (Brush)GetValue(SelectionBackgroundProperty); }
            set { SetValue(SelectionBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the selected row.
        /// </summary>
        public Color SelectedRowTextColor
        {
            get { return (Color)GetValue(SelectedRowTextColorProperty); }
            set { SetValue(SelectedRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the add new row.
        /// </summary>
        public Brush AddNewRowBackground
        {
            // The add new row has its own background, font and text color set, independent of
            // RowBackground and the Row font properties.
            get { return (Brush)GetValue(AddNewRowBackgroundProperty); }
            set { SetValue(AddNewRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the add new row.
        /// </summary>
        public FontAttributes AddNewRowFontAttributes
        {
            get { return (FontAttributes)GetValue(AddNewRowFontAttributesProperty); }
            set { SetValue(AddNewRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the add new row.
        /// </summary>
        public Color AddNewRowTextColor
        {
            get { return (Color)GetValue(AddNewRowTextColorProperty); }
            set { SetValue(AddNewRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for the add new row.
        /// </summary>
        public string AddNewRowFontFamily
        {
            get { return (string)GetValue(AddNewRowFontFamilyProperty); }
            set { SetValue(AddNewRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for the add new row.
        /// </summary>
        public double AddNewRowFontSize
        {
            get { return (double)GetValue(AddNewRowFontSizeProperty); }
            set { SetValue(AddNewRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background for the alternate rows.
        /// </summary>
        public Brush AlternateRowBackground
        {
            // Left unset, this stays distinguishable from any explicit value through
            // IsAlternateRowBackground.
            get { return (Brush)GetValue(AlternateRowBackgroundProperty); }
            set { SetValue(AlternateRowBackgroundProperty, value); }
        }


        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> used to paint the background of a row when the cursor hovers it.
        /// </summary>
        public Color RowHoveredBackground
        {
            // A Color, unlike the Brush-typed column hover background, so gradients cannot be used
            // for row hover.
            get { return (Color)GetValue(RowHoveredBackgroundProperty); }
            set { SetValue(RowHoveredBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of a column when the cursor hovers it.
        /// </summary>
        public Brush ColumnHoveredBackground
        {
            get { return (Brush)GetValue(ColumnHoveredBackgroundProperty); }
            set { SetValue(ColumnHoveredBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the table summary rows.
        /// </summary>
        public FontAttributes TableSummaryRowFontAttributes
        {
            // Table, group and caption summary rows each have a separate set of font and color
            // properties. None of them inherits from the Row properties.
            get { return (FontAttributes)GetValue(TableSummaryRowFontAttributesProperty); }
            set { SetValue(TableSummaryRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the table summary rows.
        /// </summary>
        public Brush TableSummaryRowBackground
        {
            get { return (Brush)GetValue(TableSummaryRowBackgroundProperty); }
            set { SetValue(TableSummaryRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the table summary row.
        /// </summary>
        public Color TableSummaryRowTextColor
        {
            get { return (Color)GetValue(TableSummaryRowTextColorProperty); }
            set { SetValue(TableSummaryRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for the table summary row.
        /// </summary>
        public string TableSummaryRowFontFamily
        {
            get { return (string)GetValue(TableSummaryRowFontFamilyProperty); }
            set { SetValue(TableSummaryRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for the table summary row.
        /// </summary>
        public double TableSummaryRowFontSize
        {
            get { return (double)GetValue(TableSummaryRowFontSizeProperty); }
            set { SetValue(TableSummaryRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the group summary rows.
        /// </summary>
        public FontAttributes GroupSummaryRowFontAttributes
        {
            get { return (FontAttributes)GetValue(GroupSummaryRowFontAttributesProperty); }
            set { SetValue(GroupSummaryRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the group summary rows.
        /// </summary>
        public Brush GroupSummaryRowBackground
        {
            get { return (Brush)GetValue(GroupSummaryRowBackgroundProperty); }
            set { SetValue(GroupSummaryRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the group summary row.
        /// </summary>
        public Color GroupSummaryRowTextColor
        {
            get { return (Color)GetValue(GroupSummaryRowTextColorProperty); }
            set { SetValue(GroupSummaryRowTextColorProperty, value); }
        }


        /// <summary>
        /// Gets or sets the value that describes the font family for the group summary row.
        /// </summary>
        public string GroupSummaryRowFontFamily
        {
            get { return (string)GetValue(GroupSummaryRowFontFamilyProperty); }
            set { SetValue(GroupSummaryRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for the group summary row.
        /// </summary>
        public double GroupSummaryRowFontSize
        {
            get { return (double)GetValue(GroupSummaryRowFontSizeProperty); }
            set { SetValue(GroupSummaryRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the unbound rows.
        /// </summary>
        public Brush UnboundRowBackground
        {
            // Unbound rows carry their own font and color set, separate from the ordinary Row
            // properties.
            get { return (Brush)GetValue(UnboundRowBackgroundProperty); }
            set { SetValue(UnboundRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for all the unbound grid cells in the <see cref="SfDataGrid"/>.
        /// </summary>
        public double UnboundRowFontSize
        {
            get { return (double)GetValue(UnboundRowFontSizeProperty); }
            set { SetValue(UnboundRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of all the unbound cells in the <see cref="SfDataGrid"/>.
        /// </summary>
        public FontAttributes UnboundRowFontAttributes
        {
            get { return (FontAttributes)GetValue(UnboundRowFontAttributesProperty); }
            set { SetValue(UnboundRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for all the unbound cells in the  <see cref="SfDataGrid"/>.
        /// </summary>
        public string UnboundRowFontFamily
        {
            get { return (string)GetValue(UnboundRowFontFamilyProperty); }
            set { SetValue(UnboundRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the text of the unbound rows.
        /// </summary>
        public Color UnboundRowTextColor
        {
            get { return (Color)GetValue(UnboundRowTextColorProperty); }
            set { SetValue(UnboundRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the freeze pane line color.
        /// </summary>
        public Color FreezePaneLineColor
        {
            // Pairs with FreezePaneLineStrokeThickness, which is an int.
            get { return (Color)GetValue(FreezePaneLineColorProperty); }
            set { SetValue(FreezePaneLineColorProperty, value); }
        }


        /// <summary>
        /// Reports whether AlternateRowBackground holds a value of its own rather than the bindable
        /// property's default. Callers can then tell an unset alternate background apart from one
        /// set to the same brush as the default.
        /// </summary>
        internal bool IsAlternateRowBackground()
        {
            // IsSet looks only at whether a value was assigned, not at what it is. A value equal
            // to the default still counts as set, and ClearValue makes this return false again.
            return IsSet(AlternateRowBackgroundProperty);
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.FontAttributes"/> value used to paint the font attribute details of the caption summary rows.
        /// </summary>
        public FontAttributes CaptionSummaryRowFontAttributes
        {
            get { return (FontAttributes)GetValue(CaptionSummaryRowFontAttributesProperty); }
            set { SetValue(CaptionSummaryRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Controls.Brush"/> used to paint the background of the group summary rows above the group caption.
        /// </summary>
        public Brush CaptionSummaryRowBackground
        {
            // Caption summary rows sit above the group caption. They are styled apart from
            // GroupSummaryRowBackground, which covers the group summary rows.
            get { return (Brush)GetValue(CaptionSummaryRowBackgroundProperty); }
            set { SetValue(CaptionSummaryRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Microsoft.Maui.Graphics.Color"/> value of the text for group summary rows above group caption.
        /// </summary>
        public Color CaptionSummaryRowTextColor
        {
            get { return (Color)GetValue(CaptionSummaryRowTextColorProperty); }
            set { SetValue(CaptionSummaryRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font family for the group summary center .captional.
        /// </summary>
        public string CaptionSummaryRowFontFamily
        {
            get { return (string)GetValue(CaptionSummaryRowFontFamilyProperty); }
            set { SetValue(CaptionSummaryRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that describes the font size for the group summary row above group caption.
        /// </summary>
        public double CaptionSummaryRowFontSize
        {
            get { return (double)GetValue(CaptionSummaryRowFontSizeProperty); }
            set { SetValue(CaptionSummaryRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the line in the current scroll view, visually displayed when the row is dragged around.
        /// </summary>
        public Color RowDraggingIndicatorLineColor
        {
            // The row drag properties mirror the column drag properties. Each set is independent,
            // so theming one leaves the other unchanged.
            get { return (Color)GetValue(RowDraggingIndicatorLineColorProperty); }
            set { SetValue(RowDraggingIndicatorLineColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for the indicator view.
        /// </summary>
        public Color RowDragViewBackgroundColor
        {
            get { return (Color)GetValue(RowDragViewBackgroundColorProperty); }
            set { SetValue(RowDragViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color for the text of the column header displayed in the visual indicator view.
        /// </summary>
        public Color RowDragViewTextColor
        {
            get { return (Color)GetValue(RowDragViewTextColorProperty); }
            set { SetValue(RowDragViewTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the border for the indicator view.
        /// </summary>
        internal Color RowDragViewBorderColor
        {
            // Internal border colors for the drag views are reachable only from within the library
            // or from themes.
            get { return (Color)GetValue(RowDragViewBorderColorProperty); }
            set { SetValue(RowDragViewBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the line in the current scroll view, visually displayed when the column is dragged around.
        /// </summary>
        public Color ColumnDraggingIndicatorLineColor
        {
            get { return (Color)GetValue(ColumnDraggingIndicatorLineColorProperty); }
            set { SetValue(ColumnDraggingIndicatorLineColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for the visual indicator view.
        /// </summary>
        public Color ColumnDragViewBackgroundColor
        {
            get { return (Color)GetValue(ColumnDragViewBackgroundColorProperty); }
            set { SetValue(ColumnDragViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color for the text of the column header.
        /// </summary>
        public Color ColumnDragViewTextColor
        {
            get { return (Color)GetValue(ColumnDragViewTextColorProperty); }
            set { SetValue(ColumnDragViewTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the border color for the indicator view.
        /// </summary>
        internal Color ColumnDragViewBorderColor
        {
            get { return (Color)GetValue(ColumnDragViewBorderColorProperty); }
            set { SetValue(ColumnDragViewBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the highlighted characters.
        /// </summary>
        public Color SearchHighlightTextColor
        {
            // SearchHighlightText* covers the matched characters and SearchText* covers the whole
            // highlighted row. Keep each text color readable on its own background.
            get { return (Color)GetValue(SearchHighlightTextColorProperty); }
            set { SetValue(SearchHighlightTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the highlighted cell.
        /// </summary>
        public Color SearchHighlightTextBackground
        {
            get { return (Color)GetValue(SearchHighlightTextBackgroundProperty); }
            set { SetValue(SearchHighlightTextBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the highlighted row
        /// </summary>
        public Color SearchTextColor
        {
            get { return (Color)GetValue(SearchTextColorProperty); }
            set { SetValue(SearchTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the highlighted row.
        /// </summary>
        public Color SearchTextBackground
        {
            get { return (Color)GetValue(SearchTextBackgroundProperty); }
            set { SetValue(SearchTextBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the searched cell background color.
        /// </summary>
        public Color SearchCellBackground
        {
            // Background for the cell that contains a search match, as opposed to the highlighted
            // characters within it.
            get { return (Color)GetValue(SearchCellBackgroundProperty); }
            set { SetValue(SearchCellBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the tool tip.
        /// </summary>
        public Color ToolTipBackground
        {
            // The tooltip background is a Color, whereas ErrorTipBackground is a Brush.
            get { return (Color)GetValue(ToolTipBackgroundProperty); }
            set { SetValue(ToolTipBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the tool tip.
        /// </summary>
        public Color ToolTipTextColor
        {
            get { return (Color)GetValue(ToolTipTextColorProperty); }
            set { SetValue(ToolTipTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of the group drop area.
        /// </summary>
        public float GroupDropAreaStrokeThickness
        {
            get { return (float)GetValue(GroupDropAreaStrokeThicknessProperty); }
            set { SetValue(GroupDropAreaStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the group drop area.
        /// </summary>
        public Color GroupDropAreaStroke
        {
            get { return (Color)GetValue(GroupDropAreaStrokeProperty); }
            set { SetValue(GroupDropAreaStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the group drop area.
        /// </summary>
        public Color GroupDropAreaBackgroundColor
        {
            get { return (Color)GetValue(GroupDropAreaBackgroundColorProperty); }
            set { SetValue(GroupDropAreaBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the group drop area.
        /// </summary>
        public Color GroupDropAreaTextColor
        {
            get { return (Color)GetValue(GroupDropAreaTextColorProperty); }
            set { SetValue(GroupDropAreaTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font size of the group drop area text.
        /// </summary>
        public double GroupDropAreaFontSize
        {
            get { return (double)GetValue(GroupDropAreaFontSizeProperty); }
            set { SetValue(GroupDropAreaFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font attributes of the group drop area text.
        /// </summary>
        public FontAttributes GroupDropAreaFontAttribute
        {
            get { return (FontAttributes)GetValue(GroupDropAreaFontAttributeProperty); }
            set { SetValue(GroupDropAreaFontAttributeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font family of the group drop area text.
        /// </summary>
        public string GroupDropAreaFontFamily
        {
            get { return (string)GetValue(GroupDropAreaFontFamilyProperty); }
            set { SetValue(GroupDropAreaFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the group drop item.
        /// </summary>
        public Color GroupDropItemStroke
        {
            get { return (Color)GetValue(GroupDropItemStrokeProperty); }
            set { SetValue(GroupDropItemStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the close icon in the group drop item.
        /// </summary>
        public Color GroupDropItemCloseIconColor
        {
            get { return (Color)GetValue(GroupDropItemCloseIconColorProperty); }
            set { SetValue(GroupDropItemCloseIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of the group drop item.
        /// </summary>
        public float GroupDropItemStrokeThickness
        {
            get { return (float)GetValue(GroupDropItemStrokeThicknessProperty); }
            set { SetValue(GroupDropItemStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the group drop item.
        /// </summary>
        public Color GroupDropItemBackgroundColor
        {
            get { return (Color)GetValue(GroupDropItemBackgroundColorProperty); }
            set { SetValue(GroupDropItemBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the group drop item.
        /// </summary>
        public Color GroupDropItemTextColor
        {
            get { return (Color)GetValue(GroupDropItemTextColorProperty); }
            set { SetValue(GroupDropItemTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font size of the group drop item text.
        /// </summary>
        public double GroupDropItemFontSize
        {
            get { return (double)GetValue(GroupDropItemFontSizeProperty); }
            set { SetValue(GroupDropItemFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font attributes of the group drop item text.
        /// </summary>
        public FontAttributes GroupDropItemFontAttribute
        {
            get { return (FontAttributes)GetValue(GroupDropItemFontAttributeProperty); }
            set { SetValue(GroupDropItemFontAttributeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font family of the group drop item text.
        /// </summary>
        public string GroupDropItemFontFamily
        {
            get { return (string)GetValue(GroupDropItemFontFamilyProperty); }
            set { SetValue(GroupDropItemFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the drag view when the column cannot be grouped.
        /// </summary>
        internal Color DisableGroupDragViewStroke
        {
            get { return (Color)GetValue(DisableGroupDragViewStrokeProperty); }
            set { SetValue(DisableGroupDragViewStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the drag view when the column cannot be grouped.
        /// </summary>
        internal Color DisableGroupDragViewTextColor
        {
            get { return (Color)GetValue(DisableGroupDragViewTextColorProperty); }
            set { SetValue(DisableGroupDragViewTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the drag view when the column cannot be grouped.
        /// </summary>
        internal Color DisableGroupDragViewBackgroundColor
        {
            get { return (Color)GetValue(DisableGroupDragViewBackgroundColorProperty); }
            set { SetValue(DisableGroupDragViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the badge in the row drag view.
        /// </summary>
        internal Color RowDragViewBadgeBackgroundColor
        {
            get { return (Color)GetValue(RowDragViewBadgeBackgroundColorProperty); }
            set { SetValue(RowDragViewBadgeBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the badge in the row drag view.
        /// </summary>
        internal Color RowDragViewBadgeTextColor
        {
            get { return (Color)GetValue(RowDragViewBadgeTextColorProperty); }
            set { SetValue(RowDragViewBadgeTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the filter icon when hovered.
        /// </summary>
        public Color FilterIconHoverBackground
        {
            get { return (Color)GetValue(FilterIconHoverBackgroundProperty); }
            set { SetValue(FilterIconHoverBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font size of the filter row text.
        /// </summary>
        public double FilterRowFontSize
        {
            get { return (double)GetValue(FilterRowFontSizeProperty); }
            set { SetValue(FilterRowFontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font attributes of the filter row text.
        /// </summary>
        public FontAttributes FilterRowFontAttributes
        {
            get { return (FontAttributes)GetValue(FilterRowFontAttributesProperty); }
            set { SetValue(FilterRowFontAttributesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font family of the filter row text.
        /// </summary>
        public string FilterRowFontFamily
        {
            get { return (string)GetValue(FilterRowFontFamilyProperty); }
            set { SetValue(FilterRowFontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the filter row.
        /// </summary>
        public Color FilterRowTextColor
        {
            get { return (Color)GetValue(FilterRowTextColorProperty); }
            set { SetValue(FilterRowTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background brush of the filter row.
        /// </summary>
        public Brush FilterRowBackground
        {
            get { return (Brush)GetValue(FilterRowBackgroundProperty); }
            set { SetValue(FilterRowBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the input views in the filter row.
        /// </summary>
        internal Color FilterRowInputBackgroundColor
        {
            get { return (Color)GetValue(FilterRowInputBackgroundColorProperty); }
            set { SetValue(FilterRowInputBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the filter icon.
        /// </summary>
        public Color FilterIconColor
        {
            get { return (Color)GetValue(FilterIconColorProperty); }
            set { SetValue(FilterIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the filter popup.
        /// </summary>
        public Color FilterPopupTextColor
        {
            get { return (Color)GetValue(FilterPopupTextColorProperty); }
            set { SetValue(FilterPopupTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background brush of the filter popup.
        /// </summary>
        public Brush FilterPopupBackground
        {
            get { return (Brush)GetValue(FilterPopupBackgroundProperty); }
            set { SetValue(FilterPopupBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the icons in the filter popup.
        /// </summary>
        public Color FilterPopupIconColor
        {
            get { return (Color)GetValue(FilterPopupIconColorProperty); }
            set { SetValue(FilterPopupIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the checked check boxes in the filter popup.
        /// </summary>
        public Color FilterPopupCheckboxCheckedColor
        {
            get { return (Color)GetValue(FilterPopupCheckboxCheckedColorProperty); }
            set { SetValue(FilterPopupCheckboxCheckedColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the search bar in the filter popup.
        /// </summary>
        public Color FilterPopupSearchBarStroke
        {
            get { return (Color)GetValue(FilterPopupSearchBarStrokeProperty); }
            set { SetValue(FilterPopupSearchBarStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the disabled icons in the filter popup.
        /// </summary>
        public Color FilterPopupDisabledIconColor
        {
            get { return (Color)GetValue(FilterPopupDisabledIconColorProperty); }
            set { SetValue(FilterPopupDisabledIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the drop-down icon in the advanced filter.
        /// </summary>
        public Color AdvanceFilterDropdownIconColor
        {
            get { return (Color)GetValue(AdvanceFilterDropdownIconColorProperty); }
            set { SetValue(AdvanceFilterDropdownIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the no matches text in the filter popup.
        /// </summary>
        public Color FilterPopupNoMatchesTextColor
        {
            get { return (Color)GetValue(FilterPopupNoMatchesTextColorProperty); }
            set { SetValue(FilterPopupNoMatchesTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the cancel button in the filter popup.
        /// </summary>
        public Color FilterPopupCancelButtonBackgroundColor
        {
            get { return (Color)GetValue(FilterPopupCancelButtonBackgroundColorProperty); }
            set { SetValue(FilterPopupCancelButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the cancel button in the filter popup.
        /// </summary>
        public Color FilterPopupCancelButtonTextColor
        {
            get { return (Color)GetValue(FilterPopupCancelButtonTextColorProperty); }
            set { SetValue(FilterPopupCancelButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the OK button in the filter popup.
        /// </summary>
        public Color FilterPopupOkButtonTextColor
        {
            get { return (Color)GetValue(FilterPopupOkButtonTextColorProperty); }
            set { SetValue(FilterPopupOkButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the unchecked radio buttons in the filter popup.
        /// </summary>
        public Color FilterPopupRadioButtonUncheckedColor
        {
            get { return (Color)GetValue(FilterPopupRadioButtonUncheckedColorProperty); }
            set { SetValue(FilterPopupRadioButtonUncheckedColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the checked radio buttons in the filter popup.
        /// </summary>
        public Color FilterPopupRadioButtonCheckedColor
        {
            get { return (Color)GetValue(FilterPopupRadioButtonCheckedColorProperty); }
            set { SetValue(FilterPopupRadioButtonCheckedColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the calendar icon in the filter popup.
        /// </summary>
        public Color FilterPopupCalendarIconColor
        {
            get { return (Color)GetValue(FilterPopupCalendarIconColorProperty); }
            set { SetValue(FilterPopupCalendarIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the search bar icon in the filter popup.
        /// </summary>
        public Color FilterPopupSearchBarIconColor
        {
            get { return (Color)GetValue(FilterPopupSearchBarIconColorProperty); }
            set { SetValue(FilterPopupSearchBarIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the case-sensitive icon in the filter popup when it is active.
        /// </summary>
        public Color FilterPopupCaseSensitiveActiveColor
        {
            get { return (Color)GetValue(FilterPopupCaseSensitiveActiveColorProperty); }
            set { SetValue(FilterPopupCaseSensitiveActiveColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the case-sensitive icon in the filter popup when it is inactive.
        /// </summary>
        public Color FilterPopupCaseSensitiveInactiveColor
        {
            get { return (Color)GetValue(FilterPopupCaseSensitiveInactiveColorProperty); }
            set { SetValue(FilterPopupCaseSensitiveInactiveColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the drop-down icon of the value box in the advanced filter.
        /// </summary>
        public Color AdvanceFilterValueDropdownIconColor
        {
            get { return (Color)GetValue(AdvanceFilterValueDropdownIconColorProperty); }
            set { SetValue(AdvanceFilterValueDropdownIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the drop-down icon of the filter type box in the advanced filter.
        /// </summary>
        public Color AdvanceFilterTypeDropdownIconColor
        {
            get { return (Color)GetValue(AdvanceFilterTypeDropdownIconColorProperty); }
            set { SetValue(AdvanceFilterTypeDropdownIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the OK button in the filter popup when it is disabled.
        /// </summary>
        public Color FilterPopupOkButtonDisabledColor
        {
            get { return (Color)GetValue(FilterPopupOkButtonDisabledColorProperty); }
            set { SetValue(FilterPopupOkButtonDisabledColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the cancel icon in the filter popup header.
        /// </summary>
        public Color FilterPopupHeaderCancelIconColor
        {
            get { return (Color)GetValue(FilterPopupHeaderCancelIconColorProperty); }
            set { SetValue(FilterPopupHeaderCancelIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the OK icon in the filter popup header.
        /// </summary>
        public Color FilterPopupHeaderOkIconColor
        {
            get { return (Color)GetValue(FilterPopupHeaderOkIconColorProperty); }
            set { SetValue(FilterPopupHeaderOkIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the OK button in the filter popup.
        /// </summary>
        public Color FilterPopupOkButtonBackgroundColor
        {
            get { return (Color)GetValue(FilterPopupOkButtonBackgroundColorProperty); }
            set { SetValue(FilterPopupOkButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the top divider in the filter popup.
        /// </summary>
        public Color FilterPopupTopDividerColor
        {
            get { return (Color)GetValue(FilterPopupTopDividerColorProperty); }
            set { SetValue(FilterPopupTopDividerColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the case-sensitive icon in the filter popup when hovered.
        /// </summary>
        public Color FilterPopupCaseSensitiveHoverColor
        {
            get { return (Color)GetValue(FilterPopupCaseSensitiveHoverColorProperty); }
            set { SetValue(FilterPopupCaseSensitiveHoverColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the placeholder text color in the filter popup.
        /// </summary>
        public Color FilterPopupPlaceholderColor
        {
            get { return (Color)GetValue(FilterPopupPlaceholderColorProperty); }
            set { SetValue(FilterPopupPlaceholderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the filter type drop-down in the advanced filter.
        /// </summary>
        public Color AdvanceFilterTypeDropdownStroke
        {
            get { return (Color)GetValue(AdvanceFilterTypeDropdownStrokeProperty); }
            set { SetValue(AdvanceFilterTypeDropdownStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke color of the value drop-down in the advanced filter.
        /// </summary>
        public Color AdvanceFilterValueDropdownStroke
        {
            get { return (Color)GetValue(AdvanceFilterValueDropdownStrokeProperty); }
            set { SetValue(AdvanceFilterValueDropdownStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the indicator shown while dragging a column to group.
        /// </summary>
        internal Color GroupDragIndicatorColor
        {
            get { return (Color)GetValue(GroupDragIndicatorColorProperty); }
            set { SetValue(GroupDragIndicatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the multi-column combo box popup.
        /// </summary>
        internal Color MultiColumnComboBoxPopupBackground
        {
            get { return (Color)GetValue(MultiColumnComboBoxPopupBackgroundProperty); }
            set { SetValue(MultiColumnComboBoxPopupBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the multi-column combo box.
        /// </summary>
        internal Color MultiColumnComboBoxBackground
        {
            get { return (Color)GetValue(MultiColumnComboBoxBackgroundProperty); }
            set { SetValue(MultiColumnComboBoxBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the drop-down icon of the multi-column combo box.
        /// </summary>
        internal Color MultiColumnComboBoxPopupIconColor
        {
            get { return (Color)GetValue(MultiColumnComboBoxPopupIconColorProperty); }
            set { SetValue(MultiColumnComboBoxPopupIconColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the multi-column combo box.
        /// </summary>
        internal Color MultiColumnComboBoxTextColor
        {
            get { return (Color)GetValue(MultiColumnComboBoxTextColorProperty); }
            set { SetValue(MultiColumnComboBoxTextColorProperty, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Redraws the rows and cells, and the context menu, of the grid that uses this style.
        /// </summary>
        private static void RefreshGrid(BindableObject bindable)
        {
            if ((bindable as DataGridStyle)?.Parent is SfDataGrid grid)
            {
                grid.RowGenerator.RefreshCellStyles();
                grid.contextMenuPresenter?.UpdateStyle(grid.DefaultStyle);
            }
        }

        /// <summary>
        /// Redraws the grid that uses this style when any of its properties changes.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            RefreshGrid(this);
        }

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the current cell border colour changes.
        /// </summary>
        private static void OnCurrentCellBorderColorChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the sort icon colour changes.
        /// </summary>
        private static void OnSortIconColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the check box colour changes.
        /// </summary>
        private static void OnCheckBoxColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when an input background colour changes.
        /// </summary>
        private static void OnInputBackgroundColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the group icon colour changes.
        /// </summary>
        private static void OnGroupIconColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the sort number text colour changes.
        /// </summary>
        private static void OnSortNumberTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when the sort number background changes.
        /// </summary>
        private static void OnSortNumberBackgroundPropertyChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        /// <summary>
        /// Redraws the cells of the grid that uses this style when a group drop area setting changes.
        /// </summary>
        private static void OnGroupDropAreaStyleChanged(BindableObject bindable, object oldValue, object newValue) => RefreshGrid(bindable);

        #endregion

        #region IThemeElement

        /// <summary>
        /// Called when the control theme changes; the style keeps its values.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Called when the common theme changes; the style keeps its values.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
