// Stand-in for the scroll-axis library of Syncfusion.Maui.GridCommon, which is not served by any
// registry: a row and column index pair.
namespace Syncfusion.Maui.GridCommon.ScrollAxis
{
    /// <summary>
    /// A row index and a column index that together name one cell.
    /// </summary>
    public struct RowColumnIndex : IEquatable<RowColumnIndex>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowColumnIndex"/> struct.
        /// </summary>
        public RowColumnIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        /// <summary>Gets an index pair that names no cell.</summary>
        public static RowColumnIndex Empty => new RowColumnIndex(int.MinValue, int.MinValue);

        /// <summary>Gets or sets the row index.</summary>
        public int RowIndex { get; set; }

        /// <summary>Gets or sets the column index.</summary>
        public int ColumnIndex { get; set; }

        /// <summary>Gets a value indicating whether the pair names no cell.</summary>
        public bool IsEmpty => this == Empty;

        public static bool operator ==(RowColumnIndex left, RowColumnIndex right) => left.Equals(right);

        public static bool operator !=(RowColumnIndex left, RowColumnIndex right) => !left.Equals(right);

        /// <inheritdoc/>
        public bool Equals(RowColumnIndex other) => RowIndex == other.RowIndex && ColumnIndex == other.ColumnIndex;

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is RowColumnIndex other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(RowIndex, ColumnIndex);

        /// <inheritdoc/>
        public override string ToString() => $"RowColumnIndex({RowIndex}, {ColumnIndex})";
    }
}

namespace Syncfusion.Maui.GridCommon.ScrollAxis
{
    /// <summary>
    /// Describes a block of cells that is shown as one cell.
    /// </summary>
    public class CoveredCellInfo
    {
    }
}
