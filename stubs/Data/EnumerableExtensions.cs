// Stand-in for the collection helpers of Syncfusion.Maui.Data, which no registry serves.
namespace Syncfusion.Maui.Data
{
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
    }
}
