/*
 * Builds, in code, the list cell that shows one set of an exercise: a translucent highlight frame
 * and a horizontal row share one grid cell, and a thin separator line sits below them. Every value
 * comes from bindings on the cell's context: the index, repeats, time, weight with its unit, three
 * visibility flags and the finished flag. The checkbox routes taps to the page's
 * CheckBox_CheckedChanged handler on root. Colors and styles are looked up through FindResource,
 * which tries the page's resources before the application's.
 */
using Elronix.Controls;
using Elronix.Resources;
using Xamarin.Forms;

namespace Elronix.Pages.Workout
{
	public partial class TrainingPage : ContentPage
	{
		private sealed partial class ExerciseTemplateLoader
		{
			internal sealed partial class SeriesTemplateLoader
			{
				internal object LoadDataTemplate()
				{
					// A fresh cell and view tree are made on each call, so no control is shared
					// between rows.
					var viewCell = new ViewCell();

					var content = new StackLayout
					{
						Spacing = 0.0,
						Padding = new Thickness(0.0),
						Margin = new Thickness(0.0),
						Opacity = 1.0
					};

					var grid = new Grid();

					// Frame and row are added to the grid without row or column settings, so both
					// land in the same cell and the 0.2-opacity frame sits behind the row as a
					// tint while IsFinished is true.
					var finishedFrame = new Frame
					{
						CornerRadius = 3f,
						BackgroundColor = (Color)FindResource("PositiveActionColor"),
						Opacity = 0.2
					};
					finishedFrame.SetBinding(VisualElement.IsVisibleProperty, "IsFinished");
					grid.Children.Add(finishedFrame);

					var row = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						HeightRequest = 40.0,
						Opacity = 1.0
					};

					// The Index value is shown as given, followed by the fixed series caption.
					var indexLabel = new Label();
					indexLabel.SetBinding(Label.TextProperty, "Index");
					indexLabel.FontSize = 18.0;
					indexLabel.HorizontalOptions = LayoutOptions.Start;
					indexLabel.Margin = new Thickness(10.0, 0.0, 0.0, 0.0);
					indexLabel.VerticalTextAlignment = TextAlignment.Center;
					indexLabel.TextColor = (Color)FindResource("BrightGrayText");
					row.Children.Add(indexLabel);

					var seriesLabel = new Label
					{
						Text = AppResources.SingleSeries,
						FontSize = 18.0,
						TextColor = (Color)FindResource("BrightGrayText"),
						VerticalTextAlignment = TextAlignment.Center,
						HorizontalOptions = LayoutOptions.StartAndExpand
					};
					row.Children.Add(seriesLabel);

					// Each of the three input groups is shown or hidden by its own flag, so a set
					// can show any mix of repeats, time and weight.
					var repeatsLayout = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Margin = new Thickness(10.0, 0.0, 0.0, 0.0)
					};
					repeatsLayout.SetBinding(VisualElement.IsVisibleProperty, "ExerciseRepeatsVisibility");

					var repeatsLabel = new Label
					{
						Text = AppResources.RepeatsShortcut,
						FontSize = 10.0,
						VerticalTextAlignment = TextAlignment.End,
						Opacity = 0.6,
						Margin = new Thickness(0.0, 0.0, 0.0, 9.0),
						TextColor = (Color)FindResource("BrightGrayText")
					};
					repeatsLayout.Children.Add(repeatsLabel);

					var repeatsEntry = new WorkoutEntry();
					repeatsEntry.SetBinding(Entry.TextProperty, "Repeat");
					repeatsEntry.Style = (Style)FindResource("SeriesEntry");
					// Three characters cap repeats at values such as 999.
					repeatsEntry.MaxLength = 3;
					// The negative bottom margin on each entry, together with the labels' 9-unit
					// bottom margin and End alignment, sets how the small caption lines up beside
					// the larger entry.
					repeatsEntry.Margin = new Thickness(0.0, 0.0, 0.0, -7.0);
					repeatsLayout.Children.Add(repeatsEntry);
					row.Children.Add(repeatsLayout);

