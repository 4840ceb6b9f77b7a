// Stand-in for the collection view of Syncfusion.Maui.Data, which is not served by any registry:
// a view over any IEnumerable that wraps each item in a record and reads item properties by name.
namespace Syncfusion.Maui.Data
{
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// A view over a source collection, as the grid reads it.
    /// </summary>
    public interface ICollectionViewAdv : IDisposable
    {
        /// <summary>Raised when the source collection changes.</summary>
        event NotifyCollectionChangedEventHandler? SourceCollectionChanged;

        /// <summary>Raised when a property of an item in the view changes.</summary>
        event PropertyChangedEventHandler? RecordPropertyChanged;

        /// <summary>Gets the source collection.</summary>
        IEnumerable SourceCollection { get; }

        /// <summary>Gets the records of the view, one per source item, in view order.</summary>
        IList<RecordEntry> Records { get; }

        /// <summary>Gets how the view answers changes of item values.</summary>
        LiveDataUpdateMode LiveDataUpdateMode { get; set; }

        /// <summary>Gets the object that reads and writes item properties by name.</summary>
        IPropertyAccessProvider GetPropertyAccessProvider();

        /// <summary>Gets the properties of the items in the view.</summary>
        PropertyDescriptorCollection GetItemProperties();
    }

    /// <summary>
    /// Reads and writes item properties by name. A name may be a dotted path ("Address.City").
    /// </summary>
    public interface IPropertyAccessProvider
    {
        /// <summary>Gets the value of a property of an item, or null when the item has none of that name.</summary>
        object? GetValue(object? item, string propertyName);

        /// <summary>Sets the value of a property of an item; returns false when it cannot.</summary>
        bool SetValue(object? item, string propertyName, object? value);
    }

    /// <summary>
    /// An entry of the view.
    /// </summary>
    public class NodeEntry
    {
        /// <summary>Gets or sets the level of the entry; records at the top level are at 0.</summary>
        public int Level { get; set; }
    }

    /// <summary>
    /// An entry of the view that holds one source item.
    /// </summary>
    public class RecordEntry : NodeEntry
    {
        /// <summary>Initializes a new instance of the <see cref="RecordEntry"/> class.</summary>
        public RecordEntry(object? data) => Data = data;

        /// <summary>Gets the source item.</summary>
        public object? Data { get; }
    }

    /// <summary>
    /// The collection view over a source collection.
    /// </summary>
    public class CollectionViewAdv : ICollectionViewAdv, IPropertyAccessProvider
    {
        private readonly List<RecordEntry> records = new List<RecordEntry>();
        private readonly Type? itemType;

        /// <summary>Initializes a new instance of the <see cref="CollectionViewAdv"/> class.</summary>
        public CollectionViewAdv(IEnumerable source)
        {
            SourceCollection = source ?? throw new ArgumentNullException(nameof(source));
            itemType = GetItemType(source);
            foreach (var item in source)
            {
                records.Add(new RecordEntry(item));
            }
        }

        /// <inheritdoc/>
        public event NotifyCollectionChangedEventHandler? SourceCollectionChanged;

        /// <inheritdoc/>
        public event PropertyChangedEventHandler? RecordPropertyChanged;

        /// <inheritdoc/>
        public IEnumerable SourceCollection { get; }

        /// <inheritdoc/>
        public IList<RecordEntry> Records => records;

        /// <inheritdoc/>
        public LiveDataUpdateMode LiveDataUpdateMode { get; set; }

        /// <inheritdoc/>
        public IPropertyAccessProvider GetPropertyAccessProvider() => this;

        /// <inheritdoc/>
        public PropertyDescriptorCollection GetItemProperties()
        {
            var type = itemType ?? records.Select(r => r.Data?.GetType()).FirstOrDefault(t => t != null);
            return type == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(type);
        }

        /// <inheritdoc/>
        public object? GetValue(object? item, string propertyName)
        {
            object? value = item;
            foreach (var name in (propertyName ?? string.Empty).Split('.'))
            {
                var property = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    return null;
                }

                value = property.GetValue(value);
            }

            return value;
        }

        /// <inheritdoc/>
        public bool SetValue(object? item, string propertyName, object? value)
        {
            var names = (propertyName ?? string.Empty).Split('.');
            var owner = names.Length > 1 ? GetValue(item, string.Join(".", names.Take(names.Length - 1))) : item;
            var property = owner?.GetType().GetProperty(names[^1], BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite)
            {
                return false;
            }

            property.SetValue(owner, value);
            return true;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            records.Clear();
        }

        private static Type? GetItemType(IEnumerable source)
        {
            var enumerable = source.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            var type = enumerable?.GetGenericArguments()[0];
            return type == null || type == typeof(object) ? null : type;
        }
    }
}
