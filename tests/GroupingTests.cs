/*
 * Groups four items by Category and Supplier and reads each row below the header by its first
 * non-null text. The tests check caption rows, record order, indent cells and their widths, custom
 * caption formats and the hiding of grouped columns. They also check expanding and collapsing by
 * tap and by code, including inside a collapsed parent. Some tests check that removing groups
 * drops the sorts grouping added, so later sorts still order the records.
 */
using Syncfusion.Maui.Data;
using Syncfusion.Maui.DataGrid;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Grouping, indent columns, and expanding and collapsing groups.</summary>
public class GroupingTests
{
    public record Item(string Name, string Category, string Supplier, double Price);

    /// <summary>
    /// Each supplier has two items, and Beverages spans both suppliers, so nested grouping splits
    /// it into two groups.
    /// </summary>
    internal static List<Item> Items() => new()
    {
        new("Chai", "Beverages", "Exotic", 18),
        new("Syrup", "Condiments", "Exotic", 10),
        new("Chang", "Beverages", "Tokyo", 19),
        new("Konbu", "Seafood", "Tokyo", 6),
    };

    private static SfDataGrid CreateGrid()
    {
        var grid = GridHost.Create();
        grid.ItemsSource = Items();
        grid.Layout();
        return grid;
    }

    /// <summary>
    /// Skips the header row, and the null check skips null texts such as the indent cell's.
    /// </summary>
    private static List<string> Shown(SfDataGrid grid) => grid.Layout().Rows().Skip(1)
        .Select(row => row.Texts().First(t => t != null)!).ToList();

