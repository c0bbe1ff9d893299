// Stand-ins of MAUI's Android-only pieces: MauiAppCompatActivity, the BlazorWebView of
// Microsoft.AspNetCore.Components.WebView.Maui (not served here), and the Android build's
// resource ids.
namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : Android.App.Activity { }
}

namespace Microsoft.AspNetCore.Components.WebView.Maui
{
    /// <summary>A view that hosts Blazor components in a web view; the host program plays the web view.</summary>
    public class BlazorWebView : Microsoft.Maui.Controls.View
    {
        public string HostPage { get; set; }
        public List<RootComponent> RootComponents { get; } = new();
    }

    public class RootComponent
    {
        public string Selector { get; set; }
        public Type ComponentType { get; set; }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class BlazorWebViewServiceCollectionExtensions
    {
        public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services) => services;
        public static IServiceCollection AddBlazorWebViewDeveloperTools(this IServiceCollection services) => services;
    }
}

namespace FlashCards
{
    /// <summary>The ids the Android build makes from the app's resources.</summary>
    public static class Resource
    {
        public static class Drawable
        {
            public const int appicon = 0x7f080001;
        }
    }
}
