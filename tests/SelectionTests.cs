/*
 * Checks how the grid selects records and moves its current cell. It covers taps in each selection
 * mode, the checkbox selector column, SelectedIndex, SelectedRow and SelectedRows set from code or
 * by binding, and keyboard moves with Home, End and PageUp. It also covers the cell events and
 * commands raised by taps, long presses, pointer moves and secondary taps. The grids hold
 * anonymous records with Id and Name, and Ids reads the selection back as Ids in selection order.
 * Rows are reached by the y from RowY, which takes the header as 55 high and each row as 47.
 */
using System.Collections;
using System.Collections.ObjectModel;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.GridCommon.ScrollAxis;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.DataGrid.Tests;

/// <summary>Selection by taps, from code and by keyboard navigation with page up, home and end.</summary>
public class SelectionTests
{
    /// <summary>
    /// Ids run from 1 to count, so the record with Id n sits at row index n and at item index n -
    /// 1.
    /// </summary>
    private static SfDataGrid CreateGrid(DataGridSelectionMode mode, int count = 5)
    {
        var grid = GridHost.Create();
        grid.SelectionMode = mode;
        grid.ItemsSource = Enumerable.Range(1, count).Select(i => new { Id = i, Name = "Item " + i }).ToList();
        grid.Layout();
        return grid;
    }

    /// <summary>
    /// Returns the y 20 below the top of a row. For row 3 that is 55 + 2 * 47 + 20 = 169.
    /// </summary>
    private static double RowY(int rowIndex) => 55 + (rowIndex - 1) * 47 + 20;

    /// <summary>
    /// Reads SelectedRows as a list and takes each entry's Id dynamically, because the records are
    /// of an anonymous type.
    /// </summary>
    private static List<object?> Ids(SfDataGrid grid) => ((IList)grid.SelectedRows).Cast<dynamic>().Select(r => (object?)r.Id).ToList();

    /// <summary>Plays the platform: a secondary (right) tap at the middle of a row's second column.</summary>
    private static void RightTap(SfDataGrid grid, int rowIndex) =>
        typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
            .Invoke(grid.GestureRecognizers.OfType<TapGestureRecognizer>().Single(tap => tap.Buttons == ButtonsMask.Secondary),
                new object?[] { grid, (Func<IElement?, Point?>)(_ => new Point(150, RowY(rowIndex))) });

    /// <summary>
    /// Returns the content of the selector cell in column 0 as a check box, or null when that cell
    /// holds none; row 0 is the header.
    /// </summary>
    private static CheckBox? CheckBoxAt(SfDataGrid grid, int rowIndex) =>
        grid.Layout().Rows()[rowIndex].VisibleColumns.Single(c => c.ColumnIndex == 0).ColumnElement.Content as CheckBox;

    [Fact]
    public void TapsSelectRecordsAsTheModeSays()
    {
        var single = CreateGrid(DataGridSelectionMode.Single);
        single.Columns.Insert(0, new DataGridCheckBoxSelectorColumn());
        single.Tap(100, RowY(2));
        single.Tap(100, RowY(3));
        // Single mode keeps only the last tapped record; Id 3 is at item index 2.
        Assert.Equal(new object?[] { 3 }, Ids(single));
        Assert.Equal(2, single.SelectedIndex);
        var rows = single.Layout().Rows();
        Assert.Equal(single.DefaultStyle.SelectionBackground, rows[3].RowElement.Background);
        // The selector check box follows the selection, and the tapped cell in column 1 becomes
        // the current cell.
        Assert.True(((CheckBox)rows[3].VisibleColumns.Single(c => c.ColumnIndex == 0).ColumnElement.Content!).IsChecked);
        Assert.True(rows[3].VisibleColumns.Single(c => c.ColumnIndex == 1).ColumnElement.IsCurrentCell);

        var deselect = CreateGrid(DataGridSelectionMode.SingleDeselect);
        deselect.Tap(50, RowY(2));
        deselect.Tap(50, RowY(2));
        // In SingleDeselect mode a second tap on the selected row deselects it.
        Assert.Empty(Ids(deselect));
        Assert.Null(deselect.SelectedRow);

        var multiple = CreateGrid(DataGridSelectionMode.Multiple);
        multiple.Tap(50, RowY(1));
        multiple.Tap(50, RowY(4));
        multiple.Tap(50, RowY(1));
        // In Multiple mode each tap toggles a record: 1 and 4 are added, and the second tap on 1
        // removes it.
        Assert.Equal(new object?[] { 4 }, Ids(multiple));

        var none = CreateGrid(DataGridSelectionMode.None);
        none.Tap(150, RowY(2));
        Assert.Empty(Ids(none));
        // None mode selects nothing, but the tap still moves the current cell to row 2, column 1.
        Assert.Equal(new GridCommon.ScrollAxis.RowColumnIndex(2, 1), none.CurrentCell);
    }

