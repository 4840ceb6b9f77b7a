/*
 * Drives editing through GridHost's simulated taps and keys. A double tap opens a cell's editor,
 * the test sets the editor's value directly, and a tap on another cell, a key or EndEdit commits
 * the value to the record. The tests then check the record, the cell's formatted text,
 * CellValueChanged and the undo history. They also cover cancelled and failing undos, the history
 * limit, sorting between an edit and its undo, swapping ItemsSource while editing, and scrolling
 * an open editor out of view. CreateGrid and DoubleTap rely on the default layout of a 55-high
 * header, 47-high rows and 100-wide columns.
 */
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.Inputs;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Editing cells through their editors, and undoing and redoing the edits.</summary>
public class EditingTests
{
    /// <summary>
    /// A mutable record whose Quantity setter throws above 100, so a write-back can be made to
    /// fail. The constructor sets the backing field directly, so a starting quantity of 150 is
    /// accepted.
    /// </summary>
    public class Line
    {
        private double quantity;

        public Line(string name, double quantity, double discount, int categoryId)
        {
            Name = name;
            this.quantity = quantity;
            Discount = discount;
            CategoryId = categoryId;
        }

        public string Name { get; set; }

        public double Quantity
        {
            get => quantity;
            set => quantity = value <= 100 ? value : throw new ArgumentOutOfRangeException(nameof(value));
        }

        public double Discount { get; set; }

        public int CategoryId { get; set; }
    }

    /// <summary>
    /// Combo items; being a record, it compares by value, which lets the CellValueChanged assertion
    /// match a fresh instance.
    /// </summary>
    public record Category(int Id, string Title);

    /// <summary>
    /// The record's CategoryId holds the item's Id while the cell shows its Title, so CategoryId 1
    /// shows Beverages.
    /// </summary>
    private static DataGridComboBoxColumn CategoryColumn() => new DataGridComboBoxColumn
    {
        MappingName = "CategoryId",
        ItemsSource = new[] { new Category(1, "Beverages"), new Category(2, "Condiments") },
        ValueMemberPath = "Id",
        DisplayMemberPath = "Title",
    };

    /// <summary>
    /// Chai starts at quantity 150, above the setter's limit, and Chang at 20. The four columns sit
    /// at indexes 0 to 3: text, numeric with N0, percent and combo. The final layout realises the
    /// rows before any tap.
    /// </summary>
    private static (SfDataGrid Grid, List<Line> Lines) CreateGrid()
    {
        var lines = new List<Line> { new("Chai", 150, 0.25, 1), new("Chang", 20, 0.1, 2) };
        var grid = GridHost.Create();
        grid.AllowEditing = true;
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(new DataGridTextColumn { MappingName = "Name" });
        grid.Columns.Add(new DataGridNumericColumn { MappingName = "Quantity", Format = "N0" });
        grid.Columns.Add(new DataGridPercentColumn { MappingName = "Discount" });
        grid.Columns.Add(CategoryColumn());
        grid.ItemsSource = lines;
        grid.Layout();
        return (grid, lines);
    }

    /// <summary>
    /// Lays the grid out again and finds the realised cell by row and column index; Single throws
    /// if that row or column is not in view.
    /// </summary>
    private static DataGridCell Cell(SfDataGrid grid, int row, int column) =>
        grid.Layout().Rows().Single(r => r.RowIndex == row).VisibleColumns.Single(c => c.ColumnIndex == column).ColumnElement;

    /// <summary>
    /// Taps twice at a cell's middle: x is 50 plus 100 per column, and y is the 55 header plus 47
    /// per record row above plus 20. Row 2, column 2 gives (250, 122).
    /// </summary>
    private static void DoubleTap(SfDataGrid grid, int row, int column)
    {
        grid.Tap(50 + 100 * column, 55 + 47 * (row - 1) + 20);
        grid.Tap(50 + 100 * column, 55 + 47 * (row - 1) + 20);
    }

