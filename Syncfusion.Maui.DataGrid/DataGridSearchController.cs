namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Maui.Controls;
    using Syncfusion.Maui.Data;
    using Syncfusion.Maui.DataGrid.Helper;
    using Syncfusion.Maui.GridCommon.ScrollAxis;

    /// <summary>
    /// Searches the cell texts of <see cref="SfDataGrid"/>: it marks the cells that match, moves
    /// the current cell from match to match, and can keep only the records that match.
    /// </summary>
    public class DataGridSearchController
    {
        #region Fields

        private readonly SfDataGrid dataGrid;

        private bool allowCaseSensitive;

        private bool allowFiltering;

        private DataGridSearchType searchType;

        /// <summary>
        /// The place of the current match among the matches, or -1 before the first.
        /// </summary>
        private int currentMatchIndex = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridSearchController"/> class.
        /// </summary>
        /// <param name="dataGrid">The data grid whose cells are searched.</param>
        public DataGridSearchController(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the text searched for.
        /// </summary>
        public string SearchText { get; private set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the search tells upper from lower case.
        /// </summary>
        public bool AllowCaseSensitive
        {
            get => allowCaseSensitive;
            set
            {
                allowCaseSensitive = value;
                Search(SearchText);
            }
        }

        /// <summary>
        /// Gets or sets where in a cell text the searched text must stand.
        /// </summary>
        public DataGridSearchType SearchType
        {
            get => searchType;
            set
            {
                searchType = value;
                Search(SearchText);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether only the records with a match are shown.
        /// </summary>
        public bool AllowFiltering
        {
            get => allowFiltering;
            set
            {
                allowFiltering = value;
                Search(SearchText);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the matching cells are marked.
        /// </summary>
        public bool CanHighlightSearchText { get; set; }

        /// <summary>
        /// Gets the row and column lines of the current match, or an empty index when there is none.
        /// </summary>
        public RowColumnIndex CurrentMatch { get; private set; } = RowColumnIndex.Empty;

        #endregion

        #region Methods

        /// <summary>
        /// Searches the cell texts for a text: the matching cells are marked and, while filtering,
        /// only the records with a match are shown. An empty text ends the search.
        /// </summary>
        public void Search(string text)
        {
            SearchText = text ?? string.Empty;
            currentMatchIndex = -1;
            CurrentMatch = RowColumnIndex.Empty;
            if (dataGrid.View is CollectionViewAdv view && dataGrid.CanUseViewFilter)
            {
                view.Filter = AllowFiltering && SearchText.Length > 0 ? record => HasMatch(record) : null;
                view.Refresh();
            }

            dataGrid.RowGenerator.RefreshCellStyles();
        }

        /// <summary>
        /// Moves the current cell to the next match after the current one, wrapping to the first.
        /// </summary>
        public void FindNext(string text)
        {
            MoveToMatch(text, 1);
        }

        /// <summary>
        /// Moves the current cell to the match before the current one, wrapping to the last.
        /// </summary>
        public void FindPrevious(string text)
        {
            MoveToMatch(text, -1);
        }

        /// <summary>
        /// Ends the search: no cell is marked and every record shows again.
        /// </summary>
        public void ClearSearch()
        {
            Search(string.Empty);
        }

        /// <summary>
        /// Gets a value indicating whether a cell text matches the searched text.
        /// </summary>
        internal bool IsMatch(string? cellText)
        {
            if (string.IsNullOrEmpty(SearchText) || string.IsNullOrEmpty(cellText))
            {
                return false;
            }

            var comparison = AllowCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            return SearchType switch
            {
                DataGridSearchType.StartsWith => cellText.StartsWith(SearchText, comparison),
                DataGridSearchType.EndsWith => cellText.EndsWith(SearchText, comparison),
                _ => cellText.Contains(SearchText, comparison),
            };
        }

        /// <summary>
        /// Gets a value indicating whether a realised cell is the current match.
        /// </summary>
        internal bool IsCurrentMatch(DataColumnBase dataColumn)
        {
            return !CurrentMatch.IsEmpty && CurrentMatch == new RowColumnIndex(dataColumn.RowIndex, dataColumn.ColumnIndex);
        }

        private bool HasMatch(object? record)
        {
            return dataGrid.Columns.Any(column => column.Visible && IsMatch(SfDataGridHelpers.GetCellText(dataGrid, record, column)));
        }

        /// <summary>
        /// Moves the current cell to the match a step away from the current one, and scrolls it into view.
        /// </summary>
        private void MoveToMatch(string text, int step)
        {
            if ((text ?? string.Empty) != SearchText)
            {
                Search(text ?? string.Empty);
            }

            var matches = new List<RowColumnIndex>();
            var elements = dataGrid.View?.GetDisplayElements() ?? Array.Empty<NodeEntry>();
            for (int index = 0; index < elements.Count; index++)
            {
                if (elements[index] is not RecordEntry record)
                {
                    continue;
                }

                for (int columnIndex = 0; columnIndex < dataGrid.Columns.Count; columnIndex++)
                {
                    var column = dataGrid.Columns[columnIndex];
                    if (column.Visible && IsMatch(SfDataGridHelpers.GetCellText(dataGrid, record.Data, column)))
                    {
                        matches.Add(new RowColumnIndex(GridIndexResolver.ResolveToRowIndex(dataGrid, index), GridIndexResolver.ResolveToScrollColumnIndex(dataGrid, columnIndex)));
                    }
                }
            }

            if (matches.Count == 0)
            {
                return;
            }

            currentMatchIndex = currentMatchIndex < 0 ? (step > 0 ? 0 : matches.Count - 1) : (currentMatchIndex + step + matches.Count) % matches.Count;
            CurrentMatch = matches[currentMatchIndex];
            dataGrid.CurrentCellManager.RowColumnIndex = CurrentMatch;
            dataGrid.CurrentCellManager.ScrollToRowIndex(CurrentMatch.RowIndex, false, ScrollToPosition.MakeVisible);
        }

        #endregion
    }
}
