// Stand-in for Syncfusion's date picker: a plain view holding the date and the settings that the
// app gives it; a person's pick is a change of Date (PickDate), which raises SelectionChanged.
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.XForms.Pickers
{
    public enum PickerMode
    {
        Dialog
    }

    public class PickerSelectionChangedEventArgs : EventArgs
    {
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }

    public class ColumnHeader
    {
        public string Text { get; set; }
    }

    public class PickerColumnHeaderView : View
    {
        public ObservableCollection<ColumnHeader> HeaderViews { get; } = new ObservableCollection<ColumnHeader>();
    }

    public class SfDatePicker : View
    {
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(SfDatePicker), DateTime.Today, BindingMode.TwoWay);

        public DateTime Date
        {
            get => (DateTime)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public DateTime MinimumDate { get; set; } = new DateTime(1900, 1, 1);
        public DateTime MaximumDate { get; set; } = new DateTime(2100, 12, 31);
        /// <summary>
        /// Setting IsOpen opens nothing here; in the library it shows the picker.
        /// </summary>
        public bool IsOpen { get; set; }
        public bool ShowColumnHeader { get; set; }
        public PickerColumnHeaderView ColumnHeaderView { get; set; }
        public string HeaderText { get; set; }
        public PickerMode PickerMode { get; set; }
        public double PickerHeight { get; set; }
        public double PickerWidth { get; set; }
        public Color HeaderBackgroundColor { get; set; }
        public string YearHeaderText { get; set; }
        public string DayHeaderText { get; set; }
        public string MonthHeaderText { get; set; }
        public bool ShowFooter { get; set; }
        public Color SelectedItemTextColor { get; set; }
        public FontAttributes SelectedItemFontAttribute { get; set; }
        public View FooterView { get; set; }

        public event EventHandler<PickerSelectionChangedEventArgs> SelectionChanged;

        /// <summary>A person's pick in the open picker.</summary>
        public void PickDate(DateTime date)
        {
            var old = Date;
            Date = date;
            SelectionChanged?.Invoke(this, new PickerSelectionChangedEventArgs { OldValue = old, NewValue = date });
        }
    }
}
