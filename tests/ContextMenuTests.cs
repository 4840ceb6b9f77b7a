using System.Reflection;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;
using MenuItem = Syncfusion.Maui.DataGrid.MenuItem;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>The context menus opened by a long press on a row.</summary>
public class ContextMenuTests
{
    private static void LongPress(SfDataGrid grid, double x, double y) =>
        ((ILongPressListener)grid.Layout()).OnLongPress(new LongPressEventArgs(new Point(x, y), GestureStatus.Started));

    [Fact]
    public void LongPressOpensTheRowsMenuAndItemsRunTheirCommands()
    {
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.ItemsSource = GridHost.Products();
        object? ran = null;
        var copy = new MenuItem { Text = "Copy", Command = new Command(p => ran = p), CommandParameter = "copy" };
        grid.RecordContextMenu = new MenuItemCollection { copy, new MenuItem { Text = "Hidden", IsVisible = false } };

        LongPress(grid, 20, 20);
        Assert.Null(grid.contextMenuPresenter);

        LongPress(grid, 180, 55 + 47 + 20);
        var popup = grid.contextMenuPresenter!.Popup!;
        Assert.True(popup.IsOpen);
        Assert.Equal(new Point(180, 122), popup.Position);
        var itemViews = popup.Content!.GetVisualTreeDescendants().OfType<Grid>()
            .Where(view => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()).ToList();
        Assert.Equal(new[] { "Copy" }, itemViews.Select(view => view.GetVisualTreeDescendants().OfType<Label>().Single().Text));

        var tap = itemViews[0].GestureRecognizers.OfType<TapGestureRecognizer>().Single();
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(tap, new object?[] { itemViews[0], null });
        Assert.Equal("copy", ran);
    }

    [Fact]
    public void ClosingNamesTheColumnAndCanBeCancelled()
    {
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.ItemsSource = GridHost.Products();
        grid.HeaderContextMenu = new MenuItemCollection { new MenuItem { Text = "Sort" } };
        var closing = new List<ContextMenuClosingEventArgs>();
        grid.ContextMenuClosing += (s, e) =>
        {
            closing.Add(e);
            e.Cancel = closing.Count == 1;
        };

        LongPress(grid, 180, 20);
        var popup = grid.contextMenuPresenter!.Popup!;
        popup.IsOpen = false;
        Assert.True(popup.IsOpen);
        Assert.Equal("Price", closing[0].Column!.MappingName);
        Assert.Equal("Sort", closing[0].MenuItems.Single().Text);
        popup.IsOpen = false;
        Assert.False(popup.IsOpen);
    }

    [Fact]
    public void AMenuWhoseItemsAreAllHiddenDoesNotOpen()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.RecordContextMenu = new MenuItemCollection { new MenuItem { Text = "Hidden", IsVisible = false } };

        LongPress(grid, 180, 55 + 20);
        Assert.Null(grid.contextMenuPresenter);
    }
}
