/*
 * Turns bound cell values into the values shown in grid cells, one converter class per kind of
 * column. MultiColumnValueConverter handles multi-bindings. It either fills the column display
 * binding's StringFormat with all the bound values, or, for a single value, builds the converter
 * that matches the column type and hands the value to it. Each single-value converter keeps the
 * column it was built with and reads that column's format, culture, null value and symbols on
 * every call, so changes to the column show on the next conversion. Every ConvertBack returns the
 * value it receives.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Syncfusion.Maui.DataGrid
{
	internal class MultiColumnValueConverter : Microsoft.Maui.Controls.IMultiValueConverter
	{
		/// <summary>
		/// Decides both which path Convert takes and, on the single-value path, which converter is
		/// built.
		/// </summary>
		private readonly DataGridColumn cacheColumn;

		public MultiColumnValueConverter(DataGridColumn column)
		{
			cacheColumn = column;
		}

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// The StringFormat path further down is used only when the column loads a UI view, is
			// bound, has a display StringFormat and has a culture set; if any of these fails, this
			// fallback runs.
			if ((!cacheColumn.LoadUIView) 
				|| (cacheColumn.IsUnbound)
				|| (cacheColumn.CacheDisplayBinding?.StringFormat == null)
				|| (cacheColumn.CultureInfo == null))
			{
				if (values == null)
					return null;

				// A new converter is built on every call with one value, so it always reflects the
				// column's current settings.
				if (values.Length == 1)
				{

					Microsoft.Maui.Controls.IValueConverter converter = null;

					if (cacheColumn is DataGridNumericColumn numericColumn)
					{
						converter= new NumericColumnValueConverter(numericColumn);
					}
					else if (cacheColumn is DataGridCurrencyColumn currencyColumn)
					{
						converter = new CurrencyColumnValueConverter(currencyColumn);
					}
					else if (cacheColumn is DataGridComboBoxColumn || cacheColumn is DataGridPickerColumn || cacheColumn is DataGridMultiColumnComboBoxColumn)
					{
						converter = new DisplayMemberConverter(cacheColumn);
					}
					else if (cacheColumn is DataGridPercentColumn percentColumn)
					{
						converter = new PercentColumnValueConverter(percentColumn);
					}
					else
					{
						converter = new ColumnValueConverter(cacheColumn);
					}

					return converter.Convert(values[0], targetType, parameter, culture);
				}

				// Several values are joined with single spaces, and nulls and empty strings are
				// dropped; for example {"Ann", null, "Lee"} becomes "Ann Lee".
				return string.Join(" ", values.Select(v =>
				{
					if (v == null)
						return null;

					return v.ToString();

				}).Where(s => !string.IsNullOrEmpty(s)));
			}
				
			// The values array fills the format's placeholders, so {0} and {1} refer to the first
			// and second bound values.
			return string.Format(cacheColumn.GetCulture(), cacheColumn.CacheDisplayBinding.StringFormat, values);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Each target type receives the same value.
			return targetTypes.Select(_ => value).ToArray();
		}
	}

	internal class TimeSpanColumnValueConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private DataGridTimePickerColumn cacheColumn;
		/// <summary>
		/// The cast requires the column to be a time picker column.
		/// </summary>
		public TimeSpanColumnValueConverter(DataGridColumn column)
		{
			cacheColumn = (DataGridTimePickerColumn)column;
		}

		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || System.DBNull.Value == value)
			{
				if (cacheColumn != null)
				{
					if (cacheColumn.AllowNull && !string.IsNullOrEmpty(cacheColumn.NullValue))
						return cacheColumn.NullValue;
					else if (cacheColumn.AllowNull && string.IsNullOrEmpty(cacheColumn.NullValue))
						return null;
					else
						return (cacheColumn.Minimum != TimeSpan.MinValue) ? cacheColumn.Minimum : TimeSpan.Zero;
				}
			}

			TimeSpan timeSpan;
			// If parsing fails, timeSpan is TimeSpan.Zero and is still clamped below.
			TimeSpan.TryParse(value?.ToString(), out timeSpan);
			// The value is clamped to the range from Minimum to Maximum; for example 25:00 with a
			// Maximum of 23:59 shows as 23:59.
			if (timeSpan < cacheColumn?.Minimum)
				timeSpan = cacheColumn.Minimum;

			if (timeSpan > cacheColumn?.Maximum)
				timeSpan = cacheColumn.Maximum;
			// Without a Format, the TimeSpan itself is returned rather than a string.
			return string.IsNullOrEmpty(cacheColumn?.Format) ? timeSpan : timeSpan.ToString(cacheColumn.Format, cacheColumn.GetCulture());
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	internal class CurrencyColumnValueConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private DataGridCurrencyColumn cacheColumn;

		internal CurrencyColumnValueConverter(DataGridCurrencyColumn column)
		{
			cacheColumn = column;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double numericValue;
			
			if (value == null)
			{
				// A null value shows the column NullValue, parsed as a double, or 0 if it does not
				// parse; this result is not currency-formatted.
				if (cacheColumn != null && cacheColumn.AllowNullValue && cacheColumn.NullValue != null)
				{
					double.TryParse(cacheColumn.NullValue.ToString(), out numericValue);
					return numericValue;
				}
				return null;
			}

			try
			{
				// Common numeric types are converted directly, and any other value goes through
				// text parsing. A value that does not parse is shown unchanged.
				if (value is double doubleValue)
				{
					numericValue = doubleValue;
				}
				else if (value is decimal decimalValue)
				{
					numericValue = (double)decimalValue;
				}
				else if (value is int intValue)
				{
					numericValue = intValue;
				}
				else if (value is long longValue)
				{
					numericValue = longValue;
				}
				else if (value is float floatValue)
				{
					numericValue = floatValue;
				}
				else if (!double.TryParse(value.ToString(), out numericValue))
				{
					return value;
				}

				return FormatCurrency(numericValue);
			}
			catch
			{
				// Any exception during conversion shows the original value.
				return value;
			}
		}

		private string FormatCurrency(double value)
		{
			// Digits are grouped using the current culture.
			var culture = CultureInfo.CurrentCulture;
			// The symbol is prefixed with no space; for example 1234.5 with "€" under en-US gives
			// "€1,234.50".
			var currencySymbol = cacheColumn?.CurrencySymbol ?? culture.NumberFormat.CurrencySymbol ?? "$";
			var formattedNumber = value.ToString("N2", culture);
			return currencySymbol + formattedNumber;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	internal class PercentColumnValueConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private readonly DataGridPercentColumn cacheColumn;

		public PercentColumnValueConverter(DataGridPercentColumn column)
		{
			cacheColumn = column;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
			{
				if (cacheColumn != null && cacheColumn.AllowNullValue && cacheColumn.NullValue != null)
				{
					// A null value shows NullValue parsed as a decimal, or 0 if it does not parse,
					// and is left unformatted.
					decimal.TryParse(cacheColumn.NullValue.ToString(), out decimal nullValue);
					return nullValue;
				}

				return null;
			}

			if (!double.TryParse(value.ToString(), out double numericValue))
				return value;

			// 0.256 shows as "25.60%" in percent mode and as "0.26%" in decimal mode.
			var symbol = cacheColumn?.PercentSymbol ?? "%";

			// Check the edit mode of the column to determine the format
			var formatted = cacheColumn?.PercentEditMode == DataGridPercentEditMode.DecimalMode
				? numericValue.ToString("N2", cacheColumn?.GetCulture())
				: (numericValue * 100).ToString("N2", cacheColumn?.GetCulture()); // Multiply by 100 for Percent Mode

			return formatted + symbol;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	/// <summary>
	/// Shows a cell value through the column's <see cref="DataGridColumn.Format"/> and culture; a
	/// value that cannot be formatted is shown as it is.
	/// </summary>
	internal class ColumnValueConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private readonly DataGridColumn cacheColumn;

		public ColumnValueConverter(DataGridColumn column)
		{
			cacheColumn = column;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only IFormattable values with a non-empty Format are formatted, for example a
			// DateTime with "d".
			if (value is IFormattable formattable && !string.IsNullOrEmpty(cacheColumn?.Format))
			{
				return formattable.ToString(cacheColumn.Format, cacheColumn.GetCulture());
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	/// <summary>
	/// Shows a number through the numeric column's format, or its null value when the value is null.
	/// </summary>
	internal class NumericColumnValueConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private readonly DataGridNumericColumn cacheColumn;

		public NumericColumnValueConverter(DataGridNumericColumn column)
		{
			cacheColumn = column;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || System.DBNull.Value == value)
			{
				// Null and DBNull show NullValue only when the column allows nulls.
				return cacheColumn != null && cacheColumn.AllowNullValue ? cacheColumn.NullValue : null;
			}

			// The value is written and parsed in the invariant culture, so the decimal separator
			// survives whatever the current culture is. For example 1234.5 becomes "1234.5" and
			// then "1,234.50" with an en-US column culture.
			if (!double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out double numericValue))
			{
				return value;
			}

			// With no Format set, two decimals with group separators are used.
			return numericValue.ToString(string.IsNullOrEmpty(cacheColumn?.Format) ? "N2" : cacheColumn.Format, cacheColumn?.GetCulture());
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	/// <summary>
	/// Shows, for a cell value, the display member of the item of the column's items source that
	/// holds that value in its value member.
	/// </summary>
	internal class DisplayMemberConverter : Microsoft.Maui.Controls.IValueConverter
	{
		private readonly DataGridComboBoxColumn cacheColumn;

		public DisplayMemberConverter(DataGridColumn column)
		{
			// The column must be a DataGridComboBoxColumn or derive from it.
			cacheColumn = (DataGridComboBoxColumn)column;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// If no item in the source matches the value, the raw value is shown.
			var item = cacheColumn.GetSelectedItem(value);
			if (item == null)
			{
				return value;
			}

			// An empty DisplayMemberPath shows the matched item itself.
			return string.IsNullOrEmpty(cacheColumn.DisplayMemberPath) ? item : Helper.SfDataGridHelpers.GetPropertyValue(item, cacheColumn.DisplayMemberPath);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}
