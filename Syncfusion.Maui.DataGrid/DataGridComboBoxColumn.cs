using System.Collections;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents a column whose cells show, for the record value, the display member of the matching
/// item of <see cref="ItemsSource"/>.
/// </summary>
public class DataGridComboBoxColumn : DataGridColumn
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataGridComboBoxColumn"/> class.
    /// </summary>
    public DataGridComboBoxColumn()
    {
        CellType = "ComboBox";
    }

    /// <summary>
    /// Gets or sets the items a cell value is chosen from.
    /// </summary>
    public IEnumerable ItemsSource
    {
        get { return (IEnumerable)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }

    /// <summary>
    /// Gets or sets the path of the item property that is shown. When it is null, the item itself is shown.
    /// </summary>
    public string DisplayMemberPath
    {
        get { return (string)GetValue(DisplayMemberPathProperty); }
        set { SetValue(DisplayMemberPathProperty, value); }
    }

    /// <summary>
    /// Gets or sets the path of the item property that holds the record value. When it is null, the item itself is the value.
    /// </summary>
    public string ValueMemberPath
    {
        get { return (string)GetValue(ValueMemberPathProperty); }
        set { SetValue(ValueMemberPathProperty, value); }
    }

    /// <summary>
    /// Sets the display member converter on a plain binding that has no converter, and the
    /// multi-column converter on a multi binding.
    /// </summary>
    protected override void SetConverterForDisplayBinding()
    {
        if (CacheDisplayBinding is Binding binding && binding.Converter is null)
        {
            binding.Converter = new DisplayMemberConverter(this);
            return;
        }

        base.SetConverterForDisplayBinding();
    }

    /// <summary>
    /// Gets or sets the selector that gives the items for each record, in place of
    /// <see cref="ItemsSource"/>, when a record's options depend on the record.
    /// </summary>
    public IItemsSourceSelector ItemsSourceSelector { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the editor shows a button that clears the selection.
    /// </summary>
    public bool ShowClearButton { get; set; }

    /// <summary>
    /// Gets or sets how typed text finds an item in the editor.
    /// </summary>
    public Syncfusion.Maui.Inputs.ComboBoxTextSearchMode SuggestionMode { get; set; }

    /// <summary>
    /// Gets or sets the width of the editor's drop-down list.
    /// </summary>
    public double DropDownWidth { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether typed text filters the editor's list.
    /// </summary>
    public bool CanFilterSuggestions { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether text can be typed in the editor.
    /// </summary>
    public bool IsEditableMode { get; set; }

    /// <summary>
    /// Gets the item of <see cref="ItemsSource"/> that holds a value, or null when none does.
    /// </summary>
    internal object? GetSelectedItem(object? value) => FindSelectedItem(ItemsSource, ValueMemberPath, value);

    /// <summary>
    /// The bindable property for <see cref="ItemsSource"/>.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGridComboBoxColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="DisplayMemberPath"/>.
    /// </summary>
    public static readonly BindableProperty DisplayMemberPathProperty =
        BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(DataGridComboBoxColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);

    /// <summary>
    /// The bindable property for <see cref="ValueMemberPath"/>.
    /// </summary>
    public static readonly BindableProperty ValueMemberPathProperty =
        BindableProperty.Create(nameof(ValueMemberPath), typeof(string), typeof(DataGridComboBoxColumn), null, BindingMode.OneWay, null, OnUpdateBindingInfo);
}

/// <summary>
/// Represents a column whose value is picked from a list; it shows the display member of the
/// matching item as <see cref="DataGridComboBoxColumn"/> does.
/// </summary>
public class DataGridPickerColumn : DataGridComboBoxColumn
{
}

/// <summary>
/// Represents a column whose value is picked from a multi-column list; it shows the display member
/// of the matching item as <see cref="DataGridComboBoxColumn"/> does.
/// </summary>
public class DataGridMultiColumnComboBoxColumn : DataGridComboBoxColumn
{
}

/// <summary>
/// Gives the items a combo box column offers for a record.
/// </summary>
public interface IItemsSourceSelector
{
    /// <summary>
    /// Gets the items offered for a record.
    /// </summary>
    /// <param name="record">The record being edited.</param>
    /// <param name="dataContext">The binding context of the data grid.</param>
    System.Collections.IEnumerable GetItemsSource(object record, object dataContext);
}
