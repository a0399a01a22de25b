// Stand-in for Syncfusion's list view: a plain layout that shows each item through ItemTemplate;
// a person's drag and drop is Drag, which raises ItemDragging as the list does on a drop.
using System;
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    [Flags]
    public enum DragStartMode
    {
        None = 0,
        OnHold = 1,
        OnDragIndicator = 2
    }

    public enum DragAction
    {
        Drop
    }

    public class ItemDraggingEventArgs : EventArgs
    {
        public DragAction Action { get; set; }
        public int OldIndex { get; set; }
        public int NewIndex { get; set; }
    }

    public class SfListView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), propertyChanged: (b, o, n) => ((SfListView)b).ItemsSourceChanged(o, n));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, o, n) => ((SfListView)b).Refresh());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DragStartMode DragStartMode { get; set; }
        public Color SelectionBackgroundColor { get; set; }
        public double ItemSize { get; set; }

        public event EventHandler<ItemDraggingEventArgs> ItemDragging;

        /// <summary>A person's drag of the item at oldIndex, dropped at newIndex.</summary>
        public void Drag(int oldIndex, int newIndex)
        {
            // Drag raises the event whatever DragStartMode is, None included, and always with
            // Drop; the library starts no drag under None and also raises the event with Start and
            // Dragging.
            ItemDragging?.Invoke(this, new ItemDraggingEventArgs { Action = DragAction.Drop, OldIndex = oldIndex, NewIndex = newIndex });
        }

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
            Refresh();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        private void Refresh()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }
            foreach (var item in ItemsSource)
            {
                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }

    public class DragIndicatorView : ContentView
    {
        public SfListView ListView { get; set; }
    }
}
