namespace Syncfusion.Maui.DataGrid
{
    using System;
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Makes bindings for the views of <see cref="SfDataGrid"/>.
    /// </summary>
    internal static class BindingUtility
    {
        /// <summary>
        /// Makes a binding to a property, at a path of the source, of the view it is set on; the
        /// getter names the property in code.
        /// </summary>
        internal static BindingBase CreateBinding<TSource, TProperty>(string path, Func<TSource, TProperty> getter, IValueConverter? converter = null, BindingMode mode = BindingMode.Default, object? converterParameter = null, string? stringFormat = null, object? source = null)
        {
            return new Binding(path, mode, converter, converterParameter, stringFormat, source);
        }

        /// <summary>
        /// Makes the binding an editor writes a cell value through: a copy of the column's value
        /// binding, or a binding to its mapping name, that writes both ways.
        /// </summary>
        internal static Binding CreateEditBinding(Binding? valueBinding, DataGridColumn column)
        {
            var binding = CreateBinding(valueBinding) as Binding ?? new Binding(column.MappingName);
            binding.Mode = BindingMode.TwoWay;
            return binding;
        }

        /// <summary>
        /// Makes a new binding like the given one, so that one binding template can be set on
        /// many views. A multi binding is copied with copies of its bindings.
        /// </summary>
        internal static BindingBase? CreateBinding(BindingBase? bindingBase)
        {
            switch (bindingBase)
            {
                case Binding binding:
                    return new Binding(binding.Path, binding.Mode, binding.Converter, binding.ConverterParameter, binding.StringFormat, binding.Source)
                    {
                        FallbackValue = binding.FallbackValue,
                        TargetNullValue = binding.TargetNullValue,
                        UpdateSourceEventName = binding.UpdateSourceEventName,
                    };
                case MultiBinding multiBinding:
                    var copy = new MultiBinding
                    {
                        Converter = multiBinding.Converter,
                        ConverterParameter = multiBinding.ConverterParameter,
                        StringFormat = multiBinding.StringFormat,
                        Mode = multiBinding.Mode,
                        FallbackValue = multiBinding.FallbackValue,
                        TargetNullValue = multiBinding.TargetNullValue,
                    };
                    foreach (var inner in multiBinding.Bindings)
                    {
                        copy.Bindings.Add(CreateBinding(inner));
                    }

                    return copy;
                default:
                    return null;
            }
        }
    }
}
