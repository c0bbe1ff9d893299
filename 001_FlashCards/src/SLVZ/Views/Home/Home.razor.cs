/*
 * Renders the home screen: a header with settings and notification buttons, a list of lesson cards
 * each with a grade chart, optional previous/next controls and a hint box, all between spacers
 * sized from MainActivity values. Lessons load on a background thread after initialization. It
 * counts existing lesson files, fetches each lesson through LessonService and adds it to
 * Page.Lessons through InvokeAsync. It then restores the list's scroll position through JavaScript
 * and later shows a usage hint. A press on a card is timed through Page.PointerDown: a short tap
 * opens the lesson's words, and a hold of more than a second opens its word report when grades
 * exist.
 */
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using FlashCards.SLVZ.Views.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.IO;

namespace FlashCards.SLVZ.Views.Home
{
    public class Home : ComponentBase
    {
        private const string ScopeId = "b-9xz7nbugdw";

        /// <summary>
        /// Inline SVG markup constants; every element carries the same attribute as ScopeId, so the
        /// component's scoped CSS also applies to this raw markup.
        /// </summary>
        private const string SettingIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-9xz7nbugdw><path d=\"M243.7,141.4L243.7,141.4c-8.4-3.5-9.1-11.3-9.1-13.6c0-2.3,0.7-10.1,9.1-13.6c4.2-1.8,7.5-5.1,9.3-9.3s1.8-8.9,0-13.1\r\n\t\t\t\t\tl-11.2-27c-3.6-8.7-13.7-12.9-22.4-9.3c-8.4,3.5-14.4-1.6-16-3.2c-1.6-1.6-6.7-7.6-3.2-16c1.8-4.2,1.8-8.9,0-13.1\r\n\t\t\t\t\tc-1.8-4.2-5.1-7.5-9.3-9.3l-27-11.2c-8.7-3.6-18.8,0.6-22.4,9.3c-3.5,8.4-11.3,9.1-13.6,9.1c-2.3,0-10.1-0.7-13.6-9.1\r\n\t\t\t\t\tc-1.8-4.2-5.1-7.5-9.3-9.3c-4.2-1.8-8.9-1.8-13.1,0l-27,11.2c-4.2,1.8-7.5,5.1-9.3,9.3c-1.8,4.2-1.8,8.9,0,13.1\r\n\t\t\t\t\tc3.5,8.4-1.6,14.4-3.2,16c-1.6,1.6-7.6,6.7-16,3.2c-4.2-1.8-8.9-1.8-13.1,0c-4.2,1.8-7.5,5.1-9.3,9.3l-11.2,27\r\n\t\t\t\t\tC1,96.1,1,100.7,2.7,105s5.1,7.5,9.3,9.3c8.4,3.5,9.1,11.3,9.1,13.6c0,2.3-0.7,10.1-9.1,13.6c-8.7,3.6-12.9,13.7-9.3,22.4l11.2,27\r\n\t\t\t\t\tc1.8,4.2,5.1,7.5,9.3,9.3c4.2,1.8,8.9,1.8,13.1,0c8.4-3.5,14.4,1.6,16,3.2c1.6,1.6,6.7,7.6,3.2,16c-3.6,8.7,0.5,18.8,9.3,22.4\r\n\t\t\t\t\tl27,11.2c2.1,0.9,4.3,1.3,6.6,1.3c2.2,0,4.5-0.4,6.6-1.3c4.2-1.8,7.5-5.1,9.3-9.3c3.5-8.4,11.3-9.1,13.6-9.1l0,0\r\n\t\t\t\t\tc2.3,0,10.1,0.7,13.6,9.1c3.6,8.7,13.7,12.9,22.4,9.3l27-11.2c8.7-3.6,12.9-13.7,9.3-22.4c-3.5-8.4,1.6-14.4,3.2-16\r\n\t\t\t\t\tc1.6-1.6,7.6-6.7,16-3.2c8.8,3.6,18.8-0.6,22.4-9.3l11.2-27C256.6,155.1,252.4,145.1,243.7,141.4z M127.9,171.1\r\n\t\t\t\t\tc-23.8,0-43.2-19.4-43.2-43.2s19.4-43.2,43.2-43.2s43.2,19.4,43.2,43.2S151.7,171.1,127.9,171.1z\" b-9xz7nbugdw></path></svg>";

