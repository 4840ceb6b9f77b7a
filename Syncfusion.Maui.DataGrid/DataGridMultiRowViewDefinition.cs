/*
 * Holds the number of layout rows and columns for the multi row view and checks that the grid's
 * columns fit them. Both counts start at 1, and the setters and the two-argument constructor
 * reject values below 1 with ArgumentOutOfRangeException. Validate checks each column's Row,
 * Column and spans against the counts. It marks the layout cells each column covers in a shared
 * RowsCount by ColumnsCount grid. It throws InvalidOperationException at the first column that is
 * out of range or overlaps an earlier one.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Defines the structure of the multi row view, including the number of rows and columns used for the layout.
    /// </summary>
    public class DataGridMultiRowViewDefinition
    {
        /// <summary>
        /// Both counts default to 1, so the parameterless constructor gives a single-cell layout.
        /// </summary>
        private int _rowsCount = 1;
        private int _columnsCount = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridMultiRowViewDefinition"/> class.
        /// </summary>
        public DataGridMultiRowViewDefinition()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridMultiRowViewDefinition"/> class.
        /// </summary>
        /// <param name="rowsCount">The number of rows used for the layout.</param>
        /// <param name="columnsCount">The number of columns used for the layout.</param>
        public DataGridMultiRowViewDefinition(int rowsCount, int columnsCount)
        {
            // Both arguments are checked before either is stored.
            ValidateCount(rowsCount, nameof(rowsCount), nameof(RowsCount));
            ValidateCount(columnsCount, nameof(columnsCount), nameof(ColumnsCount));
            _rowsCount = rowsCount;
            _columnsCount = columnsCount;
        }

        /// <summary>
        /// Gets or sets the number of rows used for the layout.
        /// </summary>
        public int RowsCount
        {
            get
            {
                return _rowsCount;
            }

            set
            {
                ValidateCount(value, nameof(value), nameof(RowsCount));
                if (_rowsCount == value)
                {
                    return;
                }

                _rowsCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of columns used for the layout.
        /// </summary>
        public int ColumnsCount
        {
            get
            {
                return _columnsCount;
            }

            set
            {
                ValidateCount(value, nameof(value), nameof(ColumnsCount));
                if (_columnsCount == value)
                {
                    return;
                }

                _columnsCount = value;
            }
        }

        /// <summary>
        /// Validates the multi row view definition and the columns configured for the grid.
        /// </summary>
        /// <param name="columns">The columns to validate.</param>
        internal void Validate(IList<DataGridColumn> columns)
        {
            // The counts are checked before they size the occupancy grid.
            ValidateLayout();
            // A null or empty column list passes after the count check alone.
            if (columns == null || columns.Count == 0)
            {
                return;
            }

            // One flag per layout cell, shared across all columns in list order, so the later of
            // two overlapping columns is the one reported.
            var occupiedCells = new bool[RowsCount, ColumnsCount];
            foreach (var column in columns)
            {
                ValidateColumn(column, occupiedCells);
            }
        }

        static void ValidateCount(int value, string parameterName, string propertyName)
        {
            if (value < 1)
            {
                // The exception names the argument as the parameter, while the message names the
                // property.
                throw new ArgumentOutOfRangeException(parameterName, $"{propertyName} must be at least 1.");
            }
        }

        void ValidateLayout()
        {
            if (RowsCount <= 0)
            {
                throw new InvalidOperationException("DataGridMultiRowViewDefinition.RowsCount should be greater than zero.");
            }

            if (ColumnsCount <= 0)
            {
                throw new InvalidOperationException("DataGridMultiRowViewDefinition.ColumnsCount should be greater than zero.");
            }
        }

        void ValidateColumn(DataGridColumn column, bool[,] occupiedCells)
        {
            // Messages use the mapping name, or the column's type name when the mapping name is
            // null or empty.
            var columnName = string.IsNullOrEmpty(column.MappingName) ? column.GetType().Name : column.MappingName;
            var layoutRow = column.Row;
            var layoutColumn = column.Column;
            // The spans are clamped here, but the raw values are still checked below, so after
            // those checks the clamped and raw spans are equal.
            var rowSpan = Math.Max(1, column.RowSpan);
            var columnSpan = Math.Max(1, column.ColumnSpan);

            if (layoutRow < 0)
            {
                throw new InvalidOperationException($"Column '{columnName}' has invalid Row value. Row should not be less than zero.");
            }

            if (layoutColumn < 0)
            {
                throw new InvalidOperationException($"Column '{columnName}' has invalid Column value. Column should not be less than zero.");
            }

            // With RowsCount 2, only Row 0 or 1 passes.
            if (layoutRow >= RowsCount)
            {
                throw new InvalidOperationException($"Column '{columnName}' has Row value {layoutRow}, which exceeds DataGridMultiRowViewDefinition.RowsCount. Valid Row range is 0 to {RowsCount - 1}.");
            }

            if (layoutColumn >= ColumnsCount)
            {
                throw new InvalidOperationException($"Column '{columnName}' has Column value {layoutColumn}, which exceeds DataGridMultiRowViewDefinition.ColumnsCount. Valid Column range is 0 to {ColumnsCount - 1}.");
            }

            // A span of 0 or less is rejected even though GetCellBounds would treat it as 1.
            if (column.RowSpan <= 0)
            {
                throw new InvalidOperationException($"Column '{columnName}' has invalid RowSpan value. RowSpan should be greater than zero.");
            }

            if (column.ColumnSpan <= 0)
            {
                throw new InvalidOperationException($"Column '{columnName}' has invalid ColumnSpan value. ColumnSpan should be greater than zero.");
            }

            // Row 1 with RowSpan 2 in a 2-row layout would need rows 1 and 2, and 1 + 2 > 2
            // throws.
            if (layoutRow + rowSpan > RowsCount)
            {
                throw new InvalidOperationException($"Column '{columnName}' RowSpan exceeds DataGridMultiRowViewDefinition.RowsCount. Row={layoutRow}, RowSpan={rowSpan}, RowsCount={RowsCount}.");
            }

            if (layoutColumn + columnSpan > ColumnsCount)
            {
                throw new InvalidOperationException($"Column '{columnName}' ColumnSpan exceeds DataGridMultiRowViewDefinition.ColumnsCount. Column={layoutColumn}, ColumnSpan={columnSpan}, ColumnsCount={ColumnsCount}.");
            }

            // Marking runs only after every range check passes, so all indices fall inside
            // occupiedCells.
            MarkOccupiedCells(columnName, layoutRow, layoutColumn, rowSpan, columnSpan, occupiedCells);
        }

        /// <summary>
        /// Walks every cell in the span rectangle and throws at the first one already taken,
        /// reporting that cell's row and column.
        /// </summary>
        static void MarkOccupiedCells(string columnName, int row, int layoutColumn, int rowSpan, int columnSpan, bool[,] occupiedCells)
        {
            for (int rowIndex = row; rowIndex < row + rowSpan; rowIndex++)
            {
                for (int columnIndex = layoutColumn; columnIndex < layoutColumn + columnSpan; columnIndex++)
                {
                    if (occupiedCells[rowIndex, columnIndex])
                    {
                        throw new InvalidOperationException($"Column '{columnName}' overlaps with another column in DataGridMultiRowViewDefinition at Row={rowIndex}, Column={columnIndex}.");
                    }

                    occupiedCells[rowIndex, columnIndex] = true;
                }
            }
        }
    }
}
