/*
 * The code half of _Imports.razor, with an injected JavaScript runtime; it renders nothing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace FlashCards
{
    public partial class _Imports : object
    {

        [Inject]
        private IJSRuntime Js { get; set; }
    }
}
