using System.Diagnostics.CodeAnalysis;
using Syncfusion.Maui.DataGrid.Helper;
using Syncfusion.Maui.Inputs;

namespace Syncfusion.Maui.DataGrid;

/// <summary>
/// Represents the class that is used to render the percentage cells of SfDataGrid.
/// </summary>
public class DataGridPercentCellRenderer : DataGridCellRenderer<SfDataGridLabel, SfNumericEntry>
{
    public DataGridPercentCellRenderer()
    {
        IsEditable = true; 
        IsFocusable = true;
    }

    /// <inheritdoc/> 
    protected override SfDataGridLabel OnCreateDisplayUIView()  => new SfDataGridLabel();

    /// <inheritdoc/> 
    protected override void OnUpdateCellValue(DataColumnBase dataColumn)
    {
        // Both branches read the raw value from the row data. A MultiBinding is resolved through
        // the column's MappingName because it has no single path.
        if (dataColumn != null)
        {          
            if (dataColumn.ColumnDisplayBinding is Binding bind)
            {
                dataColumn.CellValue = SfDataGridHelpers.GetCellValue(DataGrid, dataColumn.RowData, bind.Path);
            }
            else if (dataColumn.ColumnDisplayBinding is MultiBinding && dataColumn.DataGridColumn is not null)
            {
                dataColumn.CellValue = SfDataGridHelpers.GetCellValue(DataGrid, dataColumn.RowData, dataColumn.DataGridColumn.MappingName);
            }

            // The formatted text is cached only when the column does not load a UI view. If the
            // column formatter returns null, the raw value's ToString is used.
            if (dataColumn.DataGridColumn != null && !dataColumn.DataGridColumn.LoadUIView)
            {
                dataColumn.FormattedCellValue = dataColumn.DataGridColumn?.GetFormattedValue(dataColumn.CellValue)?.ToString() ??
                                                dataColumn.CellValue?.ToString();
            }
        }
    }

    /// <inheritdoc/> 
    [RequiresUnreferencedCode("The GetControlValue method is not trim compatible")]
    public override object? GetControlValue()
    {
        if (!HasCurrentCellState)
        {
            return base.GetControlValue();
        }

        if (IsInEditing)
        {
            var dataGridColumn = (DataGridPercentColumn?)DataGrid?.CurrentCellManager.DataColumn?.DataGridColumn;
            var value = CurrentCellRendererElement?.GetValue(SfNumericEntry.ValueProperty);
            
            // A null value is passed through unchanged only when the percent column allows nulls;
            // otherwise it falls to the clamp below.
            if(dataGridColumn is not null && dataGridColumn!.AllowNullValue && value is null)
            {
                return value;
            }  

            return Math.Max(Convert.ToDouble(value),
            Convert.ToDouble(CurrentCellRendererElement?.GetValue(SfNumericEntry.MinimumProperty)));           
        }

        // When not editing, the displayed label text is returned rather than a number, so callers
        // get a string here.
        return CurrentCellRendererElement?.GetValue(Microsoft.Maui.Controls.Label.TextProperty);
    }

    /// <inheritdoc/> 
    public override void SetControlValue(object? value)
    {
        if (!HasCurrentCellState)
        {
            return;
        }

        if (IsInEditing)
        {
            if (CurrentCellRendererElement is SfNumericEntry numericEntry)
            {
                numericEntry.Value = value != null ? Convert.ToDouble(value) : null;
            }
        }
    }

    /// <inheritdoc/> 
    protected internal override void UpdateEditViewCellStyle(DataColumnBase dataColumn, SfNumericEntry editView)
    {
        if (editView != null)
        {
            var style = dataColumn.DataGridColumn?.CellStyle;
            var defaultStyle = DataGrid?.DefaultStyle;
            var cell = dataColumn.ColumnElement;
            var cellStyle = GetStyle(cell, style);
            var implicitStyle = GetStyle(cell, cell.ImplicitGridCellStyle);
            // Precedence is the column CellStyle, then the cell's implicit style, then the grid's
            // default row fonts and colours. A style with no setters counts as absent.
            if (cellStyle != null && cellStyle.Setters.Count > 0)
            {
                ApplyEditViewStyle(cellStyle, editView, defaultStyle);
            }
            else if (implicitStyle != null && implicitStyle.Setters.Count > 0)
            {
                ApplyEditViewStyle(implicitStyle, editView, defaultStyle);
            }
            else
            {
                if (defaultStyle == null)
                {
                    return;
                }

                editView.FontAttributes = defaultStyle.RowFontAttributes;
                editView.FontSize = defaultStyle.RowFontSize;
                editView.FontFamily = defaultStyle.RowFontFamily;
                // TextColor is bound to the default style rather than copied, so later changes to
                // RowTextColor reach the open editor.
                editView.SetBinding(SfNumericEntry.TextColorProperty,
                    BindingUtility.CreateBinding<DataGridStyle,Color>
                    (nameof(DataGridStyle.RowTextColor), style => style.RowTextColor, source: defaultStyle));
            }

            // This runs on every branch that does not return early. It is reached only after the
            // style checks, but defaultStyle is dereferenced even when cellStyle or implicitStyle
            // was applied.
            editView.BackgroundColor = defaultStyle!.InputBackgroundColor;
            editView.PlaceholderColor = editView.TextColor;
            // These handlers are added on each style update and removed in UnwireEditUIElement.
            // The two must stay paired, or handlers pile up and events fire more than once.
            editView.HandlerChanged += EditView_HandlerChanged;
            editView.ValueChanged += Entry_ValueChanged;

            // Children[0] of SfNumericEntry is taken to be its inner Entry. Focus loss is watched
            // on that Entry, not on the outer control.
            if(editView?.Children[0] is Microsoft.Maui.Controls.Entry entry)
            {
                entry.Unfocused += EditView_Unfocused;
            }
        }
    }

