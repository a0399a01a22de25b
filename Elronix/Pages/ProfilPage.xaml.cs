/*
 * Builds the profile screen: the constructor loads the XAML layout, gives the RecordsLayout
 * bindable layout a row template built in code, and then sets a ProfilViewModel built from the
 * page's navigation as the binding context. Each row shows an icon, a bold name, and a narrow
 * column with a result above a short date, followed by a one-unit divider. Colors come from
 * resources, looked up first on the page and then on the application.
 */
using Elronix.ViewModels.Profile;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilPage : ContentPage
    {
        public ProfilPage()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because RecordsLayout is only assigned
            // there. It also sets the template before the binding context is assigned.
            BindableLayout.SetItemTemplate(RecordsLayout, CreateExerciseResultTemplate());
            BindingContext = new ProfilViewModel(Navigation);
        }

        private DataTemplate CreateExerciseResultTemplate()
        {
            // The factory runs once per item, so each row gets its own controls. Binding paths
            // resolve against that item, not the view model. A path with no matching item property
            // leaves its control empty without raising an error.
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    Padding = new Thickness(5, 0, 5, 0)
                };

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };

                var icon = new Image
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    Margin = new Thickness(5, 0, 5, 0)
                };
                icon.SetBinding(Image.SourceProperty, "ExcerciseIcon");
                row.Children.Add(icon);

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontFamily = "Roboto",
                    Margin = new Thickness(5, 0, 0, 0),
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = FindColor("WindowTextColor")
                };
                nameLabel.SetBinding(Label.TextProperty, "ExcerciseName");
                row.Children.Add(nameLabel);

                // The fixed 70-unit width keeps the result and date column aligned from row to
                // row, while the name label expands to take the remaining space.
                var resultStack = new StackLayout
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Spacing = 0,
                    WidthRequest = 70
                };

                var resultLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    FontFamily = "Roboto",
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(0),
                    FontSize = 14
                };
                resultLabel.SetBinding(Label.TextProperty, "ExcerciseResult");
                resultStack.Children.Add(resultLabel);

                var dateLabel = new Label
                {
                    FontFamily = "Roboto",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Margin = new Thickness(0),
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                };
                // Shows the date as two-digit day, month and year separated by dots, in a
                // micro-sized font under the result.
                dateLabel.SetBinding(Label.TextProperty, new Binding("Date", stringFormat: "{0:dd.MM.yy}"));
                resultStack.Children.Add(dateLabel);

                row.Children.Add(resultStack);
                container.Children.Add(row);

                // The divider sits below the row inside the padded container, so each item ends
                // with its own separator.
                var divider = new BoxView
                {
                    BackgroundColor = FindColor("WindowElementColor"),
                    HeightRequest = 1
                };
                container.Children.Add(divider);

                return container;
            });
        }

        /// <summary>
        /// Page resources are checked first, so a page-level key overrides an application-level
        /// one. Only values that are Colors are accepted; a key holding another type falls through
        /// to the next lookup and then to Color.Default.
        /// </summary>
        private Color FindColor(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value) && value is Color pageColor)
                return pageColor;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) && value is Color appColor)
                return appColor;
            return Color.Default;
        }
    }
}