    [Fact]
    public void GroupingShowsCaptionsAndIndentsRecords()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });

        // The default caption shows the column name, the key and the item count. Groups follow
        // Category order, and records keep source order within a group.
        Assert.Equal(new[] { "Category: Beverages - 2 Items", "Chai", "Chang", "Category: Condiments - 1 Items", "Syrup", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
        var rows = grid.Rows();
        Assert.Equal(RowType.CaptionCoveredRow, rows[1].RowType);
        // The caption covers the row with one cell 435 wide: the 35 indent plus four 100-wide
        // columns.
        Assert.Equal(new Rect(0, 0, 435, 47), rows[1].VisibleColumns.Single(c => c.ColumnIndex >= 0).ColumnElement.Frame);
        var record = rows[2].VisibleColumns.Where(c => c.ColumnIndex >= 0).OrderBy(c => c.ColumnIndex).ToList();
        Assert.Equal(CellType.IndentCell, record[0].CellType);
        // Record cells move right by the 35 indent.
        Assert.Equal(new Rect(35, 0, 100, 47), record[1].ColumnElement.Frame);

        // Braces place the group key and Count into a custom caption.
        grid.GroupCaptionTextFormat = "{Category} ({Count})";
        Assert.Equal("Beverages (2)", Shown(grid)[0]);

        grid.GroupColumnDescriptions.Clear();
        Assert.Equal(new[] { "Chai", "Syrup", "Chang", "Konbu" }, Shown(grid));
        // Ungrouping removes the indent cell, leaving four cells.
        Assert.Equal(4, grid.Rows()[1].VisibleColumns.Count(c => c.ColumnIndex >= 0));
    }

    [Fact]
    public void GroupsNestAndSingleLevelGroupingReplacesTheGroup()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // Each Supplier group holds its own Category groups.
        Assert.Equal(new[] { "Supplier: Exotic - 2 Items", "Category: Beverages - 1 Items", "Chai", "Category: Condiments - 1 Items", "Syrup",
            "Supplier: Tokyo - 2 Items", "Category: Beverages - 1 Items", "Chang", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
        var nestedCaption = grid.Rows()[2].VisibleColumns.Where(c => c.ColumnIndex >= 0).OrderBy(c => c.ColumnIndex).ToList();
        Assert.Equal(CellType.IndentCell, nestedCaption[0].CellType);
        // The second-level caption is preceded by its own indent cell, which starts it at 35.
        Assert.Equal(35, nestedCaption[1].ColumnElement.Frame.X);

        var single = CreateGrid();
        // With multi-level grouping off, adding a second group replaces the first.
        single.AllowMultiLevelGrouping = false;
        single.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        single.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        Assert.Equal("Category", single.GroupColumnDescriptions.Single().ColumnName);
        Assert.Equal("Category: Beverages - 2 Items", Shown(single)[0]);
    }

    [Fact]
    public void GroupedColumnIsHiddenOnlyWhileGroupedWhenNotShown()
    {
        var grid = CreateGrid();
        grid.ShowColumnWhenGrouped = false;
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // Hiding the grouped column lasts only while the group exists.
        Assert.False(grid.Columns["Category"]!.Visible);

        grid.GroupColumnDescriptions.RemoveAt(0);
        Assert.True(grid.Columns["Category"]!.Visible);
    }

    [Fact]
    public void CaptionTapsCollapseAndExpandUnlessCancelled()
    {
        var grid = CreateGrid();
        grid.AllowGroupExpandCollapse = true;
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        var events = new List<string>();
        grid.GroupCollapsed += (s, e) => events.Add("collapsed " + e.Group!.Key);
        grid.GroupExpanded += (s, e) => events.Add("expanded " + e.Group!.Key);

        // (300, 75) is the first caption row, Beverages, so the tap collapses it; the second tap
        // expands it again.
        grid.Tap(300, 55 + 20);
        Assert.Equal(new[] { "Category: Beverages - 2 Items", "Category: Condiments - 1 Items", "Syrup", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
        grid.Tap(300, 55 + 20);
        Assert.Equal("Chai", Shown(grid)[1]);

        // A cancelled GroupCollapsing keeps the group open and raises no GroupCollapsed, so the
        // events list only the first collapse and expand.
        grid.GroupCollapsing += (s, e) => e.Cancel = true;
        grid.Tap(300, 55 + 20);
        Assert.Equal("Chai", Shown(grid)[1]);
        Assert.Equal(new[] { "collapsed Beverages", "expanded Beverages" }, events);
    }

    [Fact]
    public void GroupingTheSameColumnTwiceThrowsAndGroupingGoesOn()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // A duplicate group description throws, and the grid must still group afterwards.
        Assert.Throws<InvalidOperationException>(() => grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" }));

        grid.GroupColumnDescriptions.Clear();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        Assert.Equal(new[] { "Supplier: Exotic - 2 Items", "Chai", "Syrup", "Supplier: Tokyo - 2 Items", "Chang", "Konbu" }, Shown(grid));
    }

    [Fact]
    public void GroupsExpandAndCollapseFromCodeRaisingTheEventsOfATap()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        grid.Layout();
        var events = new List<string>();
        grid.GroupCollapsed += (s, e) => events.Add("collapsed " + e.Group!.Key);
        grid.GroupExpanded += (s, e) => events.Add("expanded " + e.Group!.Key);
        // Top-level group 0 is Exotic.
        var exotic = grid.View!.TopLevelGroup!.Groups![0];

        // Level 2 is the Category groups: Beverages and Condiments under Exotic, then Beverages
        // and Seafood under Tokyo. Each one raises an event, and collapsing Exotic then hides its
        // captions.
        grid.CollapseGroupsAtLevel(2);
        grid.CollapseGroup(exotic);
        Assert.Equal(new[] { "Supplier: Exotic - 2 Items", "Supplier: Tokyo - 2 Items", "Category: Beverages - 1 Items", "Category: Seafood - 1 Items" }, Shown(grid));
        // Expanding Exotic shows its Category captions still collapsed.
        grid.ExpandGroup(exotic);
        Assert.Equal(new[] { "Supplier: Exotic - 2 Items", "Category: Beverages - 1 Items", "Category: Condiments - 1 Items", "Supplier: Tokyo - 2 Items" }, Shown(grid).Take(4));
        grid.ExpandGroupsAtLevel(2);
        // Expanding level 2 shows all ten rows and raises one event per Category group.
        Assert.Equal(10, Shown(grid).Count);
        Assert.Equal(new[] { "collapsed Beverages", "collapsed Condiments", "collapsed Beverages", "collapsed Seafood", "collapsed Exotic", "expanded Exotic",
            "expanded Beverages", "expanded Condiments", "expanded Beverages", "expanded Seafood" }, events);
    }

    [Fact]
    public void UngroupingDropsTheGroupSortSoLaterSortsWork()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        grid.GroupColumnDescriptions.RemoveAt(0);
        // Once the group is removed, only the Price sort orders the records: 6, 10, 18, 19.
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        Assert.Equal(new[] { "Konbu", "Syrup", "Chai", "Chang" }, Shown(grid));

        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        grid.GroupColumnDescriptions.Clear();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Name" });
        // Adding and clearing a Supplier group leaves only Price and Name in the list, so records
        // stay ordered by Price first.
        Assert.Equal(new[] { "Price", "Name" }, grid.SortColumnDescriptions.Select(s => s.ColumnName));
        Assert.Equal(new[] { "Konbu", "Syrup", "Chai", "Chang" }, Shown(grid));
    }

    [Fact]
    public void RemovingAGroupOnTheViewDropsItsSortFromTheGridsList()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // Removing the group through the view's own GroupDescriptions must also drop its sort;
        // afterwards only Price shows a sort direction in the header.
        grid.View!.GroupDescriptions.RemoveAt(0);
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        Assert.Equal(new[] { "Konbu", "Syrup", "Chai", "Chang" }, Shown(grid));
        Assert.Equal("Price", grid.Rows()[0].VisibleColumns.Single(c => c.ColumnElement.SortDirection != null).DataGridColumn!.MappingName);
    }

    [Fact]
    public void GroupsComeInTheOrderOfTheirColumnSortAfterOtherSorts()
    {
        var grid = CreateGrid();
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Price" });
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        // Groups follow Category order, while the Price sort orders records within a group: Chai
        // at 18 before Chang at 19.
        Assert.Equal(new[] { "Category: Beverages - 2 Items", "Chai", "Chang", "Category: Condiments - 1 Items", "Syrup", "Category: Seafood - 1 Items", "Konbu" }, Shown(grid));
    }

    [Fact]
    public void GroupsInsideAClosedGroupChangeStateWithoutChangingRows()
    {
        var grid = CreateGrid();
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Supplier" });
        grid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "Category" });
        grid.Layout();
        var exotic = grid.View!.TopLevelGroup!.Groups![0];
        // The rows expected with Exotic collapsed and both Tokyo groups open.
        var closed = new[] { "Supplier: Exotic - 2 Items", "Supplier: Tokyo - 2 Items", "Category: Beverages - 1 Items", "Chang", "Category: Seafood - 1 Items", "Konbu" };

        grid.CollapseGroup(exotic);
        // Collapsing Beverages inside the closed Exotic changes only that group's state, not the
        // rows.
        grid.CollapseGroup(exotic.Groups![0]);
        Assert.Equal(closed, Shown(grid));
        grid.ExpandGroup(exotic);
        // Reopening Exotic shows Beverages closed and Condiments open with Syrup.
        Assert.Equal(new[] { "Supplier: Exotic - 2 Items", "Category: Beverages - 1 Items", "Category: Condiments - 1 Items", "Syrup" }, Shown(grid).Take(4));

        grid.CollapseGroup(exotic);
        // Expanding the nested group while Exotic is closed again changes no rows; reopening
        // Exotic then shows all ten.
        grid.ExpandGroup(exotic.Groups[0]);
        Assert.Equal(closed, Shown(grid));
        grid.ExpandGroup(exotic);
        Assert.Equal(10, Shown(grid).Count);
    }
}
