/*
 * Builds the page's view tree in code: a header, two tabs sending a RutineType to a bound command,
 * pickers visible only on the prepared tab, and a grouped routine list.
 */
using Xamarin.Forms;
using Elronix.Domain;
using Elronix.Resources;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using Elronix.Services;
using Elronix.Controls;

namespace Elronix.Pages.Workout
{
    public partial class SavedWorkoutsPage : ContentPage
    {
        private SavedWorkoutsPage PreparedWorkoutPage;

        private object LoadGroupHeaderTemplate() => CreateSavedWorkoutCell();

        private object LoadRutineTemplate() => CreateExerciseTemplate().CreateContent();

        private void InitializeComponent()
        {
            PreparedWorkoutPage = this;

            var resources = new ResourceDictionary();

            var tabsLabelStyle = new Style(typeof(Label));
            tabsLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            tabsLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            tabsLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 15) });
            tabsLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource<Color>("BrightGrayText") });
            tabsLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            tabsLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            resources.Add("TabsLabel", tabsLabelStyle);

            var tabsFrameStyle = new Style(typeof(Frame));
            tabsFrameStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0) });
            tabsFrameStyle.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.9 });
            tabsFrameStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = GetResource<Color>("BackgroundColor") });
            resources.Add("TabsFrame", tabsFrameStyle);

            Resources = resources;
            ClassId = "PreparedWorkoutsId";
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = GetResource<Color>("BackgroundColor");

            var rootLayout = new StackLayout { Spacing = 0 };

            double headerHeight = Device.RuntimePlatform == Device.iOS ? 64d
                : Device.RuntimePlatform == Device.Android ? 45d : 0d;

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = headerHeight,
                MinimumHeightRequest = headerHeight
            };

            var headerInnerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(3, 0, 0, 0)
            };

            var headerGrid = new Grid();
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var backLabel = new Label
            {
                Style = GetResource<Style>("backButtonStyle"),
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(backLabel, 0);
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClosePageCommand");
            backLabel.GestureRecognizers.Add(closeTap);
            headerGrid.Children.Add(backLabel);

            var titleLabel = new Label
            {
                Text = AppResources.PreparedExcercisesSetHeader,
                Margin = new Thickness(0, 10, 0, 5),
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = GetResource<Color>("OrangeColor"),
                FontSize = 20
            };
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            headerInnerLayout.Children.Add(headerGrid);
            headerLayout.Children.Add(headerInnerLayout);
            rootLayout.Children.Add(headerLayout);

            var headerSeparator = new BoxView
            {
                HeightRequest = 1,
                Margin = new Thickness(0),
                BackgroundColor = GetResource<Color>("BorderColor"),
                VerticalOptions = LayoutOptions.End
            };
            rootLayout.Children.Add(headerSeparator);

            var tabsGrid = new Grid { ColumnSpacing = 1 };
            tabsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            tabsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            tabsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            var ownFrame = new Frame();
            Grid.SetColumn(ownFrame, 0);
            ownFrame.SetDynamicResource(VisualElement.StyleProperty, "TabsFrame");
            var ownTap = new TapGestureRecognizer { CommandParameter = RutineType.Own };
            ownTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectRutinesTypeCommand");
            ownFrame.GestureRecognizers.Add(ownTap);

            var ownTabLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.EndAndExpand };
            var ownTabLabel = new Label { Text = AppResources.OwnExcercisesSet };
            ownTabLabel.SetDynamicResource(VisualElement.StyleProperty, "TabsLabel");
            ownTabLayout.Children.Add(ownTabLabel);
            var ownTabMarker = new BoxView
            {
                HeightRequest = 4,
                BackgroundColor = GetResource<Color>("BrightGrayText"),
                VerticalOptions = LayoutOptions.End
            };
            ownTabMarker.SetBinding(VisualElement.IsVisibleProperty, "OwnTabActive");
            ownTabLayout.Children.Add(ownTabMarker);
            ownFrame.Content = ownTabLayout;
            tabsGrid.Children.Add(ownFrame);

            var preparedFrame = new Frame();
            Grid.SetColumn(preparedFrame, 1);
            preparedFrame.SetDynamicResource(VisualElement.StyleProperty, "TabsFrame");
            var preparedTap = new TapGestureRecognizer { CommandParameter = RutineType.Prepared };
            preparedTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectRutinesTypeCommand");
            preparedFrame.GestureRecognizers.Add(preparedTap);

            var preparedTabLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.EndAndExpand };
            var preparedTabLabel = new Label { Text = AppResources.PreparedExcercisesSet };
            preparedTabLabel.SetDynamicResource(VisualElement.StyleProperty, "TabsLabel");
            preparedTabLayout.Children.Add(preparedTabLabel);
            var preparedTabMarker = new BoxView { HeightRequest = 4 };
            preparedTabMarker.SetBinding(VisualElement.IsVisibleProperty, "PreparedTabActive");
            preparedTabMarker.BackgroundColor = GetResource<Color>("BrightGrayText");
            preparedTabMarker.VerticalOptions = LayoutOptions.End;
            preparedTabLayout.Children.Add(preparedTabMarker);
            preparedFrame.Content = preparedTabLayout;
            tabsGrid.Children.Add(preparedFrame);

            rootLayout.Children.Add(tabsGrid);

            var preferencesGrid = new Grid
            {
                Margin = new Thickness(15, 5, 15, 0),
                RowSpacing = 0
            };
            preferencesGrid.SetBinding(VisualElement.IsVisibleProperty, "PreparedTabActive");
            preferencesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            preferencesGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            preferencesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            preferencesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var preferencesLabel = new Label
            {
                Text = AppResources.RoutinesPreferences,
                FontSize = 14,
                Margin = new Thickness(0, 3, 0, 0),
                Padding = new Thickness(0),
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = GetResource<Color>("BorderColor")
            };
            Grid.SetColumnSpan(preferencesLabel, 2);
            preferencesGrid.Children.Add(preferencesLabel);

            var experiencePicker = new UpgradedPicker();
            experiencePicker.SetBinding(Picker.ItemsSourceProperty, "Experiences");
            experiencePicker.SetBinding(Picker.SelectedItemProperty, "SelectedExperience");
            Grid.SetColumn(experiencePicker, 0);
            Grid.SetRow(experiencePicker, 1);
            experiencePicker.FontAttributes = FontAttributes.Bold;
            experiencePicker.FontSize = 13;
            experiencePicker.Title = AppResources.ExperienceLevel;
            experiencePicker.TextColor = GetResource<Color>("OrangeColor");
            preferencesGrid.Children.Add(experiencePicker);

            var goalPicker = new UpgradedPicker();
            goalPicker.SetBinding(Picker.ItemsSourceProperty, "Goals");
            goalPicker.SetBinding(Picker.SelectedItemProperty, "SelectedGoal");
            Grid.SetColumn(goalPicker, 1);
            Grid.SetRow(goalPicker, 1);
            goalPicker.FontAttributes = FontAttributes.Bold;
            goalPicker.FontSize = 13;
            goalPicker.Title = AppResources.WorkoutGoal;
            goalPicker.TextColor = GetResource<Color>("OrangeColor");
            preferencesGrid.Children.Add(goalPicker);

            rootLayout.Children.Add(preferencesGrid);

            var rutinesList = new ListView
            {
                IsGroupingEnabled = true,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                SelectionMode = ListViewSelectionMode.None
            };
            rutinesList.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "ActiveRutines");
            rutinesList.GroupHeaderTemplate = new DataTemplate(LoadGroupHeaderTemplate);
            rutinesList.ItemTemplate = new DataTemplate(LoadRutineTemplate);
            rootLayout.Children.Add(rutinesList);

            Content = rootLayout;
        }

        /// <summary>
        /// Page resources win over application resources; a key missing from both throws.
        /// </summary>
        private T GetResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }
    }
}
