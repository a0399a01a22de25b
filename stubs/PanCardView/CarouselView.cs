// Stand-in for PanCardView's carousel: a plain layout that shows the item at SelectedIndex through
// ItemTemplate, beside the children it is given (its indicators). A swipe is a change of
// SelectedIndex. Nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace PanCardView
{
    public class CarouselView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselView), propertyChanged: (b, o, n) => ((CarouselView)b).ItemsSourceChanged(o, n));

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CarouselView), -1, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselView)b).ShowSelected());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselView), propertyChanged: (b, o, n) => ((CarouselView)b).TemplateChanged());

        private View _current;

        /// <summary>The carousel keeps the view it made for each item.</summary>
        private readonly Dictionary<object, View> _views = new Dictionary<object, View>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// These properties are only stored in this stub and change nothing. In PanCardView they
        /// govern swipe thresholds, cycling from the last item to the first, and the reuse and
        /// number of child views.
        /// </summary>
        public double VerticalSwipeThresholdDistance { get; set; }
        public int DesiredMaxChildrenCount { get; set; }
        public bool IsCyclical { get; set; }
        public bool IsViewReusingEnabled { get; set; }
        public double MoveThresholdDistance { get; set; }

        /// <summary>The view of the item at SelectedIndex.</summary>
        public View CurrentView => _current;

        private void ItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += OnCollectionChanged;
            }
            ShowSelected();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowSelected();

        private void TemplateChanged()
        {
            _views.Clear();
            ShowSelected();
        }

        private void ShowSelected()
        {
            if (_current != null)
            {
                Children.Remove(_current);
                _current = null;
            }
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(SelectedIndex);
            if (item == null || ItemTemplate == null)
            {
                return;
            }
            if (!_views.TryGetValue(item, out _current))
            {
                _current = (View)ItemTemplate.CreateContent();
                _current.BindingContext = item;
                _views[item] = _current;
            }
            Children.Insert(0, _current);
        }
    }
}

namespace PanCardView.Controls
{
    public class IndicatorsControl : ContentView
    {
    }
}
