/*
 * Builds the exercise-category picker page in code: two page-local styles, a header whose back
 * label binds CloseModalCommand, and a 3-by-4 grid of tappable frames. Each frame binds
 * ChooseExerciseCommand with its ExcerciseType, resolved against the page's BindingContext. The
 * styles must be registered before the helpers run, because they read them from Resources by key.
 */
using Elronix.Domain;
using Elronix.Resources;
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xamarin.Toolkit.Effects;

namespace Elronix.Pages.Workout
{
    public partial class ChooseExcerciseTypePage : ContentPage
    {
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary();

            var bodyPartImageStyle = new Style(typeof(Frame));
            bodyPartImageStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 15f });
            bodyPartImageStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0, 5, 0, 5) });
            bodyPartImageStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(6) });
            bodyPartImageStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = true });
            bodyPartImageStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = FindResource("BorderColor") });
            bodyPartImageStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.IsClippedToBoundsProperty, Value = true });
            Resources.Add("bodyPartImageStyle", bodyPartImageStyle);

            var muscleDescriptionLabel = new Style(typeof(Label));
            muscleDescriptionLabel.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            muscleDescriptionLabel.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            muscleDescriptionLabel.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 30d });
            muscleDescriptionLabel.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(3, 0, 3, 0) });
            muscleDescriptionLabel.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            muscleDescriptionLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 17d });
            Resources.Add("muscleDescriptionLabel", muscleDescriptionLabel);

            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = (Color)FindResource("BackgroundColor");

            var backLabel = new Label
            {
                Style = (Style)FindResource("backButtonStyle"),
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(backLabel, 0);
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "CloseModalCommand");
            backLabel.GestureRecognizers.Add(closeTap);

            var titleLabel = new Label
            {
                Text = AppResources.ChooseExcerciseType,
                Margin = new Thickness(0, 8, 0, 10),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)FindResource("OrangeColor"),
                FontSize = 20
            };
            Grid.SetColumn(titleLabel, 1);

            var headerGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            headerGrid.Children.Add(backLabel);
            headerGrid.Children.Add(titleLabel);

            double headerHeight = Device.RuntimePlatform == Device.iOS ? 64d
                : Device.RuntimePlatform == Device.Android ? 50d
                : 0d;

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = headerHeight,
                MinimumHeightRequest = headerHeight,
                Children =
                {
                    new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Padding = new Thickness(3, 0, 0, 0),
                        Children = { headerGrid }
                    }
                }
            };

            var bodyPartGrid = new Grid
            {
                Padding = new Thickness(10, 5, 10, 10),
                RowSpacing = 0,
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                }
            };

            bodyPartGrid.Children.Add(CreateBodyPartFrame(0, 0, ExcerciseType.Chest,
                CreateImageContent("muscle_chest.png", LayoutOptions.FillAndExpand, AppResources.Chest, true)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(1, 0, ExcerciseType.Back,
                CreateImageContent("muscle_back.png", LayoutOptions.CenterAndExpand, AppResources.Back, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(2, 0, ExcerciseType.Shoulders,
                CreateImageContent("muscle_shoulders.png", LayoutOptions.CenterAndExpand, AppResources.Shoulders, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(0, 1, ExcerciseType.Triceps,
                CreateImageContent("muscle_triceps.png", LayoutOptions.CenterAndExpand, AppResources.Triceps, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(1, 1, ExcerciseType.Biceps,
                CreateImageContent("muscle_biceps.png", LayoutOptions.CenterAndExpand, AppResources.Biceps, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(2, 1, ExcerciseType.Forearm,
                CreateImageContent("muscle_forearms.png", LayoutOptions.CenterAndExpand, AppResources.Forearm, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(0, 2, ExcerciseType.Thigh,
                CreateImageContent("muscle_thigh.png", LayoutOptions.CenterAndExpand, AppResources.Thigh, true)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(1, 2, ExcerciseType.Abs,
                CreateImageContent("muscle_abs.png", LayoutOptions.CenterAndExpand, AppResources.ABS, true)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(2, 2, ExcerciseType.Calf,
                CreateImageContent("muscle_calf.png", LayoutOptions.CenterAndExpand, AppResources.Calf, false)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(0, 3, ExcerciseType.Own,
                CreateTextContent(AppResources.Own_excercises)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(1, 3, ExcerciseType.All,
                CreateImageContent("muscle_all.png", LayoutOptions.CenterAndExpand, AppResources.All, true)));
            bodyPartGrid.Children.Add(CreateBodyPartFrame(2, 3, ExcerciseType.Cardio,
                CreateTextContent(AppResources.Cardio)));

            Content = new StackLayout
            {
                Children =
                {
                    headerLayout,
                    new ScrollView { Content = bodyPartGrid }
                }
            };
        }

        private Frame CreateBodyPartFrame(int column, int row, ExcerciseType excerciseType, View content)
        {
            var frame = new Frame
            {
                Style = (Style)Resources["bodyPartImageStyle"],
                Content = content
            };
            // Column comes before row, so CreateBodyPartFrame(2, 0, ...) lands in the top-right
            // cell.
            Grid.SetColumn(frame, column);
            Grid.SetRow(frame, row);

            // Passing the enum as CommandParameter lets one bound command handle all twelve tiles.
            var tap = new TapGestureRecognizer { CommandParameter = excerciseType };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "ChooseExerciseCommand");
            frame.GestureRecognizers.Add(tap);

            return frame;
        }

        private StackLayout CreateImageContent(string imageSource, LayoutOptions imageOptions, string text, bool fitFontToSize)
        {
            var label = new Label
            {
                Text = text,
                Style = (Style)Resources["muscleDescriptionLabel"]
            };
            if (fitFontToSize)
            {
                label.Effects.Add(new LabelSizeFontToFit());
            }

            return new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new Image { Source = imageSource, VerticalOptions = imageOptions },
                    label
                }
            };
        }

        private Label CreateTextContent(string text)
        {
            return new Label
            {
                Text = text,
                Style = (Style)Resources["muscleDescriptionLabel"],
                HeightRequest = 60
            };
        }

        /// <summary>
        /// Page resources win, and other keys such as BorderColor fall through to application
        /// resources, whose indexer throws if the key is missing there too.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
