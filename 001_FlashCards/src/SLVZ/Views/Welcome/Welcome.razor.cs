/*
 * Runs the onboarding screen's page sequence: after ten seconds a background thread moves from the
 * splash to the language page, each button press advances the shared Page state, and the last
 * press saves the chosen language and routes home. Timed steps run on plain threads, so they
 * re-enter the component through InvokeAsync.
 */
using System.Threading;
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Z;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace FlashCards.SLVZ.Views.Welcome
{
    public partial class Welcome : ComponentBase
    {
        private WelcomePage Page = new WelcomePage();

        public Welcome()
        {
            // Back on this screen closes the activity instead of navigating.
            RouteLayout.OnBackPressed = () => { MainActivity.mainActivity.Finish(); };
        }

        protected override void OnInitialized()
        {
            Thread t1 = new(async () =>
            {
                Thread.Sleep(10000);
                Page.PageNum = WelcomePage.PageNumber.Two;
                await InvokeAsync(() => StateHasChanged());
            });
            t1.Start();
        }

        private void ChangeLanguage(ApplicationSetting.Language lang)
        {
            Page.Lang = lang;
            StateHasChanged();
        }

        private void NextClicked()
        {
            if (Page.PageNum == WelcomePage.PageNumber.Five)
            {
                RouteLayout.Router.AppSetting.ApplicationLanguage = Page.Lang;
                RouteLayout.Router.AppSetting.WriteData();

                RouteLayout.Router.RouteTo("home", 1);
            }
            else
            {
                // Two goes to Three, Three to Four, and any other page, such as Four, goes to
                // Five.
                Page.PageNum = Page.PageNum == WelcomePage.PageNumber.Two ? WelcomePage.PageNumber.Three : Page.PageNum == WelcomePage.PageNumber.Three ? WelcomePage.PageNumber.Four : WelcomePage.PageNumber.Five;
                StateHasChanged();

                if (Page.PageNum == WelcomePage.PageNumber.Three)
                {
                    // Page Three has no button, so after five seconds it moves itself to Four by
                    // calling NextClicked again.
                    Thread t1 = new(async () =>
                    {
                        Thread.Sleep(5000);
                        await InvokeAsync(() => NextClicked());
                    });
                    t1.Start();
                }
            }
        }

    }
}
