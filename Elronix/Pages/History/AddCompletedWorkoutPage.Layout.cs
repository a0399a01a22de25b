/*
 * Builds the whole "add completed workout" screen in code and binds every input and button to
 * properties and commands on the page's BindingContext. BuildPage first registers two styles in
 * the page's own resource dictionary, then stacks a header with back, title and save, a
 * workout-name entry, a date/start/end row, a grouped exercise list, an empty-workout message, a
 * row of series and exercise buttons, and an ad banner. The day label and the dialog date picker
 * are tied together through the ShowDayPicker and SetDay handlers and a two-way binding on Day.
 * FindStaticResource looks up every named colour and style, so the styles must be added before any
 * control asks for them.
 */
using System;
using System.Linq;
using Elronix.Controls;
using Elronix.Data;
using Elronix.Resources;
using Elronix.ViewModels;
using Elronix.ViewModels.History;
using Elronix.Views;
using Microsoft.AppCenter.Analytics;
using Syncfusion.XForms.Pickers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.History
{
    public partial class AddCompletedWorkoutPage : ContentPage
    {
        /// <summary>
        /// Kept as a field so the ShowDayPicker and SetDay handlers can reach the picker after
        /// BuildPage returns.
        /// </summary>
        private SfDatePicker dayPicker;
        private ListView ExerciseListView;

        /// <summary>
        /// Builds the full visual tree and assigns it to Content. It adds fixed keys to the page's
        /// resource dictionary, so a second call on the same page would fail on the duplicate keys.
        /// </summary>
        private void BuildPage()
        {
            CompletedWorkoutPage = this;

            // Styles go into the page's own dictionary, which FindStaticResource checks first, so
            // "SmallButton" below resolves here before falling back to the application resources.
            var resources = Resources;

            var deleteExerciseIconStyle = new Style(typeof(Label));
            // The icon font comes from the page or application resources under
            // "MaterialFontFamily"; if neither defines it, the lookup fails before the page is
            // built.
            deleteExerciseIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("MaterialFontFamily") });
            deleteExerciseIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 28d });
            deleteExerciseIconStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 30d });
            deleteExerciseIconStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            deleteExerciseIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.DarkRed });
            // Registered under this exact key, so any lookup must use the same spelling.
            resources.Add("DeleteExcerciseIcon", deleteExerciseIconStyle);

            var smallButtonStyle = new Style(typeof(Button));
            // Shared look for the small bottom-row buttons: thin border, 30 high, Micro font and
            // anchored to the bottom. Any property a button sets itself overrides these setters.
            smallButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 3 });
            smallButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) });
            smallButtonStyle.Setters.Add(new Setter { Property = Button.BorderColorProperty, Value = FindStaticResource("BorderColor") });
            smallButtonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 1d });
            smallButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 30d });
            smallButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Button)) });
            smallButtonStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End });
            resources.Add("SmallButton", smallButtonStyle);

            // Every colour lookup is cast to Color, so a resource stored under one of these keys
            // with another type throws InvalidCastException here.
            BackgroundColor = (Color)FindStaticResource("BackgroundColor");

            var root = new StackLayout();

            var headerGrid = new Grid
            {
                MinimumHeightRequest = 50,
                Padding = new Thickness(0, 10, 0, 10)
            };
            // The three star columns split the width 1:5:2. On a 320-wide page that gives about 40
            // for back, 200 for the title and 80 for the 60-wide save button.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            var backLabel = new Label
            {
                Style = (Style)FindStaticResource("backButtonStyle"),
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(backLabel, 0);
            var closeTap = new TapGestureRecognizer();
            // A path-only binding is resolved against the page's BindingContext, so tapping the
            // back label runs CloseModalCommand once that context is set.
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "CloseModalCommand");
            backLabel.GestureRecognizers.Add(closeTap);
            headerGrid.Children.Add(backLabel);

            var titleLabel = new Label
            {
                Text = AppResources.AddWorkout,
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)FindStaticResource("OrangeColor"),
                FontSize = 20
            };
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            var saveButton = new Button
            {
                Text = AppResources.Save,
                FontSize = 14,
                Padding = new Thickness(0),
                HeightRequest = 30,
                Margin = new Thickness(0, 0, 10, 0),
                BorderColor = (Color)FindStaticResource("PageTitleColor"),
                BorderWidth = 1,
                CornerRadius = 5,
                BackgroundColor = (Color)FindStaticResource("Green"),
                WidthRequest = 60,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)FindStaticResource("ButtonPositiveColor"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(saveButton, 2);
            // Saving is handled entirely by SaveWorkoutCommand on the BindingContext; the button
            // itself has no Clicked handler.
            saveButton.SetBinding(Button.CommandProperty, "SaveWorkoutCommand");
            headerGrid.Children.Add(saveButton);

            root.Children.Add(headerGrid);

            // A one-unit-high BoxView serves as the divider line under the header.
            root.Children.Add(new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = (Color)FindStaticResource("TextOnTheBackgroundColor")
            });

            var titleEntry = new Entry
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = (Color)FindStaticResource("TextOnTheBackgroundColor"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0),
                Keyboard = Keyboard.Text,
                WidthRequest = 1000,
                Placeholder = AppResources.WriteWorkoutName,
                PlaceholderColor = (Color)FindStaticResource("BorderColor")
            };
            // Entry.Text binds two-way by default, so typing writes straight back to Title.
            titleEntry.SetBinding(Entry.TextProperty, "Title");
            root.Children.Add(titleEntry);

            var timeGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0)
            };
            timeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            timeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            timeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Fixed row heights: 15 for the captions and 48 for the date and time values.
            timeGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(15) });
            timeGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });

            var dateHeaderLabel = new Label
            {
                Text = "Data",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("OrangeColor")
            };
            Grid.SetColumn(dateHeaderLabel, 0);
            Grid.SetRow(dateHeaderLabel, 0);
            timeGrid.Children.Add(dateHeaderLabel);

            var dayLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("BrightGrayText"),
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 20
            };
            Grid.SetColumn(dayLabel, 0);
            Grid.SetRow(dayLabel, 1);
            // The label shows Day in day.month.year form, so 5 March 2021 appears as "05.03.2021".
            // The binding is one-way; the label changes only when Day changes.
            dayLabel.SetBinding(Label.TextProperty, new Binding("Day", stringFormat: "{0:dd.MM.yyyy}"));
            var dayTap = new TapGestureRecognizer();
            // Tapping the date text runs ShowDayPicker, which is the only way this layout exposes
            // to open the picker.
            dayTap.Tapped += ShowDayPicker;
            dayLabel.GestureRecognizers.Add(dayTap);
            timeGrid.Children.Add(dayLabel);

            var okButton = new Button
            {
                Text = "Ok",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            // Confirming in the picker's footer runs SetDay.
            okButton.Clicked += SetDay;

            // The picker gets no Grid row or column, so it sits in cell 0,0. In Dialog mode it
            // shows as a popup and does not take space inline.
            dayPicker = new SfDatePicker
            {
                StyleId = "dayPicker",
                HeaderText = AppResources.Date,
                PickerMode = PickerMode.Dialog
            };
            // A two-way binding on Day keeps the picker's date and the day label in step with the
            // BindingContext.
            dayPicker.SetBinding(SfDatePicker.DateProperty, new Binding("Day", BindingMode.TwoWay));
            dayPicker.PickerHeight = 350;
            dayPicker.PickerWidth = 280;
            dayPicker.HeaderBackgroundColor = Color.Gray;
            dayPicker.YearHeaderText = AppResources.Year;
            dayPicker.DayHeaderText = AppResources.Day;
            dayPicker.MonthHeaderText = AppResources.Month;
            dayPicker.ShowFooter = true;
            dayPicker.SelectedItemTextColor = Color.Orange;
            dayPicker.SelectedItemFontAttribute = FontAttributes.Bold;
            // Dates before 1 January 2020 cannot be picked.
            dayPicker.MinimumDate = new DateTime(2020, 1, 1);
            // ShowFooter is on and the footer is replaced by the Ok button, so confirmation goes
            // through SetDay rather than the picker's default footer.
            dayPicker.FooterView = okButton;
            timeGrid.Children.Add(dayPicker);

            var startHeaderLabel = new Label
            {
                Text = "Start",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("OrangeColor")
            };
            Grid.SetColumn(startHeaderLabel, 1);
            Grid.SetRow(startHeaderLabel, 0);
            timeGrid.Children.Add(startHeaderLabel);

            var startTimePicker = new TimePicker
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)FindStaticResource("BrightGrayText")
            };
            // TimePicker.Time binds two-way by default, so the chosen start time writes back to
            // StartTime. The end picker does the same with EndTime.
            startTimePicker.SetBinding(TimePicker.TimeProperty, "StartTime");
            Grid.SetColumn(startTimePicker, 1);
            Grid.SetRow(startTimePicker, 1);
            timeGrid.Children.Add(startTimePicker);

            var endHeaderLabel = new Label
            {
                Text = "Koniec",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("OrangeColor")
            };
            Grid.SetColumn(endHeaderLabel, 2);
            Grid.SetRow(endHeaderLabel, 0);
            timeGrid.Children.Add(endHeaderLabel);

            var endTimePicker = new TimePicker
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)FindStaticResource("BrightGrayText")
            };
            endTimePicker.SetBinding(TimePicker.TimeProperty, "EndTime");
            Grid.SetColumn(endTimePicker, 2);
            Grid.SetRow(endTimePicker, 1);
            timeGrid.Children.Add(endTimePicker);

            root.Children.Add(timeGrid);

            // Grouping is enabled, so the Exercises collection must hold groups that each
            // enumerate their items. LoadGroupHeaderTemplate builds each group header and
            // LoadExerciseTemplate builds each row. Selection is off, so rows react only through
            // their own controls.
            ExerciseListView = new ListView
            {
                StyleId = "ExerciseListView",
                IsGroupingEnabled = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SelectionMode = ListViewSelectionMode.None,
                HasUnevenRows = true,
                GroupHeaderTemplate = new DataTemplate(LoadGroupHeaderTemplate),
                ItemTemplate = new DataTemplate(LoadExerciseTemplate)
            };
            ExerciseListView.SetBinding(ListView.ItemsSourceProperty, "Exercises");
            root.Children.Add(ExerciseListView);

            var emptyWorkoutLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 150)
            };
            // The empty-workout message is hidden only while ShowSeriesButtons is true. When it is
            // false or unset, the message shows. Because the two series buttons bind IsVisible to
            // the same flag, the screen shows either the message or those buttons, not both.
            var hideWhenSeriesShown = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("ShowSeriesButtons"),
                Value = true
            };
            hideWhenSeriesShown.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            emptyWorkoutLayout.Triggers.Add(hideWhenSeriesShown);

            emptyWorkoutLayout.Children.Add(new Label
            {
                Text = AppResources.EmptyWorkoutTitle,
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)FindStaticResource("BrightGrayText")
            });
            emptyWorkoutLayout.Children.Add(new Label
            {
                Text = AppResources.EmptyWorkoutText,
                FontSize = 16,
                WidthRequest = 300,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("BrightGrayText")
            });
            root.Children.Add(emptyWorkoutLayout);

            // Bottom action row: remove series on the left, add exercise stretched in the middle,
            // add series on the right.
            var buttonsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(14, 2, 14, 8)
            };

            // Style comes from "SmallButton", registered above in the page resources. The colours
            // set here override the style's border colour.
            var removeSeriesButton = new Button
            {
                Text = AppResources.RemoveSeries,
                Style = (Style)FindStaticResource("SmallButton"),
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.DarkRed,
                BorderColor = (Color)FindStaticResource("BorderColor"),
                TextColor = (Color)FindStaticResource("WindowBackgroundColor")
            };
            removeSeriesButton.SetBinding(Button.CommandProperty, "RemoveSeriesCommand");
            // Visible only while ShowSeriesButtons is true, in step with the add-series button and
            // opposite to the empty-workout message.
            removeSeriesButton.SetBinding(VisualElement.IsVisibleProperty, "ShowSeriesButtons");
            buttonsLayout.Children.Add(removeSeriesButton);

            // Height 35, font size 14 and FillAndExpand replace the style's 30, Micro size and
            // bottom alignment. This makes the button larger than its neighbours and lets it take
            // all width they leave.
            var addExerciseButton = new Button
            {
                Text = AppResources.AddExcercise,
                Style = (Style)FindStaticResource("SmallButton"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 35,
                FontSize = 14,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindStaticResource("OrangeColor"),
                TextColor = (Color)FindStaticResource("ButtonTextColor")
            };
            addExerciseButton.SetBinding(Button.CommandProperty, "AddExerciseCommand");
            buttonsLayout.Children.Add(addExerciseButton);

            var addSeriesButton = new Button
            {
                Text = AppResources.AddSeries,
                Style = (Style)FindStaticResource("SmallButton"),
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = (Color)FindStaticResource("PositiveActionColor"),
                BorderColor = (Color)FindStaticResource("BorderColor"),
                TextColor = (Color)FindStaticResource("BackgroundColor")
            };
            addSeriesButton.SetBinding(Button.CommandProperty, "AddSeriesCommand");
            addSeriesButton.SetBinding(VisualElement.IsVisibleProperty, "ShowSeriesButtons");
            buttonsLayout.Children.Add(addSeriesButton);

            root.Children.Add(buttonsLayout);

            // A standard 320 by 50 banner slot, shown or hidden through the ShowAdd binding.
            var adControl = new AdMobControl
            {
                WidthRequest = 320,
                HeightRequest = 50,
                Margin = new Thickness(0),
                AdvId = "YOUR_AD_UNIT_ID"
            };
            adControl.SetBinding(VisualElement.IsVisibleProperty, "ShowAdd");
            root.Children.Add(adControl);

            // Content is assigned only after the whole tree is built, so the page never shows a
            // partial layout.
            Content = root;
        }

        /// <summary>
        /// Looks a key up in the page's resources first, then in the application-wide dictionary.
        /// Page entries such as the two styles added in BuildPage therefore take precedence over
        /// application entries with the same key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
