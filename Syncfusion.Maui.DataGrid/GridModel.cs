/*
 * Keeps a data grid's collection view, rows and columns in step with each other. Handlers on the
 * grid's sort, group, summary, unbound and stacked-header collections, and on the view's group,
 * record, top-level group and property events, turn each change into view description edits,
 * visual container row or column inserts and removals, and row index resets that make layout
 * regenerate rows. WireEvents and UnWireEvents attach and detach these handlers. Grouping can
 * start from the grid's GroupColumnDescriptions or from the view's GroupDescriptions, and each
 * side copies into the other, so isSuspended and two group flags stop the echoes. Header sorting
 * goes through MakeSort, which sets IsInSort so the sort column handler stays out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.DataGrid
{
	using Syncfusion.Maui.Data;
	using Syncfusion.Maui.DataGrid.Helper;
	using Syncfusion.Maui.GridCommon.ScrollAxis;
	using Syncfusion.Maui.Inputs;
	using PropertyGroupDescription = Syncfusion.Data.PropertyGroupDescription;

	/// <summary>
	/// One instance belongs to one grid, passed in the constructor; every member reaches the grid
	/// and its view through the DataGrid field.
	/// </summary>
	internal class GridModel : IDisposable
	{
		/// <summary>
		/// Set by the constructor and set to null by Dispose(true). Most members dereference it
		/// with the null-forgiving operator, so they expect it to be set.
		/// </summary>
		internal SfDataGrid? DataGrid;

		/// <summary>
		/// Raised by Suspend and cleared by Resume. While it is true, the column, group column,
		/// group description and sort column handlers return at once, so the collection edits those
		/// handlers make themselves do not re-enter them.
		/// </summary>
		private bool isSuspended = false;

		/// <summary>
		/// True while OnGroupDescriptionsChanged runs. DataGridOnGroupColumnDescriptionsChanged
		/// returns when it is set, so the grid-side group columns that handler adds or removes are
		/// not copied back into the view.
		/// </summary>
		private bool isGroupDescriptionChanged = false;

		/// <summary>
		/// Counterpart of isGroupDescriptionChanged. It is true while
		/// DataGridOnGroupColumnDescriptionsChanged runs, and OnGroupDescriptionsChanged returns
		/// while it is set.
		/// </summary>
		private bool isGroupColumnChanged = false;

		internal double IndentColumnSize = 30;

		public GridModel(SfDataGrid grid)
		{
			this.DataGrid = grid;
		}

        /// <summary>
        /// Throws a NullReferenceException if DataGrid is null. If only the grid's View is null, it
        /// returns null, which the null checks below rely on.
        /// </summary>
        private ICollectionViewAdv View => this.DataGrid!.View!;

        /// <summary>
        /// True for the span of MakeSort. MakeSort edits both SortColumnDescriptions and the view's
        /// SortDescriptions itself, so OnSortColumnDescriptionsCollectionChanged returns while this
        /// is set.
        /// </summary>
        internal bool IsInSort { get; set; }

        /// <summary>
        /// When true, OnSortColumnDescriptionsCollectionChanged ignores changes to the grid's sort
        /// list.
        /// </summary>
        private bool IsSortDescriptionChanged { get; set; }

        /// <summary>
        /// Set while OnSortColumnDescriptionsCollectionChanged applies a change to the view. It is
        /// cleared before the header refresh and also on the duplicate-entry throw.
        /// </summary>
        private bool IsSortColumnChanged { get; set; }

        /// <summary>
        /// False when there is no view. Otherwise it is true as soon as the view has one group
        /// description.
        /// </summary>
        internal bool HasGroup { get => this.View != null ? View.GroupDescriptions.Count > 0 : false; }
        /// <summary>
        /// Must be paired with UnWireEvents. Calling it twice adds each handler twice, and a C#
        /// event then calls that handler twice. Grid-side collections are wired only when they are
        /// non-null.
        /// </summary>
        internal void WireEvents()
		{
			if (this.View != null)
			{
				this.View.GroupDescriptions.CollectionChanged += OnGroupDescriptionsChanged;

                // The view's source, record and top-level group events are wired unless the mode
                // has CollectionChange without PropertyChange. For example, a mode of
                // CollectionChange alone skips them, while a mode without CollectionChange wires
                // them.
                if (!((CollectionViewAdv)View).NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.CollectionChange) ||
                    ((CollectionViewAdv)View).NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.PropertyChange))
                {
                    this.View.SourceCollectionChanged += OnSourceCollectionChanged;
                    (this.View as CollectionViewAdv)!.CollectionChanged += OnRecordCollectionChanged;
                    (this.View as CollectionViewAdv)!.TopLevelGroupCollectionChanged += OnTopLevelGroupCollectionChanged;
                }

                // The same rule applies to RecordPropertyChanged, with
                // CellPropertyAndUnBoundPropertyChange as the flag that brings it back.
                if (!((CollectionViewAdv)View).NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.CollectionChange) ||
                    ((CollectionViewAdv)View).NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.CellPropertyAndUnBoundPropertyChange))
                    this.View.RecordPropertyChanged += OnRecordPropertyChanged;
            }

            if (this.DataGrid != null)
            {
                this.DataGrid.SortColumnDescriptions.CollectionChanged += OnSortColumnDescriptionsCollectionChanged;
                this.DataGrid.SortComparers.CollectionChanged += OnSortComparersCollectionChanged;
                this.DataGrid.GroupColumnDescriptions.CollectionChanged += DataGridOnGroupColumnDescriptionsChanged;
                if (this.DataGrid.TableSummaryRows != null)
                {
                    this.DataGrid.TableSummaryRows.CollectionChanged += DataGrid_OnTableSummaryRowsCollectionChanged;
                }

                if (this.DataGrid.GroupSummaryRows != null)
                {
                    this.DataGrid.GroupSummaryRows.CollectionChanged += DataGrid_OnGroupSummaryRowsCollectionChanged;
                }

                if (this.DataGrid.UnboundRows != null)
                {
                    this.DataGrid.UnboundRows.CollectionChanged += OnUnboundRowsCollectionChanged;
                }

                if (this.DataGrid.StackedHeaderRows != null)
                {
                    // Each stacked header row's column collection is routed to the grid's own
                    // handler, not to a handler in this class.
                    this.DataGrid.StackedHeaderRows.ForEach(rows =>
                    {
                        rows.Columns.CollectionChanged += this.DataGrid.OnStackedColumnsCollectionChanged;
                    });
                }
            }
        }

        /// <summary>
        /// Moves one table summary row between the frozen top block and the footer block; position
        /// is the new position. For example, with HeaderLineCount 2 (header plus one top summary),
        /// moving it to Bottom gives HeaderLineCount 1, removes row 1 and inserts a row at
        /// RowCount. A null summary row does nothing.
        /// </summary>
        internal void OnTableSummaryPositionChanged(DataGridTableSummaryRow? summaryRow, object position)
        {
            if (summaryRow == null)
            {
                return;
            }

            var rowHeights = this.DataGrid!.VisualContainer.RowHeights;

            // Row height updates are held back until every remove and insert below has been
            // applied.
            rowHeights.SuspendUpdates();

            if ((SummaryRowPosition)position == SummaryRowPosition.Bottom)
            {
                this.DataGrid.HeaderLineCount--;
                this.DataGrid.VisualContainer.FrozenRows -= 1;
                this.DataGrid.VisualContainer.FooterRowsCount += 1;
                this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.HeaderLineCount, 1);
                this.DataGrid.InsertRow(this.DataGrid.VisualContainer.RowCount, 1);
            }
            else
            {
                this.DataGrid.VisualContainer.FrozenRows += 1;
                this.DataGrid.VisualContainer.FooterRowsCount -= 1;
                this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - this.DataGrid.RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom), 1);
                this.DataGrid.InsertRow(this.DataGrid.HeaderLineCount, 1);
                this.DataGrid.HeaderLineCount++;
            }

            // The ±1 changes to FrozenRows above are overridden, so the frozen region always
            // equals the header lines after the move.
            this.DataGrid.VisualContainer.FrozenRows = this.DataGrid.HeaderLineCount;
            rowHeights.ResumeUpdates();

            // Unbound rows are refreshed first, then RefreshView updates the row count and scroll
            // bars and resets every generated row.
            this.DataGrid.RefreshUnboundRows(false);
            RefreshView();
        }

        /// <summary>
        /// Gives the column its owning grid. UnWireColumnDescriptor passes null. Both are driven by
        /// the column collection handler and by Dispose.
        /// </summary>
        internal void WireColumnDescriptor(DataGridColumn column)
        {
            column.SetGrid(this.DataGrid);
        }

        /// <summary>
        /// Unlike WireEvents, it removes every view handler whatever the subscription mode is. In
        /// C#, removing a delegate that was never added leaves the event unchanged.
        /// </summary>
        internal void UnWireEvents()
		{
			if (this.View != null)
			{
				this.View.GroupDescriptions.CollectionChanged -= OnGroupDescriptionsChanged;
				this.View.SourceCollectionChanged -= OnSourceCollectionChanged;
				(this.View as CollectionViewAdv)!.CollectionChanged -= OnRecordCollectionChanged;
				(this.View as CollectionViewAdv)!.TopLevelGroupCollectionChanged -= OnTopLevelGroupCollectionChanged;
				this.View.RecordPropertyChanged -= OnRecordPropertyChanged;
			}
            if (this.DataGrid != null)
            {
                this.DataGrid.SortColumnDescriptions.CollectionChanged -= OnSortColumnDescriptionsCollectionChanged;
                this.DataGrid.SortComparers.CollectionChanged -= OnSortComparersCollectionChanged;
                this.DataGrid.GroupColumnDescriptions.CollectionChanged -= DataGridOnGroupColumnDescriptionsChanged;
                if (this.DataGrid.TableSummaryRows != null)
                {
                    this.DataGrid.TableSummaryRows.CollectionChanged -= DataGrid_OnTableSummaryRowsCollectionChanged;
                }

                if (this.DataGrid.GroupSummaryRows != null)
                {
                    this.DataGrid.GroupSummaryRows.CollectionChanged -= DataGrid_OnGroupSummaryRowsCollectionChanged;
                }

                if (this.DataGrid.UnboundRows != null)
                {
                    this.DataGrid.UnboundRows.CollectionChanged -= OnUnboundRowsCollectionChanged;
                }

                if (this.DataGrid.StackedHeaderRows != null)
                {
                    this.DataGrid.StackedHeaderRows.ForEach(rows =>
                    {
                        rows.Columns.CollectionChanged -= this.DataGrid.OnStackedColumnsCollectionChanged;
                    });
                }
            }
        }

        internal void UnWireColumnDescriptor(DataGridColumn column)
        {
            column.SetGrid(null);
        }

        /// <summary>
        /// Caption rows get RowIndex -1, so the next forced layout generates them again with the
        /// new caption summary. Layout is forced only when at least one such row exists.
        /// </summary>
        internal void OnCaptionSummaryRowChanged()
		{
			var dataRows = this.DataGrid!.RowGenerator.Items
				.Where(item => item.RowType == RowType.CaptionCoveredRow || item.RowType == RowType.CaptionRow);

			if (dataRows != null && dataRows.Count() > 0)
			{
				dataRows.ForEach(caption => caption.RowIndex = -1);
                this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
            }
		}

		/// <summary>
		/// Keeps each column's grid reference in step with the column collection. Add wires new
		/// columns. Remove, and Reset when the event lists old items, unwire them. Nothing happens
		/// while suspended.
		/// </summary>
		internal void OnGridColumnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (this.isSuspended)
			{
				return;
			}

			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				if (e.NewItems != null)
				{
					foreach (DataGridColumn? item in e.NewItems)
						WireColumnDescriptor(item!);
				}
			}

			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				if (e.OldItems != null)
				{
					foreach (DataGridColumn item in e.OldItems)
						UnWireColumnDescriptor(item);
				}
			}

			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				if (e.OldItems != null)
				{
					foreach (DataGridColumn item in e.OldItems)
						UnWireColumnDescriptor(item);
				}
			}
		}

		/// <summary>
		/// Returns the view's sort descriptions, in order, whose property is not grouped. The Reset
		/// paths use it to keep user sorts while dropping the sorts tied to groups. For example,
		/// sorts [Name, City] with groups [City] give [Name]. It returns an empty list when there
		/// is no view.
		/// </summary>
		internal IEnumerable<SortDescription> GetSortDescriptionNotInGroupDescription()
		{
			List<SortDescription> sortDescList = new List<SortDescription>();
			if (this.View != null)
			{
				foreach (SortDescription sortDesc in this.View.SortDescriptions)
				{
					if (this.View.GroupDescriptions.All(groupDesc => groupDesc.PropertyName != sortDesc.PropertyName))
					{
						sortDescList.Add(sortDesc);
					}
				}
			}

			return sortDescList;
		}

		/// <summary>
		/// Makes the visual column count equal to the grid's columns, plus one for the row header,
		/// plus TopLevelGroup.GetMaxLevel() while grouped. For example, 5 columns, a shown row
		/// header and GetMaxLevel() of 2 give 8; if the container holds 6, two columns are inserted
		/// at (2 − 1) + 1 = 2.
		/// </summary>
		internal void ResetColumns(bool removeIndents = false)
		{
            this.DataGrid!.VisualContainer.ColumnWidths.SuspendUpdates();

            // With no groups and removeIndents false, the column count is left alone and only the
            // freeze-pane, width resume and sizer steps at the end run.
            if (this.DataGrid.View!.GroupDescriptions.Count > 0 || removeIndents == true)
			{
				var count = this.DataGrid.Columns.Count;
				count += this.DataGrid.ShowRowHeader == true ? 1 : 0;
				if (this.View!.TopLevelGroup != null && this.DataGrid.View.GroupDescriptions.Count > 0)
				{
					count += this.View.TopLevelGroup.GetMaxLevel();
				}

				// A positive value means indent columns must be added and a negative one means
				// extra columns must be removed; zero skips both.
				var increasedIndexValue = count - this.DataGrid.VisualContainer.ColumnCount;

				if (increasedIndexValue != 0)
				{
					var insertIndex = (this.DataGrid.View.GroupDescriptions.Count > 0 ? this.DataGrid.View.GroupDescriptions.Count - 1 : 0) + (this.DataGrid.ShowRowHeader == true ? 1 : 0);
					int startIndex = this.DataGrid.ShowRowHeader == true ? 1 : 0;
					var headerIndex = GridIndexResolver.GetHeaderIndex(this.DataGrid);
					// Stacked header rows above the header row have their covered ranges shifted
					// by the same amount, so their spans stay over the same data columns.
					this.DataGrid.RowGenerator.Items.ForEach(row =>
					{
						if (row.RowType == RowType.StackedHeaderRow && row.RowIndex < headerIndex)
						{
							this.DataGrid.RowGenerator.UpdateStackedHeaderCoveredRow(row as SpannedDataRow, increasedIndexValue);
						}
					});

                    int groupDescriptionCount = this.View.GroupDescriptions.Count;

					if (increasedIndexValue > 0)
					{
						// Only the column at the insert index gets IndentColumnWidth; other
						// inserted columns keep whatever width the container gives them.
						this.DataGrid.VisualContainer.InsertColumns(insertIndex, increasedIndexValue);
						this.DataGrid.VisualContainer.ColumnWidths[(this.DataGrid.View.GroupDescriptions.Count > 0 ? this.DataGrid.View.GroupDescriptions.Count - 1 : 0) + (this.DataGrid.ShowRowHeader == true ? 1 : 0)] = this.DataGrid.IndentColumnWidth;
					}
					else
					{
						var deindentationCount = this.DataGrid.View.GroupDescriptions.Count;
						if (this.DataGrid.ShowRowHeader)
						{
							deindentationCount++;
						}
						// Columns are removed just after the indent and row-header columns that
						// remain. For example, with the row header shown and no groups left,
						// deindentationCount is 1, so removal starts at column 1.
						this.DataGrid.VisualContainer.RemoveColumns(deindentationCount, Math.Abs(increasedIndexValue));
                        if (groupDescriptionCount != 0)
                        {
                            // The remaining indent widths are set again from startIndex, and the
                            // bound check skips any index past ColumnCount.
                            for (int index = startIndex; index < groupDescriptionCount; index++)
                            {
                                if (index < this.DataGrid.VisualContainer.ColumnCount)
                                {
                                    this.DataGrid.VisualContainer.ColumnWidths[index] = this.DataGrid.IndentColumnWidth;
                                }
                            }
                        }
                    }
				}
			}

			// These steps run whether or not columns changed, so freeze panes and sizing follow a
			// row-header or group change.
			this.DataGrid.UpdateFreezePaneColumns();
			this.DataGrid.VisualContainer.ColumnWidths.ResumeUpdates();
			this.DataGrid.ColumnSizer.Refresh();
		}

		/// <summary>
		/// Not counted: one Resume ends any number of earlier Suspend calls.
		/// </summary>
		internal void Suspend()
		{
			this.isSuspended = true;
		}

		internal void Resume()
		{
			this.isSuspended = false;
		}

		/// <summary>
		/// Copies table summary row changes into View.TableSummaryRows and adds or removes the
		/// matching visual rows. Top rows go into the frozen header block at HeaderLineCount, which
		/// then grows. Every other row, including one that is not a DataGridTableSummaryRow, is a
		/// footer row at the end. RefreshView runs for every action.
		/// </summary>
		internal void DataGrid_OnTableSummaryRowsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (this.View == null)
			{
				return;
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (ISummaryRow item in e.NewItems!)
					{
						var summaryRow = item as DataGridTableSummaryRow;
                        this.View.TableSummaryRows!.Add(item);
                        if (summaryRow != null && summaryRow.Position == SummaryRowPosition.Top)
                        {
                            this.DataGrid!.VisualContainer.FrozenRows += 1;
                            // The row is inserted at HeaderLineCount before the count goes up. For
                            // example, with HeaderLineCount 1 the new summary becomes row 1 and
                            // the count becomes 2.
                            this.DataGrid.InsertRow(this.DataGrid.HeaderLineCount, 1);
                            this.DataGrid.HeaderLineCount++;
                        }
                        else
                        {
                            this.DataGrid!.VisualContainer.FooterRowsCount += 1;
                            this.DataGrid.InsertRow(this.DataGrid.VisualContainer.RowCount, 1);
                        }
					}

					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (ISummaryRow row in e.OldItems!)
					{
                        this.View.TableSummaryRows!.Remove(row);
						// The view's summary entry for this row is found by reference to its
						// SummaryRow and removed, so Records.TableSummaries stays parallel to
						// TableSummaryRows.
						var summaryRecordEntry = this.View.Records!.TableSummaries!.FirstOrDefault(rec => rec.SummaryRow == row);
                        this.View.Records!.TableSummaries.Remove(summaryRecordEntry);
                        if (row is DataGridTableSummaryRow)
                        {
							(row as DataGridTableSummaryRow)!.Dispose();
                        }

						if(row is DataGridTableSummaryRow && (row as DataGridTableSummaryRow)!.Position == SummaryRowPosition.Top)
						{
							// HeaderLineCount goes down first, so RemoveRows takes the last line
							// of the header block. For example, 3 becomes 2 and row 2 is removed.
							this.DataGrid!.HeaderLineCount--;
							
                            this.DataGrid.VisualContainer.FrozenRows -= 1;
                            this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.HeaderLineCount, 1);
                        }
						else
						{
                            this.DataGrid!.VisualContainer.FooterRowsCount -= 1;
                            // Bottom rows are taken at RowCount minus the bottom summary count
                            // given by the row generator.
                            this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - this.DataGrid.RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom), 1);
                        }
					}

					break;
				case NotifyCollectionChangedAction.Reset:
                    this.View.TableSummaryRows!.Clear();
					this.View.Records!.TableSummaries!.Clear();
                    // Reset empties both view lists and returns HeaderLineCount to the single
                    // header line. The visual rows are then updated by RefreshView after the
                    // switch.
                    this.DataGrid!.HeaderLineCount = 1;

                    break;
                case NotifyCollectionChangedAction.Replace:
                    // Replace swaps the row at the same index in both view lists; no visual row is
                    // added or removed.
                    this.View.TableSummaryRows![e.OldStartingIndex] = e.NewItems![0] as ISummaryRow;
					this.View.Records!.TableSummaries![e.OldStartingIndex].SummaryRow = e.NewItems[0] as ISummaryRow;
                    break;
            }

			RefreshView();
		}

		/// <summary>
		/// Copies group summary row changes into View.SummaryRows between BeginInit(false) and
		/// EndInit, so the view applies all of them at once, then refreshes rows. Returns at once
		/// without a view.
		/// </summary>
		internal void DataGrid_OnGroupSummaryRowsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (this.View == null)
			{
				return;
			}

            ((ISupportInitialize)this.View).BeginInit(false);

            switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (ISummaryRow row in e.NewItems!)
					{
                        this.View.SummaryRows!.Add(row);
                    }

					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (ISummaryRow row in e.OldItems!)
					{
                        this.View.SummaryRows!.Remove(row);
                    }

					break;
				case NotifyCollectionChangedAction.Reset:
                    this.View.SummaryRows!.Clear();
                    break;
				case NotifyCollectionChangedAction.Replace:
                    this.View.SummaryRows![e.OldStartingIndex] = e.NewItems![0] as ISummaryRow;
					break;
			}

            ((ISupportInitialize)this.View).EndInit();

            RefreshView();
		}

		/// <summary>
		/// Re-reads the cell value of every visible column in the generated header rows. Sorting
		/// and grouping call it after they change the view.
		/// </summary>
		internal void UpdateHeaderCells(bool updateCellStyle = true)
		{
			var headers = DataGrid!.RowGenerator.Items.Where(item => item.RowRegion == RowRegion.Header && item.RowType == RowType.HeaderRow);
			foreach (var header in headers)
			{
				foreach (var column in header.VisibleColumns)
				{
					column.RefreshCellValue();
				}
			}
		}

		/// <summary>
		/// Only generated rows at or below fromRowIndex are reset for regeneration; rows above keep
		/// their content. Does nothing before the visual container exists.
		/// </summary>
		internal void RefreshDataRowForGroup(int fromRowIndex)
		{
			if (DataGrid!.VisualContainer == null)
			{
				return;
			}

			this.DataGrid.RowGenerator.Items.ForEach(row =>
			{
				if (row.RowIndex >= fromRowIndex)
				{
					this.ResetRowIndex(row);
				}
			});
			this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
		}

		/// <summary>
		/// Copies changes in the grid's GroupColumnDescriptions into the view's group and sort
		/// descriptions inside one BeginInit/EndInit deferral. It then resets indent columns,
		/// invalidates every row, hides or shows the grouped columns, updates row counts and scroll
		/// bars, and tells the row selection controller. Suspend and isGroupColumnChanged keep the
		/// view-side handler and this handler from reacting to their own edits.
		/// </summary>
		internal void DataGridOnGroupColumnDescriptionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			var isColumnChanged = false;
			if (this.isSuspended || this.isGroupDescriptionChanged || View == null)
			{
				return;
			}

			this.isGroupColumnChanged = true;
			this.Suspend();
			List<string> groupedColumns = new List<string>();
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					((ISupportInitialize)this.View!).BeginInit(false);

					foreach (var groupColumn in e.NewItems!)
					{
						var column = groupColumn as GroupColumnDescription;
						// The checks below apply only when another group column exists besides the
						// new one, which is already in the list.
						if (this.DataGrid!.GroupColumnDescriptions.Count > 1)
						{
							// A column whose name is not among the item properties is skipped and
							// not grouped.
							if (!this.DataGrid.CheckColumnNameInItemProperties(column!.ColumnName!))
							{
								continue;
							}

							if (this.DataGrid.GroupColumnDescriptions.Count(cols => cols.ColumnName == column!.ColumnName) > 1)
							{
								// The new column is already in the collection when this throws, so
								// a duplicate makes the count 2. The duplicate is taken out and the
								// deferral and the suspension end first, so the grid goes on
								// grouping after the throw.
								this.DataGrid.GroupColumnDescriptions.Remove(column);
								((ISupportInitialize)this.View).EndInit();
								this.Resume();
								this.isGroupColumnChanged = false;
								throw new InvalidOperationException("Already group exists");
							}

							// In single-level mode, the column the view groups by first is taken
							// out of both lists and all view sorts are cleared, so the new column
							// replaces it. If the view has no group yet, the grid list is cut down
							// to the new column alone. Suspend keeps these edits from re-entering.
							if (!this.DataGrid.AllowMultiLevelGrouping)
							{
								GroupColumnDescription? description = null;
								if (this.View.GroupDescriptions.Count > 0)
								{
									description = this.DataGrid.GroupColumnDescriptions.FirstOrDefault(desc => desc.ColumnName == this.View.GroupDescriptions[0].PropertyName);
								}
								else
								{
									this.DataGrid.GroupColumnDescriptions.Clear();
									this.DataGrid.GroupColumnDescriptions.Add(column);
								}

								if (description != null)
								{
									this.DataGrid.GroupColumnDescriptions.Remove(description);
									var groupDescription = this.View.GroupDescriptions.FirstOrDefault(desc => desc.PropertyName == description.ColumnName);
									if (groupDescription != null)
									{
										this.View.GroupDescriptions.Remove(groupDescription);
										this.View.SortDescriptions.Clear();
									}
								}
							}
						}

						// A column the view already groups by is not added a second time.
						if (CheckForExistingGroupDescription(column!.ColumnName!))
						{
							continue;
						}

						// A column can be grouped when its name is an item property, when the view
						// is bound to XElement data, or when the name is a complex property path.
						if (View != null && ((this.DataGrid.CheckColumnNameInItemProperties(column!.ColumnName!) == true || View.IsXElementBound) || this.DataGrid.IsComplexType(column!.ColumnName!)))
						{
							// The converter, comparer, key selector and SortGroupRecords setting
							// all carry over from the grid's description.
							var columnGroup = new ColumnGroupDescription(column!.ColumnName!, column.Converter, column.Comparer, column.KeySelector) { SortGroupRecords = column.SortGroupRecords };
							this.View.GroupDescriptions.Add(columnGroup);
							// An ascending sort is added only when the view has none for this
							// column, so an existing direction is kept. The grid's sort list gets
							// a matching entry unless it has one, and the sort handler ignores
							// that add because this class is suspended.
							var sortDescription = this.View.SortDescriptions.FirstOrDefault(desc => desc.PropertyName == column.ColumnName);
							if (sortDescription == null)
							{
								this.View.SortDescriptions.Add(new SortDescription(column.ColumnName!, ListSortDirection.Ascending));
								if (!this.DataGrid.SortColumnDescriptions.Any(x => x.ColumnName == column.ColumnName))
								{
									this.DataGrid.SortColumnDescriptions.Add(new SortColumnDescription() { ColumnName = column.ColumnName!, SortDirection = ListSortDirection.Ascending });
								}
							}

							// groupedColumns later tells SetIsHidden which columns to hide.
							groupedColumns.Add(columnGroup.PropertyName);
						}
					}


					isColumnChanged = true;
					break;
				case NotifyCollectionChangedAction.Remove:
					((ISupportInitialize)this.View!).BeginInit(false);
					// Each removed column drops its group description and any sort description
					// from the view.
					foreach (var item in e.OldItems!)
					{
						var column = item as GroupColumnDescription;
						var groupDescription = this.View.GroupDescriptions.FirstOrDefault(desc => desc.PropertyName == column!.ColumnName);
						var sortDescription = this.View.SortDescriptions.FirstOrDefault(desc => desc.PropertyName == column!.ColumnName);
						groupedColumns.Add(groupDescription!.PropertyName);
						this.View.GroupDescriptions.Remove(groupDescription);
						if (sortDescription != null)
						{
							this.View.SortDescriptions.Remove(sortDescription);
						}

						// The grid's sort list drops the column too, so it agrees with the view.
						this.DataGrid!.SortColumnDescriptions.Remove(this.DataGrid.SortColumnDescriptions[column!.ColumnName!]);
					}

					isColumnChanged = true;
					break;

				// The grouped names are read before the clear, so SetIsHidden can show those
				// columns again. The kept sorts are also gathered before the clear.
				case NotifyCollectionChangedAction.Reset:
                    ((ISupportInitialize)this.View!).BeginInit(false);
					var sortDescList = GetSortDescriptionNotInGroupDescription();
					groupedColumns = View.GroupDescriptions.Select(o => o.PropertyName).ToList();
					this.View.GroupDescriptions.Clear();
					this.View.SortDescriptions.Clear();
					foreach (var sortDescOption in sortDescList)
					{
						this.View.SortDescriptions.Add(sortDescOption);
					}

					// The grid's sort list drops the grouped columns too, so it agrees with the view.
					foreach (var sortColumn in this.DataGrid!.SortColumnDescriptions.Where(desc => groupedColumns.Contains(desc.ColumnName)).ToList())
					{
						this.DataGrid.SortColumnDescriptions.Remove(sortColumn);
					}

					isColumnChanged = true;
					break;

				// Move only reorders the view's group descriptions. The group count does not
				// change, so columns are not reset below.
				case NotifyCollectionChangedAction.Move:
					((ISupportInitialize)this.View!).BeginInit(false);
					this.DataGrid!.View!.GroupDescriptions.Move(e.OldStartingIndex, e.NewStartingIndex);
					isColumnChanged = true;
					break;
			}

			if (isColumnChanged)
			{
				if (this.DataGrid!.VisualContainer != null)
				{
					if (e.Action == NotifyCollectionChangedAction.Add ||
						e.Action == NotifyCollectionChangedAction.Remove ||
						e.Action == NotifyCollectionChangedAction.Reset)
					{
						// Remove and Reset pass removeIndents true, so the indent columns can
						// shrink even when no group is left.
						this.ResetColumns(e.Action != NotifyCollectionChangedAction.Add);
					}

					// Every generated row gets RowIndex -1 before EndInit regroups the view, so
					// none keeps an index from the old grouping.
					this.DataGrid.VisualContainer.NeedToArrangeHorizontally = true;
					this.DataGrid.RowGenerator.Items.ForEach(o => o.RowIndex = -1);
					((ISupportInitialize)this.View!).EndInit();
					// SetIsHidden runs after EndInit, once the view holds its new groups.
					this.SetIsHidden(e.Action, groupedColumns);
					this.DataGrid.UpdateRowCountAndScrollBars();
					if(this.DataGrid.SelectionController is DataGridRowSelectionController rowSelectionController)
					{
						rowSelectionController.HandleGridOperation(new GridOperationHandlerArgs(GridOperation.Grouping, new DataGridGroupDescriptionChangedEventArgs(e)));
					}
				}
			}

			// The suspension and flag are always lifted here on the normal path; the duplicate
			// path above lifts them before it throws.
			this.Resume();
			this.isGroupColumnChanged = false;
			this.UpdateHeaderCells();
		}

		/// <summary>
		/// Expands every group at or above groupLevel, which includes the ancestors of the target
		/// level, through <see cref="ExpandGroup(Group)"/>. It recurses into the expanded groups
		/// only, so a group whose expand is cancelled keeps its child groups as they are.
		/// </summary>
		internal void ExpandGroupsAtLevel(List<Group> groups, int groupLevel)
		{
			// For example, with groupLevel 2, a level-1 group is expanded, then its level-2
			// children are expanded. Recursion then goes into the expanded level-2 groups, but
			// nothing at level 3 is expanded.
			foreach (var group in groups)
			{
				if (group.Level <= groupLevel)
				{
					this.ExpandGroup(group);
				}
				if (!group.IsBottomLevel && group.IsExpanded)
				{
					this.ExpandGroupsAtLevel(group.Groups!, groupLevel);
				}
			}
		}

		/// <summary>
		/// Collapses only groups exactly at groupLevel, through <see cref="CollapseGroup(Group)"/>.
		/// It recurses into every expanded non-bottom group to find them; the groups under a
		/// collapsed group have no rows and are left as they are.
		/// </summary>
		internal void CollapseGroupsAtLevel(List<Group> groups, int groupLevel)
		{
			// For example, with groupLevel 2, level-1 groups are only walked through, and each
			// level-2 group under an expanded parent is collapsed.
			foreach (var group in groups)
			{
				if (group.Level == groupLevel)
				{
					this.CollapseGroup(group);
				}

				if (!group.IsBottomLevel && group.IsExpanded)
				{
					this.CollapseGroupsAtLevel(group.Groups!, groupLevel);
				}
			}
		}

		/// <summary>
		/// Expands the group by inserting its child rows.
		/// </summary>
		/// <param name="group">The group to expand.</param>
		public bool ExpandGroup(Group group)
		{
			// Returns the group's IsExpanded state afterwards, or false for null. An already
			// expanded group returns true with no events raised.
			if (group == null)
			{
				return false;
			}

			if (!group.IsExpanded)
			{
				// A true result from the expanding event cancels the expand, so no rows change and
				// no expanded event follows.
				if (!this.DataGrid!.RaiseGroupExpandingEvent(new DataGridColumnGroupChangingEventArgs(this.DataGrid) { Group = group }))
				{
					var topLevelGroup = View!.TopLevelGroup!;
					int childRowCount = topLevelGroup.ExpandGroup(group);
					// The view's top-level group expands the group first and gives back how many
					// rows it now shows. The group's own row index is then resolved.
					int rowIndex = GridIndexResolver.ResolveStartIndexOfGroup(this.DataGrid, group);
					// A group inside a collapsed group has no rows; its state shows when its parent expands.
					if (rowIndex < 0)
					{
						this.DataGrid.RaiseGroupExpandedEvent(new DataGridColumnGroupChangedEventArgs(this.DataGrid) { Group = group });
						return group.IsExpanded;
					}

					// The group's own row, if it is generated, is redrawn so its expander state
					// changes.
					var rowInfo = this.DataGrid.RowGenerator.Items.Find(o => o.RowIndex == rowIndex);
					if (rowInfo != null)
					{
						foreach (var column in rowInfo.VisibleColumns) column.ColumnElement.InvalidateDrawable();
						if (this.DataGrid.View!.GroupDescriptions.Count > 0) rowInfo.RowElement.InvalidateColumns();
					}

					// Child rows start one row after the group. For example, a group row at 5 with
					// 3 child rows gets rows 6 to 8 inserted.
					var resolveRowIndex = GridIndexResolver.ResolveStartIndexOfGroup(this.DataGrid, group) + 1;
					var rowHeights = this.DataGrid.VisualContainer.RowHeights;
					rowHeights.SuspendUpdates();
					this.DataGrid.InsertRow(resolveRowIndex, childRowCount);
					// When row heights are queried, the height manager is told about the added
					// block, and every row from the first child to the last row gets the default
					// RowHeight.
					if (this.DataGrid.CanQueryRowHeight())
					{
						this.DataGrid.VisualContainer.RowHeightManager.UpdateBody(resolveRowIndex - 1, childRowCount, NotifyCollectionChangedAction.Add);
						this.DataGrid.VisualContainer.RowHeights.SetRange(resolveRowIndex, this.DataGrid.VisualContainer.RowCount - 1, this.DataGrid.RowHeight);
					}

					rowHeights.ResumeUpdates();

					// The scroll axis is marked dirty and the freeze panes updated before layout
					// is forced, so the new rows are measured.
					this.DataGrid.VisualContainer.ScrollRows.MarkDirty();
					this.DataGrid.UpdateFreezePaneRows();

                    this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
                    this.DataGrid.RaiseGroupExpandedEvent(new DataGridColumnGroupChangedEventArgs(this.DataGrid) { Group = group });
                }

				return group.IsExpanded;
			}

			return group.IsExpanded;
		}

		/// <summary>
		/// Collapses the group by removing its child rows.
		/// </summary>
		/// <param name="group">The group to collapse.</param>
		public bool CollapseGroup(Group group)
		{
			// Returns true when the group ends up collapsed, or false for null. A group that is
			// already collapsed returns true with no events raised.
			if (group == null)
			{
				return false;
			}

			if (group.IsExpanded)
			{
				// As with expanding, a true result from the collapsing event cancels the change.
				if (!this.DataGrid!.RaiseGroupCollapsingEvent(new DataGridColumnGroupChangingEventArgs(this.DataGrid) { Group = group }))
				{
					var topLevelGroup = View!.TopLevelGroup!;
					var childRowCount = 0;
					topLevelGroup.ComputeCount(group, ref childRowCount);
					// The child row count and start row are taken before the view collapses the
					// group. An unresolved group gives -1 + 1 = 0, which the check below uses.
					var startingIndex = GridIndexResolver.ResolveStartIndexOfGroup(this.DataGrid, group) + 1;
					topLevelGroup.CollapseGroup(group);
					// A group inside a collapsed group has no rows; its state shows when its parent expands.
					if (startingIndex == 0)
					{
						this.DataGrid.RaiseGroupCollapsedEvent(new DataGridColumnGroupChangedEventArgs(this.DataGrid) { Group = group });
						return !group.IsExpanded;
					}

					int rowIndex = GridIndexResolver.ResolveStartIndexOfGroup(this.DataGrid, group);
					var rowInfo = this.DataGrid.RowGenerator.Items.Find(o => o.RowIndex == rowIndex);
					if (rowInfo != null)
					{
						foreach (var column in rowInfo.VisibleColumns) column.ColumnElement.InvalidateDrawable();
						if (this.DataGrid.View!.GroupDescriptions.Count > 0) rowInfo.RowElement.InvalidateColumns();
					}
					
					var rowHeights = this.DataGrid.VisualContainer.RowHeights;
					rowHeights.SuspendUpdates();
					// For example, a group at row 5 with 3 visible rows has rows 6 to 8 removed.
					this.DataGrid.VisualContainer.RemoveRows(startingIndex, childRowCount);
					if (this.DataGrid.CanQueryRowHeight())
					{
						this.DataGrid.VisualContainer.RowHeightManager.UpdateBody(GridIndexResolver.ResolveStartIndexOfGroup(this.DataGrid, group) - 1, childRowCount, NotifyCollectionChangedAction.Remove);
						this.DataGrid.VisualContainer.RowHeights.SetRange(startingIndex - 1, this.DataGrid.VisualContainer.RowCount - 1, this.DataGrid.RowHeight);
					}

					rowHeights.ResumeUpdates();

					this.DataGrid.UpdateFreezePaneRows();
					this.DataGrid.VisualContainer.ScrollRows.MarkDirty();
					this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
					this.DataGrid.RaiseGroupCollapsedEvent(new DataGridColumnGroupChangedEventArgs(this.DataGrid) { Group = group });
				}

				return !group.IsExpanded;
			}

			return !group.IsExpanded;
		}

		/// <summary>
		/// Only the cells of a record that has a generated row are updated. A record that is
		/// scrolled out of view is picked up when its row is generated again; the summaries are
		/// shown anew either way.
		/// </summary>
		private void OnRecordPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// The generated row is matched by reference to its RowData and the sender. Without a
			// match, no cells are touched, but summaries and unbound columns are still updated.
			var row = this.DataGrid!.RowGenerator.Items?.FirstOrDefault(row => row.RowData == sender);

			row?.VisibleColumns.Where(x => x.DataGridColumn != null && x.DataGridColumn.MappingName == e.PropertyName)
						.ForEach(datacol =>
						{
							if (datacol == null || datacol.Renderer == null)
							{
								return;
							}

							// The new value is read through the path of the column's display
							// binding, when that binding is a Binding.
							datacol.CellValue = SfDataGridHelpers.GetCellValue(this.DataGrid, datacol.RowData, (datacol.ColumnDisplayBinding as Binding)?.Path);
							if (this.DataGrid.IsDataTable)
							{
								datacol.Renderer.RefreshDisplayValue(datacol);
							}
						});

			// Summary cells are updated only when the view's live update mode allows summary
			// updates or data shaping.
			if (this.DataGrid.View!.LiveDataUpdateMode.HasFlag(LiveDataUpdateMode.AllowSummaryUpdate) || this.DataGrid.View.LiveDataUpdateMode.HasFlag(LiveDataUpdateMode.AllowDataShaping))
			{
				SfDataGridHelpers.UpdateSummaryCells(this.DataGrid, row, e.PropertyName);
			}

			// Unbound columns are recalculated for every property change, whatever the live update
			// mode.
			SfDataGridHelpers.UpdateUnboundColumn(this.DataGrid, sender, e.PropertyName);
		}

		/// <summary>
		/// Turns top-level group collection Add and Remove events from the view into visual row
		/// inserts and removals. Events with a negative index are ignored, and other actions do
		/// nothing.
		/// </summary>
		private void OnTopLevelGroupCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewStartingIndex < 0 && e.Action == NotifyCollectionChangedAction.Add)
			{
				return;
			}

			if (e.OldStartingIndex < 0 && e.Action == NotifyCollectionChangedAction.Remove)
			{
				return;
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:

					// The view's entry index is mapped to the visual container's row index.
					int insertIndex = GridIndexResolver.ResolveToRowIndex(this.DataGrid!, e.NewStartingIndex);
					int referenceCount = 0;
					IList<NodeEntry>? collapsedList = null;
					// For an Add, a list of node entries counts its length. Otherwise each item
					// counts once, and each RecordEntry counts once more. If nothing was added
					// beyond the item count, one is added. For example, two entries that are not
					// records give 2 and then 3.
					if (e.NewItems![0] is List<NodeEntry>)
					{
						collapsedList = e.NewItems[0] as List<NodeEntry>;
						referenceCount = collapsedList!.Count;
					}
					else
					{
						referenceCount = e.NewItems.Count;
					}

					foreach (var item in e.NewItems)
					{
						if (item is RecordEntry)
						{
							referenceCount++;
						}
					}

					if (referenceCount == e.NewItems.Count)
					{
						referenceCount++;
					}

					RefreshView(insertIndex, referenceCount, e.Action);
					break;
				case NotifyCollectionChangedAction.Remove:
					// Mirrors the Add count, so the rows an add inserted are the rows removed. For
					// example, one list of 3 entries gives 3 and a single RecordEntry gives 2.
					int index = GridIndexResolver.ResolveToRowIndex(this.DataGrid!, e.OldStartingIndex);
					int removedCount = 0;
					IList<NodeEntry>? expandedList = null;
					if (e.OldItems![0] is List<NodeEntry>)
					{
						expandedList = e.OldItems[0] as List<NodeEntry>;
						removedCount = expandedList!.Count;
					}
					else
					{
						removedCount = e.OldItems.Count;
					}

					foreach (var item in e.OldItems)
					{
						if (item is RecordEntry)
						{
							removedCount++;
						}
					}

					if (removedCount == e.OldItems.Count)
					{
						removedCount++;
					}

					RefreshView(index, removedCount, e.Action);
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Any open edit is ended while editing is allowed, then the row selection controller is
		/// told the source collection changed.
		/// </summary>
		private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs args)
		{
			if (this.DataGrid!.AllowEditing && this.DataGrid != null)
			{
				this.DataGrid.EndEdit();
			}

			if (this.DataGrid.SelectionController is DataGridRowSelectionController rowSelection)
			{
				rowSelection.HandleCollectionChanged(args, CollectionChangedReason.SourceCollectionChanged);
			}
		}

		/// <summary>
		/// Casts each group description to ColumnGroupDescription and checks whether any groups by
		/// the column name.
		/// </summary>
		private bool CheckForExistingGroupDescription(string columnName)
		{
			return this.View != null && (this.View.GroupDescriptions).Cast<ColumnGroupDescription>().Any(group => group.PropertyName == columnName);
		}

		private bool CheckForExistingGroupColumn(string columnName)
		{
			return this.DataGrid!.GroupColumnDescriptions.Any(col => col.ColumnName == columnName);
		}

		/// <summary>
		/// Applies record collection changes from the view to the generated rows. Rows are shifted
		/// in place when one is generated at the changed index, and all rows are reset otherwise.
		/// Selection, the load-more view and grid lines follow the change.
		/// </summary>
		private void OnRecordCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			// Finds the generated row showing the first removed record's data; it stays null when
			// the event has no old items.
			var row = this.DataGrid!.RowGenerator.Items.FirstOrDefault(row => e.OldItems != null && e.OldItems.Count > 0 && row.RowData == (e.OldItems[0] as RecordEntry)!.Data);

			// The edit is ended on Reset, or when the removed record's row holds the current cell
			// in edit mode, so no editor stays on a row that changes.
			if (e.Action == NotifyCollectionChangedAction.Reset ||
				(this.DataGrid.CurrentCellManager.HasCurrentCell &&
				row != null &&
				row.VisibleColumns.Any(column => column == this.DataGrid.CurrentCellManager.DataColumn && column.IsEditing)))
			{
				this.DataGrid.EndEdit();
				row = null;
			}
			// While grouped, Add and Remove only rebind table summary cells here and return; no
			// rows are inserted or removed in this handler.
			if (this.HasGroup)
			{
				if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Add)
				{
					this.DataGrid.RowGenerator.Items.Where(row => row.RowType == RowType.TableSummaryCoveredRow || row.RowType == RowType.TableSummaryRow).ForEach(dr => UpdateBindingTableSummary(dr));
					return;
				}
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					var addedRowIndex = GridIndexResolver.ResolveToRowIndex(this.DataGrid, e.NewStartingIndex);
					// When a generated row sits at the new index, UpdateDataRow shifts the
					// generated rows and keeps them. Otherwise RefreshView inserts the row and
					// resets all rows.
					if (this.DataGrid.RowGenerator.Items.Any(row => row.RowIndex == addedRowIndex))
						UpdateDataRow(addedRowIndex, 1, e.Action);
					else
						this.RefreshView(addedRowIndex, 1, e.Action);
					break;
				case NotifyCollectionChangedAction.Remove:
					var removedRowIndex = GridIndexResolver.ResolveToRowIndex(this.DataGrid, e.OldStartingIndex);
					if (this.DataGrid.RowGenerator.Items.Any(row => row.RowIndex == removedRowIndex))
						UpdateDataRow(removedRowIndex, 1, e.Action);
					else
						this.RefreshView(removedRowIndex, 1, e.Action);
					break;
				case NotifyCollectionChangedAction.Reset:
					{
						if (this.DataGrid.IsGridLoaded)
						{
							if (this.DataGrid.SelectionController is DataGridRowSelectionController rowSelectionController)
							{
								rowSelectionController.HandleCollectionChanged(e, CollectionChangedReason.RecordCollectionChanged);
							}
						}
						this.RefreshView();
					}
					break;

				// Replace resets only the generated row at that index, so layout fills it with the
				// new record.
				case NotifyCollectionChangedAction.Replace:
					var rowIndex = GridIndexResolver.ResolveToRowIndex(this.DataGrid, e.NewStartingIndex);
					var dataRow = this.DataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == rowIndex);
					if (dataRow != null)
						this.ResetRowIndex(dataRow);
					break;
			}


			// When no record is left, the load-more view's visibility is updated.
			if (this.DataGrid.View!.Records!.Count == 0)
			{
				this.DataGrid.SetLoadMoreViewVisibility();
			}

			// Reset has already informed the selection controller above, and only once the grid is
			// loaded. Every other action informs it here, after the rows are adjusted.
			if (!(e.Action == NotifyCollectionChangedAction.Reset))
			{
				if (this.DataGrid.SelectionController is DataGridRowSelectionController rowSelectionController)
				{
					rowSelectionController.HandleCollectionChanged(e, CollectionChangedReason.RecordCollectionChanged);
				}

				if (e.Action == NotifyCollectionChangedAction.Replace)
				{
                    this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
                }
			}

			// Grid lines are redrawn when there are frozen rows with a visible freeze-pane line,
			// or when any table summary row sits at the bottom.
			if ((this.DataGrid.FrozenRowCount > 0 && this.DataGrid.DefaultStyle.FreezePaneLineColor != Colors.Transparent) || this.DataGrid.TableSummaryRows!.Where(row => row.Position == SummaryRowPosition.Bottom)!.Any())
			{
				this.DataGrid.RefreshGridLines();
			}
		}

		/// <summary>
		/// Copies changes in the grid's SortColumnDescriptions into the view's SortDescriptions. It
		/// does nothing while suspended, during MakeSort, or while IsSortDescriptionChanged is set.
		/// </summary>
		internal void OnSortColumnDescriptionsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (this.DataGrid == null || this.View == null)
			{
				return;
			}

			if (this.isSuspended || this.IsInSort || this.IsSortDescriptionChanged)
			{
				return;
			}

			this.IsSortColumnChanged = true;
			// If a caller already deferred the view, this handler neither begins nor ends a
			// deferral, so the caller's EndInit applies everything.
			bool isDeferRefreshBegin = this.DataGrid.View?.IsInDeferRefresh ?? false;
			if (!isDeferRefreshBegin)
			{
				((ISupportInitialize)this.View!).BeginInit(false);
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:

					// In Single mode, adding a second entry removes the one at index 0, so one
					// entry is left. For example, [A] plus B becomes [B].
					if (this.DataGrid.SortColumnDescriptions.Count() > 1 && this.DataGrid.SortingMode == DataGridSortingMode.Single)
						this.DataGrid.SortColumnDescriptions.RemoveAt(0);

					if (e.NewItems != null)
					{
						foreach (SortColumnDescription newItem in e.NewItems)
						{
							// The new item is already in the list, so a count above 1 means the
							// same column was added twice. The deferral begun above is ended and
							// the duplicate taken out of the list first, so the view goes on
							// sorting after the throw.
							if (this.DataGrid.SortColumnDescriptions.Count(col => col.ColumnName == newItem.ColumnName) > 1)
							{
								this.IsSortColumnChanged = false;
								this.Suspend();
								this.DataGrid.SortColumnDescriptions.Remove(newItem);
								this.Resume();
								if (!isDeferRefreshBegin)
								{
									((ISupportInitialize)this.View).EndInit();
								}

								throw new InvalidOperationException("SortColumnDescription already exist in SfDataGrid.SortColumnDescriptions");
							}

							if (!this.IsSortColumnChanged)
							{
								this.IsSortColumnChanged = true;
							}

							// The entry is inserted into the view at the same index it has in the
							// grid's list, so sort priority matches. For example, B added at index
							// 1 of [A, B] goes to index 1 of the view.
							var sortDescription = this.View.SortDescriptions.FirstOrDefault(s => s.PropertyName == newItem.ColumnName);

							var insertIndex = this.DataGrid.SortColumnDescriptions.IndexOf(newItem);

							// Only names that are item properties or complex property paths reach
							// the view.
							if (this.DataGrid.CheckColumnNameInItemProperties(newItem.ColumnName) || this.DataGrid.IsComplexType(newItem.ColumnName))
							{
								this.View.SortDescriptions.Insert(insertIndex, new SortDescription { PropertyName = newItem.ColumnName, Direction = newItem.SortDirection });
							}
						}
					}

					break;
				case NotifyCollectionChangedAction.Remove:

					if (e.OldItems != null)
					{
						foreach (SortColumnDescription item in e.OldItems)
						{
							var sortDescription = this.View.SortDescriptions.FirstOrDefault(s => s.PropertyName == item.ColumnName);
							if (sortDescription != null)
							{
								this.View.SortDescriptions.Remove(sortDescription);
							}
						}
					}

					break;
				case NotifyCollectionChangedAction.Reset:
					// Reset clears every view sort, including sorts added for groups.
					this.DataGrid.View?.SortDescriptions!.Clear();
					break;
				case NotifyCollectionChangedAction.Replace:
					SortColumnDescription? oldItem = e.OldItems?[0] as SortColumnDescription;
					SortColumnDescription? replaceItem = e.NewItems?[0] as SortColumnDescription;
					// A column sorted at another place is refused and the old entry put back in the
					// grid's list; the deferral still ends below.
					if (this.View.SortDescriptions!.Any(col => col.PropertyName == replaceItem?.ColumnName && col.PropertyName != oldItem?.ColumnName))
					{
						this.Suspend();
						this.DataGrid.SortColumnDescriptions[e.OldStartingIndex] = oldItem!;
						this.Resume();
						break;
					}
					// The view entry at the old index gets the new name and direction, but only if
					// the old column was sorted in the view.
					var sortDesc = this.View.SortDescriptions.FirstOrDefault(s => s.PropertyName == oldItem?.ColumnName);
					if (sortDesc != null && replaceItem != null)
					{
						this.View.SortDescriptions[e.OldStartingIndex] = new SortDescription { PropertyName = replaceItem.ColumnName, Direction = replaceItem.SortDirection };
					}

					break;
			}

			// The deferral is ended only when the view is deferring and this call began it.
			this.IsSortColumnChanged = false;
			if (this.DataGrid.View is not null && this.DataGrid.View.IsInDeferRefresh && !isDeferRefreshBegin)
			{
				((ISupportInitialize)this.View).EndInit();
			}

			// This overload only refreshes the header cells; the selection controller is not told,
			// unlike the path from MakeSort.
			RefreshAfterSorting();
		}

        private void RefreshAfterSorting()
        {
            this.UpdateHeaderCells();
        }

        /// <summary>
        /// Copies the grid's sort comparers into the view's SortComparers. Duplicates are skipped
        /// on add, absent items are skipped on remove, and Reset clears the list. Replace and Move
        /// change nothing.
        /// </summary>
        internal void OnSortComparersCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.DataGrid?.View == null)
                return;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (SortComparer comparer in e.NewItems)
                    {
                        if (!this.DataGrid.View.SortComparers!.Contains(comparer))
                        {
                            this.DataGrid.View.SortComparers.Add(comparer);
                        }
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems != null)
                {
                    foreach (SortComparer comparer in e.OldItems)
                    {
                        if (this.DataGrid.View.SortComparers!.Contains(comparer))
                        {
                            this.DataGrid.View.SortComparers.Remove(comparer);
                        }
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.DataGrid.View.SortComparers!.Clear();
            }
        }

        /// <summary>
        /// The reverse of DataGridOnGroupColumnDescriptionsChanged: changes made directly on the
        /// view's GroupDescriptions are copied into the grid's GroupColumnDescriptions and the
        /// matching sorts. After a change, columns are reset and row counts updated.
        /// </summary>
        private void OnGroupDescriptionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			var isColumnChanged = false;
			if (this.isSuspended || this.isGroupColumnChanged)
			{
				return;
			}

			this.isGroupDescriptionChanged = true;
			this.Suspend();
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (ColumnGroupDescription description in e.NewItems!)
					{
						// The new description is already in the view, so a count above 1 means the
						// property is grouped twice, and that throws.
						if (this.View!.GroupDescriptions.Count(desc => desc.PropertyName == description.PropertyName) > 1)
						{
							throw new InvalidOperationException("GroupDescription already exist in View.GroupDescriptions");
						}

						// If the grid already lists this column, the change came from the grid
						// side and nothing is copied.
						if (CheckForExistingGroupColumn(description.PropertyName)) continue;
						// Grouping adds an ascending view sort for the property unless one already
						// exists.
						if (this.DataGrid!.CheckColumnNameInItemProperties(description.PropertyName) || this.DataGrid.IsComplexType(description.PropertyName))
						{
							((ISupportInitialize)this.View!).BeginInit(false);
							this.DataGrid.GroupColumnDescriptions.Add(new GroupColumnDescription() { ColumnName = description.PropertyName, Converter = description.Converter!, KeySelector = description.KeySelector });
							if (this.View.SortDescriptions.FirstOrDefault(desc => desc.PropertyName == description.PropertyName) == null)
								this.View.SortDescriptions.Add(new SortDescription(description.PropertyName, ListSortDirection.Ascending));
							isColumnChanged = true;
						}

					}

					break;
				case NotifyCollectionChangedAction.Remove:
					((ISupportInitialize)this.View!).BeginInit(false);
					foreach (ColumnGroupDescription description in e.OldItems!)
					{
						// First throws an InvalidOperationException when the grid has no group
						// column with this name, so each removed view group must have a grid
						// counterpart.
						var column = this.DataGrid!.GroupColumnDescriptions.First(col => col.ColumnName == description.PropertyName);
						this.DataGrid.GroupColumnDescriptions.Remove(column);
						var sortDescription = this.View.SortDescriptions.FirstOrDefault(desc => desc.PropertyName == description.PropertyName);

						if (sortDescription != null)
							this.View.SortDescriptions.Remove(sortDescription);
						// The grid's sort list entry is removed by column name through its
						// indexer.
						this.DataGrid.SortColumnDescriptions.Remove(this.DataGrid.SortColumnDescriptions[column.ColumnName]);
						isColumnChanged = true;
					}

					break;

				case NotifyCollectionChangedAction.Reset:
					// The kept sorts are read before the grid's group columns and view sorts are
					// cleared, then added back in order.
					var sortDescList = GetSortDescriptionNotInGroupDescription();
                    ((ISupportInitialize)this.View!).BeginInit(false);
					this.DataGrid!.GroupColumnDescriptions.Clear();
					this.View.SortDescriptions.Clear();
					foreach (var sortDescOption in sortDescList)
					{
						this.View.SortDescriptions.Add(sortDescOption);
					}

					isColumnChanged = true;
					break;
			}

			if (isColumnChanged)
			{
                ((ISupportInitialize)this.View!).EndInit();
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
					this.ResetColumns(e.Action != NotifyCollectionChangedAction.Add);
				this.DataGrid!.UpdateRowCountAndScrollBars();
			}

			this.Resume();
			this.isGroupDescriptionChanged = false;
		}

		/// <summary>
		/// Inserts or removes the rows, updates the row count, resets every generated row, then
		/// updates the scroll bars. Any other action only does the last three steps.
		/// </summary>
		private void RefreshView(int rowIndex, int count, NotifyCollectionChangedAction action)
		{
			if (View == null || this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			if (action == NotifyCollectionChangedAction.Add)
			{
				this.DataGrid.InsertRow(rowIndex, count);
			}
			else if (action == NotifyCollectionChangedAction.Remove)
			{
				this.DataGrid.RemoveRow(rowIndex, count);
			}

			this.DataGrid.UpdateRowCount();
			this.RefreshDataRow();
			this.DataGrid.VisualContainer!.UpdateScrollBars();
		}

		/// <summary>
		/// Shifts the generated rows so they keep their content instead of being regenerated, then
		/// UpdateView changes the container rows. Header and stacked header rows never move.
		/// </summary>
		private void UpdateDataRow(int index, int count, NotifyCollectionChangedAction action)
		{
			if (this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			if (action == NotifyCollectionChangedAction.Add)
			{
				// For example, adding at index 5 with count 1 moves row 5 to 6 and row 6 to 7.
				var rows = this.DataGrid.RowGenerator.Items.OrderBy(item => item.RowIndex);
				foreach (var row in rows)
				{
					if (row.RowType != RowType.HeaderRow && row.RowType != RowType.StackedHeaderRow && row.RowIndex >= index)
					{
						row.RowIndex += count;
						row.RefreshRowInfo();
					}
				}
			}
			else if (action == NotifyCollectionChangedAction.Remove)
			{
				// First throws if no generated row has this index; the caller only comes here
				// after checking that one does.
				var rowInfo = (this.DataGrid.RowGenerator.Items)!.First(item => item.RowIndex == index);
				if (this.DataGrid.VisualContainer.Children.Contains(rowInfo.RowElement))
				{
					this.DataGrid.VisualContainer.Remove(rowInfo.RowElement);
				}

				// The row at the index is detached with -1 and the later rows move up by count.
				// Then every data row whose type is not RowType.Any ends with RowIndex -1.
				var rows = this.DataGrid.RowGenerator.Items.OrderBy(item => item.RowIndex);
				rows.ForEach(row =>
				{
					var isDataRow = row.RowType != RowType.HeaderRow && row.RowType != RowType.StackedHeaderRow;
					if (isDataRow && row.RowIndex == index)
					{
						row.RowIndex = -1;
					}
					else if (isDataRow && row.RowIndex > index)
					{
						row.RowIndex -= count;
						row.RefreshRowInfo();
					}

					if (row.RowType != RowType.Any && isDataRow)
					{
						row.RowIndex = -1;
					}
				});
			}

			UpdateView(index, count, action);
		}

		/// <summary>
		/// Hides grouped columns on Add and shows them again on other actions. Columns with width 0
		/// are never hidden. Without a name, the groupedColumns list is used; otherwise only the
		/// named column is used.
		/// </summary>
		private void SetIsHidden(NotifyCollectionChangedAction action, List<string> groupedColumns, string? columnName = null)
		{
			var column = this.DataGrid!.Columns.FirstOrDefault(col => col.MappingName == columnName);

			// With ShowColumnWhenGrouped on, nothing changes when the named column is missing or
			// already visible; a call without a name looks up no column and so returns here.
			if (this.DataGrid.ShowColumnWhenGrouped && (column == null || column.Visible))
			{
				return;
			}

			if (string.IsNullOrEmpty(columnName))
			{
				foreach (var item in groupedColumns)
				{
					var col = this.DataGrid.Columns.FirstOrDefault(col => col.MappingName == item);

					if (col != null)
					{
						if (action == NotifyCollectionChangedAction.Add)
						{
							if (col.Width != 0)
							{
								col.Visible = false;
							}
						}
						else
						{
							col.Visible = true;
						}
					}
				}
			}
			else
			{
				if (column != null)
				{
					if (action == NotifyCollectionChangedAction.Add)
					{
						if (column.Width != 0)
						{
							column.Visible = false;
						}
					}
					else
					{
						column.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// At setup, each column the view already groups by gets a Visible value equal to
		/// ShowColumnWhenGrouped.
		/// </summary>
		internal void InitializeGrouping()
		{
			if (this.View == null)
			{
				return;
			}

			this.View.GroupDescriptions.ForEach(desc =>
			{
				var column = this.DataGrid!.Columns.FirstOrDefault(col => col.MappingName == desc.PropertyName);
				if (column != null)
				{
					column.Visible = this.DataGrid.ShowColumnWhenGrouped;
				}
			});
		}

		/// <summary>
		/// Unlike RefreshView, it leaves the generated rows as they are, since UpdateDataRow has
		/// already shifted them, and only changes the container rows, scroll bars and layout.
		/// </summary>
		private void UpdateView(int index, int count, NotifyCollectionChangedAction action)
		{
			if (View == null || this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			if (action == NotifyCollectionChangedAction.Add)
			{
				this.DataGrid.InsertRow(index, count);
			}

			if (action == NotifyCollectionChangedAction.Remove)
			{
				this.DataGrid.RemoveRow(index, count);
			}

			this.DataGrid.VisualContainer.UpdateScrollBars();
			this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
		}

		/// <summary>
		/// Resets every generated row through ResetRowIndex, then forces a layout that regenerates
		/// the reset rows.
		/// </summary>
		public void RefreshDataRow()
		{
			if (this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			this.DataGrid.RowGenerator.Items.ForEach(this.ResetRowIndex);
			this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
		}

		/// <summary>
		/// Rows in the body or header region, or at or below the header index, get -1 unless they
		/// are being edited.
		/// </summary>
		private void ResetRowIndex(DataRowBase dr)
		{
			if ((dr.RowRegion == RowRegion.Body || dr.RowRegion == RowRegion.Header || dr.RowIndex >= GridIndexResolver.GetHeaderIndex(this.DataGrid)) && !dr.IsEditing)
			{
				dr.RowIndex = -1;
			}
			else if (dr.IsEditing)
			{
				// A row in edit keeps its index and is updated in place.
				dr.UpdateRow();
			}
		}

		/// <summary>
		/// Row count first, then scroll bars, then row resets. Nothing happens without a view or
		/// visual container.
		/// </summary>
		public void RefreshView()
		{
			if (View == null || this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			this.DataGrid.UpdateRowCount();
			this.DataGrid.VisualContainer.UpdateScrollBars();
			this.RefreshDataRow();
		}

		/// <summary>
		/// Each visible cell of a table summary row is bound again to the row's data.
		/// </summary>
		private void UpdateBindingTableSummary(DataRowBase dr)
		{
			if (dr.RowType == RowType.TableSummaryCoveredRow || dr.RowType == RowType.TableSummaryRow)
			{
				dr.VisibleColumns.ForEach(col => col.UpdateColumn(dr.RowData!, false));
			}
		}

		/// <summary>
		/// Gives the index used for a new unbound row at a position, or -1 when no unbound row with
		/// that position and ShowBelowSummary exists. For example, Top with 3 such rows and
		/// HeaderLineCount 2 gives 4; FixedTop with 3 gives 3.
		/// </summary>
		internal int GetLastIndex(DataGridUnboundRowPosition position, bool showBelowSummary)
		{
			var unboundRows = this.DataGrid?.UnboundRows?.Where(item => item.Position == position && item.ShowBelowSummary == showBelowSummary)?.ToList();

			if (unboundRows!= null && unboundRows.Count > 0)
			{
				switch (position)
				{
					case DataGridUnboundRowPosition.Top:
						return unboundRows.Count + this.DataGrid!.HeaderLineCount - 1;
					case DataGridUnboundRowPosition.FixedTop:
						return unboundRows.Count;
					case DataGridUnboundRowPosition.Bottom:
						// Bottom is the row count less the bottom table summaries and the bottom
						// unbound rows shown below them.
						return this.DataGrid!.VisualContainer.RowCount - (this.DataGrid.RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom) + GridIndexResolver.GetUnboundRowsCount(this.DataGrid!, DataGridUnboundRowPosition.Bottom, true));
					case DataGridUnboundRowPosition.FixedBottom:
						return this.DataGrid!.VisualContainer.RowCount;
				}
			}

			return -1;
		}

		/// <summary>
		/// Inserts or removes container rows for unbound row changes, then rebinds summaries,
		/// shifts generated rows, refreshes header counts, freeze panes and unbound rows, and tells
		/// the selection controller the position, action, row count and index.
		/// </summary>
		internal void OnUnboundRowsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			if (View == null)
			{
				return;
			}

			if (this.DataGrid!.VisualContainer == null)
			{
				return;
			}

			var rowsCount = 0;
			int rowIndex = 0;
			DataGridUnboundRowPosition position = DataGridUnboundRowPosition.None;
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (DataGridUnboundRow rowInfo in e.NewItems!)
					{
						// Top rows are inserted at HeaderLineCount, FixedTop rows at row 1, Bottom
						// rows before the footer rows and FixedBottom rows at the end. The
						// reported index falls back to these places when GetLastIndex gives -1.
						if (rowInfo.Position == DataGridUnboundRowPosition.Top)
						{
							var lastIndex = this.GetLastIndex(rowInfo.Position, rowInfo.ShowBelowSummary);
							this.DataGrid!.VisualContainer.InsertRows(this.DataGrid.HeaderLineCount, 1);
							rowIndex = lastIndex == -1 ? this.DataGrid.HeaderLineCount : lastIndex;
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.FixedTop)
						{
							var lastIndex = this.GetLastIndex(rowInfo.Position, rowInfo.ShowBelowSummary);
							int headerIndex = 1;
							this.DataGrid!.VisualContainer.InsertRows(headerIndex, 1);
							rowIndex = lastIndex == -1 ? headerIndex : lastIndex;
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.Bottom)
						{
							var lastIndex = this.GetLastIndex(rowInfo.Position, rowInfo.ShowBelowSummary);
							var footerCount = this.DataGrid!.VisualContainer.FooterRowsCount;
							rowIndex = lastIndex == -1 ? this.DataGrid.VisualContainer.RowCount - footerCount : lastIndex;
							// The index is worked out before the insert, so RowCount there is the
							// count before the new row.
							this.DataGrid.VisualContainer.InsertRows(this.DataGrid.VisualContainer.RowCount - footerCount, 1);
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.FixedBottom)
						{
							var lastIndex = this.GetLastIndex(rowInfo.Position, rowInfo.ShowBelowSummary);
							rowIndex = lastIndex == -1 ? this.DataGrid!.VisualContainer.RowCount : lastIndex;
							this.DataGrid!.VisualContainer.InsertRows(this.DataGrid.VisualContainer.RowCount, 1);
						}

						position = rowInfo.Position;
						rowsCount++;
					}

					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (DataGridUnboundRow rowInfo in e.OldItems!)
					{
						// A removed row reports its own RowIndex; the position's default applies
						// only when that is -1.
						rowIndex = rowInfo.RowIndex;
						if (rowInfo.Position == DataGridUnboundRowPosition.Top)
						{
							this.DataGrid!.VisualContainer.RemoveRows(this.DataGrid.HeaderLineCount, 1);
							rowIndex = rowIndex == -1 ? this.DataGrid.HeaderLineCount : rowIndex;
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.FixedTop)
						{
							var headerIndex = GridIndexResolver.GetHeaderIndex(this.DataGrid);

							this.DataGrid!.VisualContainer.RemoveRows(headerIndex, 1);
							rowIndex = rowIndex == -1 ? headerIndex : rowIndex;
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.FixedBottom)
						{
							this.DataGrid!.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - 1, 1);
							rowIndex = rowIndex == -1 ? this.DataGrid!.VisualContainer.RowCount : rowIndex;
						}
						else if (rowInfo.Position == DataGridUnboundRowPosition.Bottom)
						{
							var footerCount = this.DataGrid!.RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom);
							this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - (footerCount + 1), 1);
							rowIndex = rowIndex == -1 ? this.DataGrid!.VisualContainer.RowCount - (footerCount + 1) : rowIndex;
						}

						position = rowInfo.Position;
						rowsCount++;
					}

					break;
                case NotifyCollectionChangedAction.Reset:
					{
						// The counts are read before ReCalculateUnboundRowsCount. Top and frozen
						// rows are removed just after the header index, footer rows from the end,
						// and bottom body rows just before the bottom table summaries. Only top
						// and frozen rows count toward rowsCount.
						var topCount = this.DataGrid!.UnboundRows!.TopBodyUnboundRowCount;
						var bottomCount = this.DataGrid.UnboundRows.BottomBodyUnboundRowCount;
						var frozenCount = this.DataGrid.UnboundRows.FrozenUnboundRowCount;
						var footerCount = this.DataGrid.UnboundRows.FooterUnboundRowCount;

						rowsCount = topCount + frozenCount;
						if (topCount > 0)
							this.DataGrid.VisualContainer.RemoveRows(GridIndexResolver.GetHeaderIndex(this.DataGrid) + 1, topCount);
						if (frozenCount > 0)
							this.DataGrid.VisualContainer.RemoveRows(GridIndexResolver.GetHeaderIndex(this.DataGrid) + 1, frozenCount);
						if (footerCount > 0)
							this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - footerCount, footerCount);
						if (bottomCount > 0)
							this.DataGrid.VisualContainer.RemoveRows(this.DataGrid.VisualContainer.RowCount - this.DataGrid.RowGenerator.GetTableSummaryCount(SummaryRowPosition.Bottom) - bottomCount, bottomCount);
						position = topCount > 0 || frozenCount > 0 ? DataGridUnboundRowPosition.Top : DataGridUnboundRowPosition.Bottom;
						this.DataGrid!.UnboundRows!.ReCalculateUnboundRowsCount();
					}
					break;
				case NotifyCollectionChangedAction.Replace:
					this.RefreshView();
					break;
			}

			// Measured row heights are thrown away after any unbound change when heights are
			// queried.
			if (this.DataGrid.CanQueryRowHeight())
			{
				this.DataGrid.VisualContainer.RowHeightManager.Reset();
			}

			if (this.DataGrid.View == null)
			{
				this.DataGrid.VisualContainer.FrozenRows = 1 + GridIndexResolver.GetUnboundRowsCount(this.DataGrid, DataGridUnboundRowPosition.Top, false);
				this.DataGrid.VisualContainer.FooterRowsCount = GridIndexResolver.GetUnboundRowsCount(this.DataGrid, DataGridUnboundRowPosition.Bottom, true);
			}
			else
			{
				this.DataGrid!.RowGenerator.Items.Where(row => row.RowType == RowType.TableSummaryCoveredRow || row.RowType == RowType.TableSummaryRow).ForEach(dr => UpdateBindingTableSummary(dr));
				// The shift count is the number of added or removed items; Reset and Replace pass
				// 0 and fall through to a full row reset.
				this.UpdateUnboundRows(rowIndex, e.Action == NotifyCollectionChangedAction.Add ? e.NewItems!.Count : e.Action == NotifyCollectionChangedAction.Remove ? e.OldItems!.Count : 0, e.Action);

				this.DataGrid.RefreshHeaderLineCount();
				this.DataGrid.UpdateFreezePaneRows();
			}

			// Passing true on Remove lets the grid refresh its unbound rows for a removal.
			this.DataGrid.RefreshUnboundRows(e.Action == NotifyCollectionChangedAction.Remove);
			this.DataGrid.VisualContainer.UpdateScrollBars();
			this.DataGrid.VisualContainer.InvalidateForceLayout(refreshColumns: false);
			if (this.DataGrid.SelectionController is DataGridRowSelectionController rowSelection)
			{
				rowSelection.HandleGridOperation(new GridOperationHandlerArgs(GridOperation.UnboundDataRow, new DataGridUnboundRowCollectionChangedEventArgs(position, e.Action, rowsCount, rowIndex)));
			}
		}

		/// <summary>
		/// When a generated row sits at index, it shifts rows for Add or Remove; any other case
		/// resets all rows. Each shifted row is wrapped in SuspendUpdateStyle and
		/// ResumeUpdateStyle.
		/// </summary>
		internal void UpdateUnboundRows(int index, int count, NotifyCollectionChangedAction action)
		{
			if (this.DataGrid?.VisualContainer == null)
			{
				return;
			}

			var dataRowInfo = this.DataGrid.RowGenerator.Items.FirstOrDefault(row => row.RowIndex == index);

			if (dataRowInfo != null)
			{
				if (action == NotifyCollectionChangedAction.Add)
				{
					// For example, adding at index 3 with count 1 moves every generated row from 3
					// on to one place lower, except header and stacked header rows.
					var rows = this.DataGrid.RowGenerator.Items.Where(rowInfo => rowInfo.RowIndex >= index).OrderBy(item => item.RowIndex);
					rows.ForEach(row =>
					{
						row.SuspendUpdateStyle();
						if (row.RowType != RowType.HeaderRow && row.RowType != RowType.StackedHeaderRow)
						{
							row.RowIndex += count;
							row.OnRowIndexChanged();
							row.RefreshRowInfo();
						}

						row.ResumeUpdateStyle();
					});
					// The grid's unbound row entries at or after the index shift by the same
					// count, so their RowIndex matches their moved rows.
					var unboundRows = this.DataGrid.UnboundRows!.Where(unBoundRowInfo => unBoundRowInfo.RowIndex >= index).OrderBy(item => item.RowIndex);
					unboundRows.ForEach(row =>
					{
						row.RowIndex += count;
					});
				}
				else if (action == NotifyCollectionChangedAction.Remove)
				{
					// The row at the index is detached. Later rows move up by count, and an
					// unbound row entry moves with the generated row at its index.
					dataRowInfo.RowIndex = -1;
					var rows = this.DataGrid.RowGenerator.Items.Where(rowInfo => rowInfo.RowIndex > index).OrderBy(item => item.RowIndex);
					rows.ForEach(row =>
					{
						row.SuspendUpdateStyle();
						if (row.RowType != RowType.HeaderRow && row.RowType != RowType.StackedHeaderRow)
						{
							if (row.RowType == RowType.UnboundRow)
							{
								this.DataGrid!.UnboundRows!.ForEach(item =>
								{
									if (item.RowIndex == row.RowIndex)
									{
										item.RowIndex -= count;
									}
								});
							}

							row.RowIndex -= count;
							row.OnRowIndexChanged();
							row.RefreshRowInfo();
						}

						row.ResumeUpdateStyle();
					});
				}
				else
				{
					this.RefreshDataRow();
				}
			}
			else
			{
				this.RefreshDataRow();
			}
		}

		/// <summary>
		/// Applies a header tap: an unsorted column becomes ascending, and ascending flips to
		/// descending. Descending flips to ascending, or, with tri-state sorting, the sort is
		/// removed. Every change asks RaiseSortColumnsChanging first and is skipped when that
		/// returns false.
		/// </summary>
		public void MakeSort(DataGridColumn gridColumn)
		{
			if (gridColumn != null && gridColumn.AllowSorting)
			{
				if (this.View == null)
				{
					return;
				}

				if (gridColumn.IsAutoGenerated && SfDataGridHelpers.IsComplexTypeColumn(this.DataGrid!, gridColumn.MappingName!) && this.View.SortComparers != null && !this.View.SortComparers.Any(sortComparers => sortComparers.PropertyName.Equals(gridColumn.MappingName)))
				{
					return;
				}

				if (gridColumn.MappingName == null)
				{
					throw new InvalidOperationException("Mapping Name necessary for Sorting");
				}

				// IsInSort makes the sort column handler ignore the grid list edits below, since
				// both lists are updated here by hand.
				this.IsInSort = true;

				((ISupportInitialize)this.View!).BeginInit(false);

				if (this.View != null)
				{
					string sortColumnName = gridColumn.MappingName;
					var sortColumn = this.DataGrid!.SortColumnDescriptions.FirstOrDefault(s => s.ColumnName == sortColumnName);
					// In Multiple mode other sorts stay. A toggled column is removed and then
					// added, so it moves to the end of both lists and becomes the lowest priority.
					if (this.DataGrid.SortingMode == DataGridSortingMode.Multiple)
					{
						if (sortColumn == null)
						{
							var newSortColumn = new SortColumnDescription { ColumnName = sortColumnName, SortDirection = ListSortDirection.Ascending };
							var newViewSortColumn = new SortDescription(sortColumnName, ListSortDirection.Ascending);
							if (this.RaiseSortColumnsChanging(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription>(), NotifyCollectionChangedAction.Add))
							{
								this.DataGrid.SortColumnDescriptions.Add(newSortColumn);
								if (!this.DataGrid.View.SortDescriptions.Any(element => element.PropertyName == sortColumnName))
								{
									this.DataGrid.View.SortDescriptions.Add(newViewSortColumn);
								}

								this.RaiseSortColumnsChanged(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription>(), NotifyCollectionChangedAction.Add);
							}
						}
						else
						{
							if (sortColumn.SortDirection == ListSortDirection.Descending && this.DataGrid.AllowTriStateSorting)
							{
								var sortColumnDescription = this.DataGrid.SortColumnDescriptions.FirstOrDefault(element => element.ColumnName == sortColumnName);
								var sortDescription = this.DataGrid.View.SortDescriptions.FirstOrDefault(element => element.PropertyName == sortColumnName);
								if (sortColumnDescription != null)
								{
									if (this.RaiseSortColumnsChanging(new List<SortColumnDescription>(), new List<SortColumnDescription> { sortColumnDescription }, NotifyCollectionChangedAction.Remove))
									{
										this.DataGrid.SortColumnDescriptions.Remove(sortColumnDescription);
										if (sortDescription != null)
										{
											this.DataGrid.View.SortDescriptions.Remove(sortDescription);
										}

										this.RaiseSortColumnsChanged(new List<SortColumnDescription>(), new List<SortColumnDescription> { sortColumnDescription }, NotifyCollectionChangedAction.Remove);
									}
								}
							}
							else
							{
								var direction = (sortColumn.SortDirection == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;

								var viewSortColumn = new SortDescription(sortColumnName, direction);
								var newSortColumn = new SortColumnDescription { ColumnName = sortColumnName, SortDirection = direction };

								var oldSortViewColumn = this.DataGrid.View.SortDescriptions.FirstOrDefault(element => element.PropertyName == sortColumnName);
								var oldSortColumn = this.DataGrid.SortColumnDescriptions.FirstOrDefault(element => element.ColumnName == sortColumn.ColumnName);

								if (this.RaiseSortColumnsChanging(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription> { oldSortColumn! }, NotifyCollectionChangedAction.Replace))
								{
									this.DataGrid.SortColumnDescriptions.Remove(oldSortColumn!);
									this.DataGrid.SortColumnDescriptions.Add(newSortColumn);
									if (oldSortViewColumn != null)
									{
										this.DataGrid.View.SortDescriptions.Remove(oldSortViewColumn);
									}

									this.DataGrid.View.SortDescriptions.Add(viewSortColumn);
									this.RaiseSortColumnsChanged(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription> { oldSortColumn! }, NotifyCollectionChangedAction.Replace);
								}
							}
						}
					}
					else
					{
						// In Single mode, an already sorted column toggles as in Multiple mode. A
						// new column clears every other sort, and the changing event lists all old
						// columns as removed under an Add action.
						if (this.DataGrid.SortColumnDescriptions.Count > 0 && sortColumn != null)
						{
							if (sortColumn.SortDirection == ListSortDirection.Descending && this.DataGrid.AllowTriStateSorting)
							{
								var sortColumnDescription = this.DataGrid.SortColumnDescriptions.FirstOrDefault(element => element.ColumnName == sortColumnName);
								var sortDescription = this.DataGrid.View.SortDescriptions.FirstOrDefault(element => element.PropertyName == sortColumnName);

								if (sortColumnDescription != null)
								{
									if (this.RaiseSortColumnsChanging(new List<SortColumnDescription>(), new List<SortColumnDescription> { sortColumnDescription }, NotifyCollectionChangedAction.Remove))
									{
										this.DataGrid.SortColumnDescriptions.Remove(sortColumnDescription);
										if (sortDescription != null)
										{
											this.DataGrid.View.SortDescriptions.Remove(sortDescription);
										}

										this.RaiseSortColumnsChanged(new List<SortColumnDescription>(), new List<SortColumnDescription> { sortColumnDescription }, NotifyCollectionChangedAction.Remove);
									}
								}
							}
							else
							{
								var direction = (sortColumn.SortDirection == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;

								var viewSortColumn = new SortDescription(sortColumnName, direction);
								var newSortColumn = new SortColumnDescription { ColumnName = sortColumnName, SortDirection = direction };

								var oldSortViewColumn = this.DataGrid.View.SortDescriptions.FirstOrDefault(element => element.PropertyName == sortColumnName);
								var oldSortColumn = this.DataGrid.SortColumnDescriptions.FirstOrDefault(element => element.ColumnName == sortColumn.ColumnName);
								if (this.RaiseSortColumnsChanging(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription> { oldSortColumn! }, NotifyCollectionChangedAction.Replace))
								{
									this.DataGrid.SortColumnDescriptions.Remove(oldSortColumn!);
									this.DataGrid.SortColumnDescriptions.Add(newSortColumn);
									if (oldSortViewColumn != null)
									{
										this.DataGrid.View.SortDescriptions.Remove(oldSortViewColumn);
									}

									this.DataGrid.View.SortDescriptions.Add(viewSortColumn);
									this.RaiseSortColumnsChanged(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription> { oldSortColumn! }, NotifyCollectionChangedAction.Replace);
								}
							}
						}
						else
						{
							var newSortColumn = new SortColumnDescription { ColumnName = sortColumnName, SortDirection = ListSortDirection.Ascending };
							var newViewSortColumn = new SortDescription(sortColumnName, ListSortDirection.Ascending);
							if (this.DataGrid.SortColumnDescriptions.Count > 0)
							{
								List<SortColumnDescription> removedColumns = this.DataGrid.SortColumnDescriptions.ToList();
								if (this.RaiseSortColumnsChanging(new List<SortColumnDescription> { newSortColumn }, removedColumns, NotifyCollectionChangedAction.Add))
								{
									this.DataGrid.SortColumnDescriptions.Clear();
									this.DataGrid.SortColumnDescriptions.Add(newSortColumn);
									this.DataGrid.View.SortDescriptions.Clear();
									this.DataGrid.View.SortDescriptions.Add(newViewSortColumn);
									this.RaiseSortColumnsChanged(new List<SortColumnDescription> { newSortColumn }, removedColumns, NotifyCollectionChangedAction.Add);
								}
							}
							else
							{
								if (this.RaiseSortColumnsChanging(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription>(), NotifyCollectionChangedAction.Add))
								{
									this.DataGrid.SortColumnDescriptions.Add(newSortColumn);
									this.DataGrid.View.SortDescriptions.Add(newViewSortColumn);
									this.RaiseSortColumnsChanged(new List<SortColumnDescription> { newSortColumn }, new List<SortColumnDescription>(), NotifyCollectionChangedAction.Add);
								}
							}
						}
					}
				}

				((ISupportInitialize)this.View!).EndInit();

				// Passes false, so the selection controller is asked to scroll to the current item
				// after sorting.
				this.RefreshAfterSorting(false);
				this.IsInSort = false;
			}
		}

		/// <summary>
		/// cancelScroll is inverted into ScrollToCurrentItem before the selection controller gets
		/// the sorting operation.
		/// </summary>
		private void RefreshAfterSorting(bool cancelScroll)
		{
			if (this.DataGrid!.SelectionController is DataGridRowSelectionController rowSelectionController)
			{
				rowSelectionController.HandleGridOperation(new GridOperationHandlerArgs(GridOperation.Sorting, new DataGridSortDescriptionChangedEventArgs() { ScrollToCurrentItem = !cancelScroll }));
			}

			this.UpdateHeaderCells();
		}

		/// <summary>
		/// Every generated cell at that column index gets -1, so it is assigned again at the next
		/// layout.
		/// </summary>
		internal void ResetColumnIndex(int oldColumnIndex)
		{
			this.DataGrid!.RowGenerator.Items.ForEach(item => { item.VisibleColumns.ForEach(col => { if (col.ColumnIndex == oldColumnIndex) { col.ColumnIndex = -1; } }); });
		}

		/// <summary>
		/// True means the change goes ahead; MakeSort applies a change only then.
		/// </summary>
		private bool RaiseSortColumnsChanging(IList<SortColumnDescription> addedColumns, IList<SortColumnDescription> removedColumns, NotifyCollectionChangedAction action)
		{
			return this.DataGrid!.RaiseSortColumnsChanging(addedColumns, removedColumns, action);
		}

		private void RaiseSortColumnsChanged(IList<SortColumnDescription> addedColumns, IList<SortColumnDescription> removedColumns, NotifyCollectionChangedAction action)
		{
			this.DataGrid!.RaiseSortColumnsChanged(addedColumns, removedColumns, action);
		}

		/// <summary>
		/// Standard dispose pattern: the work is in Dispose(true), and finalization is suppressed.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clears each column's grid reference, then drops the grid; after that, members that
		/// dereference DataGrid throw.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.DataGrid != null)
				{
					foreach (DataGridColumn column in this.DataGrid.Columns)
					{
						this.UnWireColumnDescriptor(column);
					}
				}

				this.DataGrid = null;
			}
		}
    }
}
