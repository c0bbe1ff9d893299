/*
 * Shows one alert message that hides itself about five seconds after the last call to the static
 * Show. The constructor publishes the instance as the static alert, so Show works only once a
 * component exists. Show starts a countdown thread only when none is running. That thread marshals
 * Hide onto the component's dispatcher when the count reaches zero.
 */
namespace FlashCards.SLVZ.Views.Shared
{
    public partial class Alert
    {
        public static Alert alert;
        private bool IsShowing = false;
        public string FontFamily { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "font-family:'p-light';"; else return "font-family:'e-light';"; } }
        public string TextAlign { get { if (FlashCards.SLVZ.Z.RouteLayout.Router.AppSetting.ApplicationLanguage == FlashCards.SLVZ.Models.ApplicationSetting.Language.Persian) return "text-align:right;"; else return "text-align:left;"; } }
        int timer = 5;
        string Display = "display:none;";
        string text = "";
        public Alert()
        {
            alert = this;
        }
        /// <summary>
        /// A repeat call while the alert is visible replaces the text and resets timer to 5 without
        /// starting a second thread, so the alert stays up five seconds from the latest call.
        /// </summary>
        public static void Show(string Text)
        {
            alert.Display = "display:block;";
            alert.timer = 5;
            alert.text = Text;
            alert.StateHasChanged();
            if (alert.IsShowing == false)
            {
                alert.IsShowing = true;
                alert.TimerTick();
            }
        }

        private void TimerTick()
        {
            Thread thread = new Thread(async () =>
            {
                // Starting from 5, this loop waits five one-second steps before Hide is queued.
                while (timer >= 1)
                {
                    Thread.Sleep(1000);
                    timer--;
                }
                await InvokeAsync(Hide);
            });
            thread.Start();
        }

        void Hide()
        {
            // Shown again after the countdown ended: count down once more
            if (timer >= 1)
            {
                TimerTick();
                return;
            }
            IsShowing = false;
            Display = "display:none;";
            StateHasChanged();
        }
    }
}
