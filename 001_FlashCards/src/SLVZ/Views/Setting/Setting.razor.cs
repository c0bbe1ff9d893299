/*
 * Renders the settings screen as a Blazor component and handles its taps. A tap on a language or
 * theme choice writes the value into the shared RouteLayout.Router.AppSetting object, saves it
 * with WriteData and re-renders, so the texts and classes read from Page on each render follow the
 * new choice. The share, rate and website buttons hand off to the platform: the system share
 * sheet, an Android view intent and the browser. The constructor and the header arrow both route
 * to home, so the screen can be left from the hardware back button or from the page itself.
 */
using System;

using Microsoft.JSInterop;

using FlashCards.SLVZ.Z;
using FlashCards.SLVZ.Models;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;

using Android.Content;

namespace FlashCards.SLVZ.Views.Setting
{
	public class Setting : ComponentBase
	{
		/// <summary>
		/// Added to every element, and also typed by hand into each raw markup string below, so
		/// that the component's scoped stylesheet rules match; changing it means changing every
		/// literal copy inside those strings too.
		/// </summary>
		private const string Scope = "b-oltmrb43s5";

		[Inject]
		IJSRuntime Js { get; set; }
		
		/// <summary>
		/// Supplies the texts, the font and alignment styles and the extra classes that the render
		/// reads; one instance lives per component, and its properties are read again on every
		/// render.
		/// </summary>
		private SettingPage Page = new SettingPage();

		public Setting()
		{
			// Replaces the shared back-press handler each time a settings component is
			// constructed, so a back press from this screen routes to home.
			RouteLayout.OnBackPressed = () => 
			{
				RouteLayout.Router.RouteTo("home", 1);
			};

		}


		private void SetTheme(ApplicationSetting.Theme theme)
		{
			// The value is set first so that the following WriteData call, which takes no
			// argument, has the new theme to save.
			RouteLayout.Router.AppSetting.ApplicationTheme = theme;

			// Save To Preferenc

			RouteLayout.Router.AppSetting.WriteData();

			// Queues a re-render so Page's classes and texts are read again under the new theme.
			StateHasChanged();
		}

		private void ChangeLanguage(ApplicationSetting.Language lang)
		{
			// Same order as SetTheme: assign first, then save, then re-render.
			RouteLayout.Router.AppSetting.ApplicationLanguage = lang;

			// Save To Preferenc

			RouteLayout.Router.AppSetting.WriteData();

			// Re-renders so Page's titles, font and alignment are read again under the new
			// language.
			StateHasChanged();



		}

		private async void ShareClicked()
		{
			string shareText = "";
			// Only English gets the English text. Any other language value falls through to the
			// Persian text. Either way the store link is appended after a newline.
			if(RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.English)
				shareText = "Hello my good friend\nIf you're gonna learn English words, this program can help you\nThere are many useful words that you can learn";
			else
				shareText = "سلام دوست خوبم\nاگر علاقمند به یادگیری لغت های انگلیسی هستی این برنامه بهت کمک میکنه\nکلی لغت کاربردی توش هست که میتونی یادشون بگیری";

			// Opens the platform share sheet with the chosen text and the link on its own line.
			await Share.RequestAsync(new ShareTextRequest(shareText + "\n https://play.google.com/store/apps/details?id=com.example.flashcards"));
		}
		
