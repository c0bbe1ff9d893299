/*
 * An empty component with an injected JavaScript runtime; it renders nothing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace FlashCards
{
    public class _Imports : ComponentBase
    {

        [Inject]
        private IJSRuntime Js { get; set; }
    }
}
