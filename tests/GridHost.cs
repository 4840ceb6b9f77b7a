using System.Globalization;
using HostStandIns;
using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>A product record for the tests.</summary>
public record Product(string Name, double Price, double Discount, TimeSpan Duration);

/// <summary>Plays the host of a grid: lays it out as a platform would and reads what it shows.</summary>
internal static class GridHost
{
    static GridHost()
    {
        HostDispatcher.Install();
    }

    /// <summary>Five products.</summary>
    internal static List<Product> Products() => new()
    {
        new("Chai", 1234.5, 0.25, new TimeSpan(10, 30, 0)),
        new("Chang", 19, 0.1, new TimeSpan(1, 15, 0)),
        new("Aniseed Syrup", 10, 0, new TimeSpan(0, 45, 30)),
        new("Tofu", 23.25, 0.05, new TimeSpan(2, 0, 0)),
        new("Konbu", 6, 0.3, new TimeSpan(12, 0, 0)),
    };

    /// <summary>Makes a grid in en-US, with the dispatcher stand-in installed; plays the platform
    /// that scrolls the grid's scroll view where the grid asks.</summary>
    internal static SfDataGrid Create()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        var grid = new SfDataGrid();
        grid.scroller.ScrollToRequested += (s, e) => grid.scroller.SetScrolledPosition(e.ScrollX, e.ScrollY);
        return grid;
    }

    /// <summary>Measures and arranges the grid.</summary>
    internal static SfDataGrid Layout(this SfDataGrid grid, double width = 800, double height = 600)
    {
        IView view = grid;
        view.Measure(width, height);
        view.Arrange(new Rect(0, 0, width, height));
        return grid;
    }

    /// <summary>The realised rows in view, top to bottom.</summary>
    internal static List<DataRowBase> Rows(this SfDataGrid grid) =>
        grid.GetVisualTreeDescendants().OfType<DataGridRow>().Where(view => view.IsVisible)
            .Select(view => view.DataRow!).OrderBy(row => row.RowIndex).ToList();

    /// <summary>Plays the platform: lays the grid out, then a press and a release at a point of it.</summary>
    internal static void Tap(this SfDataGrid grid, double x, double y)
    {
        ITouchListener listener = grid.Layout();
        listener.OnTouch(new PointerEventArgs(1, PointerActions.Pressed, new Point(x, y)));
        listener.OnTouch(new PointerEventArgs(1, PointerActions.Released, new Point(x, y)));
    }

    /// <summary>Plays the platform: a key press with the modifier keys held.</summary>
    internal static KeyEventArgs Key(this SfDataGrid grid, KeyboardKey key, bool shift = false, bool ctrl = false)
    {
        var args = new KeyEventArgs(key) { IsShiftKeyPressed = shift, IsCtrlKeyPressed = ctrl };
        ((IKeyboardListener)grid.Layout()).OnKeyDown(args);
        return args;
    }

    /// <summary>The first cell texts of the record rows in view, top to bottom.</summary>
    internal static List<string?> FirstTexts(this SfDataGrid grid) =>
        grid.Layout().Rows().Where(row => row.RowType == RowType.DefaultRow).Select(row => row.Texts().First()).ToList();

    /// <summary>The texts the cells of a row show, left to right.</summary>
    internal static List<string?> Texts(this DataRowBase row) =>
        row.VisibleColumns.Where(column => column.ColumnIndex >= 0).OrderBy(column => column.ColumnIndex)
            .Select(column => column.FormattedCellValue).ToList();
}
