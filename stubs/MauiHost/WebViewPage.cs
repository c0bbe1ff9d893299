// The web view's page: the app's stylesheet and script, Blazor's script, and the web view's root
// component rendered as an interactive server component at its selector.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebView.Maui;

namespace MauiHost
{
    [Route("/")]
    public class WebViewPage : ComponentBase
    {
        public static RootComponent RootComponent;
        public static Root Current;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<!DOCTYPE html>");
            builder.OpenElement(1, "html");
            builder.AddMarkupContent(2, "<head><meta charset=\"utf-8\" /><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />"
                + "<title>Flash cards</title><base href=\"/\" /><link rel=\"stylesheet\" href=\"css/app.css\" /></head>");
            builder.OpenElement(3, "body");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "id", RootComponent.Selector.TrimStart('#'));
            builder.OpenComponent<Root>(6);
            builder.AddComponentRenderMode(new InteractiveServerRenderMode(prerender: false));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(7, "<script src=\"_framework/blazor.web.js\"></script><script src=\"js/app.js\"></script>");
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>Renders the root component, and runs the phone's buttons on its dispatcher.</summary>
        public class Root : ComponentBase
        {
            protected override void OnInitialized() => Current = this;

            public Task Press(Action button) => InvokeAsync(button);

            protected override void BuildRenderTree(RenderTreeBuilder builder)
            {
                builder.OpenComponent(0, RootComponent.ComponentType);
                builder.CloseComponent();
            }
        }
    }
}
