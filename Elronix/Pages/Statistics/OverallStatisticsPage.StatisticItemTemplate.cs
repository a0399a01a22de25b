/*
 * Builds the data template that shows each overall statistic as a small fixed-size card with its
 * name above its value, styled with colours from resources. Each card is a padded ContentView
 * around a rounded Frame holding a centred stack of two bold labels. GetResource resolves each
 * colour key from the page's own resources first and from the application's resources otherwise.
 */
using Elronix.ViewModels.Statistics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Statistics
{
    public partial class OverallStatisticsPage : ContentPage
    {
        private DataTemplate CreateStatisticItemTemplate()
        {
            // The factory lambda runs once for each item the template is applied to, so each card
            // gets its own labels, stack and frame.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = (Color)GetResource("WindowTitleColor"),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 16d
                };
                // Bound by path against each item's binding context, so items need readable Name
                // and Value properties.
                nameLabel.SetBinding(Label.TextProperty, "Name");

                var valueLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = (Color)GetResource("PageTitleColor"),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 14d
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");

                var stack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(0d)
                };
                stack.Children.Add(nameLabel);
                stack.Children.Add(valueLabel);

                var frame = new Frame
                {
                    Padding = new Thickness(2d),
                    CornerRadius = 5f,
                    HeightRequest = 85d,
                    WidthRequest = 110d,
                    BackgroundColor = (Color)GetResource("BorderColor"),
                    IsClippedToBounds = true,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    Content = stack
                };

                return new ContentView
                {
                    Padding = new Thickness(10d),
                    Content = frame
                };
            });
        }

        private object GetResource(string key)
        {
            // Page resources win over application resources, which are read only when the page
            // dictionary is null or lacks the key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
