/*
 * Draws the full-screen theme backdrop: a dark and a light image stacked in one container, each
 * shown or hidden by an animation class. On startup a background thread shows only the current
 * theme's image with no transition. After one second it runs the theme-change handler once and
 * subscribes it to ApplicationSetting.ThemeChanged. After another second it switches both images
 * to a 5-second transition, so later theme switches animate. The handler also recolors the Android
 * status bar and calls the page's SetTheme script.
 */
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System;
using static FlashCards.SLVZ.Models.ApplicationSetting;

namespace FlashCards.SLVZ.Views.Background
{
    public class Background : ComponentBase
    {
        private const string ScopeId = "b-8g1nkys4ks";

        /// <summary>
        /// Set in the constructor, so it refers to the most recently created instance.
        /// </summary>
        public static Background backGround;

        [Inject]
        private IJSRuntime Js { get; set; }

        public Background()
        {
            backGround= this;
        }

        private string LightLayoutClass = "";
        private string DarkLayoutClass = "";
        /// <summary>
        /// Starts at zero so the first image appears without animating; it becomes 5s only at the
        /// end of the startup thread.
        /// </summary>
        private string Transition = "transition:0;";
        protected override void OnInitialized()
        {
            System.Threading.Thread thread = new System.Threading.Thread(async () =>
            {
                if (Z.RouteLayout.Router.AppSetting.ApplicationTheme == ApplicationSetting.Theme.Light)
                {
                    LightLayoutClass = "show-animation";
                }
                else
                {
                    DarkLayoutClass = "show-animation";
                }

                await InvokeAsync(StateHasChanged);
                System.Threading.Thread.Sleep(1000);

                await InvokeAsync(() =>
                {
                    ApplicationSetting_ThemeChanged(null, Z.RouteLayout.Router.AppSetting.ApplicationTheme);
                });


                // Subscribed after the one-time manual call above; from here on, every theme
                // change runs the handler.
                ApplicationSetting.ThemeChanged += ApplicationSetting_ThemeChanged;

                System.Threading.Thread.Sleep(1000);
                Transition = "transition:5s;";
                await InvokeAsync(StateHasChanged);
            });

            thread.Start();
        }

        /// <summary>
        /// Marks the chosen theme's image to show and the other to hide. It passes false for light
        /// and true for dark to the status bar. It then sends the lowercase theme name to the
        /// SetTheme script and re-renders.
        /// </summary>
        private async void ApplicationSetting_ThemeChanged(object sender, Models.ApplicationSetting.Theme e)
        {
            if (e == ApplicationSetting.Theme.Light)
            {
                LightLayoutClass = "show-animation";
                DarkLayoutClass = "hide-animation";

                MainActivity.SetStatusBarColor(false);
            }
            else
            {
                DarkLayoutClass = "show-animation";
                LightLayoutClass = "hide-animation";

                MainActivity.SetStatusBarColor(true);

            }

            await Js.InvokeVoidAsync("SetTheme", Z.RouteLayout.Router.AppSetting.ThemeAsString.ToLower());

            await InvokeAsync(StateHasChanged);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "div-body");
            builder.AddAttribute(2, ScopeId);

            // An image is emitted only once its class is set, so before the first handler call
            // only the current theme's image is in the markup.
            if (!string.IsNullOrEmpty(DarkLayoutClass))
            {
                builder.OpenElement(3, "img");
                builder.AddAttribute(4, "class", DarkLayoutClass);
                builder.AddAttribute(5, "style", Transition);
                builder.AddAttribute(6, "src", "Images/Theme/img_dark.jpg");
                builder.AddAttribute(7, ScopeId);
                builder.CloseElement();
            }

            if (!string.IsNullOrEmpty(LightLayoutClass))
            {
                builder.OpenElement(8, "img");
                builder.AddAttribute(9, "class", LightLayoutClass);
                builder.AddAttribute(10, "style", Transition);
                builder.AddAttribute(11, "src", "Images/Theme/img_light.jpg");
                builder.AddAttribute(12, ScopeId);
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