        private const string NotificationIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\" b-9xz7nbugdw><path d=\"M208.9,150.4V82.5c0-44.8-36.3-81.1-81.1-81.1l0,0c-44.8,0-81.1,36.3-81.1,81.1v67.9c0,8.6-3.8,16.8-10.3,22.4l0,0\r\n\t\t\t\t\tc-6.5,5.6-10.3,13.8-10.3,22.4l0,0c0,5.2,4.2,9.4,9.4,9.4h184.6c5.2,0,9.4-4.2,9.4-9.4l0,0c0-8.6-3.8-16.8-10.3-22.4l0,0\r\n\t\t\t\t\tC212.7,167.1,208.9,159,208.9,150.4z\" b-9xz7nbugdw></path>\r\n\t\t\t\t\t<path d=\"M163.6,218.3c0,0.1,0,0.2,0,0.2c0,19.8-16,35.8-35.8,35.8s-35.8-16-35.8-35.8c0-0.1,0-0.2,0-0.2H163.6z\" b-9xz7nbugdw></path></svg>";

        /// <summary>
        /// These buttons call the page-level Backward() and Forward() scripts through plain onclick
        /// attributes, not Blazor event callbacks.
        /// </summary>
        private const string ControlButtons = "<div class=\"div-buttons-control\" b-9xz7nbugdw><div class=\"btn-left\" onclick=\"Backward()\" b-9xz7nbugdw><svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 512 512\" b-9xz7nbugdw><path class=\"st0\" d=\"M135.6,245l231.3-129.3c8.8-4.9,18.3,5,14.8,15.4l-40.3,120.6c-0.9,2.8-0.9,5.9,0,8.8l40.3,120.6\r\n\t\t\t\t\tc3.5,10.4-6,20.3-14.8,15.4L135.6,267C127.5,262.5,127.5,249.5,135.6,245z\" b-9xz7nbugdw></path></svg></div>\r\n\r\n\t\t\t\t<div class=\"btn-right\" onclick=\"Forward()\" b-9xz7nbugdw><svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 512 512\" b-9xz7nbugdw><path class=\"st0\" d=\"M376.4,267L145.1,396.4c-8.8,4.9-18.3-5-14.8-15.4l40.3-120.6c0.9-2.8,0.9-5.9,0-8.8l-40.3-120.6\r\n\t\t\t\t\tc-3.5-10.4,6-20.3,14.8-15.4L376.4,245C384.5,249.5,384.5,262.5,376.4,267z\" b-9xz7nbugdw></path></svg></div></div>";

        /// <summary>
        /// Scroll offset passed to the ScrollToPosition script for the lesson list once lessons are
        /// loaded; it defaults to 0.
        /// </summary>
        [Parameter]
        public int ScrollValue { get; set; } = 0;

        /// <summary>
        /// Holds the loaded lessons, the pointer-down time and the text styling and chart title
        /// shared by every card.
        /// </summary>
        private Models.HomePage Page = new Models.HomePage();

        public Home()
        {
            // Replaces the shared back handler at construction with one that finishes the main
            // activity.
            Z.RouteLayout.OnBackPressed = () =>
            {
				MainActivity.mainActivity.Finish();
            };
        }

