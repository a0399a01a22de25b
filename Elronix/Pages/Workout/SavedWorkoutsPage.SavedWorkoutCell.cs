/*
 * Builds each row of the saved-workouts list in code instead of XAML. The top line holds the
 * workout name and a Start button. Below it is a description that shows only for prepared
 * workouts. Two nested rounded frames draw a thin border around an orange card. Commands are taken
 * from the view model of the element named "PreparedWorkoutPage", and colours come from resource
 * dictionaries through GetColorResource.
 */
using Xamarin.Forms;

namespace Elronix.Pages.Workout
{
    public partial class SavedWorkoutsPage : ContentPage
    {
        private ViewCell CreateSavedWorkoutCell()
        {
            // Inside the cell, the BindingContext is the list item. Commands that live on the
            // page's view model therefore have to be reached through this named element.
            var commandSource = this.FindByName<Element>("PreparedWorkoutPage");

            var nameLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontAttributes = FontAttributes.Bold
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));

            var startButton = new Button
            {
                Text = "Start",
                WidthRequest = 50,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Button)),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                BackgroundColor = GetColorResource("BrightGrayText"),
                BorderColor = GetColorResource("BorderColor"),
                BorderWidth = 1,
                TextColor = Color.FromRgb(0x49, 0x42, 0x4A),
                FontAttributes = FontAttributes.Bold,
                HeightRequest = 20
            };
            // The path runs through the element's BindingContext, so the command is read from
            // whatever view model the page holds when the binding resolves.
            startButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.StartWorkoutCommand", source: commandSource));
            // The "." path passes the whole bound item, not one property, so the command knows
            // which workout to start.
            startButton.SetBinding(Button.CommandParameterProperty, new Binding("."));

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 5)
            };
            headerLayout.Children.Add(nameLabel);
            headerLayout.Children.Add(startButton);

            var descriptionLabel = new Label
            {
                FontSize = 10,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.White
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            // The description is bound to IsPrepared, so it takes up no space while that value is
            // false.
            descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPrepared"));

            var tapGesture = new TapGestureRecognizer();
            // The gesture sits on the whole content stack, so tapping the name or description
            // toggles the row through the page's command. The bound item is again the parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ExpandOrCollapseListCommand", source: commandSource));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var contentLayout = new StackLayout
            {
                Spacing = 0
            };
            contentLayout.GestureRecognizers.Add(tapGesture);
            contentLayout.Children.Add(headerLayout);
            contentLayout.Children.Add(descriptionLabel);

            var innerFrame = new Frame
            {
                Padding = new Thickness(10, 5, 10, 10),
                CornerRadius = 12,
                BackgroundColor = GetColorResource("OrangeColor"),
                Content = contentLayout
            };

            // With Padding 1 and a BorderColor background, this frame shows as a 1-unit outline
            // around the orange inner frame. The matching CornerRadius of 12 keeps the corners
            // aligned.
            var outerFrame = new Frame
            {
                Margin = new Thickness(14, 8, 14, 0),
                Padding = new Thickness(1),
                CornerRadius = 12,
                BackgroundColor = GetColorResource("BorderColor"),
                Content = innerFrame
            };

            return new ViewCell
            {
                View = outerFrame
            };
        }

        /// <summary>
        /// The page's own Resources win over application-wide ones, so a page can override a
        /// colour. The cast fails if the stored value is not a Color.
        /// </summary>
        private Color GetColorResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Color)value;
            return (Color)Application.Current.Resources[key];
        }
    }
}
