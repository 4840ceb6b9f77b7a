// Plays the host of the grid: sets the dispatcher stand-in, makes a grid over five products with
// a text, currency, percent and time column, lays it out at 800 x 600 as a platform would, and
// prints the header and each realised row's cell texts.
using System.Globalization;
using HostStandIns;
using Syncfusion.Maui.DataGrid;

CultureInfo.CurrentCulture = new CultureInfo("en-US");
HostDispatcher.Install();

var products = new List<Product>
{
    new("Chai", 1234.5, 0.25, new TimeSpan(10, 30, 0)),
    new("Chang", 19, 0.1, new TimeSpan(1, 15, 0)),
    new("Aniseed Syrup", 10, 0, new TimeSpan(0, 45, 30)),
    new("Tofu", 23.25, 0.05, new TimeSpan(2, 0, 0)),
    new("Konbu", 6, 0.3, new TimeSpan(12, 0, 0)),
};

var grid = new SfDataGrid
{
    AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
    ColumnWidthMode = ColumnWidthMode.Fill,
};
grid.Columns.Add(new DataGridTextColumn { MappingName = "Name", HeaderText = "Product" });
grid.Columns.Add(new DataGridCurrencyColumn { MappingName = "Price" });
grid.Columns.Add(new DataGridPercentColumn { MappingName = "Discount" });
grid.Columns.Add(new DataGridTimePickerColumn { MappingName = "Duration" });
grid.ItemsSource = products;

IView view = grid;
view.Measure(800, 600);
view.Arrange(new Rect(0, 0, 800, 600));

var rows = grid.GetVisualTreeDescendants().OfType<DataGridRow>().Where(view => view.IsVisible).Select(view => view.DataRow!);
foreach (var row in rows.OrderBy(r => r.RowIndex))
{
    var cells = row.VisibleColumns.Where(c => c.ColumnIndex >= 0).OrderBy(c => c.ColumnIndex)
        .Select(c => $"{c.FormattedCellValue,-16}");
    Console.WriteLine($"{(row.RowType == RowType.HeaderRow ? "header" : "row " + row.RowIndex),-7}| {string.Join("| ", cells)}");
}

/// <summary>A product record.</summary>
internal record Product(string Name, double Price, double Discount, TimeSpan Duration);
