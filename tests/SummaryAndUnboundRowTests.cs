/*
 * Checks where the grid places table, group and caption summary rows and unbound rows, and what
 * text and size they get. Each test loads the four items from GroupingTests, adds summaries,
 * grouping or unbound rows, lays the grid out again and reads row types, texts, frames or row
 * indexes. Row 0 is the header in every check, so records start at row 1 unless a summary or
 * unbound row comes first.
 */
using Syncfusion.Maui.Data;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Table, group and caption summaries, and unbound rows.</summary>
public class SummaryAndUnboundRowTests
{
    private static SfDataGrid CreateGrid()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GroupingTests.Items();
        grid.Layout();
        return grid;
    }

    /// <summary>
    /// Builds a table summary summing Price. As separate cells it shows the column Format, such as
    /// "Sum 53.0"; with ShowSummaryInRow it shows the Title, where {Total} stands for the column
    /// named Total.
    /// </summary>
    private static DataGridTableSummaryRow PriceSum(SummaryRowPosition position, bool inRow = false) => new()
    {
        Position = position,
        ShowSummaryInRow = inRow,
        Title = "Total {Total:C}",
        SummaryColumns = { new DataGridSummaryColumn { Name = "Total", MappingName = "Price", SummaryType = SummaryType.Sum, Format = "Sum {Sum:N1}" } },
    };

    /// <summary>
    /// Lays the grid out and pairs each row's type with its first non-null cell text, or null when
    /// it has none.
    /// </summary>
    private static List<(RowType Type, string? Text)> Shown(SfDataGrid grid) => grid.Layout().Rows()
        .Select(row => (row.RowType, row.Texts().FirstOrDefault(t => t != null))).ToList();

    [Fact]
    public void TableSummariesShowAboveOrBelowTheRecords()
    {
        var grid = CreateGrid();
        grid.TableSummaryRows.Add(PriceSum(SummaryRowPosition.Top));
        grid.TableSummaryRows.Add(PriceSum(SummaryRowPosition.Bottom, inRow: true));

        // Row 1 is the top summary, its sum in the fourth cell. The bottom summary spans the row
        // with one text; its top is 55 plus five 47-high rows, the top summary and the four
        // records.
        var rows = grid.Layout().Rows();
        Assert.Equal(RowType.TableSummaryRow, rows[1].RowType);
        Assert.Equal(new[] { null, null, null, "Sum 53.0" }, rows[1].Texts());
        Assert.Equal(RowType.TableSummaryCoveredRow, rows[^1].RowType);
        Assert.Equal("Total $53.00", rows[^1].Texts().Single());
        Assert.Equal(new Rect(0, 55 + 47 * 5, 800, 47), rows[^1].RowElement.Frame);

        // Moving the first summary to the bottom returns the first record to row 1 and ends the
        // rows with the cell summary before the covered one.
        grid.TableSummaryRows[0].Position = SummaryRowPosition.Bottom;
        var shown = Shown(grid);
        Assert.Equal((RowType.DefaultRow, "Chai"), shown[1]);
        Assert.Equal(new[] { RowType.TableSummaryRow, RowType.TableSummaryCoveredRow }, shown.TakeLast(2).Select(r => r.Type));

        // With one summary left, the rows are the header, four records and that summary.
        grid.TableSummaryRows.RemoveAt(1);
        Assert.Equal(6, grid.Layout().Rows().Count);
    }

    /// <summary>
    /// Grouped by Category, the first group shows caption, two records, then its count summary at
    /// index 4. A caption summary then adds the group's Price maximum as the caption row's fifth
    /// text.
    /// </summary>
    [Fact]
    public void GroupAndCaptionSummariesSumEachGroup()
    {
        var grid = CreateGrid();
        grid.GroupSummaryRows.Add(new DataGridSummaryRow { SummaryColumns = { new DataGridSummaryColumn { Name = "Count", MappingName = "Name", SummaryType = SummaryType.Count } } });
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        var shown = Shown(grid);
        Assert.Equal((RowType.GroupSummaryRow, "2"), shown[4]);

        grid.CaptionSummaryRow = new DataGridSummaryRow { SummaryColumns = { new DataGridSummaryColumn { Name = "Max", MappingName = "Price", SummaryType = SummaryType.Max } } };
        var caption = grid.Layout().Rows()[1];
        Assert.Equal(RowType.CaptionRow, caption.RowType);
        Assert.Equal(new[] { null, "Category: Beverages - 2 Items", null, null, "19" }, caption.Texts());
    }

    /// <summary>
    /// Unbound rows are placed by Position, not by the order they are added: fixed top and top
    /// above the records, bottom and fixed bottom after them. Their RowIndex values 1, 2, 7 and 8
    /// leave 3 to 6 for the records. Changing Position once a row is added throws
    /// NotSupportedException.
    /// </summary>
    [Fact]
    public void UnboundRowsStandAtTheirPositions()
    {
        var grid = CreateGrid();
        var fixedTop = new DataGridUnboundRow { Position = DataGridUnboundRowPosition.FixedTop };
        var top = new DataGridUnboundRow { Position = DataGridUnboundRowPosition.Top };
        var bottom = new DataGridUnboundRow { Position = DataGridUnboundRowPosition.Bottom };
        var fixedBottom = new DataGridUnboundRow { Position = DataGridUnboundRowPosition.FixedBottom };
        grid.UnboundRows.Add(top);
        grid.UnboundRows.Add(fixedBottom);
        grid.UnboundRows.Add(fixedTop);
        grid.UnboundRows.Add(bottom);

        var rows = grid.Layout().Rows();
        Assert.Equal(new[] { fixedTop, top }, new[] { rows[1].RowData, rows[2].RowData });
        Assert.Equal("Chai", rows[3].Texts()[0]);
        Assert.Equal(new[] { bottom, fixedBottom }, new[] { rows[^2].RowData, rows[^1].RowData });
        Assert.Equal(new[] { 1, 2, 7, 8 }, new[] { fixedTop.RowIndex, top.RowIndex, bottom.RowIndex, fixedBottom.RowIndex });
        Assert.Throws<NotSupportedException>(() => top.Position = DataGridUnboundRowPosition.Bottom);

        // Removing the top row moves the first record up to row 2 and leaves eight rows.
        grid.UnboundRows.Remove(top);
        rows = grid.Layout().Rows();
        Assert.Equal("Chai", rows[2].Texts()[0]);
        Assert.Equal(8, rows.Count);
    }

    /// <summary>
    /// With ShowSummaryInRow, the first caption becomes a covered row showing the Title with its
    /// group's Price sum.
    /// </summary>
    [Fact]
    public void CaptionSummaryInRowShowsTheTitleWithItsValues()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        grid.CaptionSummaryRow = new DataGridSummaryRow { ShowSummaryInRow = true, Title = "Total {Total:C}", SummaryColumns = { new DataGridSummaryColumn { Name = "Total", MappingName = "Price", SummaryType = SummaryType.Sum } } };
        Assert.Equal((RowType.CaptionCoveredRow, "Total $37.00"), Shown(grid)[1]);
    }

    /// <summary>
    /// Clearing unbound rows updates the container's row count at once, before the next layout, to
    /// the header and four records.
    /// </summary>
    [Fact]
    public void ClearingUnboundRowsRemovesTheirLines()
    {
        var grid = CreateGrid();
        grid.UnboundRows.Add(new DataGridUnboundRow { Position = DataGridUnboundRowPosition.FixedBottom });
        grid.UnboundRows.Add(new DataGridUnboundRow { Position = DataGridUnboundRowPosition.Bottom });
        grid.Layout();

        grid.UnboundRows.Clear();
        Assert.Equal(5, grid.VisualContainer.RowCount);
        Assert.Equal(5, grid.Layout().Rows().Count);
    }

    /// <summary>
    /// Drags the first record's row header 20 down, so it becomes 67 high, then checks that a top
    /// summary keeps the 47 default and that the resized height stays with the record rather than
    /// with row 1, both while the summary stands above it and after it is removed.
    /// </summary>
    [Fact]
    public void ATopSummaryGoesAboveTheRecordsAndLeavesTheirHeights()
    {
        var grid = CreateGrid();
        grid.ShowRowHeader = true;
        grid.AllowResizingRows = true;
        RowResizingTests.LongPressAndPan(grid.Layout(), new Point(15, 100), 20);

        grid.TableSummaryRows.Add(PriceSum(SummaryRowPosition.Top));
        var rows = grid.Layout().Rows();
        Assert.Equal((RowType.TableSummaryRow, 47d), (rows[1].RowType, rows[1].RowElement.Frame.Height));
        Assert.Equal(("Chai", 67d), (rows[2].Texts().First(t => t != null), rows[2].RowElement.Frame.Height));

        grid.TableSummaryRows.RemoveAt(0);
        Assert.Equal(67, grid.Layout().Rows()[1].RowElement.Frame.Height);
    }
}
