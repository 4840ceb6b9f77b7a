/*
 * Checks what GetFormattedValue returns for the currency, percent, time, numeric and combo box
 * columns, and how the converter joins several bound values. The culture is fixed to en-US so that
 * group separators, decimal points and the dollar sign are predictable. Some results are not
 * strings: values a column cannot format come back unchanged, and null values can come back as
 * numbers, so the asserts also compare against doubles, decimals and ints.
 */
using System.Globalization;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>The rules by which the columns turn a value into the text a cell shows.</summary>
public class ConverterTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every test; without it, the
    /// expected texts would depend on the machine's culture.
    /// </summary>
    public ConverterTests() => CultureInfo.CurrentCulture = new CultureInfo("en-US");

    [Fact]
    public void CurrencyColumnFormatsWithSymbolAndNullValue()
    {
        var column = new DataGridCurrencyColumn { MappingName = "Price" };
        Assert.Equal("$1,234.50", column.GetFormattedValue(1234.5));
        Assert.Equal("$7.00", column.GetFormattedValue(7));
        // A value that is not a number comes back unchanged.
        Assert.Equal("abc", column.GetFormattedValue("abc"));
        Assert.Null(column.GetFormattedValue(null!));

        column.AllowNullValue = true;
        column.NullValue = "5";
        // NullValue is given as text but comes back as a double.
        Assert.Equal(5d, column.GetFormattedValue(null!));

        column.CurrencySymbol = "€";
        Assert.Equal("€1,234.50", column.GetFormattedValue(1234.5m));
    }

    [Fact]
    public void PercentColumnScalesUnlessInDecimalMode()
    {
        var column = new DataGridPercentColumn { MappingName = "Discount" };
        // 0.25 is scaled by 100 and shown with two decimals.
        Assert.Equal("25.00%", column.GetFormattedValue(0.25));
        Assert.Null(column.GetFormattedValue(null!));

        column.PercentEditMode = DataGridPercentEditMode.DecimalMode;
        // In DecimalMode the value is shown as it is, with no scaling.
        Assert.Equal("0.25%", column.GetFormattedValue(0.25));

        column.AllowNullValue = true;
        column.NullValue = "3";
        // Here the null value comes back as a decimal, not as the double the currency column
        // gives.
        Assert.Equal(3m, column.GetFormattedValue(null!));
    }

    [Fact]
    public void TimePickerColumnParsesAndClampsToItsRange()
    {
        var column = new DataGridTimePickerColumn { MappingName = "Duration", Minimum = TimeSpan.FromHours(1), Maximum = TimeSpan.FromHours(12) };
        Assert.Equal("10:30:00", column.GetFormattedValue("10:30"));
        // Five minutes is below Minimum, so one hour is shown; the 20 hours below is likewise cut
        // to the 12 hour Maximum.
        Assert.Equal("01:00:00", column.GetFormattedValue(TimeSpan.FromMinutes(5)));
        Assert.Equal("12:00:00", column.GetFormattedValue(TimeSpan.FromHours(20)));
        // Without AllowNull, a null value shows Minimum.
        Assert.Equal("01:00:00", column.GetFormattedValue(null!));

        column.AllowNull = true;
        Assert.Null(column.GetFormattedValue(null!));
        column.NullValue = "none";
        Assert.Equal("none", column.GetFormattedValue(null!));
    }

    [Fact]
    public void NumericAndComboBoxColumnsFormatTheirValues()
    {
        var numeric = new DataGridNumericColumn { MappingName = "Price" };
        Assert.Equal("1,234.50", numeric.GetFormattedValue(1234.5));
        numeric.Format = "N0";
        // N0 rounds, so 1234.6 becomes 1,235.
        Assert.Equal("1,235", numeric.GetFormattedValue(1234.6));

        var combo = new DataGridComboBoxColumn
        {
            MappingName = "CategoryId",
            ItemsSource = new[] { new Category(1, "Beverages"), new Category(2, "Condiments") },
            ValueMemberPath = "Id",
            DisplayMemberPath = "Name",
        };
        Assert.Equal("Condiments", combo.GetFormattedValue(2));
        // No item has Id 9, so the raw int comes back instead of text.
        Assert.Equal(9, combo.GetFormattedValue(9));
    }

    [Fact]
    public void MultiBindingJoinsItsValuesOrUsesTheColumnConverterForOne()
    {
        var column = new DataGridTextColumn { MappingName = "First" };
        var converter = new MultiColumnValueConverter(column);
        // Non-null values are joined with one space, and the null between them is skipped.
        Assert.Equal("John Doe", converter.Convert(new object[] { "John", null!, "Doe" }, typeof(string), null!, CultureInfo.CurrentCulture));

        var currency = new DataGridCurrencyColumn { MappingName = "Price" };
        // With a single value, the column's own formatting is applied, so the currency symbol and
        // two decimals appear.
        Assert.Equal("$2.50", new MultiColumnValueConverter(currency).Convert(new object[] { 2.5 }, typeof(string), null!, CultureInfo.CurrentCulture));
    }

    private record Category(int Id, string Name);
}
