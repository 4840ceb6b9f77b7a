/*
 * Checks that a grid bound to an ObservableCollection of Order records follows changes to the
 * collection and to a record's Price, by updating its rows, group captions, resized row heights,
 * summaries and selection. Each test builds a fresh collection and grid and lays the grid out once
 * so the rows exist. It then changes the source and lays the grid out again before reading the
 * rows, so each assertion sees the grid's response to that change.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Syncfusion.Maui.Data;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Rows following changes of the items source and of its records.</summary>
public class LiveUpdateTests
{
    /// <summary>
    /// Record type in which only Price raises PropertyChanged; Name and Category are fixed at
    /// construction, so price edits are the only item changes the grid can hear about.
    /// </summary>
    public class Order : INotifyPropertyChanged
    {
        private double price;

        public Order(string name, string category, double price)
        {
            Name = name;
            Category = category;
            this.price = price;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public string Name { get; }

        public string Category { get; }

        public double Price
        {
            get => price;
            set
            {
                price = value;
                // Raised on every set, even when the value is unchanged, so each assignment asks
                // the grid to refresh.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Price)));
            }
        }
    }

    /// <summary>
    /// Builds a new collection on each call so no test sees another's changes; two Beverages
    /// records and one Condiments record give the grouping tests one group of two items and one
    /// group of one.
    /// </summary>
    private static ObservableCollection<Order> Orders() => new()
    {
        new("Chai", "Beverages", 18),
        new("Syrup", "Condiments", 10),
        new("Chang", "Beverages", 19),
    };

    /// <summary>
    /// Skips the header row and takes each row's first non-null text, which is the Name cell for a
    /// record and the caption for a group row, giving the visible order as strings.
    /// </summary>
    private static List<string?> Shown(SfDataGrid grid) => grid.Layout().Rows().Skip(1).Select(row => row.Texts().FirstOrDefault(t => t != null)).ToList();

    [Fact]
    public void RecordPropertyChangesRefreshTheirCellsAndSummaries()
    {
        var orders = Orders();
        var grid = GridHost.Create();
        grid.ItemsSource = orders;
        grid.TableSummaryRows.Add(new DataGridTableSummaryRow { SummaryColumns = { new DataGridSummaryColumn { Name = "Sum", MappingName = "Price", SummaryType = SummaryType.Sum } } });
        // The first layout creates the rows, so the later change reaches a grid that already shows
        // them.
        grid.Layout();

        orders[1].Price = 12.5;
        var rows = grid.Layout().Rows();
        Assert.Equal("12.50", rows[2].Texts()[2]);
        // The sum is 18 + 12.5 + 19 = 49.5; the last row is the table summary row, and its third
        // text is the Price cell.
        Assert.Equal("49.5", rows[^1].Texts()[2]);
    }

    [Fact]
    public void SourceChangesInsertRemoveAndReplaceRows()
    {
        var orders = Orders();
        var grid = GridHost.Create();
        grid.ItemsSource = orders;
        grid.Layout();

        orders.Insert(1, new Order("Tofu", "Produce", 23));
        Assert.Equal(new[] { "Chai", "Tofu", "Syrup", "Chang" }, Shown(grid));
        orders.RemoveAt(0);
        // After Chai is removed the list is Tofu, Syrup, Chang, so index 1 replaces Syrup.
        orders[1] = new Order("Konbu", "Seafood", 6);
        Assert.Equal(new[] { "Tofu", "Konbu", "Chang" }, Shown(grid));

        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        orders.Add(new Order("Ikura", "Seafood", 7));
        // Under the ascending Price sort the added record takes its place by price rather than at
        // the end: Konbu 6, Ikura 7, Chang 19, Tofu 23.
        Assert.Equal(new[] { "Konbu", "Ikura", "Chang", "Tofu" }, Shown(grid));
        orders.Clear();
        Assert.Empty(Shown(grid));
    }

    [Fact]
    public void GroupsComeAndGoWithTheirRecords()
    {
        var orders = Orders();
        var grid = GridHost.Create();
        grid.ItemsSource = orders;
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        grid.Layout();

        orders.Add(new Order("Konbu", "Seafood", 6));
        Assert.Equal(new[] { "Category: Beverages - 2 Items", "Chai", "Chang", "Category: Condiments - 1 Items", "Syrup", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
        // Eight rows: the header, three group captions and four records.
        Assert.Equal(8, grid.VisualContainer.RowCount);

        orders.RemoveAt(1);
        Assert.Equal(new[] { "Category: Beverages - 2 Items", "Chai", "Chang", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
        // Removing Syrup empties Condiments, so its caption goes too; the header, two captions and
        // three records make six rows.
        Assert.Equal(6, grid.VisualContainer.RowCount);

        orders.Add(new Order("Chai Latte", "Beverages", 20));
        Assert.Equal("Category: Beverages - 3 Items", Shown(grid)[0]);
        // A record added to an existing group adds one row and raises the caption's count rather
        // than adding a caption.
        Assert.Equal(7, grid.VisualContainer.RowCount);
    }

    [Fact]
    public void AGroupThatGoesWithItsRecordTakesItsRowsAlong()
    {
        var orders = Orders();
        orders.Add(new Order("Konbu", "Seafood", 6));
        var grid = GridHost.Create();
        grid.ShowRowHeader = true;
        grid.AllowResizingRows = true;
        grid.ItemsSource = orders;
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // Presses in the row header 2 pixels above the bottom edge of the seventh row below the
        // 55-high header, which is Konbu, and drags that edge down 20 from the default 47.
        RowResizingTests.LongPressAndPan(grid.Layout(), new Point(15, 55 + 7 * 47 - 2), 20);

        orders.RemoveAt(1);
        var konbu = grid.Layout().Rows()[^1];
        // Konbu keeps its resized height of 67 after the Condiments group above it disappears, so
        // the height stays with the record and not with its old row position.
        Assert.Equal(("Konbu", 67d), (konbu.Texts().First(t => t != null), konbu.RowElement.Frame.Height));
    }

    [Fact]
    public void ChangesOfRecordsOutOfViewRefreshTheSummaries()
    {
        var orders = new ObservableCollection<Order>(Enumerable.Range(0, 15).Select(i => new Order("Item" + i, "Beverages", 8)));
        var grid = GridHost.Create();
        grid.ItemsSource = orders;
        grid.TableSummaryRows.Add(new DataGridTableSummaryRow { SummaryColumns = { new DataGridSummaryColumn { Name = "Sum", MappingName = "Price", SummaryType = SummaryType.Sum } } });
        grid.Layout(800, 400);

        orders[14].Price = 108;
        // In a 400-high view the changed last record has no laid-out row.
        Assert.DoesNotContain(grid.Layout(800, 400).Rows(), row => row.RowData == orders[14]);
        // Fifteen records at 8 sum to 120; raising one of them to 108 adds 100, which gives 220.
        Assert.Equal("220", grid.Rows()[^1].Texts()[2]);
    }

    [Fact]
    public void RemovingOneOfTwoEqualRecordsRemovesThatObject()
    {
        var products = new ObservableCollection<Product>(GridHost.Products());
        var first = products[0];
        // The with-copy is a separate object that is equal by value to the first record; removing
        // index 1 must drop the copy and leave the original shown and selected.
        products.Insert(1, first with { });
        var grid = GridHost.Create();
        grid.SelectionMode = DataGridSelectionMode.Single;
        grid.ItemsSource = products;
        // Taps the first record row, which lies just below the 55-high header, to select the
        // original.
        grid.Tap(50, 55 + 20);

        products.RemoveAt(1);
        Assert.Same(first, grid.Layout().Rows()[1].RowData);
        Assert.Same(first, grid.SelectedRow);
    }
}
