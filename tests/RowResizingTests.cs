/*
 * Drives row resizing from the row header, through the grid's long press listener and its pan
 * gesture controller. It then checks the RowResizing event states, the position of the resizing
 * indicator line and the row heights after layout. The long press picks the row edge from its
 * point and the pan supplies the distance, so every drag here runs in the same order as
 * LongPressAndPan.
 */
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Resizing rows from the row header with a long press and a pan.</summary>
public class RowResizingTests
{
    /// <summary>
    /// Turns the row header on so that there is a strip at the left to press, and lays the grid out
    /// once so the rows exist before any gesture.
    /// </summary>
    private static SfDataGrid CreateGrid(bool allowResizing = true)
    {
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.AllowResizingRows = allowResizing;
        grid.ItemsSource = GridHost.Products();
        grid.Layout();
        return grid;
    }

    /// <summary>Plays the platform: a long press at a point, a pan down by a distance, and the release.</summary>
    internal static void LongPressAndPan(SfDataGrid grid, Point point, double totalY)
    {
        // The calls must follow the order a platform would use: long press Started, pan started,
        // one pan by totalY, pan completed, then long press Completed.
        var pan = (IPanGestureController)grid.GestureRecognizers.OfType<PanGestureRecognizer>().Single();
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(point, GestureStatus.Started));
        pan.SendPanStarted(grid, 1);
        pan.SendPan(grid, 0, totalY, 1);
        pan.SendPanCompleted(grid, 1);
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(point, GestureStatus.Completed));
    }

    [Fact]
    public void DraggingTheRowHeaderEdgeResizesTheRowOnRelease()
    {
        var grid = CreateGrid();
        var rows = grid.Rows();
        // The row header cell is 30 wide, so the data columns start at x 30.
        Assert.Equal(new Rect(0, 0, 30, 47), rows[1].VisibleColumns.Single(c => c.ColumnIndex == 0).ColumnElement.Frame);
        Assert.Equal(30, rows[1].VisibleColumns.Single(c => c.ColumnIndex == 1).ColumnElement.Frame.X);

        var states = new List<(DataGridProgressState State, double Height)>();
        grid.RowResizing += (s, e) => states.Add((e.ResizingState, e.NewValue));
        // y 100 lies just above the bottom edge of the first record row, which spans 55 to 102.
        LongPressAndPan(grid, new Point(15, 100), 20);

        // One event is raised per state; NewValue becomes 47 + 20 = 67 once the pan moves.
        Assert.Equal(new[] { (DataGridProgressState.Starting, 47d), (DataGridProgressState.Progressing, 67d), (DataGridProgressState.Completed, 67d) }, states);
        Assert.Equal(67, grid.Layout().Rows()[1].RowElement.Frame.Height);
        // The second record row starts directly below the resized first one.
        Assert.Equal(55 + 67, grid.Rows()[2].RowElement.Frame.Y);
    }

    [Fact]
    public void CancellingOrDisallowingKeepsTheHeight()
    {
        var grid = CreateGrid();
        // Cancelling only the Starting event stops the whole resize.
        grid.RowResizing += (s, e) => e.Cancel = e.ResizingState == DataGridProgressState.Starting;
        LongPressAndPan(grid, new Point(15, 100), 20);
        Assert.Equal(47, grid.Layout().Rows()[1].RowElement.Frame.Height);

        var disallowed = CreateGrid(allowResizing: false);
        LongPressAndPan(disallowed, new Point(15, 100), 20);
        Assert.Equal(47, disallowed.Layout().Rows()[1].RowElement.Frame.Height);
    }

    [Fact]
    public void PressingTheTopEdgeResizesTheRowAboveAndReportsItsRecord()
    {
        var grid = CreateGrid();
        var records = new List<string>();
        grid.RowResizing += (s, e) => records.Add(((Product)e.RowData!).Name);
        // y 104 lies just below the 102 boundary, but the first row is still the one resized, and
        // every event reports its record, Chai.
        LongPressAndPan(grid, new Point(15, 104), 20);

        Assert.Equal(67, grid.Layout().Rows()[1].RowElement.Frame.Height);
        Assert.Equal(new[] { "Chai", "Chai", "Chai" }, records);
    }

    [Fact]
    public void OnAGridWithPaddingTheRowsSitInsideItAndThePressedRowResizes()
    {
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.AllowResizingRows = true;
        grid.Padding = new Thickness(0, 10, 0, 0);
        grid.ItemsSource = GridHost.Products();
        // The top padding of 10 moves the scroller down and shortens it to 590.
        Assert.Equal(new Rect(0, 10, 800, 590), grid.Layout().scroller.Frame);

        var lines = new List<double>();
        grid.RowResizing += (s, e) => lines.Add(grid.RowResizingIndicatorPosition);
        // The point is 3 above the bottom edge of the second record row, moved down by the
        // padding; a pan of 25 makes that row 72 high.
        LongPressAndPan(grid, new Point(15, 10 + 55 + 2 * 47 - 3), 25);
        Assert.Equal(72, grid.Layout().Rows()[2].RowElement.Frame.Height);
        // The indicator is placed at the moved edge in grid coordinates, with the padding
        // included.
        Assert.Equal(10 + 55 + 2 * 47 + 25, lines[^1]);
    }

    [Fact]
    public void ARowScrolledOutOfViewDuringTheDragIsResizedOnRelease()
    {
        // A 150-high view shows only a few rows, so scrolling by 100 during the drag moves the
        // first record row out of view.
        var grid = CreateGrid().Layout(800, 150);
        var completed = new List<double>();
        grid.RowResizing += (s, e) => { if (e.ResizingState == DataGridProgressState.Completed) completed.Add(e.NewValue); };

        var pan = (IPanGestureController)grid.GestureRecognizers.OfType<PanGestureRecognizer>().Single();
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(15, 100), GestureStatus.Started));
        pan.SendPanStarted(grid, 1);
        pan.SendPan(grid, 0, 20, 1);
        grid.scroller.SetScrolledPosition(0, 100);
        grid.Layout(800, 150);
        pan.SendPan(grid, 0, 30, 1);
        pan.SendPanCompleted(grid, 1);
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(15, 100), GestureStatus.Completed));

        // The Completed event is raised once and reports 67, not 47 + 30 from the later pan.
        Assert.Equal(new[] { 67d }, completed);
        // The indicator is no longer drawn after the release.
        Assert.False(grid.CanDrawRowResizingIndicator);
        grid.scroller.SetScrolledPosition(0, 0);
        // Scrolling back shows the row at its new height.
        Assert.Equal(67, grid.Layout(800, 150).Rows()[1].RowElement.Frame.Height);
    }
}
