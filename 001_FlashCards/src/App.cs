/*
 * Builds the app's only window: a page whose whole content is a Blazor web view that loads
 * wwwroot/index.html and mounts the Main component at the #app element.
 */
using Microsoft.Maui.Controls;
using Microsoft.AspNetCore.Components.WebView.Maui;

namespace FlashCards
{
    public class App : Application
    {
        protected override Window CreateWindow(IActivationState activationState)
        {
            var blazorWebView = new BlazorWebView() { HostPage = "wwwroot/index.html" };
            blazorWebView.RootComponents.Add(new RootComponent() { Selector = "#app", ComponentType = typeof(Main) });
            return new Window(new ContentPage() { Content = blazorWebView });
        }
    }
}
