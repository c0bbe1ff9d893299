/*
 * The default layout for routed pages. It wraps the page body in a full-viewport main element and
 * then renders ExitDialog and Alert after it, so both are present on every page.
 */
using FlashCards.SLVZ.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;

namespace FlashCards.SLVZ.Z
{
    public class MainLayout : LayoutComponentBase
    {
        [Inject]
        private IJSRuntime Js { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddAttribute(1, "id", "main-main");
            // position:relative makes this viewport-sized box the anchor for absolutely positioned
            // content inside the body.
            builder.AddAttribute(2, "style", "height:100vh; width:100vw; position:relative;");
            builder.AddContent(3, Body);
            builder.CloseElement();

            builder.OpenComponent<Views.Shared.ExitDialog>(5);
            builder.CloseComponent();

            builder.OpenComponent<Views.Shared.Alert>(7);
            builder.CloseComponent();
        }
    }
}
