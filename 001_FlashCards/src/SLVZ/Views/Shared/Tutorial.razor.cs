/*
 * Builds a full-screen tutorial dialog that explains the card gestures (swipe left to remember,
 * swipe right to forget, tap to pronounce, hold to see the meaning), with text in Persian or
 * English. The constructor stores the newest instance in the static Dialog field, so other code
 * can reach it and call Show or Hide. Both methods flip one inline style string between a grid
 * layout and none, then request a re-render. BuildRenderTree reads the language-dependent
 * properties on every render, so a language change shows up the next time this component renders.
 */
using FlashCards.SLVZ.Models;
using static FlashCards.SLVZ.Z.RouteLayout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using static FlashCards.SLVZ.Models.ApplicationSetting;

namespace FlashCards.SLVZ.Views.Shared
{
    /// <summary>
    /// Renders by hand through BuildRenderTree instead of Razor markup, so every element, attribute
    /// and sequence number is written explicitly below.
    /// </summary>
    public class Tutorial : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element, including inside each raw markup
        /// string, so that style rules scoped to this attribute still match those elements.
        /// </summary>
        private const string Scope = "b-rvflxszt09";

        /// <summary>
        /// Holds whichever instance was constructed last; a later instance replaces the earlier one
        /// here.
        /// </summary>
        public static Tutorial Dialog;
        [Inject]
        private IJSRuntime Js { get; set; }
        /// <summary>
        /// Starts hidden; Hide compares this exact string with "display:grid;", so Show must keep
        /// setting that same value.
        /// </summary>
        private string Display = "display:none;";
        /// <summary>
        /// Returns a complete CSS declaration with its trailing semicolon, so it can be joined with
        /// TextAlign by a space, giving for Persian "font-family:'p-light'; text-align:right;".
        /// </summary>
        private string FontFamily
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ? "font-family:'p-light';" : "font-family:'e-light';";
            }
        }
        /// <summary>
        /// Persian text runs right-to-left, so it is aligned right; every other language is aligned
        /// left.
        /// </summary>
        private string TextAlign
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ? "text-align:right;" : "text-align:left;";
            }
        }

        /// <summary>
        /// This and the other text properties are evaluated at render time, so no cached text goes
        /// stale when the language setting changes.
        /// </summary>
        private string RememberExplanation
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                    "زمانی که یک لغت رو فهمیدید و یا در زمان تست معنی یک لغت رو بلد بودید، فقط کافیه که کارت رو به سمت چپ بکشید. این کار به معنی بلد بودن یا فهمیدن یک لغت هست" :
                    "When you understand a word or you knew the meaning of a word during the test, just swipe the card to the left. This means knowing or understanding a word";
            }
        }
        private string RememberLabel
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                   "میدونم" :
                   "I remember";
            }
        }
        private string ForgetExplanation
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                  "زمانی که معنی یک لغت رو فراموش کردید و نیاز داشتید که معنی اون رو ببینید کارت را به سمت راست بکشید. این کار به معنی فراموش کردن معنی کلمه است" :
                  "When you forget the meaning of a word and need to see its meaning, drag the card to the right. This means forgetting the meaning of the word";
            }
        }
        private string ForgetLabel
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                  "فراموش کردم" :
                  "I forget";
            }
        }
        private string HoldExplanation
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                  "اگر معنی لغتی رو فراموش کرده بودید فقط کافیست که کارت را به مدت 1.5 ثانیه بگیرید تا معنی کلمه به شما نمایش داده شود" :
                  "If you forgot the meaning of a word, just hold the card for 1.5 seconds and the meaning of the word will be shown to you.";
            }
        }
        private string TapExplanation
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == Language.Persian ?
                  "برای تلفظ یک لغف فقط کافیست روی کارت کلیک کنید" :
                  "To pronounce a word, just click on the card";
            }
        }

        /// <summary>
        /// Registers this instance as the shared Dialog as soon as it is created, before any
        /// render.
        /// </summary>
        public Tutorial()
        {
            Dialog = this;
        }

        /// <summary>
        /// Showing always sets the grid style and re-renders, even if the dialog is already
        /// visible.
        /// </summary>
        public void Show()
        {
            Display = "display:grid;";

            StateHasChanged();
        }
        /// <summary>
        /// Returns true only when the dialog was visible and has just been hidden, so a caller can
        /// tell whether the call changed anything.
        /// </summary>
        public bool Hide()
        {
            // An exact string match, so any other value in Display, even a visible one, counts as
            // hidden and nothing happens.
            if (Display == "display:grid;")
            {
                Display = "display:none;";

                StateHasChanged();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens three nested containers (body overlay, dialog, tutorial panel), then fills the
        /// panel with four explanation blocks and puts the button row after the panel inside the
        /// dialog.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "div-body");
            // This style is the only thing Show and Hide change, so the whole overlay appears or
            // disappears through it.
            builder.AddAttribute(2, "style", Display);
            builder.AddAttribute(3, Scope);

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "div-dialog");
            builder.AddAttribute(6, Scope);

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "div-tutorial");
            builder.AddAttribute(9, Scope);

            // Swipe to remember
            builder.OpenElement(10, "p");
            // Explanation paragraphs get both font and alignment, while the short state labels
            // below get only the font.
            builder.AddAttribute(11, "style", FontFamily + " " + TextAlign);
            builder.AddAttribute(12, "class", "p-explaintion");
            builder.AddAttribute(13, Scope);
            builder.AddContent(14, RememberExplanation);
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "div-state");
            builder.AddAttribute(18, Scope);
            builder.OpenElement(19, "p");
            builder.AddAttribute(20, "style", FontFamily);
            builder.AddAttribute(21, "class", "p-state1");
            builder.AddAttribute(22, Scope);
            builder.AddContent(23, RememberLabel);
            builder.CloseElement();
            // Raw markup is passed through as-is, so Scope has to be spliced into each tag string
            // by hand or the scoped styles would not reach these spans.
            builder.AddMarkupContent(25,
                "<div class=\"div-state1\" " + Scope + "><span style=\"width:70px;\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span></div>");
            builder.CloseElement();

            // Sequence numbers skip values (15, 24, 32…); they only need to rise in source order
            // and stay fixed for each call site, so the gaps do no harm.
            builder.AddMarkupContent(26, "<br " + Scope + ">");

            // Swipe to forget
            builder.OpenElement(27, "p");
            builder.AddAttribute(28, "style", FontFamily + " " + TextAlign);
            builder.AddAttribute(29, "class", "p-explaintion");
            builder.AddAttribute(30, Scope);
            builder.AddContent(31, ForgetExplanation);
            builder.CloseElement();

            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "div-state");
            builder.AddAttribute(35, Scope);
            builder.OpenElement(36, "p");
            builder.AddAttribute(37, "style", FontFamily);
            builder.AddAttribute(38, "class", "p-state2");
            builder.AddAttribute(39, Scope);
            builder.AddContent(40, ForgetLabel);
            builder.CloseElement();
            builder.AddMarkupContent(42,
                "<div class=\"div-state2\" " + Scope + "><span style=\"width:70px;\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span></div>");
            builder.CloseElement();

            builder.AddMarkupContent(43, "<br " + Scope + ">");

            // Tap to pronounce
            builder.OpenElement(44, "p");
            builder.AddAttribute(45, "style", FontFamily + " " + TextAlign);
            builder.AddAttribute(46, "class", "p-explaintion");
            builder.AddAttribute(47, Scope);
            builder.AddContent(48, TapExplanation);
            builder.CloseElement();

            // The tap block's container, animated spans and trailing line break are all written as
            // one markup string, unlike the remember and forget blocks, which build their
            // container and label as elements.
            builder.AddMarkupContent(50,
                "<div class=\"div-state\" " + Scope + "><div class=\"div-state4\" " + Scope + ">" +
                "<span style=\"width:70px;\" class=\"sp-1\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" class=\"sp-2\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" class=\"sp-3\" " + Scope + "></span></div></div>" +
                "<br " + Scope + ">");

            // Hold to see the meaning
            builder.OpenElement(51, "p");
            builder.AddAttribute(52, "style", FontFamily + " " + TextAlign);
            builder.AddAttribute(53, "class", "p-explaintion");
            builder.AddAttribute(54, Scope);
            builder.AddContent(55, HoldExplanation);
            builder.CloseElement();

            // Gives this block a fixed 200px height, and it holds six spans instead of three.
            builder.AddMarkupContent(57,
                "<div class=\"div-state\" style=\"height:200px;\" " + Scope + "><div class=\"div-state3\" " + Scope + ">" +
                "<span style=\"width:70px;\" " + Scope + "></span>" +
                "<span style=\"width:70px;\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<span style=\"width:calc(100% - 20px);\" " + Scope + "></span>" +
                "<br " + Scope + "></div></div>");

            // Closes the tutorial panel, so the button row that follows is a sibling of that panel
            // inside the dialog.
            builder.CloseElement();

            builder.OpenElement(59, "div");
            builder.AddAttribute(60, "class", "div-buttons");
            builder.AddAttribute(61, Scope);
            // Each branch uses its own sequence numbers (62–67 and 68–73), so switching language
            // is seen as replacing the button rather than editing it in place.
            if (Router.AppSetting.ApplicationLanguage == Language.Persian)
            {
                builder.OpenElement(62, "button");
                builder.AddAttribute(63, "class", "btn-yes");
                builder.AddAttribute(64, "style", FontFamily);
                // Hide's boolean result is discarded here; the callback is bound to this
                // component, so the click is handled in the component's context.
                builder.AddAttribute(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { Hide(); }));
                builder.AddAttribute(66, Scope);
                builder.AddMarkupContent(67, "گرفتم");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(68, "button");
                builder.AddAttribute(69, "class", "btn-yes");
                builder.AddAttribute(70, "style", FontFamily);
                builder.AddAttribute(71, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { Hide(); }));
                builder.AddAttribute(72, Scope);
                builder.AddMarkupContent(73, "Got it");
                builder.CloseElement();
            }
            builder.CloseElement();

            // Closes the dialog and then the body overlay, balancing the three containers opened
            // at the start of the method.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