		private void RateClicked()
		{
			// ActionView with a market: URI asks Android for an app that can show this listing,
			// and that app opens it.
			Intent i = new Intent(Intent.ActionView);
			i.SetData(Android.Net.Uri.Parse("market://details?id=com.example.flashcards"));
		    // Started through the static MainActivity.mainActivity, because the component holds no
		    // Android context of its own. With no app for market: links, the listing opens in the browser.
		    try { MainActivity.mainActivity.StartActivity(i); }
		    catch (ActivityNotFoundException) { _ = Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.example.flashcards"); }
		}
		
		private async void WebSiteClicked()
		{
			// Opens the site with the library's default launch mode; the await only delays the
			// rest of this method, not the tap handling.
			await Browser.OpenAsync("https://lumen-studio.example/");
		}

		/// <summary>
		/// Builds the tree by hand. An outer container holds a status-bar spacer, a grid body and a
		/// navigation-bar spacer. The body holds the header, the language choices, the theme
		/// choices, three action buttons and two footer lines. Sequence numbers are fixed literals
		/// that rise in source order, which lets the renderer match frames between renders. A new
		/// frame needs an unused number, not a reused one.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "div-setting-body");
			builder.AddAttribute(2, Scope);

			// Status bar spacer
			builder.OpenElement(3, "div");
			// The height text is appended straight into the inline style, so it must be a complete
			// CSS declaration; this empty div only reserves that space above the content.
			builder.AddAttribute(4, "style", "width:100%; position:relative; " + MainActivity.StatusBarHeightAsString);
			builder.AddAttribute(5, Scope);
			builder.CloseElement();
			builder.AddMarkupContent(6, "\r\n\r\n\t");

			builder.OpenElement(7, "div");
			// BodyHeight is appended the same way and sizes the grid that wraps the visible
			// content.
			builder.AddAttribute(8, "style", "width:100%; position:relative; display:grid; " + MainActivity.BodyHeight);
			builder.AddAttribute(9, Scope);
			builder.OpenElement(10, "div");
			builder.AddAttribute(11, "class", "div-body");
			builder.AddAttribute(12, Scope);

			// Header
			builder.OpenElement(13, "div");
			builder.AddAttribute(14, "class", Page.HeaderClass);
			builder.AddAttribute(15, Scope);
			builder.OpenElement(16, "div");
			// Same route as the back-press handler set in the constructor, so the arrow and the
			// hardware button lead to the same place.
			builder.AddAttribute<MouseEventArgs>(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RouteLayout.Router.RouteTo("home", 1)));
			builder.AddAttribute(18, Scope);
			// Raw markup is inserted as is, so the scope attribute has to be written into it
			// literally; the AddAttribute calls with Scope do not reach inside it.
			builder.AddMarkupContent(19, "<svg viewBox=\"0 0 24 24\" xmlns=\"http://www.w3.org/2000/svg\" b-oltmrb43s5><path d=\"M6 12H18M6 12L11 7M6 12L11 17\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\" b-oltmrb43s5></path></svg>");
			builder.CloseElement();
			builder.AddMarkupContent(20, "\r\n\r\n\t\t\t\t");
			builder.OpenElement(21, "h1");
			builder.AddAttribute(22, Scope);
			builder.AddContent(23, Page.PageTitle);
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(24, "\r\n\r\n\t\t\t\r\n\t\t\t");

			// Language
			builder.OpenElement(25, "p");
			// The two style texts are joined with one space, so each must be a full declaration.
			// For example, "font-family:x;" plus " " plus "text-align:right;" gives valid inline
			// CSS.
			builder.AddAttribute(26, "style", Page.FontFamily + " " + Page.TextAlign);
			builder.AddAttribute(27, "class", "p-change-language");
			builder.AddAttribute(28, Scope);
			builder.AddContent(29, Page.ChangeLanguageTitle);
			builder.CloseElement();
			builder.AddMarkupContent(30, "\r\n\t\t\t");
			builder.OpenElement(31, "div");
			builder.AddAttribute(32, "class", "div-flags");
			builder.AddAttribute(33, Scope);

