using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents a column that help to select rows.
/// </summary>
public class DataGridCheckBoxSelectorColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridCheckBoxSelectorColumn"/> class.
    /// </summary>
    /// <remarks>
    /// Represents a column that help to select rows.
    /// </remarks>
    public DataGridCheckBoxSelectorColumn()
    {
        // The cell type string picks the checkbox selector renderer for this column's cells.
        CellType = "CheckBoxSelector";
        // Editing is turned off because the checkbox reflects row selection rather than a value in
        // the bound data.
        AllowEditing = false;
        ColumnWidthMode = ColumnWidthMode.Auto;
        HeaderText = string.Empty;
        // A fixed mapping name is used because this column binds to no property of the data item.
        MappingName = "checkbox_selector";
    }
    
    /// <summary>
    /// Gets or sets a value indicating whether to show the select-all
    /// checkbox in its header.
    /// </summary>
    /// <value>
    /// This property can hold bool values and the default value is true.
    /// </value>
    /// <remarks>
    /// <para>
    /// This property controls the display of the select-all checkbox within the
    /// header cell of the selection column in the DataGridView.
    /// </para>
    /// <para>
    /// If set to true, the select-all checkbox appears in the header, allowing
    /// users to select or deselect all items in the DataGridView with a single click.
    /// </para>
    /// </remarks>
    public bool AllowCheckboxOnHeader
    {
        get => (bool)GetValue(AllowCheckboxOnHeaderProperty);
        set => SetValue(AllowCheckboxOnHeaderProperty, value);
    }

    /// <summary>
    /// The property is internal, so it can only be set through the AllowCheckboxOnHeader wrapper.
    /// It defaults to true, so the header shows the select-all box unless the app turns it off.
    /// </summary>
    internal static readonly BindableProperty AllowCheckboxOnHeaderProperty =
        BindableProperty.Create(
            nameof(AllowCheckboxOnHeader),
            typeof(bool),
            typeof(DataGridCheckBoxSelectorColumn),
            true,
            BindingMode.Default);
}
