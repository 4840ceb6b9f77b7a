/*
 * Checks that a multi row view definition of two rows by three columns places each column's cell
 * by its Row, Column, RowSpan and ColumnSpan, and shifts the cells by the indent column when the
 * grid is grouped. It also checks that a column placed outside the definition makes layout throw.
 */
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Records laid out over several rows by a multi row view definition.</summary>
public class MultiRowViewTests
{
    [Fact]
    public void DefinitionLaysCellsOutInItsGrid()
    {
        var grid = GridHost.Create();
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.ColumnWidthMode = ColumnWidthMode.Fill;
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", ColumnSpan = 2 });
        grid.Columns.Add(new DataGridCurrencyColumn { MappingName = "Price", Column = 2, RowSpan = 2 });
        grid.Columns.Add(new DataGridPercentColumn { MappingName = "Discount", Row = 1 });
        grid.ItemsSource = GridHost.Products();
        grid.Layout(400, 600);
        // Set after a first layout, so the test covers switching a grid that is already laid out
        // into the multi row view.
        grid.MultiRowViewDefinition = new DataGridMultiRowViewDefinition(2, 3);

        var rows = grid.Layout(400, 600).Rows();
        Assert.IsType<DataGridMultiRowHeaderView>(rows[0].RowElement);
        var record = Assert.IsType<DataGridMultiRowView>(rows[1].RowElement);
        // Two definition rows of 47 each make a record row 94 high.
        Assert.Equal(94, record.Frame.Height);
        var frames = rows[1].VisibleColumns.OrderBy(c => c.ColumnIndex).Select(c => c.ColumnElement.Frame).ToList();
        // The grid is 400 wide and the definition has three equal columns of 400/3; Name spans two
        // of them, so it is 800/3 wide.
        Assert.Equal(new Rect(0, 0, 800 / 3d, 47), frames[0]);
        Assert.Equal(new Rect(800 / 3d, 0, 400 / 3d, 94), frames[1]);
        Assert.Equal(new Rect(0, 47, 400 / 3d, 47), frames[2]);
        Assert.Equal(new[] { "Chai", "$1,234.50", "25.00%" }, rows[1].Texts());

        grid.IndentColumnWidth = 40;
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Name" });
        var grouped = grid.Layout(400, 600).Rows().First(r => r.RowType == RowType.DefaultRow);
        var groupedFrames = grouped.VisibleColumns.Where(c => c.ColumnIndex > 0).OrderBy(c => c.ColumnIndex).Select(c => c.ColumnElement.Frame).ToList();
        // Grouping adds a 40-wide indent, which leaves 360 to split into three columns of 120;
        // Name spans 240 and starts at x 40.
        Assert.Equal(new[] { new Rect(40, 0, 240, 47), new Rect(280, 0, 120, 94), new Rect(40, 47, 120, 47) }, groupedFrames);

        // Row 2 lies outside a two-row definition, so the next layout throws.
        grid.Columns[2].Row = 2;
        Assert.Throws<InvalidOperationException>(() => grid.Layout(400, 600));
    }
}
