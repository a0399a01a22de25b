/*
 * Builds, in code, the view for one exercise entry on the training page: a three-row grid holding
 * a bold name label, a framed exercise image and a nested list of series. Each call to
 * LoadDataTemplate returns a new grid whose bindings resolve against the item it is bound to. The
 * loader passes its root page on to a nested series loader, so the series list and its
 * item-appearing handler both use the same page instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    public partial class TrainingPage : ContentPage
    {
        private sealed partial class ExerciseTemplateLoader
        {
            /// <summary>
            /// Must be set before LoadDataTemplate runs, because that method dereferences it to
            /// attach the item-appearing handler and hands it to the series loader.
            /// </summary>
            internal TrainingPage root;

            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 8)
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The two star rows split the height left over after the auto-sized name row in a
                // 2:3 ratio; with 500 units left, the image gets 200 and the series list 300.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });

                var exerciseNameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(0, 5, 0, 5),
                    FontSize = 16,
                    Opacity = 0.8,
                    FontAttributes = FontAttributes.Bold
                };
                exerciseNameLabel.SetBinding(Label.TextProperty, "ExerciseName");
                exerciseNameLabel.SetDynamicResource(Label.TextColorProperty, "BrightGrayText");
                Grid.SetRow(exerciseNameLabel, 0);
                grid.Children.Add(exerciseNameLabel);

                var exerciseImage = new Image();
                exerciseImage.SetBinding(Image.SourceProperty, "Exercise.Image");

                var imageFrame = new Frame
                {
                    HasShadow = false,
                    Margin = new Thickness(10, 2, 10, 3),
                    Padding = new Thickness(0),
                    Content = exerciseImage
                };
                // Border and fill use the same resource key, so the frame's border matches its
                // background and both follow changes to that resource.
                imageFrame.SetDynamicResource(Frame.BorderColorProperty, "BackgroundColor");
                imageFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");
                Grid.SetRow(imageFrame, 1);
                grid.Children.Add(imageFrame);

                var seriesListView = new ListView
                {
                    HasUnevenRows = true,
                    SelectionMode = ListViewSelectionMode.None,
                    SeparatorVisibility = SeparatorVisibility.None,
                    Margin = new Thickness(14, 0, 14, 10)
                };
                // The "." path uses the bound item itself as the list's source, so each exercise
                // item has to be an enumerable of series.
                seriesListView.SetBinding(ListView.ItemsSourceProperty, ".");
                seriesListView.ItemAppearing += root.SeriesListView_ItemAppearing;
                var seriesTemplateLoader = new SeriesTemplateLoader
                {
                    root = root
                };
                seriesListView.ItemTemplate = new DataTemplate(seriesTemplateLoader.LoadDataTemplate);
                Grid.SetRow(seriesListView, 2);
                grid.Children.Add(seriesListView);

                return grid;
            }

            internal sealed partial class SeriesTemplateLoader
            {
                internal TrainingPage root;
            }
        }
    }
}
