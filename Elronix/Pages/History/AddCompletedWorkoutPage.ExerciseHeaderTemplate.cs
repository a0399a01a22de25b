/*
 * Builds in code the list cell for an exercise header: a bordered frame holding an icon, a bold
 * name and an overflow menu. The icon, name and background color bind to each item's own binding
 * context. The tap command, menu choices and menu command bind to the binding context of the
 * element named "CompletedWorkoutPage", which is found through the name scopes of parentValues.
 * Colors come from the first parent resource dictionary that holds the key, then from application
 * resources. parentValues must be set before LoadDataTemplate runs, since both lookups loop over
 * it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XF.Material.Forms.UI;

namespace Elronix.Pages.History
{
    public partial class AddCompletedWorkoutPage : ContentPage
    {
        private sealed partial class ExerciseHeaderTemplate
        {
            /// <summary>
            /// Parent objects that both lookups scan in array order; the loops cannot run on a null
            /// array.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // Resolved once per cell so that the tap and menu bindings read commands from the
                // page's view model instead of the row item.
                var page = FindReference("CompletedWorkoutPage");

                var cell = new ViewCell();
                // Each cell gets its own fresh name scope.
                NameScope.SetNameScope(cell, new NameScope());

                // The 1-unit padding lets the BorderColor background show around the inner frame
                // as a thin border. The key must resolve, because a null result cannot be cast to
                // Color.
                var outerFrame = new Frame
                {
                    Margin = new Thickness(14, 0, 14, 0),
                    Padding = new Thickness(1),
                    CornerRadius = 6f,
                    BackgroundColor = (Color)FindResource("BorderColor")
                };

                var innerFrame = new Frame
                {
                    Padding = new Thickness(10, 5, 10, 5),
                    CornerRadius = 6f
                };
                innerFrame.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");

                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectExerciseCommand", source: page));
                // "." binds to the row item itself, so SelectExerciseCommand receives the tapped
                // item.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                innerFrame.GestureRecognizers.Add(tap);

                var stack = new StackLayout { Orientation = StackOrientation.Horizontal };

                var icon = new Image
                {
                    WidthRequest = 50d,
                    HeightRequest = 50d,
                    Margin = new Thickness(0, 0, 8, 0)
                };
                icon.SetBinding(Image.SourceProperty, "Excercise.Icon");
                stack.Children.Add(icon);

                var name = new Label
                {
                    FontSize = 16d,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold
                };
                name.SetBinding(Label.TextProperty, "ExcerciseName");
                stack.Children.Add(name);

                var menu = new MaterialMenuButton();
                menu.SetValue(MaterialIconButton.ImageProperty, ImageSource.FromFile("icon_more.png"));
                menu.SetValue(MaterialIconButton.ButtonTypeProperty, MaterialButtonType.Text);
                menu.MinimumWidthRequest = 35d;
                menu.WidthRequest = 35d;
                menu.MenuBackgroundColor = (Color)FindResource("WindowBackgroundColor");
                menu.SetValue(MaterialIconButton.CornerRadiusProperty, 30);
                // Choices and command come from the page view model, while the parameter on the
                // next binding lines is the row item, so ManageActionCommand can tell which
                // exercise the chosen action targets.
                menu.SetBinding(MaterialMenuButton.ChoicesProperty, new Binding("BindingContext.ExerciseActions", source: page));
                menu.SetBinding(MaterialMenuButton.CommandProperty, new Binding("BindingContext.ManageActionCommand", source: page));
                menu.SetBinding(MaterialMenuButton.CommandParameterProperty, ".");
                stack.Children.Add(menu);

                innerFrame.Content = stack;
                outerFrame.Content = innerFrame;
                cell.View = outerFrame;
                return cell;
            }

            private object FindReference(string elementName)
            {
                // The first parent whose name scope contains the name wins; parents that are not
                // bindable, or that have no scope, are skipped.
                foreach (var value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        var found = NameScope.GetNameScope(bindable)?.FindByName(elementName);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    // A parent's resources override application resources, and the first parent in
                    // array order that holds the key wins.
                    if (value is VisualElement element && element.Resources != null
                        && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;
                // Null when neither a parent nor the application defines the key.
                return null;
            }
        }
    }
}