        protected override void OnInitialized()
        {
            // The work runs off the render thread, and changes to Page.Lessons and re-renders go
            // through InvokeAsync to reach the component's dispatcher.
            System.Threading.Thread thread = new System.Threading.Thread(async () =>
            {
                System.Threading.Thread.Sleep(50);

                int lastLesson = 1;
                // Counts how many of En-Lesson1 to En-Lesson24 exist in app data. Because
                // lastLesson starts at 1, one more lesson than the number of files found is
                // loaded. For example, with files 1, 2 and 3 present, lastLesson ends at 4 and
                // lessons 1 to 4 are fetched.
                for(int i = 1; i < 25; i++)
                {
                    string currentLessonPath = System.IO.Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, $"En-Lesson{i}.slvz");

                    if (File.Exists(currentLessonPath))
                    {
                        ++lastLesson;
                    }
				}


				// Each lesson is added separately through InvokeAsync, so the list is changed on
				// the dispatcher that rendering reads it from.
				for (int i = 1; i <= lastLesson; i++)
				{
					var lesson = LessonService.GetData(i);
					await InvokeAsync(() => Page.Lessons.Add(lesson));
				}

				await InvokeAsync(StateHasChanged);

				// Awaited after the re-render, so the lesson elements are in place when the list
				// is scrolled.
				await Js.InvokeVoidAsync("ScrollToPosition", ".div-lessons", ScrollValue);

                // The hint appears three seconds after loading, in Persian or English depending on
                // the app setting.
                System.Threading.Thread.Sleep(3000);

                HomeTextBox.context.Show(Z.RouteLayout.Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian ? "برای دیدن جزئیات بیشتر و وضعیت یادگی، کارت رو یک ثانیه نگه دارید" : "To see more details and learning status, hold the card for a second");

            });

            thread.Start();
        }

        [Inject]
        private IJSRuntime Js { get; set; }

        /// <summary>
        /// Chooses between tap and hold from the time since OnPointerDown; id is the card's lesson
        /// number.
        /// </summary>
        private void OnPointerUp(int id)
        {

            // Elapsed ticks are converted to milliseconds. For example, a release 1,200 ms after
            // the press exceeds 1000 and takes the details branch, while 400 ms routes to the word
            // list.
            if ((DateTime.UtcNow.Ticks - this.Page.PointerDown.Ticks) / TimeSpan.TicksPerMillisecond > 1000.0)
            {
                // Details need more than one grade entry and a latest entry with at least one
                // word; otherwise the same no-details alert is shown in the user's language.
                if (Page.Lessons.Find(x => x.LessonNumber == id).Grade.Count > 1)
                {
                    List<Models.GradeItem> gradeList = Page.Lessons.Find(x => x.LessonNumber == id).Grade;

                    if (gradeList[gradeList.Count - 1].TotalWords > 0)
                    {
                        Z.RouteLayout.Router.RouteTo("wordreport", id);
                    }
                    else
                    {
                        Views.Shared.Alert.Show(Z.RouteLayout.Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian ? "فعلا جزئیاتی برای این درس وجود ندارد" : "There are currently no details for this lesson");
                    }
                }
                else
                {
                    Views.Shared.Alert.Show(Z.RouteLayout.Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian ? "فعلا جزئیاتی برای این درس وجود ندارد" : "There are currently no details for this lesson");
                }
            }
            else
            {
                Z.RouteLayout.Router.RouteTo("words", id);
            }
        }

        private void OnPointerDown()
        {
            // A single timestamp is kept for all cards, and the next OnPointerUp measures from it.
            Page.PointerDown = DateTime.UtcNow;
        }

        /// <summary>
        /// Sequence numbers are fixed per source position, as Blazor's diffing expects, so elements
        /// inside the lesson loop reuse the same numbers for each lesson.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "div-home-body");
            builder.AddAttribute(2, ScopeId);

            // status bar spacer
            builder.OpenElement(3, "div");
            // The spacer heights come from style strings built by MainActivity.
            builder.AddAttribute(4, "style", "width:100%; position:relative; " + MainActivity.StatusBarHeightAsString);
            builder.AddAttribute(5, ScopeId);
            builder.CloseElement();
            builder.AddMarkupContent(6, "\r\n    ");

