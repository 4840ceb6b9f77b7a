namespace Syncfusion.Maui.DataGrid.Helper
{
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Makes bindings for the views of <see cref="SfDataGrid"/>.
    /// </summary>
    internal static class BindingUtility
    {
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
