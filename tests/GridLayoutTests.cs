/*
 * Checks how a laid-out grid generates columns, sizes them under the width modes, realises only
 * the rows that fit the 800 by 600 layout and keeps scroll offsets in range. It also checks that
 * style and grid-line settings reach rows, cells and the context menu. Each test builds a grid
 * through GridHost, changes properties, lays the grid out again and reads the realised rows and
 * cells. Expected numbers follow from a 55-high header, 47-high record rows and 100-wide columns.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Columns, widths, row realisation and style of a laid-out grid.</summary>
public class GridLayoutTests
{
    [Fact]
    public void ColumnsAreGeneratedForPropertiesNoGivenColumnMaps()
    {
        var grid = GridHost.Create();
        grid.Columns.Add(new DataGridCurrencyColumn { MappingName = "Price" });
        grid.ItemsSource = GridHost.Products();

        // Given columns keep their place first. Generation appends the unmapped Product properties
        // in declaration order and skips Price, which is already mapped.
        Assert.Equal(new[] { "Price", "Name", "Discount", "Duration" }, grid.Columns.Select(c => c.MappingName));
        Assert.IsType<DataGridNumericColumn>(grid.Columns["Discount"]);
        Assert.IsType<DataGridTimePickerColumn>(grid.Columns["Duration"]);
        // The generated Discount column is numeric, not percent, so 0.25 shows as 0.25.
        Assert.Equal(new[] { "$1,234.50", "Chai", "0.25", "10:30:00" }, grid.Layout().Rows()[1].Texts());

        // The new source has only Id. The Price column stays though nothing maps it, and its cell
        // text is null.
        grid.ItemsSource = new[] { new { Id = 7 } };
        Assert.Equal(new[] { "Price", "Id" }, grid.Columns.Select(c => c.MappingName));
        Assert.Equal(new[] { null, "7" }, grid.Layout().Rows()[1].Texts());

        var manual = GridHost.Create();
        manual.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        manual.ItemsSource = GridHost.Products();
        // With generation off, ItemsSource adds no columns.
        Assert.Empty(manual.Columns);
    }

    [Fact]
    public void FillSharesTheWidthLeftByFixedColumns()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.Layout();
        // Four generated columns at the 100 default width.
        Assert.All(grid.Columns, c => Assert.Equal(100, c.ActualWidth));

        grid.ColumnWidthMode = ColumnWidthMode.Fill;
        grid.Columns["Name"]!.Width = 200;
        grid.Layout();
        // Fill over 800: Name fixed at 200 leaves 600 for the other three columns, 200 each.
        Assert.Equal(new[] { 200d, 200, 200, 200 }, grid.Columns.Select(c => c.ActualWidth));

        grid.Columns["Price"]!.Visible = false;
        grid.Layout();
        // Hidden Price takes 0, so the 600 left splits between Discount and Duration at 300 each.
        // Column 3 then starts at 200 + 0 + 300 = 500.
        Assert.Equal(new[] { 200d, 0, 300, 300 }, grid.Columns.Select(c => c.ActualWidth));
        Assert.Equal(new Rect(500, 0, 300, 47), grid.Rows()[1].VisibleColumns.Single(c => c.ColumnIndex == 3).ColumnElement.Frame);
    }

    [Fact]
    public void WidthModesFitTheHeaderAndTheTextsTheRecordsShow()
    {
        // The text measurer gives 0.55 of the 14 font size a character; the cell padding adds 16.
        var grid = GridHost.Create();
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(new DataGridCheckBoxSelectorColumn());
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", HeaderText = "Product", ColumnWidthMode = ColumnWidthMode.FitByCell });
        grid.Columns.Add(new DataGridCurrencyColumn { MappingName = "Price", HeaderText = "Unit price in dollars", ColumnWidthMode = ColumnWidthMode.FitByHeader });
        grid.Columns.Add(new DataGridPercentColumn { MappingName = "Discount", HeaderText = "Off", ColumnWidthMode = ColumnWidthMode.FitByHeaderAndCell });
        grid.Columns.Add(new DataGridTimePickerColumn { MappingName = "Duration", Width = 60, ColumnWidthMode = ColumnWidthMode.FitByCell });
        grid.ItemsSource = GridHost.Products();
        grid.Layout();
        // Each character is 0.55 × 14 = 7.7 wide. The selector column is 40. Name fits its longest
        // cell, Aniseed Syrup: 13 × 7.7 + 16 = 116.1. Price fits its 21-character header: 21 × 7.7
        // + 16 = 177.7. Discount fits the longer of Off and texts such as 25.00%: 6 × 7.7 + 16 =
        // 62.2. Duration keeps its explicit 60 despite FitByCell.
        Assert.Equal(new[] { 40, 116.1, 177.7, 62.2, 60 }, grid.Columns.Select(c => Math.Round(c.ActualWidth, 1)));

        grid.Columns[3].ColumnWidthMode = ColumnWidthMode.FitByHeader;
        grid.Columns[4].Width = double.NaN;
        grid.Columns[4].ColumnWidthMode = ColumnWidthMode.None;
        grid.ColumnWidthMode = ColumnWidthMode.FitWithHeaderAndLastRow;
        grid.Layout();
        // Duration, with its width cleared and no column mode, falls to the grid-level mode and
        // gets 366.2. That is exactly the width left: 800 − (40 + 116.1 + 177.7 + 100).
        Assert.Equal(new[] { 40, 116.1, 177.7, 100, 366.2 }, grid.Columns.Select(c => Math.Round(c.ActualWidth, 1)));
    }

    [Fact]
    public void OnlyTheRowsThatFitAreRealisedAndRowHeightsApply()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = Enumerable.Range(0, 100).Select(i => new { Id = i }).ToList();
        var rows = grid.Layout().Rows();
        // Below the 55 header, 545 / 47 ≈ 11.6, so records 0 to 11 are realised; twelve records
        // plus the header make 13 rows.
        Assert.Equal(13, rows.Count);
        Assert.Equal("11", rows[^1].Texts()[0]);

        grid.RowHeight = 100;
        grid.HeaderRowHeight = 45;
        rows = grid.Layout().Rows();
        // Under a 45 header, (600 − 45) / 100 = 5.55 gives six records plus the header, 7 rows.
        // Record 1 starts at 45 + 100 = 145.
        Assert.Equal(7, rows.Count);
        Assert.Equal(new Rect(0, 145, 800, 100), rows[2].RowElement.Frame);
        // Fewer rows fit now, and the count of row views stays at most the 13 of the first layout.
        Assert.True(grid.GetVisualTreeDescendants().OfType<DataGridRow>().Count() <= 13);
    }

    [Fact]
    public void ChangesMadeWhileScrolledDownKeepTheOffsetInRange()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = Enumerable.Range(0, 200).Select(i => new { Id = i }).ToList();
        grid.Key(KeyboardKey.End, ctrl: true);
        Assert.Equal("199", grid.FirstTexts()[^1]);

        // Shrinking rows to 20 while at the bottom gives 545 / 20 = 27.25, so 28 records show.
        // Record 199 must still be the last one, so the offset stays within the shorter content.
        grid.RowHeight = 20;
        Assert.Equal("199", grid.FirstTexts()[^1]);
        Assert.Equal(28, grid.FirstTexts().Count);

        // Five records fit without scrolling, so all five show from the top.
        grid.ItemsSource = Enumerable.Range(0, 5).Select(i => new { Id = i }).ToList();
        Assert.Equal(new[] { "0", "1", "2", "3", "4" }, grid.FirstTexts());
    }

    [Fact]
    public void ScrollingTheScrollViewShowsTheRowsAndColumnsAtItsOffsets()
    {
        var grid = GridHost.Create();
        grid.DefaultColumnWidth = 300;
        grid.ItemsSource = Enumerable.Range(0, 200).Select(i => new Product("P" + i, i, 0, TimeSpan.Zero)).ToList();
        var scroller = grid.Layout().GetVisualTreeDescendants().OfType<ScrollView>().Single();
        // The content is four 300-wide columns by the header plus 200 rows of 47: 1200 by 9455.
        Assert.Equal(new Size(1200, 55 + 200 * 47), scroller.ContentSize);

        // Half the scrollable 8855 is 4427.5. Records start at content y 55 + 47i, so the view
        // from 4482.5 to 5027.5 shows records 94 to 105.
        scroller.SetScrolledPosition(0, (scroller.ContentSize.Height - 600) / 2);
        var names = grid.FirstTexts();
        Assert.Equal(("P94", "P105"), (names[0], names[^1]));
        // The header stays first though the view is scrolled.
        Assert.Equal(RowType.HeaderRow, grid.Rows()[0].RowType);

        // Scrolled fully right by 400 and down to the end, Name is out of view and the last row's
        // bottom meets the 600 view bottom.
        scroller.SetScrolledPosition(scroller.ContentSize.Width - 800, scroller.ContentSize.Height - 600);
        var rows = grid.Layout().Rows();
        Assert.Equal(new[] { "Price", "Discount", "Duration" }, rows[0].Texts());
        // Price is now the first visible column, with two decimals, and records 188 to 199 fill
        // the view.
        Assert.Equal(new[] { "188.00", "199.00" }, new[] { rows[1].Texts()[0], rows[^1].Texts()[0] });
        Assert.Equal(600, rows[^1].RowElement.Frame.Bottom - scroller.ScrollY, 3);

        // After a tap, Ctrl+Home returns both offsets to 0.
        grid.Tap(50, 300);
        grid.Key(KeyboardKey.Home, ctrl: true);
        Assert.Equal((0d, 0d), (scroller.ScrollX, scroller.ScrollY));
        Assert.Equal("P0", grid.FirstTexts()[0]);
    }

    [Fact]
    public void ThePlatformsMeasureOfTheScrollViewRealisesOnlyTheRowsInViewAndKeepsTheHeaderFrozen()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = Enumerable.Range(0, 200).Select(i => new { Id = i }).ToList();
        grid.Layout();
        // Measuring the scroll view through the cross-platform interface reports the whole
        // content: 800 by 55 + 200 × 47.
        Assert.Equal(new Size(800, 55 + 200 * 47), ((ICrossPlatformLayout)grid.scroller).CrossPlatformMeasure(800, 600));
        // Scrolling 235, exactly five rows of 47, then measuring again realises from record 5,
        // still with 13 row views. The header is placed at the scroll offset, which keeps it on
        // top.
        grid.scroller.SetScrolledPosition(0, 235);
        ((ICrossPlatformLayout)grid.scroller).CrossPlatformMeasure(800, 600);
        var rows = grid.Layout().Rows();
        Assert.Equal(13, grid.GetVisualTreeDescendants().OfType<DataGridRow>().Count());
        Assert.Equal((RowType.HeaderRow, 235d), (rows[0].RowType, rows[0].RowElement.Frame.Y));
        Assert.Equal("5", grid.FirstTexts()[0]);
    }

    [Fact]
    public void KeysScrollOnlyTheAxesTheScrollOrientationScrolls()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = Enumerable.Range(0, 200).Select(i => new { Id = i }).ToList();
        // With ScrollOrientation Neither, Ctrl+End moves no offset. Record 11 stays the last in
        // view, at its unscrolled frame 55 + 11 × 47.
        grid.ScrollOrientation = ScrollOrientation.Neither;
        grid.Key(KeyboardKey.End, ctrl: true);
        var rows = grid.Layout().Rows();
        Assert.Equal("11", rows[^1].Texts()[0]);
        Assert.Equal(new Rect(0, 55 + 11 * 47, 800, 47), rows[^1].RowElement.Frame);
    }

    [Fact]
    public void ItemsSourceChangesRebuildTheRows()
    {
        var grid = GridHost.Create();
        grid.Layout();
        // With no ItemsSource, only the header row is realised.
        Assert.Single(grid.Rows());

        grid.ItemsSource = GridHost.Products();
        Assert.Equal(6, grid.Layout().Rows().Count);

        // Two records, reversed, show Chang before Chai.
        grid.ItemsSource = GridHost.Products().Take(2).Reverse().ToList();
        var rows = grid.Layout().Rows();
        Assert.Equal(new[] { "Chang", "Chai" }, rows.Skip(1).Select(r => r.Texts()[0]));

        // Clearing ItemsSource leaves only the header row.
        grid.ItemsSource = null;
        Assert.Equal(RowType.HeaderRow, grid.Layout().Rows().Single().RowType);
    }

    [Fact]
    public void StyleAndGridLinesReachRowsAndCells()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        var rows = grid.Layout().Rows();
        var cell = rows[1].VisibleColumns[0].ColumnElement;
        // By default, grid lines draw only the bottom edge of a cell.
        Assert.Equal(new Thickness(0, 0, 0, 1), cell.GridLineThickness);

        // A new DefaultStyle and Both grid lines update cells that are already realised. rows[2]
        // is record 1 and shows the alternate background, while rows[1], record 0, does not.
        grid.DefaultStyle = new DataGridStyle { RowTextColor = Colors.Red, HeaderRowBackground = Brush.Blue, AlternateRowBackground = Brush.Gray, RowFontSize = 20 };
        grid.GridLinesVisibility = GridLinesVisibility.Both;
        Assert.Equal(Colors.Red, cell.TextColor);
        Assert.Equal(20, cell.FontSize);
        Assert.Equal(new Thickness(0, 0, 1, 1), cell.GridLineThickness);
        Assert.Equal(Brush.Blue, rows[0].RowElement.Background);
        Assert.Equal(Brush.Gray, rows[2].RowElement.Background);
        Assert.NotEqual(Brush.Gray, rows[1].RowElement.Background);
    }

    [Fact]
    public void EditsToTheStyleInUseReachTheRowsCellsAndContextMenu()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.RecordContextMenu = new MenuItemCollection { new Syncfusion.Maui.DataGrid.MenuItem { Text = "Copy" } };
        var rows = grid.Layout().Rows();
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(50, 80), GestureStatus.Started));
        var cell = rows[1].VisibleColumns[0].ColumnElement;

        // Edits to the properties of the style in use reach realised rows and cells without
        // assigning a new style; a stroke thickness of 2 widens the bottom line.
        var style = grid.DefaultStyle;
        style.RowTextColor = Colors.Green;
        style.RowFontSize = 18;
        style.GridLineColor = Colors.Red;
        style.GridLineStrokeThickness = 2;
        style.RowBackground = Brush.Yellow;
        style.HeaderRowBackground = Brush.Blue;
        style.ContextMenuTextColor = Colors.Orange;
        Assert.Equal(Colors.Green, cell.TextColor);
        Assert.Equal(18, cell.FontSize);
        Assert.Equal(Colors.Red, cell.GridLineColor);
        Assert.Equal(new Thickness(0, 0, 0, 2), cell.GridLineThickness);
        Assert.Equal(Brush.Yellow, rows[1].RowElement.Background);
        Assert.Equal(Brush.Blue, rows[0].RowElement.Background);

        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(50, 80), GestureStatus.Started));
        var label = grid.contextMenuPresenter!.Popup!.Content!.GetVisualTreeDescendants().OfType<Label>().Single();
        Assert.Equal(Colors.Orange, label.TextColor);
    }

    [Fact]
    public void ViewLoadingColumnsAndSelectorColumnShowViews()
    {
        var grid = GridHost.Create();
        var products = GridHost.Products();
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(new DataGridCheckBoxSelectorColumn());
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", LoadUIView = true });
        // The binding combines Name, a property the records lack, and Price; the shown text is
        // Chang 19.
        var multi = new MultiBinding { Bindings = { new Binding("Name"), new Binding("Missing"), new Binding("Price") } };
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", DisplayBinding = multi, LoadUIView = true });
        grid.ItemsSource = products;
        grid.SelectionMode = DataGridSelectionMode.Single;
        // Selecting Chang, record 1 in row 2, checks only that row's selector box.
        grid.SelectedRow = products[1];

        var rows = grid.Layout().Rows();
        var cells = rows[2].VisibleColumns.OrderBy(c => c.ColumnIndex).Select(c => c.ColumnElement).ToList();
        Assert.True(Assert.IsType<CheckBox>(cells[0].Content).IsChecked);
        Assert.False(Assert.IsType<CheckBox>(rows[1].VisibleColumns.Single(c => c.ColumnIndex == 0).ColumnElement.Content).IsChecked);
        Assert.Equal("Chang", Assert.IsType<SfDataGridLabel>(cells[1].Content).Text);
        Assert.Equal("Chang 19", ((Label)cells[2].Content!).Text);

        // Changing MappingName rebinds the label already realised, which then shows Chang's price
        // 19.
        grid.Columns[1].MappingName = "Price";
        Assert.Equal("19", ((Label)cells[1].Content!).Text);
    }

    public record Shipment(double Share, int CategoryId, TimeSpan Time);

    [Fact]
    public void ViewLoadingLabelsShowTheTextsTheDrawnCellsShow()
    {
        var grid = GridHost.Create();
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(new DataGridPercentColumn { MappingName = "Share", LoadUIView = true });
        grid.Columns.Add(new DataGridComboBoxColumn
        {
            MappingName = "CategoryId",
            ItemsSource = new[] { new EditingTests.Category(1, "Beverages"), new EditingTests.Category(2, "Condiments") },
            ValueMemberPath = "Id",
            DisplayMemberPath = "Title",
            LoadUIView = true,
        });
        // The hh\:mm format shows 9:05:03 as 09:05.
        grid.Columns.Add(new DataGridTimePickerColumn { MappingName = "Time", Format = "hh\\:mm", LoadUIView = true });
        grid.ItemsSource = new[] { new Shipment(0.25, 1, new TimeSpan(9, 5, 3)), new Shipment(0.1, 2, new TimeSpan(1, 0, 0)) };

        var rows = grid.Layout().Rows();
        var labels = rows.Skip(1).Select(row => row.VisibleColumns.OrderBy(c => c.ColumnIndex).Select(c => ((Label)c.ColumnElement.Content!).Text));
        // Labels loaded as views show the same texts as drawn cells: the percent with two
        // decimals, the combo Title for the stored Id, and the time format.
        Assert.Equal(new[] { new[] { "25.00%", "Beverages", "09:05" }, new[] { "10.00%", "Condiments", "01:00" } }, labels);
    }

    [Fact]
    public void RowsAreMatchedToTheirOwnRecordsWhenRecordsAreEqualByValue()
    {
        var chai = new Product("Chai", 18, 0, TimeSpan.Zero);
        // chai and its two `with { }` copies compare equal by value but are distinct objects.
        var records = new List<Product> { chai, chai with { }, chai with { }, new("Tofu", 23, 0, TimeSpan.Zero) };
        var grid = GridHost.Create();
        grid.SelectionMode = DataGridSelectionMode.Single;
        grid.ItemsSource = records;
        // y = 55 + 2 × 47 + 20 hits record 2, the second copy.
        grid.Tap(50, 55 + 2 * 47 + 20);

        var rows = grid.Layout().Rows();
        // Selection resolves to the tapped instance, not to the first equal record.
        Assert.Same(records[2], grid.SelectedRow);
        Assert.Equal(2, grid.SelectedIndex);
        Assert.Equal(new[] { false, false, true, false }, rows.Skip(1).Select(row => row.RowElement.Background == grid.DefaultStyle.SelectionBackground));
        // Record 1 equals the selected one yet shows the alternate background, not the selection
        // background.
        Assert.Equal(grid.DefaultStyle.AlternateRowBackground, rows[2].RowElement.Background);
    }
}
