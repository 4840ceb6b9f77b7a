/*
 * Lays out a grid with four explicit columns over the five sample products and checks the header
 * texts, the formatted record texts and the row frames. GridHost.Create sets the culture to en-US,
 * and that culture fixes the currency, percent and time texts asserted.
 */
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

public class DisplayTests
{
    [Fact]
    public void GridShowsHeaderAndFormattedRecords()
    {
        var grid = GridHost.Create();
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", HeaderText = "Product" });
        grid.Columns.Add(new DataGridCurrencyColumn { MappingName = "Price" });
        grid.Columns.Add(new DataGridPercentColumn { MappingName = "Discount" });
        grid.Columns.Add(new DataGridTimePickerColumn { MappingName = "Duration" });
        grid.ItemsSource = GridHost.Products();

        var rows = grid.Layout().Rows();

        // The header row plus five product rows gives six realised rows.
        Assert.Equal(6, rows.Count);
        Assert.Equal(RowType.HeaderRow, rows[0].RowType);
        Assert.Equal(new[] { "Product", "Price", "Discount", "Duration" }, rows[0].Texts());
        Assert.Equal(new[] { "Chai", "$1,234.50", "25.00%", "10:30:00" }, rows[1].Texts());
        Assert.Equal(new[] { "Konbu", "$6.00", "30.00%", "12:00:00" }, rows[5].Texts());
        Assert.Equal(55, rows[0].RowElement.Frame.Height);
        // The first record row starts right below the 55-high header, spans the 800 layout width
        // and is 47 high.
        Assert.Equal(new Rect(0, 55, 800, 47), rows[1].RowElement.Frame);
    }
}
