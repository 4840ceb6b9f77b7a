// Stand-in for the scroll-axis library of Syncfusion.Maui.GridCommon, which is not served by any
// registry: the sizes of the lines (rows or columns) of one axis.
namespace Syncfusion.Maui.GridCommon.ScrollAxis
{
    /// <summary>
    /// Holds the size of each line of an axis. Lines with no size of their own take
    /// <see cref="DefaultLineSize"/>; hidden lines take no space.
    /// </summary>
    public class LineSizeCollection
    {
        private readonly List<double?> sizes = new List<double?>();
        private readonly List<bool> hidden = new List<bool>();
        private double defaultLineSize = 1;
        private int suspendCount;

        /// <summary>Raised when a size, the count or the hidden state of lines changes, unless updates are suspended.</summary>
        public event EventHandler? LinesChanged;

        /// <summary>Gets or sets the number of lines.</summary>
        public int LineCount
        {
            get => sizes.Count;
            set
            {
                if (value > sizes.Count)
                {
                    InsertLines(sizes.Count, value - sizes.Count);
                }
                else if (value < sizes.Count)
                {
                    RemoveLines(value, sizes.Count - value);
                }
            }
        }

        /// <summary>Gets or sets the size of a line that has none of its own.</summary>
        public double DefaultLineSize
        {
            get => defaultLineSize;
            set
            {
                defaultLineSize = value;
                OnChanged();
            }
        }

        /// <summary>Gets or sets the size of a line.</summary>
        public double this[int index]
        {
            get => index >= 0 && index < sizes.Count ? sizes[index] ?? defaultLineSize : defaultLineSize;
            set
            {
                if (index < 0 || index >= sizes.Count)
                {
                    return;
                }

                sizes[index] = value;
                OnChanged();
            }
        }

        /// <summary>Gets the space the visible lines take together.</summary>
        public double TotalExtent => GetExtent(0, sizes.Count);

        /// <summary>Suspends change notifications until <see cref="ResumeUpdates"/>.</summary>
        public void SuspendUpdates() => suspendCount++;

        /// <summary>Resumes change notifications and raises one for what changed meanwhile.</summary>
        public void ResumeUpdates()
        {
            if (suspendCount > 0 && --suspendCount == 0)
            {
                OnChanged();
            }
        }

        /// <summary>Inserts lines of the default size.</summary>
        public void InsertLines(int insertAt, int count)
        {
            insertAt = Math.Clamp(insertAt, 0, sizes.Count);
            for (int i = 0; i < count; i++)
            {
                sizes.Insert(insertAt, null);
                hidden.Insert(insertAt, false);
            }

            OnChanged();
        }

        /// <summary>Removes lines.</summary>
        public void RemoveLines(int removeAt, int count)
        {
            if (removeAt < 0 || removeAt >= sizes.Count)
            {
                return;
            }

            count = Math.Min(count, sizes.Count - removeAt);
            sizes.RemoveRange(removeAt, count);
            hidden.RemoveRange(removeAt, count);
            OnChanged();
        }

        /// <summary>Gives every line the default size again.</summary>
        public void ResetLineSizes()
        {
            for (int i = 0; i < sizes.Count; i++)
            {
                sizes[i] = null;
            }

            OnChanged();
        }

        /// <summary>Gives the lines from one index to another, both included, one size.</summary>
        public void SetRange(int from, int to, double size)
        {
            for (int i = Math.Max(0, from); i <= to && i < sizes.Count; i++)
            {
                sizes[i] = size;
            }

            OnChanged();
        }

        /// <summary>Hides or shows the lines from one index to another, both included.</summary>
        public void SetHidden(int from, int to, bool hide)
        {
            for (int i = Math.Max(0, from); i <= to && i < hidden.Count; i++)
            {
                hidden[i] = hide;
            }

            OnChanged();
        }

        /// <summary>Gets a value indicating whether a line is hidden.</summary>
        public bool GetHidden(int index) => index >= 0 && index < hidden.Count && hidden[index];

        /// <summary>Gets the space a line takes: its size, or zero when it is hidden.</summary>
        public double GetLineExtent(int index) => GetHidden(index) ? 0 : this[index];

        /// <summary>Gets the space that a run of lines takes together.</summary>
        public double GetExtent(int from, int count)
        {
            double extent = 0;
            for (int i = Math.Max(0, from); i < from + count && i < sizes.Count; i++)
            {
                extent += GetLineExtent(i);
            }

            return extent;
        }

        private void OnChanged()
        {
            if (suspendCount == 0)
            {
                LinesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
