/*
 * Builds the statistics page's whole visual tree in code: a header whose back label taps
 * CloseModalCommand, a period selector, a horizontal list of basic stats, and three doughnut
 * charts over body-part data. Everything binds by name to the page's BindingContext. Styles and
 * data-marker templates go into the page's own ResourceDictionary first, so LookupResource finds
 * them before falling back to application resources. The period buttons and arrows are kept as
 * fields and also registered in the page's name scope.
 */
namespace Elronix.Pages.Statistics {
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Elronix.Resources;
    using Elronix.ViewModels.Statistics;
    using Chart = Syncfusion.SfChart.XForms;

    public partial class OverallStatisticsPage : ContentPage {
        /// <summary>
        /// Resources is assigned before any LookupResource call, so page-level keys are found first
        /// and the rest fall back to application resources.
        /// </summary>
        private void InitializeComponent() {
            var scrollView = new ScrollView();
            var mainLayout = new StackLayout { Spacing = 0 };

            var resources = new ResourceDictionary();
            Resources = resources;

            var selectPeriodButtonStyle = new Style(typeof(Button));
            selectPeriodButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 14d });
            selectPeriodButtonStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
            selectPeriodButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) });
            selectPeriodButtonStyle.Setters.Add(new Setter { Property = Button.FontAttributesProperty, Value = FontAttributes.Bold });
            selectPeriodButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            resources.Add("SelectPeriodButton", selectPeriodButtonStyle);

            var noDataLabelStyle = new Style(typeof(Label));
            noDataLabelStyle.Setters.Add(new Setter { Property = Label.TextProperty, Value = AppResources.NoData });
            noDataLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 30, 0, 30) });
            noDataLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            noDataLabelStyle.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = new Binding("ShowNoStatsInfo") });
            noDataLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 20d });
            noDataLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = LookupResource("BorderColor") });
            noDataLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            resources.Add("NoDataLabel", noDataLabelStyle);

            var exercisesDataMarkerTemplate = ExercisesAmountTemplate;
            resources.Add("exercisesDataMarkerTemplate", exercisesDataMarkerTemplate);

            var seriesDataMarkerTemplate = SeriesAmountTemplate;
            resources.Add("seriesDataMarkerTemplate", seriesDataMarkerTemplate);

            var loadDataMarkerTemplate = LoadAmountTemplate;
            resources.Add("loadDataMarkerTemplate", loadDataMarkerTemplate);

            BackgroundColor = (Color)LookupResource("BackgroundColor");
            Resources = resources;

            // Header
            var headerLayout = new StackLayout {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            var titleLayout = new StackLayout {
                Margin = new Thickness(10, 15, 20, 4),
                Orientation = StackOrientation.Horizontal,
            };
            var backLabel = new Label {
                Style = (Style)LookupResource("backButtonStyle"),
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(0, 0, 10, 0),
            };
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("CloseModalCommand"));
            backLabel.GestureRecognizers.Add(closeTap);
            titleLayout.Children.Add(backLabel);
            var titleLabel = new Label {
                Text = AppResources.WorkoutStatistic,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = "Roboto",
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)LookupResource("OrangeColor"),
                FontSize = 20,
            };
            titleLayout.Children.Add(titleLabel);
            headerLayout.Children.Add(titleLayout);
            headerLayout.Children.Add(new BoxView {
                HeightRequest = 1,
                BackgroundColor = (Color)LookupResource("TextOnTheBackgroundColor"),
            });
            mainLayout.Children.Add(headerLayout);

            // Period selection
            var periodGrid = new Grid {
                RowSpacing = 0,
                Margin = new Thickness(0, 20, 0, 0),
            };
            periodGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            periodGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            periodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            periodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            periodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            periodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            DayButton = new Button { Text = AppResources.Day, StyleId = "DayButton", Style = selectPeriodButtonStyle };
            Grid.SetColumn(DayButton, 0);
            Grid.SetRow(DayButton, 0);
            DayButton.Clicked += SetDay_event;
            periodGrid.Children.Add(DayButton);

            MonthButton = new Button { Text = AppResources.Month, StyleId = "MonthButton", Style = selectPeriodButtonStyle };
            Grid.SetColumn(MonthButton, 1);
            Grid.SetRow(MonthButton, 0);
            MonthButton.Clicked += SetMonth_event;
            periodGrid.Children.Add(MonthButton);

            YearButton = new Button { Text = AppResources.Year, StyleId = "YearButton", Style = selectPeriodButtonStyle };
            Grid.SetColumn(YearButton, 2);
            Grid.SetRow(YearButton, 0);
            YearButton.Clicked += SetYear_event;
            periodGrid.Children.Add(YearButton);

            AllButton = new Button { Text = AppResources.AllHistory, StyleId = "AllButton", Style = selectPeriodButtonStyle };
            Grid.SetColumn(AllButton, 3);
            Grid.SetRow(AllButton, 0);
            AllButton.Clicked += SetAll_event;
            periodGrid.Children.Add(AllButton);

            leftArrowButton = new Label {
                StyleId = "leftArrowButton",
                FontFamily = (OnPlatform<string>)LookupResource("MaterialFontFamily"),
                Margin = new Thickness(15, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 28,
                TextColor = (Color)LookupResource("OrangeColor"),
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(leftArrowButton, 0);
            Grid.SetRow(leftArrowButton, 1);
            var previousPeriodTap = new TapGestureRecognizer { CommandParameter = PeriodChange.Down };
            previousPeriodTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SetPeriodCommand"));
            leftArrowButton.GestureRecognizers.Add(previousPeriodTap);
            periodGrid.Children.Add(leftArrowButton);

            var periodNameLabel = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                TextColor = (Color)LookupResource("OrangeColor"),
                FontAttributes = FontAttributes.Bold,
            };
            periodNameLabel.SetBinding(Label.TextProperty, new Binding("CurrentPeriodName"));
            Grid.SetColumnSpan(periodNameLabel, 2);
            Grid.SetColumn(periodNameLabel, 1);
            Grid.SetRow(periodNameLabel, 1);
            periodGrid.Children.Add(periodNameLabel);

            rightArrowButton = new Label {
                StyleId = "rightArrowButton",
                FontFamily = (OnPlatform<string>)LookupResource("MaterialFontFamily"),
                Margin = new Thickness(0, 0, 15, 0),
                HorizontalTextAlignment = TextAlignment.End,
                FontSize = 28,
                TextColor = (Color)LookupResource("OrangeColor"),
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(rightArrowButton, 3);
            Grid.SetRow(rightArrowButton, 1);
            var nextPeriodTap = new TapGestureRecognizer { CommandParameter = PeriodChange.Up };
            nextPeriodTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SetPeriodCommand"));
            rightArrowButton.GestureRecognizers.Add(nextPeriodTap);
            periodGrid.Children.Add(rightArrowButton);

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("DayButton", DayButton);
            nameScope.RegisterName("MonthButton", MonthButton);
            nameScope.RegisterName("YearButton", YearButton);
            nameScope.RegisterName("AllButton", AllButton);
            nameScope.RegisterName("leftArrowButton", leftArrowButton);
            nameScope.RegisterName("rightArrowButton", rightArrowButton);

            mainLayout.Children.Add(periodGrid);

            // Basic statistics
            mainLayout.Children.Add(CreateSectionLabel(AppResources.OverallStats, new Thickness(20, 30, 14, 0)));

            var basicStatsView = new CollectionView {
                ItemsLayout = LinearItemsLayout.Horizontal,
                Margin = new Thickness(10, 0, 10, 0),
                HeightRequest = 120,
            };
            basicStatsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("BasicStatsList"));
            basicStatsView.ItemTemplate = CreateStatisticItemTemplate();
            mainLayout.Children.Add(basicStatsView);

            // Exercises per body part
            mainLayout.Children.Add(CreateSectionLabel(AppResources.ExerciseAmontForBodyPartStats, new Thickness(20, 30, 14, 0)));
            mainLayout.Children.Add(new Label { Style = noDataLabelStyle });
            mainLayout.Children.Add(CreateBodyPartChart("ExercisesAmount", exercisesDataMarkerTemplate, false, false));

            // Series per body part
            mainLayout.Children.Add(CreateSectionLabel(AppResources.SeriesAmontForBodyPartStats, new Thickness(20, 10, 14, 0)));
            mainLayout.Children.Add(new Label { Style = noDataLabelStyle });
            mainLayout.Children.Add(CreateBodyPartChart("SeriesAmount", seriesDataMarkerTemplate, true, false));

            // Load per body part
            mainLayout.Children.Add(CreateSectionLabel(AppResources.LoadForBodyPartStats, new Thickness(20, 10, 14, 0)));
            mainLayout.Children.Add(new Label { Style = noDataLabelStyle });
            mainLayout.Children.Add(CreateBodyPartChart("LoadAmount", loadDataMarkerTemplate, true, true));

            scrollView.Content = mainLayout;
            Content = scrollView;
        }

        private Label CreateSectionLabel(string text, Thickness margin) {
            return new Label {
                Text = text,
                Margin = margin,
                FontSize = 14,
                TextColor = (Color)LookupResource("TextOnTheBackgroundColor"),
                FontAttributes = FontAttributes.Bold,
            };
        }

        /// <summary>
        /// valuePath chooses which property of each BodyPartSummaryList item sizes the slices,
        /// while "Name" labels them. For example, "SeriesAmount" with setStrokeWidth true gives
        /// 4-unit strokes.
        /// </summary>
        private Chart.SfChart CreateBodyPartChart(string valuePath, DataTemplate labelTemplate, bool setStrokeWidth, bool setMargin) {
            var chart = new Chart.SfChart {
                BackgroundColor = Color.Transparent,
                HeightRequest = 300,
            };
            if (setMargin) {
                chart.Margin = new Thickness(0);
            }
            chart.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowChart"));

            var series = new Chart.DoughnutSeries();
            series.SetBinding(Chart.ChartSeries.ItemsSourceProperty, new Binding("BodyPartSummaryList"));
            series.SetValue(Chart.ChartSeries.EnableAnimationProperty, true);
            if (setStrokeWidth) {
                series.SetValue(Chart.ChartSeries.StrokeWidthProperty, 4d);
            }
            // Pulls out the second slice (index 1) at start. ExplodeOnTouch then lets a tap pull
            // out another slice.
            series.SetValue(Chart.AccumulationSeries.ExplodeIndexProperty, 1);
            series.SetValue(Chart.DoughnutSeries.SpacingProperty, 0.02);
            series.SetValue(Chart.AccumulationSeries.ExplodeOnTouchProperty, true);
            series.SetValue(Chart.CircularSeries.DataMarkerPositionProperty, Chart.CircularSeriesDataMarkerPosition.Inside);
            series.SetValue(Chart.ChartSeries.XBindingPathProperty, "Name");
            series.SetValue(Chart.AccumulationSeries.YBindingPathProperty, valuePath);

            var dataMarker = new Chart.ChartDataMarker();
            dataMarker.SetValue(Chart.ChartDataMarker.ShowLabelProperty, true);
            dataMarker.LabelTemplate = labelTemplate;
            var labelStyle = new Chart.DataMarkerLabelStyle();
            labelStyle.SetValue(Chart.DataMarkerLabelStyle.LabelPositionProperty, Chart.DataMarkerLabelPosition.Center);
            dataMarker.SetValue(Chart.ChartDataMarker.LabelStyleProperty, labelStyle);
            series.SetValue(Chart.ChartSeries.DataMarkerProperty, dataMarker);

            chart.Series.Add(series);
            return chart;
        }

        /// <summary>
        /// Checks the page dictionary, then Application.Current, and returns null when neither
        /// holds the key.
        /// </summary>
        private object LookupResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }
    }
}
