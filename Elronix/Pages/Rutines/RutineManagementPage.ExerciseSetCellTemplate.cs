/*
 * Builds, in code rather than XAML, the list cell for one set of an exercise in a routine.
 * LoadDataTemplate returns a ViewCell with a header row and a thin separator line below it. Every
 * changing value is bound by property name to the cell's BindingContext; nameof against
 * SeriesViewModel checks those names at compile time, but the paths are resolved against whatever
 * object the cell receives at runtime. The header holds three input groups, for weight, repeats
 * and time. Each group is shown or hidden by its own visibility property, so one template serves
 * every exercise type. The Bind helper attaches each binding inline as the tree is built.
 */
using Elronix.Controls;
using Elronix.Resources;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Toolkit.Effects;

namespace Elronix.Pages.Rutines
{
    public partial class RutineManagementPage : ContentPage
    {
        private sealed partial class ExerciseSetCellTemplate
        {
            /// <summary>
            /// Each call builds a new, independent view tree, so no controls are shared between
            /// cells. Colors are read from Application.Current.Resources during the call. The
            /// ResourceDictionary indexer throws if a key is absent, and each cast needs the stored
            /// value to be a Color, so all three keys must be defined as Colors before the first
            /// cell is created.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Spacing 0 on the outer stack keeps the separator line directly under the header
                // row. The 20-unit side margins inset the whole cell, window background included,
                // from the list edges.
                return new ViewCell()
                {
                    View = new StackLayout()
                    {
                        Spacing = 0,
                        Margin = new Thickness(20, 0, 20, 0),
                        BackgroundColor = (Color)Application.Current.Resources["WindowBackgroundColor"],
                        Children =
                        {
                            new StackLayout()
                            {
                                // The header row has a fixed height of 38. The bound index label
                                // comes first, followed by the caption label. Because the caption
                                // uses StartAndExpand, it takes the spare width, which pushes the
                                // visible input groups to the right-hand end of the row. When a
                                // group's visibility property is false, that group takes no space,
                                // so the other groups shift right.
                                Orientation = StackOrientation.Horizontal,
                                HeightRequest = 38,
                                VerticalOptions = LayoutOptions.Center,
                                Margin = new Thickness(0),
                                Padding = new Thickness(0),
                                Children =
                                {
                                    Bind(new Label()
                                    {
                                        Margin = new Thickness(15, 0, 0, 0),
                                        FontSize = 16,
                                        FontFamily = "Roboto",
                                        FontAttributes = FontAttributes.Bold,
                                        VerticalTextAlignment = TextAlignment.Center,
                                        HorizontalOptions = LayoutOptions.Start,
                                    }, Label.TextProperty, nameof(ViewModels.Shared.SeriesViewModel.Index)),

                                    new Label()
                                    {
                                        Text = AppResources.SingleSeries,
                                        FontSize = 16,
                                        FontAttributes = FontAttributes.Bold,
                                        VerticalTextAlignment = TextAlignment.Center,
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        Effects =
                                        {
                                            new LabelSizeFontToFit()
                                        }
                                    },
                                    //first space used for Per Weight exercises
                                    Bind(new StackLayout()
                                    {
                                        Orientation = StackOrientation.Horizontal,
                                        Margin = new Thickness(10, 0, 0, 0),
                                        VerticalOptions = LayoutOptions.Center,
                                        Children =
                                        {
                                            Bind(new Label()
                                            {
                                                FontSize = 14,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                VerticalTextAlignment = TextAlignment.Center,
                                                Margin = new Thickness(0),
                                            }, Label.TextProperty, nameof(ViewModels.Shared.SeriesViewModel.WeightUnit), "{0}:"),

                                            Bind(new WorkoutEntry()
                                            {
                                                MaxLength = 6,
                                                Margin = new Thickness(0, 0, 0, -3),
                                                Keyboard = Keyboard.Numeric,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                WidthRequest = 45,
                                                FontSize = 18,
                                                FontAttributes = FontAttributes.Bold
                                            }, Entry.TextProperty, nameof(ViewModels.Shared.SeriesViewModel.Weight))
                                        }
                                    }, StackLayout.IsVisibleProperty, nameof(ViewModels.Shared.SeriesViewModel.ExerciseWeightVisibility)),
                                    //second space used for repeat exercises
                                    Bind(new StackLayout()
                                    {
                                        Orientation = StackOrientation.Horizontal,
                                        Margin = new Thickness(10, 0, 0, 0),
                                        VerticalOptions = LayoutOptions.Center,
                                        Children =
                                        {
                                            new Label()
                                            {
                                                // The repeats caption comes from AppResources and
                                                // carries the same LabelSizeFontToFit effect as the
                                                // series caption. The weight caption is different:
                                                // it has no fixed text and instead shows the bound
                                                // WeightUnit through the "{0}:" format, so a unit of
                                                // "lb" is displayed as "lb:".
                                                Text = AppResources.Repeats,
                                                FontSize = 14,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                VerticalTextAlignment = TextAlignment.Center,
                                                Margin = new Thickness(0),
                                                Effects =
                                                {
                                                    new LabelSizeFontToFit()
                                                }
                                            },

                                            Bind(new CustomEntry()
                                            {
                                                Keyboard = Keyboard.Numeric,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                FontSize = 18,
                                                WidthRequest = 35,
                                                FontAttributes = FontAttributes.Bold,
                                                Margin = new Thickness(0, 0, 20, -3)
                                            }, Entry.TextProperty, nameof(ViewModels.Shared.SeriesViewModel.Repeat))
                                        }
                                    }, StackLayout.IsVisibleProperty, nameof(ViewModels.Shared.SeriesViewModel.ExerciseRepeatsVisibility)),
                                    //third space used for time exercises
                                    Bind(new StackLayout()
                                    {
                                        Orientation = StackOrientation.Horizontal,
                                        Margin = new Thickness(10, 0, 0, 0),
                                        Children =
                                        {
                                            new Label()
                                            {
                                                // The time caption is a fixed literal and has no
                                                // fit-to-size effect. Unlike the other two groups,
                                                // this group sets no VerticalOptions, so its
                                                // vertical alignment in the 38-high row uses the
                                                // layout default.
                                                Text = "min:",
                                                FontSize = 14,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                VerticalTextAlignment = TextAlignment.Center,
                                                Margin = new Thickness(0),
                                            },

                                            Bind(new CustomEntry()
                                            {
                                                Keyboard = Keyboard.Numeric,
                                                TextColor = (Color)Application.Current.Resources["WindowTextColor"],
                                                FontSize = 18,
                                                WidthRequest = 35,
                                                FontAttributes = FontAttributes.Bold,
                                                Margin = new Thickness(0, 0, 20, -3)
                                            }, Entry.TextProperty, nameof(ViewModels.Shared.SeriesViewModel.Time))
                                        }
                                    }, StackLayout.IsVisibleProperty, nameof(ViewModels.Shared.SeriesViewModel.ExerciseTimeVisibility)),
                                }
                            },

                            Bind(new BoxView()
                            {
                                HeightRequest = 1,
                                Margin = new Thickness(10, 0, 10, 0),
                                BackgroundColor = (Color)Application.Current.Resources["TextOnTheBackgroundColor"]
                            }, BoxView.IsVisibleProperty, nameof(ViewModels.Shared.SeriesViewModel.ShowExerciseSeparator)),
                        }
                    }
                };
            }

            /// <summary>
            /// The method is generic so it returns the element as its own concrete type, such as
            /// Label or WorkoutEntry, rather than as BindableObject. That lets the result go
            /// straight into Children and View initializers, which expect a View. The constraint is
            /// BindableObject because SetBinding is defined for bindable objects. When stringFormat
            /// is left null, the bound value is shown without any formatting.
            /// </summary>
            private static TElement Bind<TElement>(TElement element, BindableProperty property, string path, string stringFormat = null)
                where TElement : BindableObject
            {
                // No binding mode is passed, so each binding uses its property's default mode. For
                // Entry.TextProperty that default is two-way, which means edits typed into the
                // weight, repeat and time entries are written back to the bound item. The Label
                // and IsVisible bindings use one-way mode and only display values.
                element.SetBinding(property, path, stringFormat: stringFormat);
                // The method returns the same instance it was given, with the binding already
                // attached. This is what allows a call to Bind to sit directly inside an object or
                // collection initializer.
                return element;
            }
        }
    }
}
