// Stand-in for the scroll-axis library of Syncfusion.Maui.GridCommon, which is not served by any
// registry: finds which lines of an axis are in view, with header lines frozen at the start and
// footer lines frozen at the end.
namespace Syncfusion.Maui.GridCommon.ScrollAxis
{
    /// <summary>
    /// One line that is in view: where it starts in the view and how much room it takes.
    /// </summary>
    public class VisibleLineInfo
    {
        /// <summary>Initializes a new instance of the <see cref="VisibleLineInfo"/> class.</summary>
        public VisibleLineInfo(int visibleIndex, int lineIndex, double origin, double size, bool isHeader, bool isFooter)
        {
            VisibleIndex = visibleIndex;
            LineIndex = lineIndex;
            Origin = origin;
            Size = size;
            IsHeader = isHeader;
            IsFooter = isFooter;
        }

        /// <summary>Gets the position of the line among the lines in view.</summary>
        public int VisibleIndex { get; }

        /// <summary>Gets the index of the line.</summary>
        public int LineIndex { get; }

        /// <summary>Gets where the line starts in the view.</summary>
        public double Origin { get; }

        /// <summary>Gets the size of the line.</summary>
        public double Size { get; }

        /// <summary>Gets where the line ends in the view.</summary>
        public double Corner => Origin + Size;

        /// <summary>Gets where the line ends in the view, no further than the end of the view.</summary>
        public double ClippedCorner { get; internal set; }

        /// <summary>Gets a value indicating whether the line is frozen at the start.</summary>
        public bool IsHeader { get; }

        /// <summary>Gets a value indicating whether the line is frozen at the end.</summary>
        public bool IsFooter { get; }
    }

    /// <summary>
    /// Works out the lines in view for a <see cref="LineSizeCollection"/>, a view size and a scroll
    /// offset. Header lines stay at the start, footer lines at the end, and the lines between them
    /// scroll.
    /// </summary>
    public class PixelScrollAxis
    {
        private List<VisibleLineInfo>? visibleLines;
        private double viewSize;
        private double scrollValue;
        private int headerLineCount;
        private int footerLineCount;

        /// <summary>Initializes a new instance of the <see cref="PixelScrollAxis"/> class.</summary>
        public PixelScrollAxis(LineSizeCollection lines)
        {
            Lines = lines;
            Lines.LinesChanged += (s, e) => MarkDirty();
        }

        /// <summary>Gets the line sizes of the axis.</summary>
        public LineSizeCollection Lines { get; }

        /// <summary>Gets or sets the size of the view.</summary>
        public double ViewSize
        {
            get => viewSize;
            set => Set(ref viewSize, value);
        }

        /// <summary>Gets or sets how far the scrolling lines are scrolled.</summary>
        public double ScrollValue
        {
            get => scrollValue;
            set => Set(ref scrollValue, Math.Max(0, Math.Min(value, ScrollMaximum)));
        }

        /// <summary>Gets or sets the number of lines frozen at the start.</summary>
        public int HeaderLineCount
        {
            get => headerLineCount;
            set => Set(ref headerLineCount, value);
        }

        /// <summary>Gets or sets the number of lines frozen at the end.</summary>
        public int FooterLineCount
        {
            get => footerLineCount;
            set => Set(ref footerLineCount, value);
        }

        /// <summary>Gets the largest scroll offset that still fills the view.</summary>
        public double ScrollMaximum
        {
            get
            {
                var (header, body, footer) = GetExtents();
                return Math.Max(0, body - Math.Max(0, viewSize - header - footer));
            }
        }

        /// <summary>Forgets the lines in view, so they are worked out again when next asked for.</summary>
        public void MarkDirty() => visibleLines = null;

        /// <summary>Gets the lines in view, in order.</summary>
        public IReadOnlyList<VisibleLineInfo> GetVisibleLines()
        {
            if (visibleLines != null)
            {
                return visibleLines;
            }

            var lines = new List<VisibleLineInfo>();
            int count = Lines.LineCount;
            int header = Math.Min(headerLineCount, count);
            int footer = Math.Min(footerLineCount, count - header);
            var (headerExtent, bodyExtent, footerExtent) = GetExtents();
            double origin = 0;
            for (int i = 0; i < header && origin < viewSize; i++)
            {
                Add(lines, i, ref origin, true, false);
            }

            double bodyEnd = Math.Max(headerExtent, Math.Min(viewSize - footerExtent, headerExtent + bodyExtent - scrollValue));
            double start = 0;
            for (int i = header; i < count - footer; i++)
            {
                double size = Lines.GetLineExtent(i);
                if (start + size > scrollValue && size > 0)
                {
                    double lineOrigin = headerExtent + start - scrollValue;
                    if (lineOrigin >= bodyEnd)
                    {
                        break;
                    }

                    lines.Add(new VisibleLineInfo(lines.Count, i, lineOrigin, size, false, false) { ClippedCorner = Math.Min(lineOrigin + size, bodyEnd) });
                }

                start += size;
            }

            origin = bodyEnd;
            for (int i = count - footer; i < count; i++)
            {
                Add(lines, i, ref origin, false, true);
            }

            return visibleLines = lines;
        }

        /// <summary>Gets the line in view with the given index, or null when it is not in view.</summary>
        public VisibleLineInfo? GetVisibleLineAtLineIndex(int lineIndex) => GetVisibleLines().FirstOrDefault(line => line.LineIndex == lineIndex);

        /// <summary>Gets the line in view at a point of the view, or null when none is there.</summary>
        public VisibleLineInfo? GetVisibleLineAtPoint(double point) => GetVisibleLines().FirstOrDefault(line => point >= line.Origin && point < line.Corner);

        private (double Header, double Body, double Footer) GetExtents()
        {
            int count = Lines.LineCount;
            int header = Math.Min(headerLineCount, count);
            int footer = Math.Min(footerLineCount, count - header);
            double headerExtent = Lines.GetExtent(0, header);
            double footerExtent = Lines.GetExtent(count - footer, footer);
            return (headerExtent, Lines.GetExtent(header, count - header - footer), footerExtent);
        }

        private void Add(List<VisibleLineInfo> lines, int index, ref double origin, bool isHeader, bool isFooter)
        {
            double size = Lines.GetLineExtent(index);
            if (size > 0)
            {
                lines.Add(new VisibleLineInfo(lines.Count, index, origin, size, isHeader, isFooter) { ClippedCorner = Math.Min(origin + size, viewSize) });
            }

            origin += size;
        }

        private void Set<T>(ref T field, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                MarkDirty();
            }
        }
    }
}
