/*
 * A confirmation dialog reached through the static Dialog instance, which the constructor sets.
 * Show stores the label and switches the overlay to grid display. YesClicked hides the dialog and
 * then runs the static CallBack, which callers must assign before the user can confirm.
 */
using FlashCards.SLVZ.Models;
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Views.Shared
{
    public partial class ExitDialog
    {
        public static ExitDialog Dialog = null;
        public static Action CallBack;
        string FontFamily { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "font-family:'p-light';"; else return "font-family:'e-light';"; } }
        string TextAlign { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "text-align:right;"; else return "text-align:left;"; } }
        string Display = "display:none;";
        string Lbl = "";
        string Element = "";
        public ExitDialog()
        {
            Dialog = this;
        }
        public async void Show(string text, string element = "#main-main")
        {
            Lbl = text;
            Element = element;
            Display = "display:grid;";
            StateHasChanged();
        }

        /// <summary>
        /// Returns true only when the dialog was visible and has now been closed, so the caller can
        /// tell whether the call changed anything.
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
            CallBack.Invoke();
        }
    }
}