    [Fact]
    public void HomeEndAndPageUpMoveTheCurrentRowAndScroll()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single, 40);
        grid.Tap(50, RowY(3));
        // Ctrl+End goes to the last record, row 40, and reports the key as handled.
        Assert.True(grid.Key(KeyboardKey.End, ctrl: true).Handled);
        Assert.Equal(40, grid.CurrentCell.RowIndex);
        Assert.Equal(new object?[] { 40 }, Ids(grid));
        var rows = grid.Layout().Rows();
        Assert.Equal(40, rows[^1].RowIndex);
        // The grid scrolls so the bottom of the last row meets the bottom of the 600-high view,
        // within three decimal places.
        Assert.Equal(600, rows[^1].RowElement.Frame.Bottom - grid.scroller.ScrollY, 3);

        grid.Key(KeyboardKey.PageUp);
        // PageUp moves the current row from 40 to 28, twelve rows up.
        Assert.Equal(28, grid.CurrentCell.RowIndex);

        grid.Key(KeyboardKey.Home, ctrl: true);
        Assert.Equal(1, grid.CurrentCell.RowIndex);
        Assert.Equal(new object?[] { 1 }, Ids(grid));
        // Ctrl+Home scrolls back so that record 1 is again the first row below the header.
        Assert.Equal(1, grid.Layout().Rows()[1].RowIndex);
    }

    [Fact]
    public void ShiftWithHomeOrEndExtendsTheSelectionInExtendedMode()
    {
        var grid = CreateGrid(DataGridSelectionMode.Extended, 10);
        grid.Tap(50, RowY(4));
        grid.Key(KeyboardKey.Home, shift: true, ctrl: true);
        // Shift+Ctrl+Home from row 4 selects rows 1 to 4 and moves the current cell to row 1.
        Assert.Equal(new object?[] { 1, 2, 3, 4 }, Ids(grid));
        Assert.Equal(1, grid.CurrentCell.RowIndex);

        grid.Tap(50, RowY(8));
        grid.Key(KeyboardKey.End, shift: true, ctrl: true);
        // The new tap starts a new range, so Shift+Ctrl+End from row 8 selects only 8 to 10.
        Assert.Equal(new object?[] { 8, 9, 10 }, Ids(grid));
    }

    [Fact]
    public void TheSelectorHeaderCheckBoxSelectsOrClearsEveryRecord()
    {
        var grid = CreateGrid(DataGridSelectionMode.Multiple);
        grid.Columns.Insert(0, new DataGridCheckBoxSelectorColumn());
        grid.Tap(150, RowY(2));
        // Selecting a single record leaves the header check box unchecked.
        Assert.False(CheckBoxAt(grid, 0)!.IsChecked);
        // x 10, y 27 falls in the selector column of the 55-high header row, where the header
        // check box sits.
        grid.Tap(10, 27);
        Assert.Equal(new object?[] { 1, 2, 3, 4, 5 }, Ids(grid));
        Assert.True(CheckBoxAt(grid, 0)!.IsChecked);
        Assert.True(CheckBoxAt(grid, 4)!.IsChecked);
        Assert.Equal(grid.DefaultStyle.SelectionBackground, grid.Rows()[4].RowElement.Background);
        // A second tap on the header clears every selection and unchecks every row.
        grid.Tap(10, 27);
        Assert.Empty(Ids(grid));
        Assert.False(CheckBoxAt(grid, 0)!.IsChecked);
        Assert.False(CheckBoxAt(grid, 4)!.IsChecked);

        var off = CreateGrid(DataGridSelectionMode.Multiple);
        off.Columns.Insert(0, new DataGridCheckBoxSelectorColumn { AllowCheckboxOnHeader = false });
        off.Tap(10, 27);
        // With AllowCheckboxOnHeader false the header cell holds no check box, and a tap there
        // selects nothing.
        Assert.Null(CheckBoxAt(off, 0));
        Assert.Empty(Ids(off));
    }

    [Fact]
    public void SelectedIndexRowAndRowsSetFromCodeSelectTheirRecords()
    {
        var grid = CreateGrid(DataGridSelectionMode.Multiple);
        grid.Columns.Insert(0, new DataGridCheckBoxSelectorColumn());
        var records = (IList)grid.ItemsSource!;
        // Index 3 is the fourth item, Id 4, and its row index is 4.
        grid.SelectedIndex = 3;
        Assert.Equal(new object?[] { 4 }, Ids(grid));
        Assert.Same(records[3], grid.SelectedRow);
        Assert.True(CheckBoxAt(grid, 4)!.IsChecked);
        Assert.Equal(grid.DefaultStyle.SelectionBackground, grid.Rows()[4].RowElement.Background);

        grid.SelectedRow = records[1]!;
        Assert.Equal(new object?[] { 2 }, Ids(grid));
        Assert.Equal(1, grid.SelectedIndex);

        // Setting a new collection replaces the selection; SelectedRow and SelectedIndex follow
        // its last entry, records[2].
        grid.SelectedRows = new ObservableCollection<object> { records[0]!, records[2]! };
        Assert.Equal(new object?[] { 1, 3 }, Ids(grid));
        Assert.Same(records[2], grid.SelectedRow);
        Assert.Equal(2, grid.SelectedIndex);
        Assert.False(CheckBoxAt(grid, 4)!.IsChecked);

        // An empty collection clears SelectedRow and sets SelectedIndex to -1.
        grid.SelectedRows = new ObservableCollection<object>();
        Assert.Null(grid.SelectedRow);
        Assert.Equal(-1, grid.SelectedIndex);

        grid.SelectedIndex = 9;
        // An index beyond the five records is ignored, as is an object that is not in the source,
        // so the selection stays empty.
        Assert.Empty(Ids(grid));
        Assert.Equal(-1, grid.SelectedIndex);
        grid.SelectedRow = new { Id = 9 };
        Assert.Empty(Ids(grid));
        Assert.Null(grid.SelectedRow);

        grid.SelectedRow = records[4]!;
        // Setting null, and later -1, each clear the selection made just before.
        grid.SelectedRow = null!;
        Assert.Empty(Ids(grid));
        grid.SelectedIndex = 0;
        grid.SelectedIndex = -1;
        Assert.Null(grid.SelectedRow);
    }

    [Fact]
    public void SelectionSetFromCodeKeepsToTheSelectionMode()
    {
        var single = CreateGrid(DataGridSelectionMode.Single);
        var records = (IList)single.ItemsSource!;
        single.SelectedRows = new ObservableCollection<object> { records[0]!, records[1]!, records[2]! };
        // Single mode keeps only the first of the records set from code, and only that row is
        // highlighted.
        Assert.Equal(new object?[] { 1 }, Ids(single));
        Assert.Single(single.Layout().Rows(), row => row.RowElement.Background == single.DefaultStyle.SelectionBackground);

        var none = CreateGrid(DataGridSelectionMode.None);
        records = (IList)none.ItemsSource!;
        none.SelectedIndex = 1;
        // None mode ignores both the index and the collection set from code.
        Assert.Empty(Ids(none));
        none.SelectedRows = new ObservableCollection<object> { records[0]!, records[3]! };
        Assert.Empty(Ids(none));
        Assert.DoesNotContain(none.Layout().Rows(), row => row.RowElement.Background == none.DefaultStyle.SelectionBackground);
    }

    [Fact]
    public void TheRowOfARecordSelectedFromCodeBecomesCurrent()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        var records = (IList)grid.ItemsSource!;
        grid.SelectedIndex = 2;
        // Selecting from code also makes that record's row the current row.
        Assert.Same(records[2], grid.CurrentRow);
        grid.Key(KeyboardKey.End);
        Assert.Equal(new object?[] { 3 }, Ids(grid));
        // End without Ctrl moves to the last column of the current row, (3, 1), and record 3 stays
        // selected.
        Assert.Equal(new RowColumnIndex(3, 1), grid.CurrentCell);
    }

    [Fact]
    public void SelectedRowsSetToAnArraySelectsItsRecordsAndLeavesTheArray()
    {
        var grid = CreateGrid(DataGridSelectionMode.Multiple);
        var records = (IList)grid.ItemsSource!;
        var array = new[] { records[0]!, records[2]! };
        grid.SelectedRows = array;
        Assert.Equal(new object?[] { 1, 3 }, Ids(grid));
        // The array's contents are unchanged, even after a later tap adds record 2 to the
        // selection.
        Assert.Equal(new[] { records[0], records[2] }, array);

        grid.Tap(50, RowY(2));
        Assert.Equal(new object?[] { 1, 3, 2 }, Ids(grid));
        Assert.Equal(new[] { records[0], records[2] }, array);
    }

    [Fact]
    public void KeysSelectTheRowTheyMoveToInSingleDeselectMode()
    {
        var grid = CreateGrid(DataGridSelectionMode.SingleDeselect, 10);
        grid.Tap(50, RowY(4));
        grid.Key(KeyboardKey.Home, ctrl: true);
        // In SingleDeselect mode a keyboard move selects the row it lands on.
        Assert.Equal(new object?[] { 1 }, Ids(grid));

        grid.NavigationMode = DataGridNavigationMode.Row;
        grid.Key(KeyboardKey.End, ctrl: true);
        // Row navigation mode does the same with Ctrl+End.
        Assert.Equal(new object?[] { 10 }, Ids(grid));
        Assert.Equal(10, grid.CurrentCell.RowIndex);
    }

    [Fact]
    public void KeysChangeNothingOnAGridWithoutRecords()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single, 0);
        var current = grid.CurrentCell;
        var args = grid.Key(KeyboardKey.End, ctrl: true);
        Assert.Equal(current, grid.CurrentCell);
        // With no records the current cell stays where it was and the key is not reported as
        // handled.
        Assert.False(args.Handled);
    }

    [Fact]
    public void CellsRaiseDoubleTapLongPressAndPointerEvents()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        var events = new List<string>();
        // Formats each event as its name, cell index, record Id and column, so the whole sequence
        // can be compared as strings.
        string Describe(string name, RowColumnIndex index, object data, DataGridColumn column) => $"{name} {index} {((dynamic)data).Id} {column.MappingName}";
        grid.CellDoubleTapped += (s, e) => events.Add(Describe("double", e.RowColumnIndex, e.RowData, e.Column));
        grid.CellLongPress += (s, e) => events.Add(Describe("long", e.RowColumnIndex, e.RowData, e.Column));
        grid.CellEntered += (s, e) => events.Add(Describe("entered", e.RowColumnIndex, e.RowData, e.Column));
        grid.CellExited += (s, e) => events.Add(Describe("exited", e.RowColumnIndex, e.RowData, e.Column));

        grid.Tap(150, RowY(2));
        // Two taps at one point make a double tap on the Name cell of record 2.
        grid.Tap(150, RowY(2));
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(50, RowY(3)), GestureStatus.Started));
        ITouchListener touch = grid;
        // The pointer enters row 1 on Id at x 50, moves within that cell, crosses to Name at x
        // 150, then leaves below the rows; each change of cell raises exited for the old cell
        // before entered for the new one.
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Entered, new Point(50, RowY(1))));
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Moved, new Point(60, RowY(1))));
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Moved, new Point(150, RowY(1))));
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Exited, new Point(150, 600)));

        // The long press at x 50 reports column 0, Id, and the move that stays inside the first
        // cell raises no entered or exited event.
        Assert.Equal(new[]
        {
            "double RowColumnIndex(2, 1) 2 Name", "long RowColumnIndex(3, 0) 3 Id", "entered RowColumnIndex(1, 0) 1 Id",
            "exited RowColumnIndex(1, 0) 1 Id", "entered RowColumnIndex(1, 1) 1 Name", "exited RowColumnIndex(1, 1) 1 Name",
        }, events);
    }

    [Fact]
    public void CellCommandsRunWithTheirParametersOnTheirGestures()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        var ran = new List<object?>();
        grid.CellTappedCommand = new Command(p => ran.Add(p));
        grid.CellTappedCommandParameter = "tapped";
        grid.CellDoubleTappedCommand = new Command(p => ran.Add(p));
        grid.CellDoubleTappedCommandParameter = "double";
        grid.CellLongPressCommand = new Command(p => ran.Add(p));
        grid.CellLongPressCommandParameter = "long";
        grid.CellEnteredCommand = new Command(p => ran.Add(p));
        grid.CellEnteredCommandParameter = "entered";
        grid.CellHoveredCommand = new Command(p => ran.Add(p));
        grid.CellHoveredCommandParameter = "hovered";
        grid.CellExitedCommand = new Command(p => ran.Add(p));
        grid.CellExitedCommandParameter = "exited";
        // No parameter is set for the right tap, so the command receives null.
        grid.CellRightTappedCommand = new Command(p => ran.Add(p ?? "right, no parameter"));

        grid.Tap(150, RowY(2));
        grid.Tap(150, RowY(2));
        ((ILongPressListener)grid).OnLongPress(new LongPressEventArgs(new Point(50, RowY(3)), GestureStatus.Started));
        ITouchListener touch = grid;
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Entered, new Point(50, RowY(1))));
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Moved, new Point(60, RowY(1))));
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Exited, new Point(60, 600)));
        RightTap(grid, 2);

        // A single tap also runs the tapped command, so the two taps give two tapped entries
        // before double; the move inside one cell runs the hovered command.
        Assert.Equal(new object?[] { "tapped", "tapped", "double", "long", "entered", "hovered", "exited", "right, no parameter" }, ran);
    }

    [Fact]
    public void CellExitedAfterAScrollNamesTheCellThatWasEntered()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single, 20);
        var events = new List<string>();
        grid.CellEntered += (s, e) => events.Add($"entered {e.RowColumnIndex} {((dynamic)e.RowData).Id} {e.Column.MappingName}");
        grid.CellExited += (s, e) => events.Add($"exited {e.RowColumnIndex} {((dynamic)e.RowData).Id} {e.Column.MappingName}");
        ITouchListener touch = grid;
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Entered, new Point(50, RowY(1))));
        // Scrolls down 235, five rows of 47, while the pointer stays where it is.
        grid.scroller.SetScrolledPosition(0, 235);
        grid.Layout();
        touch.OnTouch(new PointerEventArgs(1, PointerActions.Moved, new Point(52, RowY(1))));

        // The next move raises exited for the cell entered before the scroll, record 1, then
        // entered for record 6, which is now under the pointer.
        Assert.Equal(new[] { "entered RowColumnIndex(1, 0) 1 Id", "exited RowColumnIndex(1, 0) 1 Id", "entered RowColumnIndex(6, 0) 6 Id" }, events);
    }

    [Fact]
    public void ARightTapSelectsItsRecordWhenAllowed()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        grid.Tap(150, RowY(2));
        RightTap(grid, 4);
        // A secondary tap selects its record and, in Single mode, replaces the previous selection.
        Assert.Equal(new object?[] { 4 }, Ids(grid));

        grid.AllowSelectionOnSecondaryTap = false;
        RightTap(grid, 3);
        // With AllowSelectionOnSecondaryTap off, the selection stays unchanged.
        Assert.Equal(new object?[] { 4 }, Ids(grid));
    }

    [Fact]
    public void ChangingTheSelectionModeKeepsTheSelectionToIt()
    {
        var grid = CreateGrid(DataGridSelectionMode.Multiple);
        grid.Tap(100, RowY(1));
        grid.Tap(100, RowY(3));
        grid.Tap(100, RowY(5));
        grid.SelectionMode = DataGridSelectionMode.Single;
        // Switching to Single keeps only the first selected record, Id 1, at index 0.
        Assert.Equal(new object?[] { 1 }, Ids(grid));
        Assert.Equal(0, grid.SelectedIndex);

        grid.SelectionMode = DataGridSelectionMode.None;
        // Switching to None clears the selection and the rows' selection background.
        Assert.Empty(Ids(grid));
        Assert.Null(grid.SelectedRow);
        Assert.NotEqual(grid.DefaultStyle.SelectionBackground, grid.Layout().Rows()[1].RowElement.Background);
    }

    [Fact]
    public void ANullItemsSourceEmptiesTheSelection()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        grid.Tap(100, RowY(2));
        grid.ItemsSource = null;
        Assert.Empty(Ids(grid));
        Assert.Null(grid.SelectedRow);
        // A null source clears the selection and resets SelectedIndex to -1.
        Assert.Equal(-1, grid.SelectedIndex);
    }

    /// <summary>
    /// Binding source for SelectedRows that raises PropertyChanged on each set, so replacing
    /// Selected pushes the new collection to the grid.
    /// </summary>
    public class Picks : System.ComponentModel.INotifyPropertyChanged
    {
        private ObservableCollection<object>? selected;

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        public ObservableCollection<object>? Selected
        {
            get => selected;
            set
            {
                selected = value;
                PropertyChanged?.Invoke(this, new(nameof(Selected)));
            }
        }
    }

    [Fact]
    public void ABoundSelectedRowsKeepsItsBindingAndIsFilledByTaps()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single);
        var picks = new Picks();
        grid.SetBinding(SfDataGrid.SelectedRowsProperty, new Binding(nameof(Picks.Selected), source: picks));
        grid.Tap(100, RowY(2));
        picks.Selected = new ObservableCollection<object>();
        grid.Tap(100, RowY(3));
        // After the bound property is replaced, taps fill the new collection, so the binding is
        // still in place.
        Assert.Equal(new object?[] { 3 }, picks.Selected.Select(r => (object?)((dynamic)r).Id));
    }

    [Fact]
    public void ATapInThePaddingPicksNoCell()
    {
        var grid = CreateGrid(DataGridSelectionMode.Single, 20);
        grid.Padding = 20;
        var doubleTaps = 0;
        grid.CellDoubleTapped += (s, e) => doubleTaps++;
        // With padding of 20, y 590 falls in the bottom padding of the 600-high grid, so neither
        // tap selects a record or counts as a double tap.
        grid.Tap(170, 590);
        grid.Tap(170, 590);
        Assert.Empty(Ids(grid));
        Assert.Equal(0, doubleTaps);
    }
}
