/*
 * Builds the per-session report for one lesson: it loads the lesson's data and turns each session
 * with words into a row model. Each row holds counts, CSS bar widths and three word columns, and
 * Blazor is then asked to re-render. The work runs on a separate thread started from
 * OnInitialized, so the page first renders with an empty Model.Detail and fills in once
 * StateHasChanged is sent back through InvokeAsync. The columns are ordered by count, largest
 * first, and each keeps its title and word list together, in Persian or English according to the
 * app setting. Both the hardware back press and the header arrow return home with the same
 * LessonNumber.
 */
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Threading;
namespace FlashCards.SLVZ.Views.Reports;

public partial class WordReport
{
    /// <summary>
    /// The background builder appends rows to Detail and the markup reads them, so one instance is
    /// shared between the two for the component's lifetime.
    /// </summary>
    WordReportPage Model = new WordReportPage();
    [Parameter] public int LessonNumber { get; set; }
    [Inject] IJSRuntime Js { get; set; }
    public WordReport()
    {
        // The handler reads LessonNumber when back is pressed, not at construction, so it sees the
        // parameter value Blazor assigns after the constructor runs.
        Z.RouteLayout.OnBackPressed = () =>
        {
            Z.RouteLayout.Router.RouteTo("home", LessonNumber);
        };
    }
    protected override void OnInitialized()
    {
        PreperData();
    }
    void PreperData()
    {
        // A dedicated thread keeps OnInitialized from waiting on LessonService.GetData; the async
        // lambda is taken as a void-returning delegate, so the thread's own body ends at the first
        // await.
        Thread thread = new(async () =>
        {
            Model.Lesson = LessonService.GetData(LessonNumber);

            foreach (var item in Model.Lesson.Grade)
            {
                // Sessions with no words get no row, so Model.Detail can hold fewer items than
                // Grade.
                if (item.TotalWords > 0)
                {
                    WordReportListModel layoutModel = new WordReportListModel();

                    layoutModel.TotalWordsCount = item.TotalWords;
                    layoutModel.CurrectAnswars = item.CurrectAnswars;
                    layoutModel.WrongAnswars = item.WrongAnswars;
                    layoutModel.ForgotAnswars = item.ForgotAnswars;
                    // Each answer adds 5 percent of bar width, so 4 correct answers give
                    // "width:20%;".
                    layoutModel.CurrectAnswarsWidthBar = "width:" + (item.CurrectAnswars * 5) + "%;";
                    layoutModel.WrongAnswarsWidthBar = "width:" + (item.WrongAnswars * 5) + "%;";
                    layoutModel.ForgotAnswarsWidthBar = "width:" + (item.ForgotAnswars * 5) + "%;";
                    layoutModel.PersianDate = item.PersianDate;
                    layoutModel.EnglishDate = item.EnglishDate;
                    // The largest count takes the long column, and ties favour CurrectAnswars,
                    // then ForgotAnswars, then WrongAnswars. With Currect 3, Forgot 5 and Wrong 5,
                    // this test fails and the next one passes. Because 3 < 5, WrongWords then goes
                    // to the medium column and CurrectWords to the small one.
                    if (layoutModel.CurrectAnswars >= layoutModel.ForgotAnswars &&
                        layoutModel.CurrectAnswars >= layoutModel.WrongAnswars)
                    {
                        layoutModel.LongColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "یاد گرفتی" : "You've Learned";
                        foreach (var words in item.CurrectWords)
                        {
                            layoutModel.LongColumnList.Add(words);
                        }

                        // Of the two remaining counts, the larger goes to the medium column, and a
                        // tie places ForgottenWords there.
                        if (layoutModel.ForgotAnswars >= layoutModel.WrongAnswars)
                        {
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "نیاز به یادآوری" : "Need to remind";
                            foreach (var words in item.ForgottenWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "فراموش کردی" : "You've Forgotten";
                            foreach (var words in item.WrongWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                        }
                        else
                        {
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "نیاز به یادآوری" : "Need to remind";
                            foreach (var words in item.ForgottenWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "فراموش کردی" : "You've Forgotten";
                            foreach (var words in item.WrongWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                        }
                    }
                    else if (layoutModel.ForgotAnswars >= layoutModel.CurrectAnswars &&
                            layoutModel.ForgotAnswars >= layoutModel.WrongAnswars)
                    {
                        layoutModel.LongColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "نیاز به یادآوری" : "Need to remind";
                        foreach (var words in item.ForgottenWords)
                        {
                            layoutModel.LongColumnList.Add(words);
                        }

                        // A tie between the remaining counts puts CurrectWords in the medium
                        // column.
                        if (layoutModel.CurrectAnswars >= layoutModel.WrongAnswars)
                        {
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "یاد گرفتی" : "You've Learned";
                            foreach (var words in item.CurrectWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "فراموش کردی" : "You've Forgotten";
                            foreach (var words in item.WrongWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                        }
                        else
                        {
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "یاد گرفتی" : "You've Learned";
                            foreach (var words in item.CurrectWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "فراموش کردی" : "You've Forgotten";
                            foreach (var words in item.WrongWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                        }

                    }
                    else
                    {
                        // Both earlier tests failed, so WrongAnswars is strictly the largest count
                        // here.
                        layoutModel.LongColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "فراموش کردی" : "You've Forgotten";
                        foreach (var words in item.WrongWords)
                        {
                            layoutModel.LongColumnList.Add(words);
                        }

                        // A tie again favours CurrectWords over ForgottenWords for the medium
                        // column.
                        if (layoutModel.CurrectAnswars >= layoutModel.ForgotAnswars)
                        {
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "یاد گرفتی" : "You've Learned";
                            foreach (var words in item.CurrectWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "نیاز به یادآوری" : "Need to remind";
                            foreach (var words in item.ForgottenWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                        }
                        else
                        {
                            layoutModel.SmallColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "یاد گرفتی" : "You've Learned";
                            foreach (var words in item.CurrectWords)
                            {
                                layoutModel.SmallColumn.Add(words);
                            }
                            layoutModel.MediumColumnTitle = Z.RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "نیاز به یادآوری" : "Need to remind";
                            foreach (var words in item.ForgottenWords)
                            {
                                layoutModel.MediumColumn.Add(words);
                            }
                        }
                    }

                    // A row is appended only after all three of its columns are filled, on the
                    // renderer's thread, so that no render is enumerating Detail meanwhile.
                    await InvokeAsync(() => Model.Detail.Add(layoutModel));
                }
            }

            // StateHasChanged must run on the renderer's dispatcher, so InvokeAsync carries the
            // call over from this thread. Without it, the loaded rows would not show until some
            // other re-render.
            await InvokeAsync(StateHasChanged);

        });
        // PreperData returns at once, before any lesson data has been loaded.
        thread.Start();
    }
}