            // page body
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "style", "width:100%; position:relative; " + MainActivity.BodyHeight);
            builder.AddAttribute(9, ScopeId);

            // header
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "div-header");
            builder.AddAttribute(12, ScopeId);
            builder.AddMarkupContent(13, "<h1 b-9xz7nbugdw>Flash cards</h1>\r\n\t\t\t");

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "style", "margin-right:10px;");
            builder.AddAttribute(16, "class", "div-header-button");
            builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Z.RouteLayout.Router.RouteTo("Setting")));
            builder.AddAttribute(18, ScopeId);
            builder.AddMarkupContent(19, SettingIcon);
            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n\t\t\t");

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "div-header-button");
            builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Z.RouteLayout.Router.RouteTo("notification")));
            builder.AddAttribute(24, ScopeId);
            builder.AddMarkupContent(25, NotificationIcon);
            // Shows a badge on the notification button when a new version is flagged or the stored
            // LastWhatsNewCheck differs from the current ApplicationVersion.
            if (Z.RouteLayout.Router.IsNewVersionAvalible || Z.RouteLayout.Router.AppSetting.LastWhatsNewCheck != Z.RouteLayout.Router.AppSetting.ApplicationVersion)
            {
                builder.AddMarkupContent(26, "<div b-9xz7nbugdw></div>");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(27, "\r\n\t\t");

            // lessons
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "div-lessons scrollsnap");
            builder.AddAttribute(30, ScopeId);
            foreach (LessonListItem model in Page.Lessons)
            {
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "div-lesson-item-doc");
                builder.AddAttribute(33, ScopeId);

                builder.OpenElement(34, "div");
                builder.AddAttribute(35, "class", "div-item");
                // Every card shares OnPointerDown, while the release handler captures that card's
                // own lesson number.
                builder.AddAttribute(36, "onpointerdown", EventCallback.Factory.Create<PointerEventArgs>(this, OnPointerDown));
                builder.AddAttribute(37, "onpointerup", EventCallback.Factory.Create<PointerEventArgs>(this, () => OnPointerUp(model.LessonNumber)));
                builder.AddAttribute(38, ScopeId);

                builder.OpenElement(39, "h1");
                builder.AddAttribute(40, "class", "h1-lesson-title");
                builder.AddAttribute(41, "style", Page.FontFamily + " " + Page.TextAlign);
                builder.AddAttribute(42, ScopeId);
                builder.AddContent(43, model.Name);
                builder.CloseElement();
                builder.AddMarkupContent(44, "\r\n\t\t\t\t\t\t");

                builder.OpenElement(45, "p");
                builder.AddAttribute(46, "class", "p-lesson-count-date");
                builder.AddAttribute(47, "style", Page.FontFamily + " " + Page.TextAlign);
                builder.AddAttribute(48, ScopeId);
                builder.AddContent(49, model.WordsCountAsString);
                builder.CloseElement();

                // The date line is left out when the lesson has no date text.
                if (!string.IsNullOrEmpty(model.Date))
                {
                    builder.OpenElement(50, "p");
                    builder.AddAttribute(51, "class", "p-lesson-count-date");
                    builder.AddAttribute(52, "style", Page.FontFamily + " " + Page.TextAlign);
                    builder.AddAttribute(53, ScopeId);
                    builder.AddContent(54, model.Date);
                    builder.CloseElement();
                }

                builder.OpenElement(55, "p");
                builder.AddAttribute(56, "class", "p-lesson-count-date");
                builder.AddAttribute(57, "style", Page.FontFamily + " " + Page.TextAlign);
                builder.AddAttribute(58, ScopeId);
                builder.AddContent(59, Page.ChartTitle);
                builder.CloseElement();
                builder.AddMarkupContent(60, "\r\n\t\t\t\t\t\t");

                builder.OpenElement(61, "div");
                builder.AddAttribute(62, "class", "div-chart");
                builder.AddAttribute(63, ScopeId);
                // Each card's grade list goes to a Chart component as its Grades parameter.
                builder.OpenComponent<Chart>(64);
                builder.AddComponentParameter(65, "Grades", model.Grade);
                builder.CloseComponent();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            // Previous and next controls appear only when more than one lesson is loaded.
            if (Page.Lessons.Count > 1)
            {
                builder.AddMarkupContent(66, ControlButtons);
            }

            // Hint box component; the loader thread shows text in it through HomeTextBox.context.
            builder.OpenComponent<HomeTextBox>(67);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(68, "\r\n    ");

            // navigation bar spacer
            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "style", "width:100%; position:relative; " + MainActivity.NavigationBarHeightAsString);
            builder.AddAttribute(71, ScopeId);
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