    [Fact]
    public void EditedTextIsCommittedAndCanBeUndoneAndRedone()
    {
        var (grid, lines) = CreateGrid();
        DoubleTap(grid, 1, 0);
        var entry = Assert.IsType<Entry>(Cell(grid, 1, 0).Content);
        Assert.Equal("Chai", entry.Text);
        entry.Text = "Green Tea";
        // (50, 122) is row 2, column 0; moving the current cell there commits the typed text.
        grid.Tap(50, 55 + 47 + 20);

        Assert.Equal("Green Tea", lines[0].Name);
        Assert.Equal("Green Tea", Cell(grid, 1, 0).DataColumn.FormattedCellValue);
        Assert.Equal(1, grid.UndoRedoController.UndoCount);

        // Ctrl+Z is reported as handled and restores the old value in both the record and the
        // cell.
        Assert.True(grid.Key(KeyboardKey.Z, ctrl: true).Handled);
        Assert.Equal("Chai", lines[0].Name);
        Assert.Equal("Chai", Cell(grid, 1, 0).DataColumn.FormattedCellValue);
        grid.Key(KeyboardKey.Y, ctrl: true);
        Assert.Equal("Green Tea", lines[0].Name);

        // Undoing is cancelled, so the name stays, but the entry still leaves the history:
        // UndoCount goes from 1 to 0.
        grid.CellUndoing += (s, e) => e.Cancel = true;
        grid.UndoRedoController.Undo();
        Assert.Equal("Green Tea", lines[0].Name);
        Assert.Equal(0, grid.UndoRedoController.UndoCount);
    }

    [Fact]
    public void PercentAndComboBoxEditorsWriteTheirValues()
    {
        var (grid, lines) = CreateGrid();
        var changes = new List<object?>();
        grid.CellValueChanged += (s, e) => changes.Add(e.NewValue);
        // Row 2, column 2 is Chang's discount; the percent column edits through an SfNumericEntry
        // that holds the raw 0.1, not 10.
        DoubleTap(grid, 2, 2);
        var numeric = Assert.IsType<SfNumericEntry>(Cell(grid, 2, 2).Content);
        Assert.Equal(0.1, numeric.Value);
        numeric.Value = 0.4;
        // (50, 75) is row 1, column 0, so the tap moves the current cell and commits the discount.
        grid.Tap(50, 55 + 20);
        Assert.Equal(0.4, lines[1].Discount);
        Assert.Equal("40.00%", Cell(grid, 2, 2).DataColumn.FormattedCellValue);

        DoubleTap(grid, 1, 3);
        var comboBox = Assert.IsType<SfComboBox>(Cell(grid, 1, 3).Content);
        Assert.Equal("Beverages", ((Category)comboBox.SelectedItem!).Title);
        var dropDown = new List<CurrentCellDropDownSelectionChangedEventArgs>();
        grid.CurrentCellDropDownSelectionChanged += (s, e) => dropDown.Add(e);
        // Picking the second item raises the drop-down event with index 1, and EndEdit then writes
        // the item's Id 2 into CategoryId.
        comboBox.SelectedIndex = 1;
        grid.EndEdit();
        Assert.Equal(2, lines[0].CategoryId);
        Assert.Equal("Condiments", Cell(grid, 1, 3).DataColumn.FormattedCellValue);
        Assert.Equal(1, dropDown.Single().SelectedIndex);
        // The event reports the percent edit as its double and the combo edit as the selected
        // Category item, not its Id.
        Assert.Equal(new object?[] { 0.4, new Category(2, "Condiments") }, changes);

        // Two undos revert the combo edit and then the discount edit.
        grid.UndoRedoController.Undo();
        grid.UndoRedoController.Undo();
        Assert.Equal((1, 0.1), (lines[0].CategoryId, lines[1].Discount));
    }

    /// <summary>
    /// CategoryId is typed object, so the assertion fails if the combo writes back the Category
    /// item instead of its Id.
    /// </summary>
    public class Tag
    {
        public object? CategoryId { get; set; }
    }

    [Fact]
    public void AComboBoxEditorWithAValueMemberPathCommitsTheMemberValue()
    {
        var tags = new List<Tag> { new() { CategoryId = 1 } };
        var grid = GridHost.Create();
        grid.AllowEditing = true;
        grid.AutoGenerateColumnsMode = AutoGenerateColumnsMode.None;
        grid.Columns.Add(CategoryColumn());
        grid.ItemsSource = tags;

        DoubleTap(grid, 1, 0);
        Assert.IsType<SfComboBox>(Cell(grid, 1, 0).Content);
        // Closing the combo editor with no change must still leave the member value 1 on the
        // record.
        grid.EndEdit();
        Assert.Equal(1, tags[0].CategoryId);
    }

    [Fact]
    public void AFailedUndoLeavesLaterEditsRecorded()
    {
        var (grid, lines) = CreateGrid();
        DoubleTap(grid, 1, 1);
        ((Entry)Cell(grid, 1, 1).Content!).Text = "50";
        grid.EndEdit();
        // The N0 numeric column converts the text 50 and writes it, taking Chai from 150 to 50.
        Assert.Equal(50, lines[0].Quantity);

        // Undo tries to write 150 back through the Quantity setter, which throws above 100; the
        // exception arrives wrapped in TargetInvocationException.
        Assert.Throws<System.Reflection.TargetInvocationException>(() => grid.UndoRedoController.Undo());
        DoubleTap(grid, 2, 0);
        ((Entry)Cell(grid, 2, 0).Content!).Text = "Lager";
        grid.EndEdit();
        // A later edit is still recorded, and the count of 1 shows that the failed entry is no
        // longer held.
        Assert.Equal(1, grid.UndoRedoController.UndoCount);
    }

