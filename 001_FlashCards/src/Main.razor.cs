/*
 * Builds the app's root router in code rather than markup. A matched route renders through
 * RouteView with MainLayout as its default layout, and FocusOnNavigate then moves focus to the
 * first h1 of the new page. An unmatched address renders a short alert paragraph inside the same
 * MainLayout, so every screen shares that layout's dialogs.
 */
using FlashCards.SLVZ.Z;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;

namespace FlashCards
{
    public class Main : ComponentBase
    {

        [Inject]
        private IJSRuntime Js { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers must stay fixed for each call site so the renderer can match frames
            // between renders; a gap at 6 is harmless.
            builder.OpenComponent<Router>(0);
            builder.AddComponentParameter(1, "AppAssembly", typeof(Main).Assembly);
            // The router calls this fragment with the matched route data, and both RouteView and
            // FocusOnNavigate receive it.
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(3);
                found.AddComponentParameter(4, "RouteData", routeData);
                found.AddComponentParameter(5, "DefaultLayout", typeof(MainLayout));
                found.CloseComponent();
                found.OpenComponent<FocusOnNavigate>(7);
                found.AddComponentParameter(8, "RouteData", routeData);
                found.AddComponentParameter(9, "Selector", "h1");
                found.CloseComponent();
            }));
            builder.AddAttribute(10, "NotFound", (RenderFragment)(notFound =>
            {
                notFound.OpenComponent<LayoutView>(11);
                notFound.AddComponentParameter(12, "Layout", typeof(MainLayout));
                notFound.AddAttribute(13, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddMarkupContent(14, "<p role=\"alert\">Sorry, there's nothing at this address.</p>");
                }));
                notFound.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