					var timeLayout = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Margin = new Thickness(10.0, 0.0, 0.0, 0.0)
					};
					timeLayout.SetBinding(VisualElement.IsVisibleProperty, "ExerciseTimeVisibility");

					var timeLabel = new Label
					{
						Text = "min:",
						FontSize = 10.0,
						Margin = new Thickness(10.0, 0.0, 0.0, 9.0),
						VerticalTextAlignment = TextAlignment.End,
						Opacity = 0.6,
						TextColor = (Color)FindResource("BrightGrayText")
					};
					timeLayout.Children.Add(timeLabel);

					var timeEntry = new WorkoutEntry();
					timeEntry.SetBinding(Entry.TextProperty, "Time");
					timeEntry.MaxLength = 6;
					timeEntry.Style = (Style)FindResource("SeriesEntry");
					timeEntry.Margin = new Thickness(0.0, 0.0, 5.0, -7.0);
					timeLayout.Children.Add(timeEntry);
					row.Children.Add(timeLayout);

					var weightLayout = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Margin = new Thickness(10.0, 0.0, 0.0, 0.0)
					};
					weightLayout.SetBinding(VisualElement.IsVisibleProperty, "ExerciseWeightVisibility");

					var weightLabel = new Label();
					// The unit gets a colon appended, so WeightUnit "kg" displays as "kg:".
					weightLabel.SetBinding(Label.TextProperty, "WeightUnit", stringFormat: "{0}:");
					weightLabel.FontSize = 10.0;
					weightLabel.Margin = new Thickness(10.0, 0.0, 0.0, 9.0);
					weightLabel.VerticalTextAlignment = TextAlignment.End;
					weightLabel.Opacity = 0.6;
					weightLabel.TextColor = (Color)FindResource("BrightGrayText");
					weightLayout.Children.Add(weightLabel);

					var weightEntry = new WorkoutEntry();
					weightEntry.SetBinding(Entry.TextProperty, "Weight");
					weightEntry.MaxLength = 6;
					weightEntry.WidthRequest = 53.0;
					weightEntry.Style = (Style)FindResource("SeriesEntry");
					weightEntry.Margin = new Thickness(0.0, 0.0, 5.0, -7.0);
					weightLayout.Children.Add(weightEntry);
					row.Children.Add(weightLayout);

					var finishedCheckBox = new CheckBox
					{
						Color = (Color)FindResource("PositiveActionColor"),
						Margin = new Thickness(10.0, 0.0, 4.0, 0.0)
					};
					// Both the checkbox and the highlight frame bind to IsFinished, so toggling
					// the box also shows or hides the tint.
					finishedCheckBox.SetBinding(CheckBox.IsCheckedProperty, "IsFinished");
					// The handler is attached once the row's set is bound, so showing a finished
					// set raises no CheckedChanged; only a tap on the box does.
					finishedCheckBox.BindingContextChanged += (sender, e) =>
					{
						// Removing before adding keeps exactly one subscription when a reused
						// cell's binding context changes more than once.
						finishedCheckBox.CheckedChanged -= root.CheckBox_CheckedChanged;
						finishedCheckBox.CheckedChanged += root.CheckBox_CheckedChanged;
					};
					row.Children.Add(finishedCheckBox);

					grid.Children.Add(row);
					content.Children.Add(grid);

					var separator = new BoxView
					{
						HeightRequest = 1.0,
						Opacity = 0.5,
						BackgroundColor = (Color)FindResource("TextOnTheBackgroundColor")
					};
					content.Children.Add(separator);

					viewCell.View = content;
					return viewCell;
				}

				private object FindResource(string key)
				{
					// Page resources take precedence, so a key defined on the page overrides the
					// same key in the application dictionary; a null root or null dictionary falls
					// through to the application lookup.
					if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out object value))
					{
						return value;
					}
					// Callers cast the result to Color or Style, so a resource of another type
					// fails at that cast.
					return Application.Current.Resources[key];
				}
			}
		}
	}
}
