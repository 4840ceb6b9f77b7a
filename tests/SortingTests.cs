/*
 * Checks how the grid orders its rows when sort descriptions are added, replaced, removed or
 * cleared in code, and when column headers are tapped in single or multiple sorting mode. Each
 * test builds a grid, changes the sort, then reads the first cell texts of the laid-out rows, the
 * header elements or the raised events. The asserted column names show that taps at x 50, 150 and
 * 250 on y 20 land on the Name, Price and Discount headers. Unsorted, the products come as Chai,
 * Chang, Aniseed Syrup, Tofu, Konbu.
 */
using System.ComponentModel;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Sorting by descriptions and by header taps.</summary>
public class SortingTests
{
    /// <summary>
    /// Builds a grid with the product items in the given sorting mode and lays it out once, so the
    /// tests can read rows and tap headers at once.
    /// </summary>
    private static SfDataGrid CreateGrid(DataGridSortingMode mode = DataGridSortingMode.Single)
    {
        var grid = GridHost.Create();
        grid.SortingMode = mode;
        grid.ItemsSource = GridHost.Products();
        grid.Layout();
        return grid;
    }

    [Fact]
    public void SortDescriptionsOrderTheRowsAndMarkTheHeader()
    {
        var grid = CreateGrid();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price", SortDirection = ListSortDirection.Descending });
        // Descending by Price puts Chai first and Konbu last, the reverse of the ascending order
        // checked later in this class.
        Assert.Equal(new[] { "Chai", "Tofu", "Chang", "Aniseed Syrup", "Konbu" }, grid.FirstTexts());
        // Row 0 is the header row; its Price cell element carries the same direction as the
        // description.
        var header = grid.Rows()[0].VisibleColumns.Single(c => c.DataGridColumn!.MappingName == "Price").ColumnElement;
        Assert.Equal(ListSortDirection.Descending, header.SortDirection);

        // Clearing restores source order and sets the header's direction back to null.
        grid.SortColumnDescriptions.Clear();
        Assert.Equal(new[] { "Chai", "Chang", "Aniseed Syrup", "Tofu", "Konbu" }, grid.FirstTexts());
        Assert.Null(header.SortDirection);
    }

    /// <summary>
    /// With tri-state sorting in single mode, taps on one header go ascending, descending, then
    /// unsorted, and a tap on another column replaces the previous sort instead of adding to it.
    /// </summary>
    [Fact]
    public void HeaderTapsCycleTheSortOfOneColumnInSingleMode()
    {
        var grid = CreateGrid();
        grid.AllowTriStateSorting = true;
        grid.Tap(50, 20);
        Assert.Equal(new[] { "Aniseed Syrup", "Chai", "Chang", "Konbu", "Tofu" }, grid.FirstTexts());
        grid.Tap(50, 20);
        Assert.Equal(ListSortDirection.Descending, grid.SortColumnDescriptions.Single().SortDirection);
        Assert.Equal("Tofu", grid.FirstTexts()[0]);

        // Price replaces Name as the only description; the next two taps make it descending and
        // then remove it, leaving the source order with Chai first.
        grid.Tap(150, 20);
        Assert.Equal("Price", grid.SortColumnDescriptions.Single().ColumnName);
        grid.Tap(150, 20);
        grid.Tap(150, 20);
        Assert.Empty(grid.SortColumnDescriptions);
        Assert.Equal("Chai", grid.FirstTexts()[0]);
    }

    /// <summary>
    /// In multiple mode taps add columns in tap order, so Discount sorts first and Name orders
    /// equal discounts.
    /// </summary>
    [Fact]
    public void MultipleModeKeepsEachTappedColumnAndNumbersThem()
    {
        var grid = CreateGrid(DataGridSortingMode.Multiple);
        grid.ShowSortNumbers = true;
        grid.Tap(250, 20);
        grid.Tap(50, 20);
        Assert.Equal(new[] { "Discount", "Name" }, grid.SortColumnDescriptions.Select(s => s.ColumnName));
        Assert.Equal(new[] { "Aniseed Syrup", "Tofu", "Chang", "Chai", "Konbu" }, grid.FirstTexts());
        // Read by column index (Name, Price, Discount, then a fourth column), the sort numbers
        // give Name 2 and Discount 1, and 0 to the unsorted columns.
        var sortNumbers = grid.Rows()[0].VisibleColumns.OrderBy(c => c.ColumnIndex).Select(c => c.ColumnElement.SortNumber);
        Assert.Equal(new[] { 2, 0, 1, 0 }, sortNumbers);
    }

