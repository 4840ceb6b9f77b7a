using Sf = Syncfusion.Maui.Inputs;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using IView = Microsoft.Maui.IView;
#if WINDOWS
using WinUIColors = Microsoft.UI.Colors;
#endif

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents a component that renders a combo box control in a DataGrid cell.
    /// </summary>
    public class DataGridComboBoxRenderer : DataGridCellRenderer<SfDataGridLabel, Sf.SfComboBox>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridComboBoxRenderer"/> class.
        /// </summary>
        public DataGridComboBoxRenderer()
        {
            this.IsEditable = true;
            this.IsFocusable = true;
        }

        #endregion

        #region Overridable Methods

        /// <summary>
        /// When overridden in a derived class, creates a display <see cref="View"/> control that will
        /// display the value of the related cell.
        /// </summary>
        /// <returns>Returns a <see cref="View"/> that displays the value of the related cell.</returns>
        /// <seealso cref="OnCreateEditUIView"/>
        protected override SfDataGridLabel OnCreateDisplayUIView()
        {
            return new SfDataGridLabel();
        }

        /// <summary>
        /// When overridden in a derived class, creates a <see cref="View"/> control that edit the data in
        /// the underlying field.
        /// </summary>
        /// <returns>Returns an edit <see cref="Microsoft.Maui.Controls.View"/> that is used to edit the value.</returns>
        protected override Sf.SfComboBox OnCreateEditUIView()
        {
            return new Sf.SfComboBox();
        }

        /// <inheritdoc />
        [RequiresUnreferencedCode("The OnInitializeEditView method is not trim compatible")]
        public override void OnInitializeEditView(DataColumnBase dataColumn, Sf.SfComboBox view)
        {
            base.OnInitializeEditView(dataColumn, view);
            DataGridComboBoxColumn column = (DataGridComboBoxColumn)dataColumn.DataGridColumn;
            // With an ItemsSourceSelector the options depend on the row, so the column's
            // ItemsSource is replaced for each edit; a selector result that is not an
            // IEnumerable<object> leaves the column with null options.
            if (column is not null && column.ItemsSourceSelector != null)
            {
                var itemsSource = column.ItemsSourceSelector?.GetItemsSource(dataColumn.RowData, this.DataGrid.BindingContext);
                column.ItemsSource = itemsSource as System.Collections.Generic.IEnumerable<object>;
            }

            // Clearing SelectedIndex and SelectedItem before swapping ItemsSource keeps a
            // selection left over from the previous record from carrying into this edit when the
            // editor is reused.
            view.SelectedIndex = -1;
            view.IsClearButtonVisible = column.ShowClearButton;
            view.SelectedItem = null;
            view.ItemsSource = column.ItemsSource;
            view.TextSearchMode = column.SuggestionMode;
            view.DropdownWidth = column.DropDownWidth;
            view.TextMemberPath = column.DisplayMemberPath;
            view.DisplayMemberPath = column.DisplayMemberPath;
            view.SelectedValuePath = column.ValueMemberPath;
            view.IsFilteringEnabled = column.CanFilterSuggestions;
            view.IsEditable = column.IsEditableMode;
            // The selection is found from the record's current cell value by matching on
            // SelectedValuePath, so the editor opens showing the stored value rather than nothing;
            // this must run after ItemsSource and the member paths are set above.
            view.SelectedItem = DataGridColumn.FindSelectedItem(view.ItemsSource, view.SelectedValuePath, dataColumn.CellValue);

            if (this.DataGrid != null)
            {
                view.EnableLiquidGlassEffect = this.DataGrid.EnableLiquidGlassEffect;
            }

            var editBinding = BindingUtility.CreateEditBinding(dataColumn.DataGridColumn.ValueBinding as Microsoft.Maui.Controls.Binding, dataColumn.DataGridColumn);
            //FLUT-53657 - The ComboBox item should not be removed when clearing the selected item; instead,
            // it should be cleared in the SetControlValue method on the ComboBoxRenderer
            editBinding.Mode = Microsoft.Maui.Controls.BindingMode.TwoWay;
            // The two-way binding on SelectedValue is what writes the chosen value back to the
            // record; a cleared selection is handled in SetControlValue instead of by dropping the
            // item.
            view.SetBinding(Sf.SfComboBox.SelectedValueProperty, editBinding);
        }

        /// <inheritdoc />
        [RequiresUnreferencedCode("The GetControlValue method is not trim compatible")]
        public override object GetControlValue()
        {
            if (!this.HasCurrentCellState)
            {
                return base.GetControlValue();
            }

            object selectedItem = this.CurrentCellRendererElement.GetValue(Sf.SfComboBox.SelectedItemProperty);
            // While editing, a string item is the value itself and any other item gives its
            // SelectedValue, the value at ValueMemberPath; otherwise the label text.
            if (selectedItem is string)
            {
                return this.CurrentCellRendererElement.GetValue(this.IsInEditing ? Sf.SfComboBox.SelectedItemProperty : Label.TextProperty);
            }
            else
            {
                return this.CurrentCellRendererElement.GetValue(this.IsInEditing ? Sf.SfComboBox.SelectedValueProperty : Label.TextProperty);
            }
        }

        /// <inheritdoc />
        public override void SetControlValue(object value)
        {
            if (!this.HasCurrentCellState)
            {
                return;
            }

            // WPF-33266 - While in edit mode, assign value to editor control.
            if (IsInEditing)
            {
                DataGridComboBoxColumn? column = CurrentCellElement?.DataColumn?.DataGridColumn as DataGridComboBoxColumn;
                Sf.SfComboBox? comboBox = (Sf.SfComboBox)this.CurrentCellRendererElement;
                if (column is not null && comboBox is not null)
                {
                    // With a ValueMemberPath the incoming value is a member value, so it goes to
                    // SelectedValue; without one the value is the item itself and goes to
                    // SelectedItem.
                    if (!string.IsNullOrEmpty(column.ValueMemberPath))
                    {
                        comboBox.SelectedValue = value;
                    }
                    else
                    {
                        comboBox.SelectedItem = value;
                    }
                }
            }
        }

        /// <summary>
        /// Resumes the binding on the editor control.
        /// </summary>
        /// <param name="dataColumn">The data column.</param>
        /// <param name="view">The editor view control.</param>
        [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The ResumeBinding method is not trim compatible")]
        protected internal override void ResumeBinding(DataColumnBase dataColumn, SfDataGridLabel view)
        {
            // Each label gets its own copy of the column's display binding, with its converter.
            var binding = BindingUtility.CreateBinding(dataColumn?.ColumnDisplayBinding);
            if (binding != null && view != null)
            {
                view.SetBinding(Label.TextProperty, binding);
            }
        }

        /// <summary>
        /// Suspends the binding on the editor control.
        /// </summary>
        /// <param name="dataColumn">The data column.</param>
        /// <param name="view">The editor view control.</param>
        protected internal override void SuspendBinding(DataColumnBase dataColumn, SfDataGridLabel view)
        {
            view?.RemoveBinding(Label.TextProperty);
        }

        /// <summary>
        /// Updates the cell style of the edit view.
        /// </summary>
        /// <param name="dataColumn">The data column.</param>
        /// <param name="editView">The editor view control.</param>
        protected internal override void UpdateEditViewCellStyle(DataColumnBase dataColumn, Sf.SfComboBox editView)
        {
            if (editView != null)
            {
                var style = dataColumn.DataGridColumn.CellStyle;
                var dataGridStyle = this.DataGrid.DefaultStyle;
                var parent = dataColumn.ColumnElement;
                var cellStyle = GetStyle(parent, style);
                var columnElementStyle = GetStyle(parent, parent.ImplicitGridCellStyle);

                // Support for CellStyle,HeaderStyle and CaptionSummaryRowStyle to EditView
                if (cellStyle != null && cellStyle.Setters.Count > 0)
                {
                    ApplyEditViewStyle(cellStyle, editView, dataGridStyle);
                }
                else if (columnElementStyle != null && columnElementStyle.Setters.Count > 0)
                {
                    ApplyEditViewStyle(columnElementStyle, editView, dataGridStyle);
                }
                else
                {
                    editView.FontAttributes = dataGridStyle.RowFontAttributes;
                    editView.FontSize = dataGridStyle.RowFontSize;
                    editView.FontFamily = dataGridStyle.RowFontFamily;
                    editView.SetBinding(Sf.SfComboBox.TextColorProperty, BindingUtility.CreateBinding(nameof(DataGridStyle.RowTextColor), (DataGridStyle style) => { return style.RowTextColor; }, null, Microsoft.Maui.Controls.BindingMode.Default, null, null, dataGridStyle));
                }

                editView.BackgroundColor = dataGridStyle.InputBackgroundColor;
                // The placeholder colour is deliberately set to the input background.
                editView.PlaceholderColor = dataGridStyle.InputBackgroundColor;
                // Subscribed on every style update; UnwireEditUIElement removes them.
                editView.HandlerChanged += this.EditView_HandlerChanged;
                editView.SelectionChanged += View_SelectionChanged;
            }
        }

        private void EditView_HandlerChanged(object? sender, EventArgs e)
        {
            //WPF-42368 - To remove focus indicator.
            var sfComboBox = sender as Sf.SfComboBox;
            var inputView = sfComboBox?.Children.FirstOrDefault(value => value is Sf.Core.SfInputView) as Sf.Core.SfInputView;

            if (inputView == null)
                return;

            var cellPadding = CurrentCellElement?.DataColumn?.DataGridColumn?.CellPadding ?? Thickness.Zero;

#if WINDOWS
            // On WinUI the native text box gets a transparent background and the column's cell
            // padding so the editor blends with the cell; with no column the padding is zero.
            if (inputView?.Handler?.PlatformView is Microsoft.UI.Xaml.Controls.TextBox nativeEditor)
            {
                nativeEditor.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(WinUIColors.Transparent);
                nativeEditor.Padding = new Microsoft.UI.Xaml.Thickness(cellPadding.Left, cellPadding.Top, cellPadding.Right, cellPadding.Bottom);
            }
#endif
        }

        /// <summary>
        /// Indicates whether the column should update its cell value.
        /// </summary>
        /// <param name="dataColumn">The applicable data column.</param>
        protected override void OnUpdateCellValue(DataColumnBase dataColumn)
        {
            if (dataColumn != null)
            {
                // WPF-38383 - to refresh combobox while item source selector gets updated.
                var comboboxColumn = dataColumn.DataGridColumn as DataGridComboBoxColumn;
                // A row-dependent items source means the value is read by MappingName so the cell
                // refreshes when the selector changes.
                if (comboboxColumn.ItemsSourceSelector != null)
                {
                    dataColumn.CellValue = Syncfusion.Maui.DataGrid.Helper.SfDataGridHelpers.GetCellValue(this.DataGrid, dataColumn.RowData, dataColumn.DataGridColumn.MappingName);
                }
                else
                {
                    if (dataColumn.ColumnDisplayBinding is Microsoft.Maui.Controls.Binding binding)
                    {
                        dataColumn.CellValue = Syncfusion.Maui.DataGrid.Helper.SfDataGridHelpers.GetCellValue(this.DataGrid, dataColumn.RowData, binding.Path);
                    }
                    else if (dataColumn.ColumnDisplayBinding is Microsoft.Maui.Controls.MultiBinding)
                    {
                        dataColumn.CellValue = Syncfusion.Maui.DataGrid.Helper.SfDataGridHelpers.GetCellValue(this.DataGrid, dataColumn.RowData, dataColumn.DataGridColumn.MappingName);
                    }
                }
                // The formatted text is computed only when the column does not load a UI view; if
                // formatting yields null the raw value's string is used.
                if (dataColumn.DataGridColumn is not null && !dataColumn.DataGridColumn.LoadUIView)
                {
                    dataColumn.FormattedCellValue = dataColumn.DataGridColumn?.GetFormattedValue(dataColumn.CellValue)?.ToString()
                                                                        ?? dataColumn.CellValue?.ToString();
                }
            }
        }

        [RequiresUnreferencedCode("The ResetComboBoxItemsSource method is not trim compatible")]
        private void ResetComboBoxItemsSource(Sf.SfComboBox editElement)
        {
            if (editElement != null)
            {
                object? platformListView = ReflectionHelper.GetPropertyValue(typeof(Sf.SfComboBox), "ListView", editElement);
                if (platformListView != null)
                {
                    ReflectionHelper.SetPropertyValue(platformListView.GetType(), "ItemsSource", platformListView, null);
                }
            }
        }

        [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The ResumeBinding method is not trim compatible")]
        protected override void UnwireEditUIElement(Sf.SfComboBox editElement)
        {
            if (editElement != null)
            {
                base.UnwireEditUIElement(editElement);
                // These unsubscriptions pair with the subscriptions in UpdateEditViewCellStyle;
                // each call there adds handlers, so they must be removed here to avoid repeated
                // events.
                editElement.HandlerChanged -= this.EditView_HandlerChanged;
                editElement.SelectionChanged -= View_SelectionChanged;
                // Clearing the inner list's items source through reflection detaches the editor
                // from the option collection once it is unwired.
                ResetComboBoxItemsSource(editElement);
            }
        }

        private void View_SelectionChanged(object? sender, Sf.SelectionChangedEventArgs e)
        {
            var comboBox = sender as Sf.SfComboBox;
            if (comboBox != null)
            {
                var currentCell = comboBox.Parent as DataGridCell;
                // Events are raised only while this renderer holds focus, so selection changes
                // made while initializing the editor (setting SelectedItem programmatically) do
                // not report a value change.
                if (currentCell != null && this.IsFocused)
                {
                    // With nothing added, as when the selection is cleared, the reported new value
                    // is null.
                    var selectedItem = e.AddedItems.FirstOrDefault();
                    this.DataGrid.RaiseCellValueChanged(currentCell.DataColumn, selectedItem);
                    DataGrid?
                        .RaiseCurrentCellDropDownSelectionChangedEvent
                        (
                            new CurrentCellDropDownSelectionChangedEventArgs(DataGrid)
                            {
                                SelectedIndex = comboBox.SelectedIndex,
                                SelectedItem = comboBox.SelectedItem,
                                RowColumnIndex = this.CurrentCellIndex
                            }
                        );

                }
            }
        }
        #endregion

        #region Private Methods
        private void ApplyEditViewStyle(Microsoft.Maui.Controls.Style style, Sf.SfComboBox editView, DataGridStyle gridStyle)
        {
            // Setters are keyed by property name, so a style is expected to hold at most one
            // setter per property; each property not set falls back to the grid's row style.
            var setterValues = style.Setters.ToDictionary(setter => setter.Property.PropertyName, setter => setter.Value);
            if (setterValues.TryGetValue(nameof(Label.FontSize), out var fontSize))
            {
                // A plain value is applied directly and a binding is recreated on the editor; a
                // value of any other type leaves the property unchanged.
                if (fontSize is double)
                {
                    editView.FontSize = (double)fontSize;
                }
                else if(fontSize is Microsoft.Maui.Controls.BindingBase bindingBase)
                { 
                    var bindingExpr = BindingUtility.CreateBinding(bindingBase);
                    if (bindingExpr is not null)
                    {
                        editView.SetBinding(Sf.SfComboBox.FontSizeProperty, bindingExpr);
                    }
                }
            }
            else
            {
                editView.FontSize = gridStyle.RowFontSize;
            }

            if (setterValues.TryGetValue(nameof(Label.TextColor), out var textColor))
            {
                if (textColor is Microsoft.Maui.Graphics.Color color)
                {
                    editView.TextColor = color;
                }
                else if(textColor is Microsoft.Maui.Controls.BindingBase baseBinding)
                {
                    var bindingExpr = BindingUtility.CreateBinding(baseBinding);
                    if (bindingExpr is not null)
                    {
                        editView.SetBinding(Sf.SfComboBox.TextColorProperty, bindingExpr);
                    }
                }
            }
            else
            {
                editView.SetBinding(Sf.SfComboBox.TextColorProperty, BindingUtility.CreateBinding(nameof(gridStyle.RowTextColor), (DataGridStyle dataGridStyle) => dataGridStyle.RowTextColor, null, Microsoft.Maui.Controls.BindingMode.Default, null, null, gridStyle));
            }

            if (setterValues.TryGetValue(nameof(Label.FontAttributes), out var fontAttributes))
            {
                if (fontAttributes is FontAttributes)
                {
                    editView.FontAttributes = (FontAttributes)fontAttributes;
                }
                else if(fontAttributes is Microsoft.Maui.Controls.BindingBase bindingBase)
                {
                    var bindingExpr = BindingUtility.CreateBinding(bindingBase);
                    if (bindingExpr is not null)
                    {
                        editView.SetBinding(Sf.SfComboBox.FontAttributesProperty, bindingExpr);
                    }
                }
            }
            else
            {
                editView.FontAttributes = gridStyle.RowFontAttributes;
            }

            if (setterValues.TryGetValue(nameof(Label.FontFamily), out var fontFamily))
            {
                if (fontFamily is string)
                {
                    editView.FontFamily = (string)fontFamily;
                }
                else if(fontFamily is Microsoft.Maui.Controls.BindingBase bindingBase)
                {
                    var bindingExpr = BindingUtility.CreateBinding(bindingBase);
                    if (bindingExpr is not null)
                    {
                        editView.SetBinding(Sf.SfComboBox.FontFamilyProperty, bindingExpr);
                    }
                }
            }
            else
            {
                editView.FontFamily = gridStyle.RowFontFamily;
            }
        }
        #endregion
    }
}