			builder.OpenElement(34, "div");
			// The base class and Page's extra class are joined by a space. If the extra class is
			// empty, only a trailing space remains, which class parsing ignores.
			builder.AddAttribute(35, "class", "div-flag-item " + Page.EnglishFlagClass);
			builder.AddAttribute(36, "style", "float:left;");
			// The callback is created with this as its receiver, so the framework also re-renders
			// the component after ChangeLanguage returns.
			builder.AddAttribute<MouseEventArgs>(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeLanguage(ApplicationSetting.Language.English)));
			builder.AddAttribute(38, Scope);
			builder.AddMarkupContent(39, "<img src=\"Images/Welcome/img_english.png\" b-oltmrb43s5>\r\n\t\t\t\t\t");
			builder.AddMarkupContent(40, "<p style=\"font-family:'e-light';\" b-oltmrb43s5>English</p>");
			builder.CloseElement();
			builder.AddMarkupContent(41, "\r\n\r\n\t\t\t\t");

			builder.OpenElement(42, "div");
			builder.AddAttribute(43, "class", "div-flag-item " + Page.PersianFlagClass);
			builder.AddAttribute(44, "style", "float:right;");
			// Persian is the only other choice offered here, and it matches the non-English branch
			// in ShareClicked.
			builder.AddAttribute<MouseEventArgs>(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeLanguage(ApplicationSetting.Language.Persian)));
			builder.AddAttribute(46, Scope);
			builder.AddMarkupContent(47, "<img src=\"Images/Welcome/img_persia.png\" b-oltmrb43s5>\r\n\t\t\t\t\t");
			builder.AddMarkupContent(48, "<p style=\"font-family:'p-light';\" b-oltmrb43s5>پارسی</p>");
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(49, "\r\n\r\n\t\t\t<br b-oltmrb43s5>\r\n\r\n\t\t\t\r\n\t\t\t");

			// Theme
			builder.OpenElement(50, "p");
			builder.AddAttribute(51, "style", Page.FontFamily + " " + Page.TextAlign);
			// Reuses the language heading's class so that both section headings share one style.
			builder.AddAttribute(52, "class", "p-change-language");
			builder.AddAttribute(53, Scope);
			builder.AddContent(54, Page.ChangeThemeTitle);
			builder.CloseElement();
			builder.AddMarkupContent(55, "\r\n\t\t\t");
			builder.OpenElement(56, "div");
			builder.AddAttribute(57, "class", "div-flags");
			builder.AddAttribute(58, Scope);

			builder.OpenElement(59, "div");
			builder.AddAttribute(60, "class", "div-flag-item " + Page.LightThemeClass);
			builder.AddAttribute(61, "style", "float:left;");
			// Theme choices reuse the flag item classes and float layout, with Page supplying the
			// per-option extra class as for languages.
			builder.AddAttribute<MouseEventArgs>(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetTheme(ApplicationSetting.Theme.Light)));
			builder.AddAttribute(63, Scope);
			builder.AddMarkupContent(64, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-oltmrb43s5><path d=\"M127.9,192.5c-35.6,0-64.6-29-64.6-64.6c0-35.6,29-64.6,64.6-64.6c35.6,0,64.6,29,64.6,64.6\r\n\t\t\t\t\t\t\tC192.5,163.5,163.5,192.5,127.9,192.5z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M127.9,50.7c-4.7,0-8.4-3.8-8.4-8.4V9.8c0-4.7,3.8-8.4,8.4-8.4c4.7,0,8.4,3.8,8.4,8.4v32.5C136.3,47,132.5,50.7,127.9,50.7z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M127.9,254.3c-4.7,0-8.4-3.8-8.4-8.4v-32.5c0-4.7,3.8-8.4,8.4-8.4c4.7,0,8.4,3.8,8.4,8.4v32.5\r\n\t\t\t\t\t\t\tC136.3,250.5,132.5,254.3,127.9,254.3z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M42.3,136.3H9.8c-4.7,0-8.4-3.8-8.4-8.4c0-4.7,3.8-8.4,8.4-8.4h32.5c4.7,0,8.4,3.8,8.4,8.4C50.7,132.5,47,136.3,42.3,136.3z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M245.9,136.3h-32.5c-4.7,0-8.4-3.8-8.4-8.4c0-4.7,3.8-8.4,8.4-8.4h32.5c4.7,0,8.4,3.8,8.4,8.4\r\n\t\t\t\t\t\t\tC254.3,132.5,250.5,136.3,245.9,136.3z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M188.3,75.8c-2.2,0-4.3-0.8-6-2.5c-3.3-3.3-3.3-8.6,0-11.9l23-23c3.3-3.3,8.6-3.3,11.9,0c3.3,3.3,3.3,8.6,0,11.9l-23,23\r\n\t\t\t\t\t\t\tC192.7,75,190.5,75.8,188.3,75.8z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M44.4,219.7c-2.2,0-4.3-0.8-6-2.5c-3.3-3.3-3.3-8.6,0-11.9l23-23c3.3-3.3,8.6-3.3,11.9,0c3.3,3.3,3.3,8.6,0,11.9l-23,23\r\n\t\t\t\t\t\t\tC48.7,218.9,46.6,219.7,44.4,219.7z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M67.4,75.8c-2.2,0-4.3-0.8-6-2.5l-23-23c-3.3-3.3-3.3-8.6,0-11.9s8.6-3.3,11.9,0l23,23c3.3,3.3,3.3,8.6,0,11.9\r\n\t\t\t\t\t\t\tC71.7,75,69.5,75.8,67.4,75.8z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M211.3,219.7c-2.2,0-4.3-0.8-6-2.5l-23-23c-3.3-3.3-3.3-8.6,0-11.9c3.3-3.3,8.6-3.3,11.9,0l23,23c3.3,3.3,3.3,8.6,0,11.9\r\n\t\t\t\t\t\t\tC215.6,218.9,213.5,219.7,211.3,219.7z\" b-oltmrb43s5></path></svg>\r\n\r\n\t\t\t\t\t");
			builder.OpenElement(65, "p");
			builder.AddAttribute(66, "style", Page.FontFamily);
			builder.AddAttribute(67, Scope);
			builder.AddContent(68, Page.LightAsString);
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(69, "\r\n\r\n\t\t\t\t");

			builder.OpenElement(70, "div");
			builder.AddAttribute(71, "class", "div-flag-item " + Page.DarkThemeClass);
			builder.AddAttribute(72, "style", "float:right;");
			builder.AddAttribute<MouseEventArgs>(73, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetTheme(ApplicationSetting.Theme.Dark)));
			builder.AddAttribute(74, Scope);
			builder.AddMarkupContent(75, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-oltmrb43s5><path d=\"M248.2,172c-1.3-1.2-3.2-1.4-4.8-0.6c-44.5,23.6-99.1,7.9-124.3-35.7s-11.5-98.8,31.2-125.5c1.5-0.9,2.2-2.7,1.9-4.4\r\n\t\t\t\t\t\tc-0.4-1.7-1.8-3-3.5-3.2c-27.7-3.6-55,1.9-79.2,15.9C40.2,35.2,19.3,62.5,10.5,95.1S6.3,161.8,23.2,191\r\n\t\t\t\t\t\tc16.9,29.2,44.1,50.2,76.8,58.9c10.9,2.9,21.9,4.4,32.9,4.4c21.9,0,43.5-5.7,63-17c24.2-14,42.6-34.9,53.4-60.7\r\n\t\t\t\t\t\tC249.9,175,249.5,173.2,248.2,172z\" b-oltmrb43s5></path></svg>\r\n\t\t\t\t\t");
			builder.OpenElement(76, "p");
			builder.AddAttribute(77, "style", Page.FontFamily);
			builder.AddAttribute(78, Scope);
			builder.AddContent(79, Page.DarkAsString);
			builder.CloseElement();
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(80, "\r\n\r\n\t\t\t<br b-oltmrb43s5>\r\n\r\n\t\t\t");

			// Website, rate and share buttons
			builder.OpenElement(81, "div");
			builder.AddAttribute(82, "class", "div-buttons");
			builder.AddAttribute(83, Scope);

			builder.OpenElement(84, "div");
			builder.AddAttribute(85, "class", "div-header-button");
			// A method group is wrapped as the callback. For the async void handlers the callback
			// returns at their first await, so the re-render after the tap does not wait for the
			// browser or the share sheet.
			builder.AddAttribute<MouseEventArgs>(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, WebSiteClicked));
			builder.AddAttribute(87, Scope);
			builder.AddMarkupContent(88, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-oltmrb43s5><path d=\"M184.9,127.9c0-13.9-1.3-27.3-3.6-39.7h-47.8v79.4h47.8C183.6,155.1,184.9,141.7,184.9,127.9z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M133.5,13.2v63.7h45.3C170.1,42.5,153.1,17.3,133.5,13.2z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M133.5,242.5c19.6-4.1,36.6-29.2,45.3-63.7h-45.3V242.5z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M247.9,167.6c4.1-12.5,6.4-25.8,6.4-39.7s-2.3-27.2-6.4-39.7h-55.1c2.2,12.4,3.3,25.8,3.3,39.7s-1.2,27.3-3.3,39.7H247.9z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M65.2,76.9C75.6,32.1,99.4,1.4,127.9,1.4c-51.7,0-96.1,31.1-115.7,75.5H65.2z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M190.5,76.9h53.1C224,32.5,179.6,1.4,127.9,1.4C156.3,1.4,180.1,32.1,190.5,76.9z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M122.2,13.2c-19.6,4.1-36.6,29.2-45.3,63.7h45.3V13.2z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M190.5,178.8c-10.4,44.8-34.2,75.5-62.7,75.5c51.7,0,96.1-31.1,115.7-75.5H190.5z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M65.2,178.8H12.1c19.6,44.5,64,75.5,115.7,75.5C99.4,254.3,75.6,223.6,65.2,178.8z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M122.2,88.2H74.5c-2.3,12.4-3.6,25.8-3.6,39.7s1.3,27.3,3.6,39.7h47.8V88.2z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M122.2,242.5v-63.7H76.9C85.6,213.3,102.6,238.4,122.2,242.5z\" b-oltmrb43s5></path>\r\n\t\t\t\t\t\t<path d=\"M7.8,88.2c-4.1,12.5-6.4,25.8-6.4,39.7s2.3,27.2,6.4,39.7h55.1c-2.1-12.4-3.3-25.8-3.3-39.7s1.2-27.3,3.3-39.7C62.9,88.2,7.8,88.2,7.8,88.2z\" b-oltmrb43s5></path></svg>");
			builder.CloseElement();
			builder.AddMarkupContent(89, "\r\n\r\n\t\t\t\t\r\n\t\t\t\t");

			builder.OpenElement(90, "div");
			builder.AddAttribute(91, "class", "div-header-button");
			// RateClicked is synchronous, so the intent has already been started when the callback
			// returns.
			builder.AddAttribute<MouseEventArgs>(92, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RateClicked));
			builder.AddAttribute(93, Scope);
			builder.AddMarkupContent(94, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-oltmrb43s5><path d=\"M135.6,12L168,77.6c1.3,2.5,3.7,4.3,6.5,4.7l72.4,10.5c7.1,1,9.9,9.7,4.8,14.7l-52.4,51.1c-2,2-3,4.8-2.5,7.6l12.4,72.1\r\n\t\t\t\t\tc1.2,7.1-6.2,12.4-12.5,9.1l-64.8-34.1c-2.5-1.3-5.5-1.3-8,0l-64.8,34.1c-6.3,3.3-13.7-2-12.5-9.1l12.4-72.1\r\n\t\t\t\t\tc0.5-2.8-0.4-5.7-2.5-7.6L4,107.6c-5.1-5-2.3-13.7,4.8-14.7l72.4-10.5c2.8-0.4,5.2-2.2,6.5-4.7L120.1,12\r\n\t\t\t\t\tC123.3,5.6,132.4,5.6,135.6,12z\" b-oltmrb43s5></path></svg>");
			builder.CloseElement();
			builder.AddMarkupContent(95, "\r\n\r\n\t\t\t\t\r\n\t\t\t\t");

			builder.OpenElement(96, "div");
			builder.AddAttribute(97, "class", "div-header-button");
			builder.AddAttribute<MouseEventArgs>(98, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShareClicked));
			builder.AddAttribute(99, Scope);
			builder.AddMarkupContent(100, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-oltmrb43s5><path d=\"M222.1,124.3c-6.8,0-12.8,3.3-16.7,8.3l-31.1-7.5c0-0.7,0.1-1.3,0.1-2c0-8.8-2.6-17.1-7.1-24L210,53.5\r\n\t\t\t\t\t\tc3.6,1.7,7.5,2.7,11.7,2.7c15.1,0,27.4-12.3,27.4-27.4c0-15.1-12.3-27.4-27.4-27.4c-15.1,0-27.4,12.3-27.4,27.4\r\n\t\t\t\t\t\tc0,4.8,1.2,9.3,3.4,13.2l-42.2,44.9c-7.2-5-15.9-8-25.3-8c-9.1,0-17.5,2.7-24.5,7.4L72.4,52.6c0.9-2.4,1.5-5,1.5-7.7\r\n\t\t\t\t\t\tc0-11.6-9.4-21-21-21c-11.6,0-21,9.4-21,21s9.4,21,21,21c2.6,0,5.2-0.5,7.5-1.4l33.3,33.7c-4.9,7.1-7.7,15.7-7.7,24.9\r\n\t\t\t\t\t\tc0,6,1.2,11.6,3.3,16.8l-38.3,25.2c-4.7-3.8-10.6-6-17.1-6c-15.1,0-27.4,12.3-27.4,27.4c0,15.1,12.3,27.4,27.4,27.4\r\n\t\t\t\t\t\ts27.4-12.3,27.4-27.4c0-2.5-0.4-5-1-7.3l38.3-25.3c8,8.2,19.2,13.3,31.5,13.3c3.1,0,6.1-0.3,8.9-0.9l11.9,33\r\n\t\t\t\t\t\tc-7.6,5.5-12.6,14.5-12.6,24.6c0,16.8,13.6,30.4,30.4,30.4s30.4-13.6,30.4-30.4s-13.6-30.4-30.4-30.4c-0.7,0-1.3,0.1-2,0.1\r\n\t\t\t\t\t\tl-12.2-33.8c6.8-4.5,12.2-10.9,15.6-18.4l31.1,7.5c1.7,9.8,10.3,17.3,20.6,17.3c11.6,0,21-9.4,21-21\r\n\t\t\t\t\t\tC243,133.7,233.6,124.3,222.1,124.3z\" b-oltmrb43s5></path></svg>");
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(101, "\r\n\r\n\t\t\t");

			// Version
			builder.AddMarkupContent(102, "<p class=\"p-version\" style=\"margin-top:15px;\" b-oltmrb43s5>Lumen Studio</p>\r\n\t\t\t");
			builder.AddMarkupContent(103, "<p class=\"p-version\" b-oltmrb43s5>Version 1.0.2</p>");
			// These two closes end the body block and then the grid, and leave the outer container
			// open for the bottom spacer.
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(104, "\r\n\r\n\t");

			// Navigation bar spacer
			builder.OpenElement(105, "div");
			// Mirrors the top spacer and reserves the navigation-bar height below the content.
			builder.AddAttribute(106, "style", "width:100%; position:relative; " + MainActivity.NavigationBarHeightAsString);
			builder.AddAttribute(107, Scope);
			builder.CloseElement();
			// Closes the outer container. Every OpenElement above must be matched by exactly one
			// CloseElement, or the frames nest wrongly.
			builder.CloseElement();
		}

	}
}