    /// <summary>
    /// With tri-state sorting, the second tap on Name raises SortColumnsChanging with the ascending
    /// description removed and a descending one added; the third tap removes it with nothing added.
    /// Each of the three applied changes raises SortColumnsChanged once.
    /// </summary>
    [Fact]
    public void SortColumnsChangingCanCancelAndNamesTheChange()
    {
        var grid = CreateGrid(DataGridSortingMode.Multiple);
        grid.AllowTriStateSorting = true;
        var changing = new List<DataGridSortColumnsChangingEventArgs>();
        var changed = new List<DataGridSortColumnsChangedEventArgs>();
        grid.SortColumnsChanging += (s, e) => changing.Add(e);
        grid.SortColumnsChanged += (s, e) => changed.Add(e);

        grid.Tap(50, 20);
        grid.Tap(50, 20);
        var flip = changing[1];
        Assert.Equal(ListSortDirection.Descending, flip.AddedItems.Single().SortDirection);
        Assert.Equal(ListSortDirection.Ascending, flip.RemovedItems.Single().SortDirection);

        grid.Tap(50, 20);
        var removal = changing[2];
        Assert.Empty(removal.AddedItems);
        Assert.Equal("Name", removal.RemovedItems.Single().ColumnName);
        Assert.Equal(3, changed.Count);

        // The first handler stays attached; this one cancels, so the tap on Price leaves the list
        // empty and raises no further SortColumnsChanged.
        grid.SortColumnsChanging += (s, e) => e.Cancel = true;
        grid.Tap(150, 20);
        Assert.Empty(grid.SortColumnDescriptions);
        Assert.Equal(3, changed.Count);
    }

    /// <summary>
    /// Taps a header whose column has AllowSorting false, before any items are set and again after,
    /// and checks that no description is added and the source order stays.
    /// </summary>
    [Fact]
    public void TappingAnUnsortableHeaderChangesNothing()
    {
        var grid = GridHost.Create();
        grid.SortingMode = DataGridSortingMode.Single;
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", AllowSorting = false });
        grid.Layout();
        grid.Tap(50, 20);

        grid.ItemsSource = GridHost.Products();
        grid.Layout();
        grid.Tap(50, 20);
        Assert.Empty(grid.SortColumnDescriptions);
        Assert.Equal("Chai", grid.FirstTexts()[0]);
    }

    /// <summary>
    /// Adding a second description for a column already sorted throws InvalidOperationException.
    /// After removing that rejected instance and clearing, Price ascending must still order the
    /// rows from Konbu to Chai, and the view must not be left deferring its refresh.
    /// </summary>
    [Fact]
    public void SortingTheSameColumnTwiceThrowsAndSortingGoesOn()
    {
        var grid = CreateGrid(DataGridSortingMode.Multiple);
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Name" });
        var duplicate = new SortColumnDescription { ColumnName = "Name" };
        Assert.Throws<InvalidOperationException>(() => grid.SortColumnDescriptions.Add(duplicate));

        grid.SortColumnDescriptions.Remove(duplicate);
        grid.SortColumnDescriptions.Clear();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        Assert.Equal(new[] { "Konbu", "Aniseed Syrup", "Chang", "Tofu", "Chai" }, grid.FirstTexts());
        Assert.False(grid.View!.IsInDeferRefresh);
    }

    /// <summary>
    /// The same rejection holds for group descriptions. After the duplicates throw and are removed,
    /// sorting by Category then Price and grouping by Supplier still apply, giving two covered
    /// caption rows.
    /// </summary>
    [Fact]
    public void SortingAndGroupingGoOnAfterARejectedDuplicate()
    {
        var grid = GridHost.Create();
        grid.SortingMode = DataGridSortingMode.Multiple;
        grid.ItemsSource = GroupingTests.Items();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Category" });
        var duplicate = new SortColumnDescription { ColumnName = "Category", SortDirection = ListSortDirection.Descending };
        Assert.Throws<InvalidOperationException>(() => grid.SortColumnDescriptions.Add(duplicate));
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        grid.SortColumnDescriptions.Remove(duplicate);
        Assert.Equal(new[] { "Chai", "Chang", "Syrup", "Konbu" }, grid.FirstTexts());

        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        var group = new GroupColumnDescription { ColumnName = "Supplier" };
        Assert.Throws<InvalidOperationException>(() => grid.GroupColumnDescriptions.Add(group));
        grid.GroupColumnDescriptions.Remove(group);
        Assert.Equal(2, grid.Layout().Rows().Count(row => row.RowType == RowType.CaptionCoveredRow));
    }

    /// <summary>
    /// Setting an index to a description for the same column counts as a replacement: the ascending
    /// Price sort becomes descending, and the view ends outside deferred refresh.
    /// </summary>
    [Fact]
    public void ReplacingASortDescriptionSortsByTheNewOne()
    {
        var grid = CreateGrid();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        grid.SortColumnDescriptions[0] = new SortColumnDescription { ColumnName = "Price", SortDirection = ListSortDirection.Descending };
        Assert.Equal(new[] { "Chai", "Tofu", "Chang", "Aniseed Syrup", "Konbu" }, grid.FirstTexts());
        Assert.False(grid.View!.IsInDeferRefresh);
    }

    /// <summary>
    /// Setting index 1 to a Discount description, which index 0 already holds, neither throws nor
    /// changes the list. Removing Price then leaves Discount ascending alone, the same row order
    /// that Discount then Name gave in the multiple-mode tap test.
    /// </summary>
    [Fact]
    public void ARefusedReplaceLeavesTheSortListAsItWas()
    {
        var grid = CreateGrid(DataGridSortingMode.Multiple);
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Discount" });
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        grid.SortColumnDescriptions[1] = new SortColumnDescription { ColumnName = "Discount", SortDirection = ListSortDirection.Descending };
        Assert.Equal(new[] { "Discount", "Price" }, grid.SortColumnDescriptions.Select(s => s.ColumnName));
        grid.SortColumnDescriptions.RemoveAt(1);
        Assert.Equal(new[] { "Aniseed Syrup", "Tofu", "Chang", "Chai", "Konbu" }, grid.FirstTexts());
    }
}
