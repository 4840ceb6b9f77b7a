using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;
using System.ComponentModel;

namespace Syncfusion.Maui.DataGrid
{
    public partial class DataGridStyle : Element, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="HeaderRowBackground"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderRowBackgroundProperty = BindableProperty.Create(nameof(HeaderRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#00000000")), BindingMode.Default, null, null);

        /// <summary>
        /// Identifies the <see cref="HeaderCellHoveredBackground"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderCellHoveredBackgroundProperty =
            BindableProperty.Create(nameof(HeaderCellHoveredBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#141c1b1f")));

        /// <summary>
        /// Identifies the StackedHeaderRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty StackedHeaderRowBackgroundProperty = BindableProperty.Create(nameof(StackedHeaderRowBackground), typeof(Brush), typeof(DataGridStyle),
            new SolidColorBrush(Color.FromRgba("#00000000")), BindingMode.TwoWay, null, null);

        /// <summary>
        /// Identifies the GridLineColor bindable property.
        /// </summary>
        public static readonly BindableProperty GridLineColorProperty = BindableProperty.Create(nameof(GridLineColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"));

        /// <summary>
        /// Identifies the HeaderGridLineColor bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderGridLineColorProperty = BindableProperty.Create(nameof(HeaderGridLineColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#CAC4D0"));

        /// <summary>
        /// Identifies the GridLineStrokeThickness bindable property.
        /// </summary>
        public static readonly BindableProperty GridLineStrokeThicknessProperty = BindableProperty.Create(nameof(GridLineStrokeThickness), typeof(float), typeof(DataGridStyle), defaultValue: 1f);

        /// <summary>
        /// Identifies the HeaderGridLineStrokeThickness bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderGridLineStrokeThicknessProperty = BindableProperty.Create(nameof(HeaderGridLineStrokeThickness), typeof(float), typeof(DataGridStyle), defaultValue: 1f);

        /// <summary>
        /// Identifies the FreezePaneLineStrokeThickness bindable property.
        /// </summary>
        public static readonly BindableProperty FreezePaneLineStrokeThicknessProperty = BindableProperty.Create(nameof(FreezePaneLineStrokeThickness), typeof(int), typeof(DataGridStyle), 1);

        /// <summary>
        /// Identifies the LoadMoreButtonBackground bindable property.
        /// </summary>
        public static readonly BindableProperty LoadMoreButtonBackgroundProperty = BindableProperty.Create(nameof(LoadMoreButtonBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#6750A4")));

        /// <summary>
        /// Identifies the LoadMoreBackground bindable property.
        /// </summary>
        public static readonly BindableProperty LoadMoreBackgroundProperty = BindableProperty.Create(nameof(LoadMoreBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#FFFBFE")));

        /// <summary>
        /// Identifies the LoadMoreButtonTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty LoadMoreButtonTextColorProperty = BindableProperty.Create(nameof(LoadMoreButtonTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#FFFFFF"));

        /// <summary>
        /// Identifies the LoadMoreIndicatorColor bindable property.
        /// </summary>
        public static readonly BindableProperty LoadMoreIndicatorColorProperty = BindableProperty.Create(nameof(LoadMoreIndicatorColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"));

        /// <summary>
        /// Identifies the HeaderRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderRowFontAttributesProperty = BindableProperty.Create(nameof(HeaderRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);
        /// <summary>
        /// Identifies the StackedHeaderRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty StackedHeaderRowFontAttributesProperty = BindableProperty.Create(nameof(StackedHeaderRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the HeaderRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderRowFontFamilyProperty = BindableProperty.Create(nameof(HeaderRowFontFamily), typeof(string), typeof(DataGridStyle), null);
        /// <summary>
        /// Identifies the StackedHeaderRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty StackedHeaderRowFontFamilyProperty = BindableProperty.Create(nameof(StackedHeaderRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the HeaderRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderRowFontSizeProperty = BindableProperty.Create(nameof(HeaderRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);
        /// <summary>
        /// Identifies the StackedHeaderRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty StackedHeaderRowFontSizeProperty = BindableProperty.Create(nameof(StackedHeaderRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the HeaderRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderRowTextColorProperty = BindableProperty.Create(nameof(HeaderRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));
        /// <summary>
        /// Identifies the StackedHeaderRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty StackedHeaderRowTextColorProperty = BindableProperty.Create(nameof(StackedHeaderRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));

        /// <summary>
        /// Identifies the RowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty RowBackgroundProperty = BindableProperty.Create(nameof(RowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#00000000")));

        /// <summary>
        /// Identifies the RowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty RowFontAttributesProperty = BindableProperty.Create(nameof(RowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the RowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty RowFontFamilyProperty = BindableProperty.Create(nameof(RowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the RowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty RowFontSizeProperty = BindableProperty.Create(nameof(RowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the RowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty RowTextColorProperty = BindableProperty.Create(nameof(RowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));

        /// <summary>
        /// Identifies the CurrentCellBorderColor bindable property.
        /// </summary>
        public static readonly BindableProperty CurrentCellBorderColorProperty = BindableProperty.Create(nameof(CurrentCellBorderColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), propertyChanged: OnCurrentCellBorderColorChanged);

        /// <summary>
        /// Identifies the CurrentRowHighlightColor bindable property.
        /// </summary>
        public static readonly BindableProperty CurrentRowHighlightColorProperty = BindableProperty.Create(nameof(CurrentRowHighlightColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#79747E"));

        /// <summary>
        /// Identifies the CurrentCellBorderWidth bindable property.
        /// </summary>
        public static readonly BindableProperty CurrentCellBorderWidthProperty = BindableProperty.Create(nameof(CurrentCellBorderWidth), typeof(double), typeof(DataGridStyle), 2.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the SelectionBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionBackgroundProperty = BindableProperty.Create(nameof(SelectionBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#EADDFF")), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the SelectedRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedRowTextColorProperty = BindableProperty.Create(nameof(SelectedRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the AlternateRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty AlternateRowBackgroundProperty = BindableProperty.Create(nameof(AlternateRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#EEE8F4")));

        /// <summary>
        /// Identifies the RowHoveredBackground bindable property.
        /// </summary>
        public static readonly BindableProperty RowHoveredBackgroundProperty =
            BindableProperty.Create(nameof(RowHoveredBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#141C1B1F"));

        /// <summary>
        /// Identifies the ColumnHoveredBackground bindable property.
        /// </summary>
        public static readonly BindableProperty ColumnHoveredBackgroundProperty =
          BindableProperty.Create(nameof(ColumnHoveredBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#141C1B1F")));

        /// <summary>
        /// Identifies the AddNewRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty AddNewRowBackgroundProperty = BindableProperty.Create(nameof(AddNewRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#F7F2FB")));

        /// <summary>
        /// Identifies the AddNewRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty AddNewRowFontAttributesProperty = BindableProperty.Create(nameof(AddNewRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the AddNewRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty AddNewRowTextColorProperty = BindableProperty.Create(nameof(AddNewRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"));

        /// <summary>
        /// Identifies the AddNewRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty AddNewRowFontFamilyProperty = BindableProperty.Create(nameof(AddNewRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the AddNewRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty AddNewRowFontSizeProperty = BindableProperty.Create(nameof(AddNewRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the CaptionSummaryRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty CaptionSummaryRowFontAttributesProperty = BindableProperty.Create(nameof(CaptionSummaryRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the CaptionSummaryRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty CaptionSummaryRowBackgroundProperty = BindableProperty.Create(nameof(CaptionSummaryRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#F7F2FB")), BindingMode.Default);

        /// <summary>
        /// Identifies the CaptionSummaryRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty CaptionSummaryRowTextColorProperty = BindableProperty.Create(nameof(CaptionSummaryRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the CaptionSummaryRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty CaptionSummaryRowFontFamilyProperty = BindableProperty.Create(nameof(CaptionSummaryRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the CaptionSummaryRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty CaptionSummaryRowFontSizeProperty = BindableProperty.Create(nameof(CaptionSummaryRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the TableSummaryRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty TableSummaryRowFontAttributesProperty = BindableProperty.Create(nameof(TableSummaryRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the TableSummaryRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty TableSummaryRowBackgroundProperty = BindableProperty.Create(nameof(TableSummaryRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#F7F2FB")), BindingMode.Default);

        /// <summary>
        /// Identifies the TableSummaryRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty TableSummaryRowTextColorProperty = BindableProperty.Create(nameof(TableSummaryRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the TableSummaryRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty TableSummaryRowFontFamilyProperty = BindableProperty.Create(nameof(TableSummaryRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the TableSummaryRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty TableSummaryRowFontSizeProperty = BindableProperty.Create(nameof(TableSummaryRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the GroupSummaryRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty GroupSummaryRowFontAttributesProperty = BindableProperty.Create(nameof(GroupSummaryRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the GroupSummaryRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty GroupSummaryRowBackgroundProperty = BindableProperty.Create(nameof(GroupSummaryRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#F7F2FB")), BindingMode.Default);

        /// <summary>
        /// Identifies the GroupSummaryRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty GroupSummaryRowTextColorProperty = BindableProperty.Create(nameof(GroupSummaryRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the GroupSummaryRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty GroupSummaryRowFontFamilyProperty = BindableProperty.Create(nameof(GroupSummaryRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the GroupSummaryRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty GroupSummaryRowFontSizeProperty = BindableProperty.Create(nameof(GroupSummaryRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the UnboundRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty UnboundRowBackgroundProperty = BindableProperty.Create(nameof(UnboundRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#00000000")), BindingMode.Default);

        /// <summary>
        /// Identifies the UnboundRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty UnboundRowFontAttributesProperty = BindableProperty.Create(nameof(UnboundRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the UnboundRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty UnboundRowFontFamilyProperty = BindableProperty.Create(nameof(UnboundRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the UnboundRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty UnboundRowFontSizeProperty = BindableProperty.Create(nameof(UnboundRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the UnboundRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty UnboundRowTextColorProperty = BindableProperty.Create(nameof(UnboundRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the FreezePaneLineColor bindable property.
        /// </summary>
        public static readonly BindableProperty FreezePaneLineColorProperty = BindableProperty.Create(nameof(FreezePaneLineColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#79747E"));

        /// <summary>
        /// Identifies the SortIconColor bindable property.
        /// </summary>
        public static BindableProperty SortIconColorProperty = BindableProperty.Create(nameof(SortIconColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"), BindingMode.Default, null, OnSortIconColorPropertyChanged);

        /// <summary>
        /// Identifies the ColumnResizingIndicatorColor bindable property.
        /// </summary>
        public static BindableProperty ColumnResizingIndicatorColorProperty = BindableProperty.Create(nameof(ColumnResizingIndicatorColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6454A2"));

        /// <summary>
        /// Identifies the ColumnResizingIndicatorIconColor BindableProperty.
        /// </summary>
        internal static BindableProperty ColumnResizingIndicatorIconColorProperty = BindableProperty.Create(nameof(ColumnResizingIndicatorIconColor), typeof(Color), typeof(DataGridStyle),Color.FromArgb("#FFFFFF"));

        /// <summary>
        ///Identifies the RowResizingIndicatorColor bindable property.
        /// </summary>
        public static readonly BindableProperty RowResizingIndicatorColorProperty = BindableProperty.Create(nameof(RowResizingIndicatorColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6454A2"));

        /// <summary>
        ///Identifies the CheckBoxColor bindable property.
        /// </summary>
        internal static readonly BindableProperty CheckBoxColorProperty = BindableProperty.Create(nameof(CheckBoxColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"), propertyChanged: OnCheckBoxColorPropertyChanged);

        /// <summary>
        /// Identifies the InputBackgroundColor bindable property.
        /// </summary>
        internal static readonly BindableProperty InputBackgroundColorProperty = BindableProperty.Create(nameof(InputBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#E7E0EC"), propertyChanged: OnInputBackgroundColorPropertyChanged);

        /// <summary>
        /// Identifies the GroupIconColor bindable property.
        /// </summary>
        internal static readonly BindableProperty GroupIconColorProperty = BindableProperty.Create(nameof(GroupIconColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"), BindingMode.Default, null, OnGroupIconColorPropertyChanged);

        /// <summary>
        /// Identifies the ExpanderIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty ExpanderIconColorProperty = BindableProperty.Create(nameof(ExpanderIconColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"));

        /// <summary>
        /// Identifies the SortNumberTextColor bindable property of the SfDataGrid.
        /// </summary>
        internal static readonly BindableProperty SortNumberTextColorProperty = BindableProperty.Create(nameof(SortNumberTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), propertyChanged: OnSortNumberTextColorPropertyChanged);

        /// <summary>
        /// Identifies the SortNumberBackground bindable property of the SfDataGrid.
        /// </summary>
        internal static readonly BindableProperty SortNumberBackgroundProperty = BindableProperty.Create(nameof(SortNumberBackground), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#F3EDF7"), propertyChanged: OnSortNumberBackgroundPropertyChanged);

        /// <summary>
        /// Identifies the RowDraggingIndicatorLineColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty RowDraggingIndicatorLineColorProperty =
           BindableProperty.Create(nameof(RowDraggingIndicatorLineColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"));
        /// <summary>
        /// Identifies the RowDragViewBackgroundColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty RowDragViewBackgroundColorProperty =
            BindableProperty.Create(nameof(RowDragViewBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#F7F2FB"));
        /// <summary>
        /// Identifies the RowDragViewTextColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty RowDragViewTextColorProperty =
            BindableProperty.Create(nameof(RowDragViewTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));
        /// <summary>
        /// Identifies the RowDragViewBorderColor Bindable property. 
        /// </summary>
        internal static readonly BindableProperty RowDragViewBorderColorProperty =
           BindableProperty.Create(nameof(RowDragViewBorderColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#CAC4D0"));


        /// <summary>
        /// Identifies the ColumnDraggingIndicatorLineColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty ColumnDraggingIndicatorLineColorProperty =
            BindableProperty.Create(nameof(ColumnDraggingIndicatorLineColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#735EAB"));

        /// <summary>
        /// Identifies the ColumnDragViewBackgroundColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty ColumnDragViewBackgroundColorProperty =
            BindableProperty.Create(nameof(ColumnDragViewBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FFFBFE"));
        /// <summary>
        /// Identifies the ColumnDragViewTextColor Bindable property. 
        /// </summary>
        public static readonly BindableProperty ColumnDragViewTextColorProperty =
            BindableProperty.Create(nameof(ColumnDragViewTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));
        /// <summary>
        /// Identifies the ColumnDragViewBorderColor Bindable property. 
        /// </summary>
        internal static readonly BindableProperty ColumnDragViewBorderColorProperty =
            BindableProperty.Create(nameof(ColumnDragViewBorderColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#CAC4D0"));



        /// <summary>
        /// Identifies the SearchHighlightTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty SearchHighlightTextColorProperty = BindableProperty.Create(nameof(SearchHighlightTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the SearchHighlightTextBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SearchHighlightTextBackgroundProperty = BindableProperty.Create(nameof(SearchHighlightTextBackground), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FFD66C"), BindingMode.Default);

        /// <summary>
        /// Identifies the SearchTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty SearchTextColorProperty = BindableProperty.Create(nameof(SearchTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the SearchTextBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SearchTextBackgroundProperty = BindableProperty.Create(nameof(SearchTextBackground), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FDFDA5"), BindingMode.Default);

        /// <summary>
        /// Identifies the SearchCellBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SearchCellBackgroundProperty =
            BindableProperty.Create(nameof(SearchCellBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#00000000"));

        /// <summary>
        /// Identifies the ToolTipBackground bindable property.
        /// </summary>
        public static readonly BindableProperty ToolTipBackgroundProperty = BindableProperty.Create(nameof(ToolTipBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the ToolTipTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty ToolTipTextColorProperty = BindableProperty.Create(nameof(ToolTipTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#F4EFF4"), BindingMode.Default);

        /// <summary>
        /// Identifies the ErrorIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty ErrorIconColorProperty = BindableProperty.Create(nameof(ErrorIconColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#B3261E"), BindingMode.Default);

        /// <summary>
        /// Identifies the ErrorTipTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty ErrorTipTextColorProperty = BindableProperty.Create(nameof(ErrorTipTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FFFBFE"), BindingMode.Default);

        /// <summary>
        /// Identifies the ErrorTipBackground bindable property.
        /// </summary>
        public static readonly BindableProperty ErrorTipBackgroundProperty = BindableProperty.Create(nameof(ErrorTipBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#B3261E")), BindingMode.Default);

        /// <summary>
        /// Identifies the HyperlinkTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty HyperlinkTextColorProperty = BindableProperty.Create(nameof(HyperlinkTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"));

        /// <summary>
        /// Identifies the GroupDropAreaStrokeThickness bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaStrokeThicknessProperty = BindableProperty.Create(nameof(GroupDropAreaStrokeThickness), typeof(float), typeof(DataGridStyle), defaultValue: 1f, propertyChanged: OnGroupDropAreaStyleChanged);

        /// <summary>
        /// Identifies the GroupDropAreaStroke bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaStrokeProperty = BindableProperty.Create(nameof(GroupDropAreaStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"), propertyChanged: OnGroupDropAreaStyleChanged);

        /// <summary>
        /// Identifies the GroupDropAreaBackgroundColor bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaBackgroundColorProperty = BindableProperty.Create(nameof(GroupDropAreaBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#00000000"), propertyChanged: OnGroupDropAreaStyleChanged);

        /// <summary>
        /// Identifies the GroupDropAreaTextColor bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaTextColorProperty = BindableProperty.Create(nameof(GroupDropAreaTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the GroupDropAreaFontSize bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaFontSizeProperty = BindableProperty.Create(nameof(GroupDropAreaFontSize), typeof(double), typeof(DataGridStyle), 14.0);

        /// <summary>
        /// Identifies the GroupDropAreaFontAttribute bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaFontAttributeProperty = BindableProperty.Create(nameof(GroupDropAreaFontAttribute), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None);

        /// <summary>
        /// Identifies the GroupDropAreaFontFamily bindable property of the SfDataGrid.
        /// </summary>
        public static readonly BindableProperty GroupDropAreaFontFamilyProperty = BindableProperty.Create(nameof(GroupDropAreaFontFamily), typeof(string), typeof(DataGridStyle), null);
        /// <summary>
        /// Identifies the GroupDropItemStroke BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemStrokeProperty = BindableProperty.Create(nameof(GroupDropItemStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#79747E"));

        /// <summary>
        /// Identifies the GroupDropItemCloseIconColor BindableProperty.
        /// </summary>
        public static BindableProperty GroupDropItemCloseIconColorProperty = BindableProperty.Create(nameof(GroupDropItemCloseIconColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"));

        /// <summary>
        /// Identifies the GroupDropItemStrokeThickness BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemStrokeThicknessProperty = BindableProperty.Create(nameof(GroupDropItemStrokeThickness), typeof(float), typeof(DataGridStyle), 1f);

        /// <summary>
        /// Identifies the GroupDropItemBackgroundColor BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemBackgroundColorProperty = BindableProperty.Create(nameof(GroupDropItemBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#00000000"));

        /// <summary>
        /// Identifies the GroupDropItemTextColor BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemTextColorProperty = BindableProperty.Create(nameof(GroupDropItemTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the GroupDropItemFontSize BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemFontSizeProperty = BindableProperty.Create(nameof(GroupDropItemFontSize), typeof(double), typeof(DataGridStyle), 14d);

        /// <summary>
        /// Identifies the GroupDropItemFontAttribute BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemFontAttributeProperty = BindableProperty.Create(nameof(GroupDropItemFontAttribute), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None);

        /// <summary>
        /// Identifies the GroupDropItemFontFamily BindableProperty.
        /// </summary>
        public static readonly BindableProperty GroupDropItemFontFamilyProperty = BindableProperty.Create(nameof(GroupDropItemFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the DisableGroupDragViewStroke bindable property.
        /// </summary>
        internal static readonly BindableProperty DisableGroupDragViewStrokeProperty = BindableProperty.Create(nameof(DisableGroupDragViewStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1F49454F"));

        /// <summary>
        /// Identifies the DisableGroupDragViewTextColor bindable property of the SfDataGrid.
        /// </summary>
        internal static readonly BindableProperty DisableGroupDragViewTextColorProperty = BindableProperty.Create(nameof(DisableGroupDragViewTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#611D1B20"));

        /// <summary>
        /// Identifies the DisableGroupDragViewBackgroundColor bindable property of the SfDataGrid.
        /// </summary>
        internal static readonly BindableProperty DisableGroupDragViewBackgroundColorProperty = BindableProperty.Create(nameof(DisableGroupDragViewBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1F49454F"));

        /// <summary>
        /// Identifies the SearchToolbarViewStroke bindable property.
        /// </summary>
        public static readonly BindableProperty SearchToolbarViewStrokeProperty = BindableProperty.Create(nameof(SearchToolbarViewStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"));

        /// <summary>
        /// Identifies the SearchToolbarViewStrokeThickness bindable property.
        /// </summary>
        public static readonly BindableProperty SearchToolbarViewStrokeThicknessProperty = BindableProperty.Create(nameof(SearchToolbarViewStrokeThickness), typeof(float), typeof(DataGridStyle), 1f);

        /// <summary>
        /// Identifies the SearchToolbarViewBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SearchToolbarViewBackgroundProperty = BindableProperty.Create(nameof(SearchToolbarViewBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#F7F2FB"));

        /// <summary>
        /// Identifies the SearchBarBackground bindable property.
        /// </summary>
        public static readonly BindableProperty SearchBarBackgroundProperty = BindableProperty.Create(nameof(SearchBarBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#E7E0EC"));

        /// <summary>
        /// Identifies the SearchBarTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty SearchBarTextColorProperty = BindableProperty.Create(nameof(SearchBarTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"));

        /// <summary>
        /// Identifies the SearchBarTextFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty SearchBarTextFontSizeProperty = BindableProperty.Create(nameof(SearchBarTextFontSize), typeof(double), typeof(DataGridStyle), 14.0);

        /// <summary>
        /// Identifies the SearchBarTextFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty SearchBarTextFontFamilyProperty = BindableProperty.Create(nameof(SearchBarTextFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the SearchBarTextFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty SearchBarTextFontAttributesProperty = BindableProperty.Create(nameof(SearchBarTextFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None);

        /// <summary>
        /// Identifies the SearchNavigationIconColor bindable property.
        /// </summary>
        internal static readonly BindableProperty SearchNavigationIconColorProperty = BindableProperty.Create(nameof(SearchNavigationIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the SearchClearIconColor bindable property.
        /// </summary>
        internal static readonly BindableProperty SearchClearIconColorProperty = BindableProperty.Create(nameof(SearchClearIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the SearchIconColor bindable property.
        /// </summary>
        internal static readonly BindableProperty SearchIconColorProperty = BindableProperty.Create(nameof(SearchIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the SearchbarDivivderColor bindable property.
        /// </summary>
        internal static readonly BindableProperty SearchbarDivivderColorProperty = BindableProperty.Create(nameof(SearchbarDivivderColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"));

        /// <summary>
        /// Identifies the ContextMenuBackground bindable property.
        /// </summary>
        public static readonly BindableProperty ContextMenuBackgroundProperty =
            BindableProperty.Create(nameof(ContextMenuBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#F7F2FB")), BindingMode.OneWay);

        /// <summary>
        /// Identifies the ContextMenuTextColor bindable property.
        /// </summary>
        internal static readonly BindableProperty ContextMenuTextColorProperty =
            BindableProperty.Create(nameof(ContextMenuTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the ContextMenuSeparatorColor bindable property.
        /// </summary>
        public static readonly BindableProperty ContextMenuSeparatorColorProperty =
            BindableProperty.Create(nameof(ContextMenuSeparatorColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the ContextMenuItemHoverColor bindable property.
        /// </summary>
        internal static readonly BindableProperty ContextMenuItemHoverColorProperty =
            BindableProperty.Create(nameof(ContextMenuItemHoverColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F14"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the ContextMenuSeparatorStroke bindable property.
        /// </summary>
        public static readonly BindableProperty ContextMenuSeparatorStrokeProperty =
            BindableProperty.Create(nameof(ContextMenuSeparatorStroke), typeof(double), typeof(DataGridStyle), 1.0, BindingMode.OneWay);

        /// <summary>
        /// Identifies the ColumnChooserOkBackgroundColor bindable property.
        /// </summary>
        internal static BindableProperty ColumnChooserOkBackgroundColorProperty = BindableProperty.Create(nameof(ColumnChooserOkBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"));

        /// <summary>
        /// Identifies the ColumnChooserOkTextColor bindable property.
        /// </summary>
        internal static BindableProperty ColumnChooserOkTextColorProperty = BindableProperty.Create(nameof(ColumnChooserOkTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FFFFFF"));

        /// <summary>
        /// Identifies the ColumnChooserCancelTextColor bindable property.
        /// </summary>
        internal static BindableProperty ColumnChooserCancelTextColorProperty = BindableProperty.Create(nameof(ColumnChooserCancelTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"));

        /// <summary>
        /// Identifies the ColumnChooserCheckBoxTextColor bindable property.
        /// </summary>
        internal static BindableProperty ColumnChooserCheckBoxTextColorProperty = BindableProperty.Create(nameof(ColumnChooserCheckBoxTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"));

        /// <summary>
        /// Identifies the HyperlinkHoveredTextColor bindable property.
        /// </summary>
        internal static readonly BindableProperty HyperlinkHoveredTextColorProperty = BindableProperty.Create(nameof(HyperlinkHoveredTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#49454F"));

        /// <summary>
        /// Identifies the RowDragViewBadgeBackgroundColor  Bindable property. 
        /// </summary>
        internal static readonly BindableProperty RowDragViewBadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(RowDragViewBadgeBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#6750A4"));
        /// <summary>
        /// Identifies the RowDragViewBadgeTextColor Bindable property. 
        /// </summary>
        internal static readonly BindableProperty RowDragViewBadgeTextColorProperty =
            BindableProperty.Create(nameof(RowDragViewBadgeTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#FFFFFF"));

        /// <summary>
        /// Identifies the FilterIconHoverBackground bindable property.
        /// </summary>
        public static readonly BindableProperty FilterIconHoverBackgroundProperty =
            BindableProperty.Create(nameof(FilterIconHoverBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1c1b1f14"));

        /// <summary>
        /// Identifies the FilterRowFontSize bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowFontSizeProperty = BindableProperty.Create(nameof(FilterRowFontSize), typeof(double), typeof(DataGridStyle), 14.0, BindingMode.Default);

        /// <summary>
        /// Identifies the FilterRowFontAttributes bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowFontAttributesProperty = BindableProperty.Create(nameof(FilterRowFontAttributes), typeof(FontAttributes), typeof(DataGridStyle), FontAttributes.None, BindingMode.Default);

        /// <summary>
        /// Identifies the FilterRowFontFamily bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowFontFamilyProperty = BindableProperty.Create(nameof(FilterRowFontFamily), typeof(string), typeof(DataGridStyle), null);

        /// <summary>
        /// Identifies the FilterRowTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowTextColorProperty = BindableProperty.Create(nameof(FilterRowTextColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#1C1B1F"), BindingMode.Default);

        /// <summary>
        /// Identifies the FilterRowBackground bindable property.
        /// </summary>
        public static readonly BindableProperty FilterRowBackgroundProperty = BindableProperty.Create(nameof(FilterRowBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromRgba("#00000000")), BindingMode.Default);

        /// <summary>
        /// Identifies the FilterRowInputBackgroundColor bindable property.
        /// </summary>
        internal static readonly BindableProperty FilterRowInputBackgroundColorProperty = BindableProperty.Create(nameof(FilterRowInputBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromRgba("#E7E0EC"), propertyChanged: OnInputBackgroundColorPropertyChanged);

        /// <summary>
        /// Identifies the FilterIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterIconColorProperty = BindableProperty.Create(nameof(FilterIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupTextColorProperty = BindableProperty.Create(nameof(FilterPopupTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupBackground bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupBackgroundProperty = BindableProperty.Create(nameof(FilterPopupBackground), typeof(Brush), typeof(DataGridStyle), new SolidColorBrush(Color.FromArgb("#EEE8F4")), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupIconColorProperty = BindableProperty.Create(nameof(FilterPopupIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCheckboxCheckedColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCheckboxCheckedColorProperty = BindableProperty.Create(nameof(FilterPopupCheckboxCheckedColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupSearchBarStroke bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupSearchBarStrokeProperty = BindableProperty.Create(nameof(FilterPopupSearchBarStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupDisabledIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupDisabledIconColorProperty = BindableProperty.Create(nameof(FilterPopupDisabledIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#611c1b1f"), BindingMode.OneWay);

        /// <summary>
        ///Identifies the AdvanceFilterDropdownIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty AdvanceFilterDropdownIconColorProperty = BindableProperty.Create(nameof(AdvanceFilterDropdownIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupNoMatchesTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupNoMatchesTextColorProperty = BindableProperty.Create(nameof(FilterPopupNoMatchesTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCancelButtonBackgroundColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCancelButtonBackgroundColorProperty = BindableProperty.Create(nameof(FilterPopupCancelButtonBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#00000000"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCancelButtonTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCancelButtonTextColorProperty = BindableProperty.Create(nameof(FilterPopupCancelButtonTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupOkButtonTextColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupOkButtonTextColorProperty = BindableProperty.Create(nameof(FilterPopupOkButtonTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#FFFFFF"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupRadioButtonUncheckedColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupRadioButtonUncheckedColorProperty = BindableProperty.Create(nameof(FilterPopupRadioButtonUncheckedColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupRadioButtonCheckedColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupRadioButtonCheckedColorProperty = BindableProperty.Create(nameof(FilterPopupRadioButtonCheckedColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCalendarIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCalendarIconColorProperty = BindableProperty.Create(nameof(FilterPopupCalendarIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupSearchBarIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupSearchBarIconColorProperty = BindableProperty.Create(nameof(FilterPopupSearchBarIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCaseSensitiveActiveColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCaseSensitiveActiveColorProperty = BindableProperty.Create(nameof(FilterPopupCaseSensitiveActiveColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCaseSensitiveInactiveColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCaseSensitiveInactiveColorProperty = BindableProperty.Create(nameof(FilterPopupCaseSensitiveInactiveColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);

        /// <summary>
        ///Identifies the AdvanceFilterValueDropdownIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty AdvanceFilterValueDropdownIconColorProperty = BindableProperty.Create(nameof(AdvanceFilterValueDropdownIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        ///Identifies the AdvanceFilterTypeDropdownIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty AdvanceFilterTypeDropdownIconColorProperty = BindableProperty.Create(nameof(AdvanceFilterTypeDropdownIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupOkButtonDisabledColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupOkButtonDisabledColorProperty = BindableProperty.Create(nameof(FilterPopupOkButtonDisabledColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#611c1b1f"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupHeaderCancelIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupHeaderCancelIconColorProperty = BindableProperty.Create(nameof(FilterPopupHeaderCancelIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupHeaderOkIconColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupHeaderOkIconColorProperty = BindableProperty.Create(nameof(FilterPopupHeaderOkIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupOkButtonBackgroundColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupOkButtonBackgroundColorProperty = BindableProperty.Create(nameof(FilterPopupOkButtonBackgroundColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupTopDividerColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupTopDividerColorProperty = BindableProperty.Create(nameof(FilterPopupTopDividerColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#CAC4D0"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupCaseSensitiveHoverColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupCaseSensitiveHoverColorProperty = BindableProperty.Create(nameof(FilterPopupCaseSensitiveHoverColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1c1b1f14"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the FilterPopupPlaceholderColor bindable property.
        /// </summary>
        public static readonly BindableProperty FilterPopupPlaceholderColorProperty = BindableProperty.Create(nameof(FilterPopupPlaceholderColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the AdvanceFilterTypeDropdownStroke bindable property.
        /// </summary>
        public static readonly BindableProperty AdvanceFilterTypeDropdownStrokeProperty = BindableProperty.Create(nameof(AdvanceFilterTypeDropdownStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the AdvanceFilterValueDropdownStroke bindable property.
        /// </summary>
        public static readonly BindableProperty AdvanceFilterValueDropdownStrokeProperty = BindableProperty.Create(nameof(AdvanceFilterValueDropdownStroke), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the GroupDragIndicatorColor Bindable property. 
        /// </summary>
        internal static readonly BindableProperty GroupDragIndicatorColorProperty = BindableProperty.Create(nameof(GroupDragIndicatorColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#6750A4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the MultiColumnComboBoxPopupBackground bindable property.
        /// </summary>
        internal static readonly BindableProperty MultiColumnComboBoxPopupBackgroundProperty = BindableProperty.Create(nameof(MultiColumnComboBoxPopupBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#EEE8F4"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the MultiColumnComboBoxBackground bindable property.
        /// </summary>
        internal static readonly BindableProperty MultiColumnComboBoxBackgroundProperty = BindableProperty.Create(nameof(MultiColumnComboBoxBackground), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#00000000"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the MultiColumnComboBoxPopupIconColor bindable property.
        /// </summary>
        internal static readonly BindableProperty MultiColumnComboBoxPopupIconColorProperty = BindableProperty.Create(nameof(MultiColumnComboBoxPopupIconColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// Identifies the MultiColumnComboBoxTextColor bindable property.
        /// </summary>
        internal static readonly BindableProperty MultiColumnComboBoxTextColorProperty = BindableProperty.Create(nameof(MultiColumnComboBoxTextColor), typeof(Color), typeof(DataGridStyle), Color.FromArgb("#1C1B1F"), BindingMode.OneWay);
    }
}
