/*
 * Collects feedback on the About page and sends it through AnatylicsHelper.SendFeedback. The page
 * shows an email-format warning when the email entry loses focus. On submit it sends the email and
 * subject as one message, then the body in pieces. All pieces carry one random number, and the
 * form is cleared afterwards.
 */
using System;
using System.Net.Mail;
using Elronix.Helpers;
using Elronix.Resources;
using XF.Material.Forms.UI.Dialogs;

using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Elronix.Pages.About
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            // The warning starts hidden and is only shown after a failed format check in
            // Entry_Unfocused.
            EmailError.IsVisible = false;
        }

        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            var entry = sender as Entry;
            // Empty or null text skips the check, so clearing the field leaves the warning as it
            // was.
            if (!string.IsNullOrEmpty(entry?.Text))
            {
                try
                {
                    // MailAddress throws FormatException when the text is not a valid address. The
                    // object is only built to run that check.
                    var email = new MailAddress(entry.Text);
                    if (EmailError.IsVisible)
                    {
                        EmailError.IsVisible = false;
                    }
                }
                catch (FormatException)
                {
                    EmailError.IsVisible = true;
                }
            }
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            var emailText = EmailEntry.Text;
            var subjectText = SubjectEntry.Text;
            var messageText = MessageEntry.Text;

            // An empty message sends nothing, and email and subject are sent without checking
            // their format.
            if (!string.IsNullOrEmpty(messageText))
            {
                // A number from 0 to 199 prefixes every piece of this submission so the pieces can
                // be matched up.
                var code = new Random().Next(0, 200);
                AnatylicsHelper.SendFeedback($"{code} - e: {emailText}, t: {subjectText}");
                // Up to 100 characters go out as one piece. Longer text is split after 100 and 200
                // characters, and everything from 300 on is one last piece. For example, 250
                // characters give pieces of 100, 100 and 50.
                if (messageText.Length > 100)
                {
                    AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(0, 100)}");
                    if (messageText.Length > 300)
                    {
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(100, 100)}");
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(200, 100)}");
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(300, messageText.Length - 300)}");
                    }
                    else if (messageText.Length > 200)
                    {
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(100, 100)}");
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(200, messageText.Length - 200)}");
                    }
                    else
                    {
                        AnatylicsHelper.SendFeedback($"{code} - w: {messageText.Substring(100, messageText.Length - 100)}");
                    }
                }
                else
                {
                    AnatylicsHelper.SendFeedback($"{code} - w: {messageText}");
                }
                // The form is cleared before the snackbar is awaited.
                ClearAll();
                await MaterialDialog.Instance.SnackbarAsync(AppResources.FeedbackSend).ConfigureAwait(false);
            }

        }

        private void ClearAll()
        {
            EmailEntry.Text = null;
            SubjectEntry.Text = null;
            MessageEntry.Text = null;
            // This also hides any email warning left over from the cleared entry.
            EmailError.IsVisible = false;
        }
    }
}
