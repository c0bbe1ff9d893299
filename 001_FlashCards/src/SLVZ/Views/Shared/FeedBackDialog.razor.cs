/*
 * Asks the user for feedback in the current app language and, on yes, opens the app's store
 * listing on Android. The constructor publishes the instance as the static Dialog. Show and Hide
 * toggle the overlay through the Display style string. YesClicked hides the dialog first and then
 * launches the store intent.
 */
using Android.Content;
using FlashCards.SLVZ.Models;

namespace FlashCards.SLVZ.Views.Shared
{
    public partial class FeedBackDialog
    {
        public static FeedBackDialog? Dialog = null;
        string Lbl
        {
            get
            {
                if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian)
                {
                    return "مایل هستی نظرتو بهم بگی😁؟";
                }
                else
                {
                    return "Would you like to share your feedback with me😁?";
                }
            }
        }
        string FontFamily { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "font-family:'p-light';"; else return "font-family:'e-light';"; } }
        string TextAlign { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "text-align:right;"; else return "text-align:left;"; } }
        string Display = "display:none;";
        public FeedBackDialog()
        {
            Dialog = this;
        }
        public void Show()
        {
            Display = "display:grid;";
            StateHasChanged();
        }

        /// <summary>
        /// Reports whether a visible dialog was actually closed and returns false when it was
        /// already hidden.
        /// </summary>
        public bool Hide()
        {
            if (Display == "display:grid;")
            {
                Display = "display:none;";
                StateHasChanged();
                return true;
            }
            return false;
        }

        private void YesClicked()
        {
            Hide();
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse("market://details?id=com.example.flashcards"));
            // If no app handles the store link, StartActivity throws ActivityNotFoundException and
            // the listing opens in a web browser instead. The browser call is not awaited.
            try { MainActivity.mainActivity.StartActivity(intent); }
            catch (ActivityNotFoundException) { _ = Microsoft.Maui.ApplicationModel.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.example.flashcards"); }
        }
    }
}
