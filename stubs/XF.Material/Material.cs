// Stand-in for XF.Material: the menu button, the choice dialog and the snackbar without a screen.
// A menu's choice and a choice dialog's answer stand for a person's tap: the menu is chosen through
// Choose, and the dialog answers from a queue that a test or the caller fills (-1, dismissed, when
// empty). Snackbar messages are kept.
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace XF.Material.Forms
{
    public static class Material
    {
        /// <summary>
        /// Init does nothing here; the library's Init sets up its resources.
        /// </summary>
        public static void Init(Application application)
        {
        }
    }
}

namespace XF.Material.Forms.Models
{
    public class MaterialMenuItem
    {
        public string Text { get; set; }
    }

    public class MaterialMenuResult
    {
        public int Index { get; set; }
        public object Parameter { get; set; }
    }
}

namespace XF.Material.Forms.UI
{
    public enum MaterialButtonType
    {
        Elevated,
        Flat,
        Text,
        Icon
    }

    public class MaterialIconButton : View
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(MaterialIconButton));

        public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create(nameof(ButtonType), typeof(MaterialButtonType), typeof(MaterialIconButton), MaterialButtonType.Elevated);

        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(MaterialIconButton), 4);

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public MaterialButtonType ButtonType
        {
            get => (MaterialButtonType)GetValue(ButtonTypeProperty);
            set => SetValue(ButtonTypeProperty, value);
        }

        public int CornerRadius
        {
            get => (int)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    public class MaterialMenuButton : MaterialIconButton
    {
        public static readonly BindableProperty ChoicesProperty = BindableProperty.Create(nameof(Choices), typeof(IList), typeof(MaterialMenuButton));

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MaterialMenuButton));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(MaterialMenuButton));

        public static readonly BindableProperty MenuBackgroundColorProperty = BindableProperty.Create(nameof(MenuBackgroundColor), typeof(Color), typeof(MaterialMenuButton), Color.White);

        public IList Choices
        {
            get => (IList)GetValue(ChoicesProperty);
            set => SetValue(ChoicesProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public Color MenuBackgroundColor
        {
            get => (Color)GetValue(MenuBackgroundColorProperty);
            set => SetValue(MenuBackgroundColorProperty, value);
        }

        /// <summary>A tap on the menu's item at that index.</summary>
        public void Choose(int index)
        {
            var result = new MaterialMenuResult { Index = index, Parameter = CommandParameter };
            // The index isn't checked against Choices, so any number reaches the command, unlike a
            // tap in the library's menu.
            if (Command?.CanExecute(result) == true)
            {
                Command.Execute(result);
            }
        }
    }
}

namespace XF.Material.Forms.UI.Dialogs
{
    public static class MaterialSnackbar
    {
        public const int DurationLong = 2750;
    }

    public class MaterialDialog
    {
        public static MaterialDialog Instance { get; } = new MaterialDialog();

        /// <summary>The indexes the next choice dialogs answer, in order.</summary>
        public ConcurrentQueue<int> Answers { get; } = new ConcurrentQueue<int>();

        public List<string> Snackbars { get; } = new List<string>();

        /// <summary>
        /// The title and actions are ignored, and a queued answer isn't checked against the number
        /// of actions; the library shows them in a dialog and answers with the index tapped.
        /// </summary>
        public Task<int> SelectActionAsync(string title, IList<string> actions)
            => Task.FromResult(Answers.TryDequeue(out var index) ? index : -1);

        /// <summary>
        /// msDuration is ignored and the task completes at once, while the library shows the
        /// message for that long.
        /// </summary>
        public Task SnackbarAsync(string message, int msDuration = MaterialSnackbar.DurationLong)
        {
            Snackbars.Add(message);
            return Task.CompletedTask;
        }
    }
}
