/*
 * Checks the search toolbar that the grid shows when AllowSearching is on. Typing marks matching
 * cells, and the toolbar's effects views act as buttons that move between matches, clear the
 * search and open an options popup. The popup's check boxes and radio buttons change how records
 * are filtered and how text matches. The toolbar is found in the visual tree after the first
 * layout, and the tests pick its buttons by their position in that tree.
 */
using System.Reflection;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.Popup;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Searching from the search toolbar: typing, moving between matches, options and clearing.</summary>
public class SearchTests
{
    /// <summary>
    /// Buttons come back in visual tree order; the tests use 0 as previous, 1 as next, 2 as clear
    /// and 3 as options.
    /// </summary>
    private static (SfDataGrid Grid, Entry Entry, List<SfEffectsView> Buttons) CreateGrid()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.AllowSearching = true;
        grid.Layout();
        var toolbar = grid.GetVisualTreeDescendants().OfType<DataGridSearchToolbarView>().Single();
        var buttons = toolbar.GetVisualTreeDescendants().OfType<SfEffectsView>().ToList();
        return (grid, toolbar.GetVisualTreeDescendants().OfType<Entry>().Single(), buttons);
    }

    /// <summary>
    /// Lists the display text of every cell flagged as a search match, leaving out cells with a
    /// negative column index.
    /// </summary>
    private static List<string?> Marked(SfDataGrid grid) => grid.Layout().Rows().SelectMany(r => r.VisibleColumns)
        .Where(c => c.ColumnIndex >= 0 && c.ColumnElement.IsSearchMatch).Select(c => c.FormattedCellValue).ToList();

    [Fact]
    public void TypingMarksMatchesAndTheArrowsMoveBetweenThem()
    {
        var (grid, entry, buttons) = CreateGrid();
        // The toolbar is 54 high, so the header row starts at y 54 in grid coordinates.
        Assert.Equal(54, grid.Rows()[0].RowElement.Frame.Y + grid.scroller.Frame.Y);
        Assert.Equal("Search", entry.Placeholder);

        entry.Text = "ch";
        // By default case is ignored, so "ch" marks both Chai and Chang.
        Assert.Equal(new[] { "Chai", "Chang" }, Marked(grid));

        buttons[1].RaiseTouchUp();
        // The first press of next makes the first match the current cell.
        Assert.Equal(new GridCommon.ScrollAxis.RowColumnIndex(1, 0), grid.CurrentCell);
        buttons[1].RaiseTouchUp();
        Assert.Equal(2, grid.CurrentCell.RowIndex);
        buttons[0].RaiseTouchUp();
        Assert.Equal(1, grid.CurrentCell.RowIndex);

        buttons[2].RaiseTouchUp();
        Assert.Equal(string.Empty, entry.Text);
        Assert.Empty(Marked(grid));
    }

    [Fact]
    public void OptionsFilterAndChangeHowTextMatches()
    {
        var (grid, entry, buttons) = CreateGrid();
        buttons[3].RaiseTouchUp();
        // Reads the options popup from a private field of the toolbar by reflection, then finds
        // the option controls inside its content.
        var popup = (SfPopup)typeof(DataGridSearchToolbarView).GetField("_settingsPopup", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(grid.searchView)!;
        Assert.True(popup.IsOpen);
        var options = popup.Content!.GetVisualTreeDescendants();
        var checkBoxes = options.OfType<SfCheckBox>().ToList();
        var radios = options.OfType<SfRadioButton>().ToList();

        entry.Text = "a";
        checkBoxes[1].IsChecked = true;
        // With the second check box on, records without a match are filtered out, which leaves
        // three.
        Assert.Equal(new[] { "Chai", "Chang", "Aniseed Syrup" }, grid.FirstTexts());

        radios[1].IsChecked = true;
        // The second radio button changes how text matches, which leaves only Aniseed Syrup for
        // "a".
        Assert.Equal(new[] { "Aniseed Syrup" }, grid.FirstTexts());
        entry.Text = "A";
        checkBoxes[0].IsChecked = true;
        Assert.Equal(new[] { "Aniseed Syrup" }, grid.FirstTexts());
        entry.Text = "a";
        // Once the first check box is on, "A" and "a" give different results, so matching is case
        // sensitive.
        Assert.Empty(grid.FirstTexts());

        grid.DefaultStyle.SearchBarTextColor = Colors.Orange;
        Assert.Equal(Colors.Orange, entry.TextColor);
        grid.AllowSearching = false;
        // Turning searching off drops the filter, so all five records show again.
        Assert.Equal(5, grid.FirstTexts().Count);
    }

    [Fact]
    public void TheToolbarIs54HighAboveTheRowsAndTheResizingLineIsAtTheRowsEdge()
    {
        var (grid, _, _) = CreateGrid();
        grid.ShowRowHeader = true;
        grid.AllowResizingRows = true;
        grid.Layout();
        // The toolbar sits at the top of the grid at full width.
        Assert.Equal(new Rect(0, 0, 800, 54), grid.searchView!.Frame);

        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(15, 54 + 55 + 45), GestureStatus.Started));
        Assert.True(grid.CanDrawRowResizingIndicator);
        // The press is 2 above the bottom edge of the first record row, at 54 + 55 + 47, and the
        // indicator is drawn on that edge.
        Assert.Equal(54 + 55 + 47, grid.RowResizingIndicatorPosition);
    }
}
