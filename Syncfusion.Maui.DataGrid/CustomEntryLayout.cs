/*
 * Lays out only the first child, passing widths up to 200 through and replacing wider ones with
 * 150.
 */
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.DataGrid
{
    internal class CustomEntryLayout : SfView
    {
        private IView? SearchEntry
        {
            get 
            {
                if(Children.Count > 0)
                    return Children[0];
                return null;
            }
        }

        protected override Size MeasureContent(double widthConstraint, double heightConstraint)
        {
            // Without a child, nothing is measured and the reported size is zero.
            if (SearchEntry is null)
                return new Size(0, 0);
            // A 300 constraint becomes 150, while 180 stays 180; the reported height is the
            // child's own.
            double widthValue = widthConstraint <= 200 ? widthConstraint : 150;
            Size size = SearchEntry.Measure(widthValue, heightConstraint);
            return new Size(widthValue, size.Height);
        }

        protected override Size ArrangeContent(Rect bounds)
        {
            if (SearchEntry is null)
                return new Size(0, 0);
            double widthValue = bounds.Width <= 200 ? bounds.Width : 150;
            SearchEntry?.Arrange(new Rect(0, 0, widthValue, bounds.Height));
            // Returns the full bounds even though the child may occupy less width.
            return bounds.Size;           
        }
    }
}
