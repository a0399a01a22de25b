/*
 * Builds the row template for a saved routine's exercise list. Each generated cell shows the
 * item's icon, exercise name and series count beside a fixed caption, inside a full-width frame
 * with a divider underneath. FindColor supplies the frame and divider colours, looking at page
 * resources before application resources. RoutineModels just stores a routine on the page.
 */
using R=Elronix.Resources.AppResources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.ViewModels.Workout;
using Elronix.Services;

namespace Elronix.Pages.Workout
{
    public partial class SavedWorkoutsPage : ContentPage
    {
        private Domain.Rutine _routineModels;

        public Domain.Rutine RoutineModels
        {
            get => _routineModels;
            // The setter only stores the value and raises no property-change notification.
            set => _routineModels = value;
        }

        private DataTemplate CreateExerciseTemplate()
        {
            // Xamarin.Forms calls this factory once for each cell, so every row gets its own
            // controls, and the bindings resolve against that row's item.
            return new DataTemplate(() =>
            {
                var icon = new Image
                {
                    WidthRequest = 50,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10, 2, 3, 0)
                };
                // This is a nested path, so the item must expose Excercise with an Icon member.
                icon.SetBinding(Image.SourceProperty, "Excercise.Icon");

                var name = new Label
                {
                    FontSize = 14,
                    FontFamily = "Roboto",
                    Margin = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                name.SetBinding(Label.TextProperty, "ExcerciseName");

                var seriesCount = new Label
                {
                    Margin = new Thickness(0),
                    FontSize = 12,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Start
                };
                seriesCount.SetBinding(Label.TextProperty, "SeriesCount");

                // This caption is fixed resource text rather than a binding, so it reads the same
                // on every row.
                var seriesCaption = new Label
                {
                    Text = R.Series,
                    Margin = new Thickness(0, 0, 10, 0),
                    FontSize = 12,
                    MinimumWidthRequest = 45,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End
                };

                // Because the name uses StartAndExpand, it takes the spare width and pushes the
                // count and caption to the right edge.
                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { icon, name, seriesCount, seriesCaption }
                };

                var divider = new BoxView
                {
                    HeightRequest = 1,
                    Margin = new Thickness(10, 2, 10, 0),
                    BackgroundColor = FindColor("TextOnTheBackgroundColor")
                };

                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    CornerRadius = 0,
                    BackgroundColor = FindColor("WindowBackgroundColor"),
                    Margin = new Thickness(25, 0, 25, 0),
                    Content = new StackLayout
                    {
                        Spacing = 0,
                        Children = { row, divider }
                    }
                };

                return new ViewCell { View = frame };
            });
        }

        private Color FindColor(string key)
        {
            // A key found in both dictionaries resolves to the page's value. A missing key gives
            // Color.Default, and a non-Color value makes the cast throw.
            if (Resources.TryGetValue(key, out object value) || Application.Current.Resources.TryGetValue(key, out value))
                return (Color)value;
            return Color.Default;
        }
    }
}