    [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The EndEdit method is not trim compatible")]
    private void EditView_Unfocused(object? sender, FocusEventArgs e)
    {
        if (CurrentCellElement != null && CurrentCellElement.DataColumn != null && CurrentCellElement.DataColumn.IsEditing)
        {
            var dataColumn = CurrentCellElement.DataColumn;
            if (dataColumn.DataRow != null && dataColumn.DataRow.DataGrid != null &&
                    dataColumn.DataRow.DataGrid.LostFocusBehavior == DataGridLostFocusBehavior.CommitEdit &&
                    dataColumn.DataRow.DataGrid.CurrentCellManager != null)
            {
                // The edit is committed on focus loss only when the grid's LostFocusBehavior is
                // CommitEdit; otherwise the editor stays in edit state.
                dataColumn.DataRow.DataGrid.CurrentCellManager.EndEdit(true, false);
            }
        }
    }

    /// <inheritdoc/>
    protected override void UnwireEditUIElement(SfNumericEntry editElement)
    {
        base.UnwireEditUIElement(editElement);
        editElement.Focused -= View_Focused;
        editElement.HandlerChanged -= EditView_HandlerChanged;
        editElement.ValueChanged -= Entry_ValueChanged;
        if (editElement?.Children[0] is Microsoft.Maui.Controls.Entry entry)
        {
            entry.Unfocused -= EditView_Unfocused;
        }
    }

    private void EditView_HandlerChanged(object? sender, EventArgs e)
    {
        if (sender is not SfNumericEntry view || view.Children[0] is not Microsoft.Maui.Controls.Entry entry) 
            return;

        // The column's CellPadding is moved onto the native TextBox so the edited text lines up
        // with the display label. With no column, zero padding is used.
        var padding = CurrentCellElement?.DataColumn?.DataGridColumn?.CellPadding ?? Thickness.Zero;

#if WINDOWS
        if (view.Handler?.PlatformView is Microsoft.UI.Xaml.FrameworkElement nativeView)
        {
            nativeView.IsTabStop = true;
        }

        if (entry?.Handler?.PlatformView is Microsoft.UI.Xaml.Controls.TextBox textBox)
        {
            // A fully transparent brush lets the cell background show through the native TextBox.
            textBox.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(
                Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0));
            textBox.Padding = new Microsoft.UI.Xaml.Thickness(padding.Left, padding.Top, padding.Right, padding.Bottom);
            // Right alignment keeps the editor aligned the same way as the numeric display.
            textBox.TextAlignment = Microsoft.UI.Xaml.TextAlignment.Right;
        }
#endif       
    }

    /// <inheritdoc/> 
    protected override SfNumericEntry OnCreateEditUIView()
    {
        // OnLostFocus means Value, and so ValueChanged, updates only when focus leaves, not on
        // each keystroke. "#0.00" shows at least one integer digit and two decimals, so 5 is shown
        // as 5.00.
        var entry = new SfNumericEntry { ShowClearButton = false, ValueChangeMode = ValueChangeMode.OnLostFocus, CustomFormat = "#0.00" };
        entry.Focused += View_Focused;

        return entry;
    }

    private void Entry_ValueChanged(object? sender, NumericEntryValueChangedEventArgs e)
    {
        if (sender is SfNumericEntry view)
        {
            // CellValueChanged is raised only while this renderer is focused. This skips the
            // programmatic Value assignment made during editor initialization.
            if (view.Parent is DataGridCell cell && IsFocused)
            {
                DataGrid?.RaiseCellValueChanged(cell.DataColumn, e.NewValue);
            }
        }
    }

    private void View_Focused(object? sender, FocusEventArgs e)
    {
        if (sender is SfNumericEntry view)
        {
            if (view.Children[0] is Microsoft.Maui.Controls.Entry entry)
            {
                // Focus on the outer numeric entry is forwarded to its inner Entry so the caret
                // and keyboard input land in the text field.
                if (!entry.IsFocused)
                {
                    entry.Focus();
                }
            }
        }
    }

