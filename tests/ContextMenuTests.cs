/*
 * Drives the grid's context menus with no platform behind them. Long presses go straight to the
 * grid's layout as a long-press listener, the menu's item views are found as the Grids in the
 * popup's content that carry a tap recognizer, and taps are played by calling that recognizer's
 * non-public send method. Each test builds its own grid from GridHost, opens a menu, and checks
 * the popup's state, items, width or colours. One test swaps the current device for a phone, and
 * must put it back because DeviceInfo.Current is shared by every test.
 */
using System.Reflection;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.Graphics.Internals;
using MenuItem = Syncfusion.Maui.DataGrid.MenuItem;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>The context menus opened by a long press on a row.</summary>
public class ContextMenuTests
{
    /// <summary>
    /// Only the Started status is sent and nothing follows it, so each test checks the menu
    /// straight after this call.
    /// </summary>
    private static void LongPress(SfDataGrid grid, double x, double y) =>
        ((ILongPressListener)grid.Layout()).OnLongPress(new LongPressEventArgs(new Point(x, y), GestureStatus.Started));

    /// <summary>The views of the menu's items, top to bottom or left to right.</summary>
    private static List<Grid> ItemViews(SfDataGrid grid) => grid.contextMenuPresenter!.Popup!.Content!.GetVisualTreeDescendants()
        .OfType<Grid>().Where(view => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()).ToList();

    /// <summary>Plays the platform: a tap on an item's view.</summary>
    private static void Tap(Grid itemView) => typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!
        .Invoke(itemView.GestureRecognizers.OfType<TapGestureRecognizer>().Single(), new object?[] { itemView, null });

    /// <summary>A phone: the device a host runs on, but of the phone idiom.</summary>
    private sealed class Phone(IDeviceInfo device) : IDeviceInfo
    {
        /// <summary>
        /// Every member except Idiom passes through to the wrapped device, so the idiom is the only
        /// thing that differs from the host.
        /// </summary>
        public string Model => device.Model;
        public string Manufacturer => device.Manufacturer;
        public string Name => device.Name;
        public string VersionString => device.VersionString;
        public Version Version => device.Version;
        public DevicePlatform Platform => device.Platform;
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => device.DeviceType;
    }

    [Fact]
    public void LongPressOpensTheRowsMenuAndItemsRunTheirCommands()
    {
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.ItemsSource = GridHost.Products();
        // Stores the parameter the command ran with, so the assertion shows that the tapped item
        // ran its own command with its own CommandParameter.
        object? ran = null;
        var copy = new MenuItem { Text = "Copy", Command = new Command(p => ran = p), CommandParameter = "copy" };
        grid.RecordContextMenu = new MenuItemCollection { copy, new MenuItem { Text = "Hidden", IsVisible = false } };

        // A press at this point opens no menu, so no presenter is created at all.
        LongPress(grid, 20, 20);
        Assert.Null(grid.contextMenuPresenter);

        // The popup's Position, checked below, is this press point: 55 + 47 + 20 gives 122.
        LongPress(grid, 180, 55 + 47 + 20);
        var popup = grid.contextMenuPresenter!.Popup!;
        Assert.True(popup.IsOpen);
        Assert.Equal(new Point(180, 122), popup.Position);
        var itemViews = ItemViews(grid);
        // Only Copy gets a view; the item with IsVisible false is left out.
        Assert.Equal(new[] { "Copy" }, itemViews.Select(view => view.GetVisualTreeDescendants().OfType<Label>().Single().Text));

        Tap(itemViews[0]);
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
            // Cancels only the first close, so the popup stays open after the first IsOpen = false
            // and closes on the second.
            e.Cancel = closing.Count == 1;
        };

        LongPress(grid, 180, 20);
        var popup = grid.contextMenuPresenter!.Popup!;
        // Setting IsOpen to false raises the popup's Closing, and this reaches the grid's
        // ContextMenuClosing handler, which cancels it this first time.
        popup.IsOpen = false;
        Assert.True(popup.IsOpen);
        // The args name the column under the press and carry the menu's items.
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

    [Fact]
    public void OnAPhoneTheMoreEntryExpandsToTheVisibleItems()
    {
        // DeviceInfo.Current can only be replaced through this non-public static method; the
        // finally block puts the real device back so that later tests do not run as a phone.
        var setCurrent = typeof(DeviceInfo).GetMethod("SetCurrent", BindingFlags.NonPublic | BindingFlags.Static)!;
        var device = DeviceInfo.Current;
        setCurrent.Invoke(null, new object[] { new Phone(device) });
        try
        {
            var grid = GridHost.Create();
            grid.ItemsSource = GridHost.Products();
            grid.RecordContextMenu = new MenuItemCollection
            {
                new MenuItem { Text = "Copy" }, new MenuItem { Text = "Hidden", IsVisible = false }, new MenuItem { Text = "Paste" }, new MenuItem { Text = "Delete" },
            };

            LongPress(grid, 180, 55 + 20);
            var strip = ItemViews(grid);
            // The strip has three views even though three items are visible; after the third view
            // is tapped, the menu lists every visible item and still leaves out the hidden one.
            Assert.Equal(3, strip.Count);
            Tap(strip[2]);
            Assert.Equal(new[] { "Copy", "Paste", "Delete" }, ItemViews(grid).Select(view => view.GetVisualTreeDescendants().OfType<Label>().Single().Text));
        }
        finally
        {
            setCurrent.Invoke(null, new object[] { device });
        }
    }

    [Fact]
    public void AVerticalMenuIsWideEnoughForTheWidestIconBesideTheLongestText()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.RecordContextMenu = new MenuItemCollection
        {
            new MenuItem { Text = "Cut", Icon = new BoxView { WidthRequest = 40 } }, new MenuItem { Text = "Paste special values" },
        };

        LongPress(grid, 180, 55 + 20);
        var textWidth = TextMeasurer.CreateTextMeasurer().MeasureText("Paste special values", 16, FontAttributes.None).Width;
        // The expected width adds 40 (the Cut icon's WidthRequest, the widest icon), the measured
        // width of the longest text at size 16, and the fixed amounts 8, 24, 6 and 12.
        Assert.Equal(40 + 8 + textWidth + 24 + 6 + 12, grid.contextMenuPresenter!.Popup!.WidthRequest);
    }

    [Fact]
    public void ANewStyleColoursTheMenuBackground()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = GridHost.Products();
        grid.RecordContextMenu = new MenuItemCollection { new MenuItem { Text = "Copy" } };
        LongPress(grid, 180, 55 + 20);

        // The style is set after the menu is already open, so this checks that an open popup and
        // its content are recoloured, and not only menus opened later.
        grid.DefaultStyle = new DataGridStyle { ContextMenuBackground = new SolidColorBrush(Colors.Teal) };
        var popup = grid.contextMenuPresenter!.Popup!;
        Assert.Equal(Colors.Teal, ((SolidColorBrush)popup.Background).Color);
        Assert.Equal(Colors.Teal, ((SolidColorBrush)popup.Content!.Background).Color);
    }
}
