using System.Collections;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.DataGrid.Helper;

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
    /// Gets the item of <see cref="ItemsSource"/> that holds a value, or null when none does.
    /// </summary>
    internal object? GetSelectedItem(object? value)
    {
        if (ItemsSource == null || value == null)
        {
            return null;
        }

        foreach (var item in ItemsSource)
        {
            var itemValue = string.IsNullOrEmpty(ValueMemberPath) ? item : SfDataGridHelpers.GetPropertyValue(item, ValueMemberPath);
            if (Equals(itemValue, value))
            {
                return item;
            }
        }

        return null;
    }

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
