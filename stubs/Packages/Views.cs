// Stand-ins for the Felipecsl.GifImageView and OxyPlot.Xamarin.Android packages' views.
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Globalization;
using System.Linq;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Felipecsl.GifImageViewLibrary
{
    /// <summary>An ImageView that keeps the GIF bytes it is given.</summary>
    public class GifImageView : ImageView
    {
        public GifImageView(Context context) : base(context) { }

        public byte[] Bytes { get; private set; }

        public void SetBytes(byte[] bytes) => Bytes = bytes;
        public void StartAnimation() { }
    }
}

namespace OxyPlot.Xamarin.Android
{
    /// <summary>A view that holds its PlotModel.</summary>
    public class PlotView : View
    {
        public PlotView(Context context) : base(context) { }

        public PlotModel Model { get; set; }

        /// <summary>The chart as the screen prints it: title, category labels and column values.</summary>
        public string Describe()
        {
            if (Model == null) return "(no chart)";
            var labels = Model.Axes.OfType<CategoryAxis>().SelectMany(a => a.Labels);
            var values = Model.Series.OfType<ColumnSeries>().SelectMany(s => s.Items).Select(i => i.Value.ToString(CultureInfo.InvariantCulture));
            return $"\"{Model.Title}\" labels [{string.Join(", ", labels)}] values [{string.Join(", ", values)}]";
        }
    }
}