    [Fact]
    public void ACellInEditKeepsItsEditorThroughALayout()
    {
        var (grid, _) = CreateGrid();
        // With OnTap, a single tap at row 1, column 0 opens the editor.
        grid.EditTapAction = DataGridTapAction.OnTap;
        grid.Tap(50, 55 + 20);
        Assert.IsType<Entry>(Cell(grid, 1, 0).Content);

        grid.EndEdit();
        grid.EditTapAction = DataGridTapAction.OnDoubleTap;
        // Switching back to double tap under multiple selection must still open the editor on the
        // second tap.
        grid.SelectionMode = DataGridSelectionMode.Multiple;
        DoubleTap(grid, 2, 0);
        Assert.IsType<Entry>(Cell(grid, 2, 0).Content);
    }

    [Fact]
    public void TypingInATextEditorRaisesCellValueChanged()
    {
        var (grid, _) = CreateGrid();
        var changes = new List<object?>();
        grid.CellValueChanged += (s, e) => changes.Add(e.NewValue);
        DoubleTap(grid, 1, 0);
        ((Entry)Cell(grid, 1, 0).Content!).Text = "Green Tea";
        // The event fires while the text changes, before any commit.
        Assert.Equal(new object?[] { "Green Tea" }, changes);
    }

    [Fact]
    public void InputThatDoesNotConvertLeavesTheRecordAndEndsTheEdit()
    {
        var (grid, lines) = CreateGrid();
        DoubleTap(grid, 2, 1);
        ((Entry)Cell(grid, 2, 1).Content!).Text = "forty";
        grid.Tap(50, 55 + 20);
        Assert.Equal(20, lines[1].Quantity);
        Assert.False(Cell(grid, 2, 1).DataColumn.IsEditing);
        Assert.Equal(0, grid.UndoRedoController.UndoCount);
    }

    [Fact]
    public void UndoCountIsTheCountOfTheEditsKept()
    {
        var (grid, _) = CreateGrid();
        // With a limit of 3, four edits keep only the last three.
        grid.MaxUndoRedoActions = 3;
        foreach (var name in new[] { "A", "B", "C", "D" })
        {
            DoubleTap(grid, 1, 0);
            ((Entry)Cell(grid, 1, 0).Content!).Text = name;
            grid.EndEdit();
        }

        Assert.Equal(3, grid.UndoRedoController.UndoCount);
    }

