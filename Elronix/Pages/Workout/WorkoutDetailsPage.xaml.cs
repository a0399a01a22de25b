/*
 * Builds, in code, the row layout for a list of exercise weight statistics: a truncated name, a
 * bar sized from the item's percentage value, then the value itself. The bindings are set before
 * any item exists and resolve against whichever item a list assigns as the cell's BindingContext.
 */
using Microsoft.AppCenter.Analytics;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Elronix.Services;
using Elronix.Resources;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkoutDetailsPage : ContentPage
    {
        /// <summary>
        /// Returns a new ViewCell on every call, so each row gets its own controls. Colors are
        /// looked up by resource key and cast to Color.
        /// </summary>
        private ViewCell LoadExerciseStatsTemplate()
        {
            // The fixed 75-unit name width makes every row's bar start at the same horizontal
            // position.
            Label nameLabel = new Label()
            {
                WidthRequest = 75, MinimumWidthRequest = 75, FontSize = 12, LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = (Color)Application.Current.Resources["BorderColor"], VerticalTextAlignment = TextAlignment.Center
            };

            nameLabel.SetBinding(Label.TextProperty, "Name");

            BoxView percentageBar = new BoxView()
            {
                BackgroundColor = (Color)Application.Current.Resources["BackgroundColor"], HeightRequest = 20,
                CornerRadius = 2, VerticalOptions = LayoutOptions.Center
            };

            // The bound number is used directly as a width in layout units, so a PercantageValue
            // of 40 draws a 40-unit bar.
            percentageBar.SetBinding(BoxView.WidthRequestProperty, nameof(ViewModels.Workout.ExerciseWeightStatistic.PercantageValue));

            Label valueLabel = new Label()
            {
                VerticalTextAlignment = TextAlignment.Center
            };

            valueLabel.SetBinding(Label.TextProperty, nameof(ViewModels.Workout.ExerciseWeightStatistic.Value));
            return new ViewCell
            {
                View = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Children = { nameLabel, percentageBar, valueLabel }
                }
            };
        }
    }
}
