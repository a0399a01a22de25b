// Stand-in for Syncfusion's charts: no chart is drawn. The chart is a plain view that hands its
// binding context to its series, so that their bound items and paths are there to read.
using System.Collections;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum CircularSeriesDataMarkerPosition
    {
        Inside
    }

    public enum DataMarkerLabelPosition
    {
        Auto,
        Center
    }

    public class SfChart : View
    {
        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

        public SfChart()
        {
            Series.CollectionChanged += (s, e) => OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var series in Series)
            {
                SetInheritedBindingContext(series, BindingContext);
            }
        }
    }

    public abstract class ChartSeries : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries));
        /// <summary>
        /// These four properties have no CLR property here, so they can be set only through
        /// SetValue or a binding; the library exposes each one as a property.
        /// </summary>
        public static readonly BindableProperty EnableAnimationProperty = BindableProperty.Create("EnableAnimation", typeof(bool), typeof(ChartSeries), false);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create("StrokeWidth", typeof(double), typeof(ChartSeries), 0d);
        public static readonly BindableProperty XBindingPathProperty = BindableProperty.Create("XBindingPath", typeof(string), typeof(ChartSeries));
        public static readonly BindableProperty DataMarkerProperty = BindableProperty.Create("DataMarker", typeof(ChartDataMarker), typeof(ChartSeries));

        /// <summary>
        /// ItemsSource has no setter here and is filled only through SetValue or a binding; in the
        /// library it is a settable property.
        /// </summary>
        public IEnumerable ItemsSource => (IEnumerable)GetValue(ItemsSourceProperty);
    }

    public abstract class AccumulationSeries : ChartSeries
    {
        public static readonly BindableProperty ExplodeIndexProperty = BindableProperty.Create("ExplodeIndex", typeof(int), typeof(AccumulationSeries), -1);
        public static readonly BindableProperty ExplodeOnTouchProperty = BindableProperty.Create("ExplodeOnTouch", typeof(bool), typeof(AccumulationSeries), false);
        public static readonly BindableProperty YBindingPathProperty = BindableProperty.Create("YBindingPath", typeof(string), typeof(AccumulationSeries));
    }

    public abstract class CircularSeries : AccumulationSeries
    {
        public static readonly BindableProperty DataMarkerPositionProperty = BindableProperty.Create("DataMarkerPosition", typeof(CircularSeriesDataMarkerPosition), typeof(CircularSeries), CircularSeriesDataMarkerPosition.Inside);
    }

    public class DoughnutSeries : CircularSeries
    {
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create("Spacing", typeof(double), typeof(DoughnutSeries), 0d);
    }

    public class ChartDataMarker : BindableObject
    {
        public static readonly BindableProperty ShowLabelProperty = BindableProperty.Create("ShowLabel", typeof(bool), typeof(ChartDataMarker), false);
        public static readonly BindableProperty LabelStyleProperty = BindableProperty.Create("LabelStyle", typeof(DataMarkerLabelStyle), typeof(ChartDataMarker));

        public DataTemplate LabelTemplate { get; set; }
    }

    public class DataMarkerLabelStyle : BindableObject
    {
        public static readonly BindableProperty LabelPositionProperty = BindableProperty.Create("LabelPosition", typeof(DataMarkerLabelPosition), typeof(DataMarkerLabelStyle), DataMarkerLabelPosition.Auto);
    }
}