    [Fact]
    public void UndoAndRedoChangeTheEditedRecordWhereverItIs()
    {
        var (grid, lines) = CreateGrid();
        DoubleTap(grid, 2, 0);
        ((Entry)Cell(grid, 2, 0).Content!).Text = "Assam";
        grid.EndEdit();
        // Sorting by Name moves Assam above Chai, so the edited record no longer sits at row 2;
        // Ctrl+Z must still revert lines[1].
        grid.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "Name" });
        grid.Key(KeyboardKey.Z, ctrl: true);
        Assert.Equal(("Chai", "Chang"), (lines[0].Name, lines[1].Name));

        grid.Key(KeyboardKey.Y, ctrl: true);
        // After the redo, row 1 shows Assam. The sequence is an undo pressed while its editor is
        // open, then a move to row 2, column 1 and a redo, and it must leave Assam on lines[1].
        DoubleTap(grid, 1, 0);
        grid.Key(KeyboardKey.Z, ctrl: true);
        grid.Tap(150, 55 + 47 + 20);
        grid.Key(KeyboardKey.Y, ctrl: true);
        Assert.Equal(("Chai", "Assam"), (lines[0].Name, lines[1].Name));
    }

    [Fact]
    public void ANewItemsSourceClearsTheHistory()
    {
        var (grid, _) = CreateGrid();
        DoubleTap(grid, 1, 0);
        ((Entry)Cell(grid, 1, 0).Content!).Text = "Green Tea";
        grid.EndEdit();
        var others = new List<Line> { new("Assam", 5, 0, 1) };
        // Replacing ItemsSource drops the history, so Ctrl+Z has nothing to apply to the new
        // records.
        grid.ItemsSource = others;
        grid.Key(KeyboardKey.Z, ctrl: true);
        Assert.Equal("Assam", others[0].Name);
        Assert.Equal(0, grid.UndoRedoController.UndoCount);
    }

    [Fact]
    public void ANewItemsSourceEndsTheEditAndDropsTheOldRecordsFromTheSelection()
    {
        var (grid, lines) = CreateGrid();
        grid.SelectionMode = DataGridSelectionMode.Single;
        DoubleTap(grid, 2, 0);
        ((Entry)Cell(grid, 2, 0).Content!).Text = "Kai";
        var others = new List<Line> { new("N1", 5, 0, 1), new("N2", 6, 0, 1) };
        // Setting ItemsSource while the Kai edit is open commits it to the old record first. It
        // then clears the selection, the current row and the history.
        grid.ItemsSource = others;

        Assert.Equal("Kai", lines[1].Name);
        Assert.Empty((System.Collections.IList)grid.SelectedRows);
        Assert.Equal((null, -1, null), (grid.SelectedRow, grid.SelectedIndex, grid.CurrentRow));
        Assert.Equal(0, grid.UndoRedoController.UndoCount);
        // Row 2 now shows N2 and must not carry the old editor.
        Assert.IsNotType<Entry>(Cell(grid, 2, 0).Content);
        grid.Key(KeyboardKey.Z, ctrl: true);
        Assert.Equal(("N1", "N2"), (others[0].Name, others[1].Name));
    }

    [Fact]
    public void ScrollingNeverPutsTheEditorOnAnotherRecord()
    {
        var (grid, _) = CreateGrid();
        // Thirty records are more than the 600-high view holds, so the rows scroll; E2 is row 2.
        var lines = Enumerable.Range(1, 30).Select(i => new Line("E" + i, i, 0, 1)).ToList();
        grid.ItemsSource = lines;
        DoubleTap(grid, 2, 0);
        ((Entry)Cell(grid, 2, 0).Content!).Text = "Zed";
        // Scrolling down 15 rows of 47 brings row 17 into view; row 17 must not show the editor
        // opened on row 2.
        grid.scroller.SetScrolledPosition(0, 15 * 47);
        Assert.IsNotType<Entry>(Cell(grid, 17, 0).Content);

        // At this offset, the fifth record slot (y = 55 + 4 × 47 + 20) is row 20, that is 15 + 5.
        // Moving the current cell there commits Zed to lines[1].
        grid.Tap(50, 55 + 4 * 47 + 20);
        Assert.Equal(20, grid.CurrentCell.RowIndex);
        Assert.Equal("Zed", lines[1].Name);
        // Ctrl+Home scrolls back to the top; row 2 shows the committed text and no realised row is
        // left in edit.
        grid.Key(KeyboardKey.Home, ctrl: true);
        Assert.Equal("Zed", Cell(grid, 2, 0).DataColumn.FormattedCellValue);
        Assert.DoesNotContain(grid.Rows(), row => row.IsEditing);
    }

    [Fact]
    public void ACellInEditScrolledSidewaysOutOfViewCommitsAndOpensAgain()
    {
        var (grid, lines) = CreateGrid();
        // Columns 300 wide make the content 1200 wide, so a sideways scroll of 350 takes column 0,
        // which spans 0 to 300, out of the 800 view.
        grid.DefaultColumnWidth = 300;
        DoubleTap(grid, 2, 0);
        ((Entry)Cell(grid, 2, 0).Content!).Text = "Hoz";
        grid.scroller.SetScrolledPosition(350, 0);
        Assert.Equal("Condiments", Cell(grid, 2, 3).DataColumn.FormattedCellValue);
        Assert.IsNotType<Entry>(Cell(grid, 2, 3).Content);
        Assert.Equal("Hoz", lines[1].Name);

        grid.scroller.SetScrolledPosition(0, 0);
        DoubleTap(grid, 2, 0);
        Assert.IsType<Entry>(Cell(grid, 2, 0).Content);
    }

    [Fact]
    public void ADoubleTapAfterASidewaysScrollRaisesItsEventAndOpensTheEditor()
    {
        var (grid, _) = CreateGrid();
        grid.DefaultColumnWidth = 300;
        grid.SelectionMode = DataGridSelectionMode.Single;
        var doubleTaps = 0;
        grid.CellDoubleTapped += (s, e) => doubleTaps++;
        // A single tap is made while scrolled sideways, before the scroll back.
        grid.Layout().scroller.SetScrolledPosition(350, 0);
        grid.Tap(50, 75);
        grid.scroller.SetScrolledPosition(0, 0);
        // The pause keeps the earlier single tap from pairing with the next ones, so exactly one
        // CellDoubleTapped is expected.
        Thread.Sleep(600);
        DoubleTap(grid, 2, 0);
        Assert.Equal(1, doubleTaps);
        Assert.IsType<Entry>(Cell(grid, 2, 0).Content);
    }
}
