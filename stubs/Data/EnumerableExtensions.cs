// Stand-in for the collection helpers of Syncfusion.Maui.Data, which no registry serves.
namespace Syncfusion.Maui.Data
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Helpers for sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>Runs an action for each item of a sequence, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
            {
                action(item);
            }
        }

        /// <summary>Makes an observable collection of the items of a sequence.</summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}
