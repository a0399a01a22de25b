/*
 * Builds the workout history page's visual tree in code unless a XAML source is available, in
 * which case it hands off to InitializeComponent and returns early. The coded path registers the
 * page's name scope and adds two label styles to the page resources. It then stacks a header with
 * a title and menu button, a separator, a no-workout label, a pull-to-refresh list of month groups
 * and a busy indicator. Most visuals resolve colours and fonts through GetStaticResource, which
 * checks page resources before application resources. Bindings without an explicit source resolve
 * against the page's BindingContext.
 */
using System.Collections.Generic;
using System.Reflection;
using Elronix.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;
using XF.Material.Forms.UI;

namespace Elronix.Pages {
    public partial class HistoryPage : ContentPage {
        
        /// <summary>
        /// Each XAML source is checked before any manual construction, so the page is built only
        /// once, by whichever path wins first.
        /// </summary>
        private void BuildPage() {
            if (ResourceLoader.IsEnabled) {
                ResourceLoader.ResourceLoadingQuery resourceLoadingQuery = new ResourceLoader.ResourceLoadingQuery();
                resourceLoadingQuery.AssemblyName = typeof(HistoryPage).GetTypeInfo().Assembly.GetName();
                resourceLoadingQuery.ResourcePath = "Pages/History/HistoryPage.xaml";
                resourceLoadingQuery.Instance = this;
                if (ResourceLoader.CanProvideContentFor(resourceLoadingQuery)) {
                    InitializeComponent();
                    return;
                }
            }
            // The provider is called with the page's runtime type; a non-null result means XAML is
            // available and the coded layout is skipped.
            if (XamlLoader.XamlFileProvider != null) {
                if (XamlLoader.XamlFileProvider(GetType()) != null) {
                    InitializeComponent();
                    return;
                }
            }

            // An existing name scope is reused so names registered elsewhere stay resolvable;
            // otherwise a fresh one is attached before the page registers itself.
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("WorkoutHistory", this);
            if (StyleId == null) {
                StyleId = "WorkoutHistory";
            }
            this.WorkoutHistory = this;

            ResourceDictionary resources = Resources;

            Style detailsValueStyle = new Style(typeof(Label));
            detailsValueStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 15d });
            detailsValueStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            detailsValueStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            // The colour is read once here, so later changes to the BrightGrayText resource do not
            // reach labels using this style.
            detailsValueStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetStaticResource("BrightGrayText") });
            // Added under a key rather than as an implicit style, so only labels that reference
            // this key pick it up; Add throws if the key already exists.
            resources.Add("history_monthLabel_details_value", detailsValueStyle);

            Style detailsIconStyle = new Style(typeof(Label));
            detailsIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetStaticResource("MaterialFontFamily") });
            detailsIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetStaticResource("BackgroundColor") });
            detailsIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 18d });
            detailsIconStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            detailsIconStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            resources.Add("history_monthLabel_details_icon", detailsIconStyle);

            // The cast unboxes the resource, so it throws if BackgroundColor is stored as anything
            // other than a Color.
            BackgroundColor = (Color)GetStaticResource("BackgroundColor");
            NavigationPage.SetHasNavigationBar(this, false);
            Resources = resources;

            StackLayout rootLayout = new StackLayout();
            rootLayout.Margin = new Thickness(0, 8, 0, 0);

            StackLayout headerLayout = new StackLayout();
            headerLayout.Orientation = StackOrientation.Horizontal;

            Label titleLabel = new Label();
            titleLabel.Text = AppResources.WorkoutHistory;
            titleLabel.Margin = new Thickness(48, 10, 0, 0);
            titleLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            titleLabel.FontAttributes = FontAttributes.Bold;
            titleLabel.TextColor = (Color)GetStaticResource("PageTitleColor");
            titleLabel.FontSize = 18d;
            headerLayout.Children.Add(titleLabel);

            MaterialMenuButton menuButton = new MaterialMenuButton();
            menuButton.SetValue(MaterialIconButton.ImageProperty, ImageSource.FromFile("menu_icon_orange.png"));
            menuButton.SetValue(MaterialIconButton.ButtonTypeProperty, MaterialButtonType.Text);
            menuButton.MenuBackgroundColor = (Color)GetStaticResource("WindowBackgroundColor");
            menuButton.SetValue(MaterialIconButton.CornerRadiusProperty, 24);
            // The binding source is the page itself with a BindingContext path, so the menu
            // choices follow whatever view model is later assigned to the page.
            menuButton.SetBinding(MaterialMenuButton.ChoicesProperty, new Binding("BindingContext.HistoryActions", source: this));
            menuButton.SetBinding(MaterialMenuButton.CommandProperty, new Binding("BindingContext.HistoryActionsCommand", source: this));
            headerLayout.Children.Add(menuButton);
            rootLayout.Children.Add(headerLayout);

            BoxView separator = new BoxView();
            separator.HeightRequest = 1d;
            separator.BackgroundColor = (Color)GetStaticResource("TextOnTheBackgroundColor");
            rootLayout.Children.Add(separator);

            Label noWorkoutLabel = new Label();
            // Visibility comes from the view model, so the label stays in the layout even when the
            // list has items, just hidden.
            noWorkoutLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowNoWorkoutText");
            noWorkoutLabel.Text = AppResources.NoWorkout;
            noWorkoutLabel.FontSize = 24d;
            noWorkoutLabel.Margin = new Thickness(0, 50, 0, 0);
            noWorkoutLabel.FontAttributes = FontAttributes.Bold;
            noWorkoutLabel.TextColor = (Color)GetStaticResource("PageTitleColor");
            noWorkoutLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            noWorkoutLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            rootLayout.Children.Add(noWorkoutLabel);

            RefreshView refreshView = new RefreshView();
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshListViewCommand");
            // Pulling the list sets IsRefreshing to true and runs RefreshListViewCommand; the
            // spinner remains until the bound IsRefreshing value turns false again.
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");

            CollectionView workoutsView = new CollectionView();
            workoutsView.SetBinding(ItemsView.ItemsSourceProperty, "CollectedMonthWorkouts");
            workoutsView.Margin = new Thickness(0, 15, 0, 0);

            // The indexer reads only the page's own dictionary, so ExpanderHeaderTemplate must
            // already be there; it does not fall back to application resources as
            // GetStaticResource does.
            workoutsView.ItemTemplate = (DataTemplate)Resources["ExpanderHeaderTemplate"];

            refreshView.Content = workoutsView;
            rootLayout.Children.Add(refreshView);

            ActivityIndicator busyIndicator = new ActivityIndicator();
            // Visibility and running state share the IsRunning binding, so when idle the indicator
            // neither spins nor takes up layout space.
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsRunning");
            busyIndicator.Color = Color.Black;
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsRunning");
            busyIndicator.HorizontalOptions = LayoutOptions.CenterAndExpand;
            busyIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;
            rootLayout.Children.Add(busyIndicator);

            Content = rootLayout;
        }

        /// <summary>
        /// Page resources are searched first, so a page key shadows an application key of the same
        /// name; for example BackgroundColor is taken from the application only when the page lacks
        /// it. A key found in neither place throws KeyNotFoundException naming the key.
        /// </summary>
        private object GetStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out object value)) {
                return value;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
    }
}
