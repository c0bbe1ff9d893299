/*
 * Marks the running version as seen once the page first renders, and opens two external pages in
 * the device browser. Back, from the hardware button or the header arrow, returns home with lesson
 * 1.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using FlashCards.SLVZ.Models;
using Microsoft.Maui.ApplicationModel;

namespace FlashCards.SLVZ.Views.Notification;

public partial class Notification
{
    NotificationPage Model = new NotificationPage();
    [Inject] IJSRuntime Js { get; set; }


    public Notification()
    {
        Z.RouteLayout.OnBackPressed = () =>
        {
            Z.RouteLayout.Router.RouteTo("home", 1);
        };
    }
    protected override void OnAfterRender(bool firstRender)
    {
        // Only the first render copies ApplicationVersion into LastWhatsNewCheck and saves it, so
        // later renders do not rewrite the setting.
        if (firstRender)
        {
            Z.RouteLayout.Router.AppSetting.LastWhatsNewCheck = Z.RouteLayout.Router.AppSetting.ApplicationVersion;
            Z.RouteLayout.Router.AppSetting.WriteData();
        }
    }
    async void GoForDonate()
    {
        await Browser.OpenAsync("https://developer.example/");
    }
    async void GoForFixPronunciation()
    {
        await Browser.OpenAsync("https://blogs.developer.example/blog/g5m");
    }
}