    /// <inheritdoc/> 
    [RequiresUnreferencedCode("The OnInitializeEditView method is not trim compatible")]
    public override void OnInitializeEditView(DataColumnBase dataColumn, SfNumericEntry view)
    {
        if (dataColumn != null && view != null)
        {
            base.OnInitializeEditView(dataColumn, view);
            DataGridPercentColumn? dataGridColumn = dataColumn.DataGridColumn as DataGridPercentColumn;

            if (dataGridColumn != null)
            {                
                // When the column has no CultureInfo, en-US is used, which fixes the decimal
                // separator for parsing and formatting.
                view.Culture = dataGridColumn.CultureInfo ?? new System.Globalization.CultureInfo("en-US");
                if (view is not null && dataGridColumn is not null)
                {
                    // The handler is detached while Value and the limits are set, so loading the
                    // cell value does not raise a value change.
                    view.ValueChanged -= Entry_ValueChanged;
                    view.Value = dataColumn.CellValue != null ? Convert.ToDouble(dataColumn.CellValue) : null;
                    view.VerticalOptions = LayoutOptions.Fill;
                    view.Placeholder = string.Empty;
                    view.ShowClearButton = false;
                    // Minimum 0 rejects negative percentages. GetControlValue also clamps to this
                    // Minimum.
                    view.Minimum = 0;
                    view.Maximum = double.MaxValue;
                    view.ValueChanged += Entry_ValueChanged;
                }              

                if (DataGrid is not null && view is not null)
                {
                    view.SelectAllOnFocus = DataGrid.EditorSelectionBehavior == DataGridEditorSelectionBehavior.SelectAll;
                }
            }
        }
    }

    [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "The ResumeBinding method is not trim compatible")]
    protected internal override void ResumeBinding(DataColumnBase dataColumn, SfDataGridLabel view)
    {
        // Each label gets its own copy of the column's display binding, with its converter.
        var binding = BindingUtility.CreateBinding(dataColumn?.ColumnDisplayBinding);
        if (binding != null && view != null)
        {
            view.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, binding);
        }
    }

    /// <inheritdoc/> 
    protected internal override void SuspendBinding(DataColumnBase dataColumn, SfDataGridLabel view)
    {
        view.RemoveBinding(Microsoft.Maui.Controls.Label.TextProperty);
    }

    private void ApplyEditViewStyle(Style style, SfNumericEntry editView, DataGridStyle? gridStyle)
    {
        // ToDictionary throws if a style has two setters for the same property name.
        var setterDictionary = style.Setters.ToDictionary(setter => setter.Property.PropertyName, setter => setter.Value);

        // Each setter value may be a literal or a binding. A binding is recreated through
        // BindingUtility rather than reused, and an absent setter falls back to the grid's row
        // defaults.
        if (setterDictionary.TryGetValue("FontSize", out var setter))
        { 
            if (setter is double)
            {
                editView.FontSize = (double)setter;
            }
            else if (setter is BindingBase bindingBase)
            {
                var modifiedBindingBase = BindingUtility.CreateBinding(bindingBase);

                if (modifiedBindingBase != null)
                {
                    editView.SetBinding(SfNumericEntry.FontSizeProperty, modifiedBindingBase);
                }
            }
        }
        else
        {
            // This assumes gridStyle is non-null whenever a style without a FontSize setter is
            // applied.
            editView.FontSize = gridStyle!.RowFontSize;
        }

        if (setterDictionary.TryGetValue("TextColor", out var foreGroundSetter))
        {
            var value = foreGroundSetter as Color;
            if (value != null)
            {
                editView.TextColor = value; 
            }
            else if (foreGroundSetter is BindingBase bindingBase)
            {
                var modifiedBindingBase = BindingUtility.CreateBinding(bindingBase);

                if (modifiedBindingBase != null)
                {
                    editView.SetBinding(SfNumericEntry.TextColorProperty, modifiedBindingBase);
                }
            }
        }
        else
        {
            editView.SetBinding(SfNumericEntry.TextColorProperty,
                BindingUtility.CreateBinding<DataGridStyle, Color>
                (nameof(DataGridStyle.RowTextColor), dataGridStyle => dataGridStyle.RowTextColor, source: gridStyle));
        }

        if (setterDictionary.TryGetValue("FontAttributes", out var fontAttributeSetter))
        {
            if (fontAttributeSetter is FontAttributes)
            {
                editView.FontAttributes = (FontAttributes)fontAttributeSetter;
            }
            else if (fontAttributeSetter is BindingBase bindingBase)
            {
                var modifiedBindingBase = BindingUtility.CreateBinding(bindingBase);

                if (modifiedBindingBase != null)
                {
                    editView.SetBinding(SfNumericEntry.FontAttributesProperty, modifiedBindingBase);
                }
            }
        }
        else
        {
            editView.FontAttributes = gridStyle!.RowFontAttributes;
        }

        if (setterDictionary.TryGetValue("FontFamily", out var fontFamilySetter))
        {
            var value = fontFamilySetter as string;
            if (value != null)
            {
                editView.FontFamily = value;
            }
            else if (fontFamilySetter is BindingBase bindingBase)
            {
                var modifiedBindingBase = BindingUtility.CreateBinding(bindingBase);

                if (modifiedBindingBase != null)
                {
                    editView.SetBinding(SfNumericEntry.FontFamilyProperty, modifiedBindingBase);
                }
            }
        }
        else
        {
            editView.FontFamily = gridStyle!.RowFontFamily;
        }
    } 
}
