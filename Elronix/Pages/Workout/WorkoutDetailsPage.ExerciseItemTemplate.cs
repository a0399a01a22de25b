/*
 * Builds the list-item template for the workout details page, where each item becomes a ViewCell
 * holding an orange framed row. The row shows the exercise icon, its name, and a notes icon that
 * appears only when the item has notes. Colors and the icon font come from GetResource, which
 * checks the page's own resources before the application's. Tapping the notes icon runs the page
 * view model's notes command with the tapped item.
 */
using Elronix.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.Data;

namespace Elronix.Pages.Workout
{
    public partial class WorkoutDetailsPage : ContentPage
    {
        private DataTemplate CreateExerciseItemTemplate()
        {
            // The factory runs once for each cell the list creates, so every cell gets its own
            // views, and the bindings below resolve against that cell's item.
            return new DataTemplate(() =>
            {
                var icon = new Image
                {
                    WidthRequest = 55,
                    HeightRequest = 55,
                    Margin = new Thickness(10, 0, 10, 0)
                };
                icon.SetBinding(Image.SourceProperty, "Exercise.Icon");

                var nameLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15,
                    Margin = new Thickness(0, 0, 5, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                nameLabel.SetBinding(Label.TextProperty, "ExerciseName");

                var notesLabel = new Label
                {
                    Text = IconFont.MessageDraw,
                    MinimumWidthRequest = 20,
                    TextColor = (Color)GetResource("BrightGrayText"),
                    Margin = new Thickness(8, 0, 4, 0),
                    FontSize = 20,
                    VerticalOptions = LayoutOptions.Center,
                    FontFamily = (OnPlatform<string>)GetResource("MaterialFontFamily")
                };
                notesLabel.SetBinding(VisualElement.IsVisibleProperty, "NotesExist");

                var notesTap = new TapGestureRecognizer();
                // Inside the cell the binding context is the item, so the command is read from the
                // BindingContext of the page element found by that name rather than from the item.
                notesTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ShowExerciseNotesCommand", source: FindByName("WorkoutDetailsPageId")));
                // The "." path passes the whole item as the command parameter.
                notesTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                notesLabel.GestureRecognizers.Add(notesTap);

                var content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 0,
                    Padding = new Thickness(0)
                };
                content.Children.Add(icon);
                content.Children.Add(nameLabel);
                content.Children.Add(notesLabel);

                var frame = new Frame
                {
                    Padding = new Thickness(8),
                    Margin = new Thickness(14, 0, 14, 0),
                    CornerRadius = 3,
                    BorderColor = (Color)GetResource("BorderColor"),
                    BackgroundColor = (Color)GetResource("OrangeColor"),
                    Content = content
                };

                return new ViewCell { View = frame };
            });
        }

        private object GetResource(string key)
        {
            // A page resource wins over an application resource with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // If the key is absent here too, the ResourceDictionary indexer throws.
            return Application.Current.Resources[key];
        }
    }
}
