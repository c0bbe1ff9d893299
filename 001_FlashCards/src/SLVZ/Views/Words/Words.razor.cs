/*
 * Runs a flash-card session for one lesson, showing one word at a time and recording how the user
 * answered each card. JavaScript touch handlers reach the page through the static instance W and
 * call PositiveAnswar or NegativeAnswar. These update the grade, build a record for the current
 * word and then advance through SetModelToCurrentModel. Advancing and text-to-speech each run on a
 * new thread and push UI updates back through InvokeAsync. The IsSpeakerBusy and NextWord flags
 * coordinate the two, so an answer given while a word is being spoken cancels the speech first,
 * and the speech thread then shows the next card. At the end of the list, first-time runs mark the
 * lesson and start over, while graded runs save the grade, weekly and reminder records and route
 * home.
 */
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Views.Shared;
using FlashCards.SLVZ.Z;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using NorraBex;
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace FlashCards.SLVZ.Views.Words
{
    /// <summary>
    /// Component whose markup is built by hand in BuildRenderTree; all per-session state lives in
    /// Model.
    /// </summary>
    public class Words : ComponentBase
    {
        /// <summary>
        /// Set by every constructor call, so the static JSInvokable answer methods always act on
        /// the most recently created page.
        /// </summary>
        public static Words W;
        /// <summary>
        /// Word list, current index, grade, flags and CSS-state values shared by rendering, the
        /// answer handlers and both kinds of background thread.
        /// </summary>
        private WordsPage Model = new WordsPage();
        /// <summary>
        /// Token passed to every SpeakAsync call in a reading run; CancelSpeech cancels it, and
        /// ReadNote replaces it once it is cancelled, because a cancelled source cannot be reused.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Route value; OnInitialized turns it into Model.LessonNumber through ToString and
        /// int.Parse.
        /// </summary>
        [Parameter] public object LessonNumber { get; set; }

        [Inject] private IJSRuntime Js { get; set; }

        /// <summary>
        /// Inline SVG markup inserted raw with AddMarkupContent in the header and next to the main
        /// word.
        /// </summary>
        private const string BackIcon = "<svg viewBox=\"0 0 24 24\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M6 12H18M6 12L11 7M6 12L11 17\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        private const string HelpIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 256 256\"><path d=\"M129,1.4C58.2,0.8,0.8,58.2,1.4,129C2,196.5,59.2,253.7,126.8,254.3c70.7,0.6,128.1-56.8,127.5-127.5 C253.7,59.2,196.5,2,129,1.4z M143.3,198.7c0,2.8-1,5.3-3,7.3c-2,2-4.4,3-7.3,3h-10.3c-2.8,0-5.3-1-7.3-3c-2-2-3-4.4-3-7.3V190 c0.1-2.8,1.1-5.3,3.2-7.4c2-2.1,4.5-3.1,7.3-3.1h9.8c2.8,0,5.3,1,7.4,3.1c2.1,2,3.1,4.4,3.1,7.2V198.7z M143.5,57.5l-5,79.5 c-0.2,2.9-1.3,5.4-3.3,7.3s-4.3,2.9-7,2.9c-3,0-5.5-1-7.4-3.1c-1.9-2-3-4.4-3.1-7.2l-5-79.7c-0.2-2.8,0.8-5.2,2.9-7.2 c2.1-2,4.5-3.1,7.4-3.1h10.3c2.8,0,5.3,1.1,7.4,3.2C142.7,52.4,143.7,54.8,143.5,57.5z\"></path></svg>";

        private const string CheckIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 254.7 213.13\"><polygon fill=\"#40FF0B\" points=\"84.56 213.13 0 125.53 27.05 99.42 83.66 158.06 226.79 0 254.7 25.24 84.56 213.13\"></polygon></svg>";

        /// <summary>
        /// Returns the arrow SVG with the given colour spliced unescaped into its fill attribute,
        /// so callers pass literal hex colours only.
        /// </summary>
        private static string ArrowIcon(string color)
        {
            return "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 105.3 248.27\"><path fill=\"" + color + "\" d=\"M0,225.91a43.12,43.12,0,0,0,43.07-43.07v-140L19,66.88,3.18,51.06,54.24,0,105.3,51.06,89.5,66.88,65.43,42.8v140A65.5,65.5,0,0,1,0,248.27Z\"></path></svg>";
        }


        /// <summary>
        /// Takes over the static pointer W and the layout's back handler, so the hardware back
        /// action reaches this page's BackPressed.
        /// </summary>
        public Words()
        {
            W = this;
            cts = new CancellationTokenSource();
            RouteLayout.OnBackPressed = () => BackPressed();
        }

        /// <summary>
        /// Loads the lesson's words and the initial visibility, then shows the first card through
        /// SetModelToCurrentModel. That method increments Model.index before it reads a word, so
        /// the card shown is the one after the starting index.
        /// </summary>
        protected override void OnInitialized()
        {
            // The callback is a static hook, so the exit dialog's confirmation reaches only the
            // last page that registered it.
            ExitDialog.CallBack = () => ExitDialogCallBack();

            // int.Parse throws a FormatException if the route value is not numeric text.
            Model.LessonNumber = int.Parse(LessonNumber.ToString());
            // Empties the old list object before the reference is replaced with the list returned
            // by the service.
            Model.words.Clear();
            Model.words = Services.GetWords.GetList(Model.LessonNumber);
            Model.CardVisibility = WordsPage.VisibilityClass.Show;

            // When En-Lesson1.slvz is missing from app data, the translation paragraphs start
            // visible.
            if (!System.IO.File.Exists(System.IO.Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, "En-Lesson1.slvz")))
            {
                Model.TextsVisibility = WordsPage.VisibilityClass.Show;
            }

            // Graded runs set TotalWords here; first-time runs set it only when they reach the end
            // of the list in SetModelToCurrentModel.
            if (Model.IsFirstTime == false)
            {
                Model.Grade.TotalWords = Model.words.Count();
            }

            SetModelToCurrentModel();
        }

        /// <summary>
        /// Runs only after the first render. It opens the tutorial when the app data directory
        /// holds exactly one file.
        /// </summary>
        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                if (Directory.GetFiles(Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory)).Count() == 1)
                {
                    Tutorial.Dialog.Show();
                }
            }
        }

        /// <summary>
        /// Each element gets a fixed sequence number, which Blazor's diffing requires. The Percent
        /// branches and the forgot label use their own numbers (30–33, 59–62), so they stay
        /// distinct whether or not they are rendered.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "div-words-body");

            builder.OpenElement(2, "div");
            // Spacer whose height style comes from MainActivity, so the content sits below the
            // status bar.
            builder.AddAttribute(3, "style", "width:100%; position:relative; " + MainActivity.StatusBarHeightAsString);
            builder.CloseElement();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "width:100%; position:relative; " + MainActivity.BodyHeight);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "div-header " + Model.HeaderClass);

            builder.OpenElement(8, "div");
            // The on-screen back arrow goes through the same BackPressed logic as the hardware
            // back action.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, BackPressed));
            builder.AddMarkupContent(10, BackIcon);
            builder.CloseElement();

            builder.OpenElement(11, "h1");
            builder.AddContent(12, Model.PageTitle);
            builder.CloseElement();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Tutorial.Dialog.Show()));
            builder.AddMarkupContent(15, HelpIcon);
            builder.CloseElement();

            builder.OpenElement(16, "p");
            builder.AddContent(17, Model.WordCount);
            builder.CloseElement();

            builder.CloseElement();

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "div-body");

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "div-card");
            // The pointerdown time is stored in Model.PointerDown, and OnPointerUp measures the
            // press length from it to tell a long press from a tap.
            builder.AddAttribute(22, "onpointerdown", EventCallback.Factory.Create<PointerEventArgs>(this, OnPointerDown));
            builder.AddAttribute(23, "onpointerup", EventCallback.Factory.Create<PointerEventArgs>(this, () => OnPointerUp(Model.CurrentWord.ID)));
            // Touch events go straight to JavaScript functions. CardTouchEnd gets the current word
            // ID written into the attribute text at render time, so the attribute changes each
            // time the card changes.
            builder.AddAttribute(24, "ontouchstart", "CardTouchStart(event,this)");
            builder.AddAttribute(25, "ontouchmove", "CardTouchMove(event,this)");
            builder.AddAttribute(26, "ontouchend", "CardTouchEnd(this," + Model.CurrentWord.ID.ToString() + ")");

            builder.OpenElement(27, "h1");
            builder.AddAttribute(28, "class", "h1-main-word " + Model.MainWordReadingClassAsString);
            builder.AddContent(29, Model.CurrentWord.MainWord);
            // Percent picks the indicator shown after the word: above 95 a check; above 75 up to
            // 95 a green arrow; above 50 up to 75 an orange arrow; above 0 up to 50 a red arrow.
            // For example, 80 gives green, 60 orange, 30 red, and 0 or below shows nothing.
            if (Model.Percent > 0)
            {
                if (Model.Percent > 95)
                {
                    builder.AddMarkupContent(30, CheckIcon);
                }
                else if (Model.Percent > 75 && Model.Percent <= 95)
                {
                    builder.AddMarkupContent(31, ArrowIcon("#40FF0B"));
                }
                else if (Model.Percent > 50 && Model.Percent <= 75)
                {
                    builder.AddMarkupContent(32, ArrowIcon("#FFA800"));
                }
                else
                {
                    builder.AddMarkupContent(33, ArrowIcon("#ff0000"));
                }
            }
            builder.CloseElement();

            builder.OpenElement(34, "p");
            builder.AddAttribute(35, "style", "animation-delay:.2s;");
            // The three translation paragraphs share the TextsVisibility class and have animation
            // delays of .2s, .4s and .6s, so they appear one after another.
            builder.AddAttribute(36, "class", "p-translate " + Model.TextsVisibilityAsString);
            builder.AddContent(37, Model.CurrentWord.MainWordTranslated);
            builder.CloseElement();

            builder.AddMarkupContent(38, "<br>");

            builder.OpenElement(39, "h5");
            // The Reading state set by ReadNote changes this class, so the line being spoken
            // stands out.
            builder.AddAttribute(40, "class", "h5-word " + Model.ExplainReadingClassAsString);
            builder.AddContent(41, Model.CurrentWord.Explain);
            builder.CloseElement();

            builder.OpenElement(42, "p");
            builder.AddAttribute(43, "style", "animation-delay:.4s;");
            builder.AddAttribute(44, "class", "p-translate " + Model.TextsVisibilityAsString);
            builder.AddContent(45, Model.CurrentWord.ExplainTranslated);
            builder.CloseElement();

            builder.OpenElement(46, "h5");
            builder.AddAttribute(47, "class", "h5-word " + Model.ExampleReadingClassAsString);
            builder.AddAttribute(48, "style", "font-family:'e-medium';");
            builder.AddContent(49, Model.CurrentWord.Example);
            builder.CloseElement();

            builder.OpenElement(50, "p");
            builder.AddAttribute(51, "style", "animation-delay:.6s;");
            builder.AddAttribute(52, "class", "p-translate " + Model.TextsVisibilityAsString);
            builder.AddContent(53, Model.CurrentWord.ExampleTranslated);
            builder.CloseElement();

            builder.AddMarkupContent(54, "<br>");

            builder.CloseElement();

            // The knew label is always shown; the forgot label below is added only in graded runs.
            builder.OpenElement(55, "lable");
            builder.AddAttribute(56, "style", Model.FontFamily);
            builder.AddAttribute(57, "class", "lbl-knew");
            builder.AddContent(58, Model.KnewText);
            builder.CloseElement();

            if (!Model.IsFirstTime)
            {
                builder.OpenElement(59, "lable");
                builder.AddAttribute(60, "style", Model.FontFamily);
                builder.AddAttribute(61, "class", "lbl-forgot");
                builder.AddContent(62, Model.ForgotText);
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(63, "div");
            builder.AddAttribute(64, "style", "width:100%; position:relative; " + MainActivity.NavigationBarHeightAsString);
            builder.CloseElement();

            builder.CloseElement();

            // The dialogs are rendered after the page body; other methods open and close them
            // through their static Dialog members.
            builder.OpenComponent<FeedBackDialog>(65);
            builder.CloseComponent();

            builder.OpenComponent<Tutorial>(66);
            builder.CloseComponent();
        }

        /// <summary>
        /// Acts only when all three Hide calls return false. The &amp;&amp; short-circuits, so once
        /// one returns true the later dialogs are not called and nothing else happens.
        /// </summary>
        private void BackPressed()
        {
            if (!ExitDialog.Dialog.Hide() && !Tutorial.Dialog.Hide() && !FeedBackDialog.Dialog.Hide())
            {
                // Before the last card it asks for confirmation; on the last card it routes home
                // at once. With 10 words, indexes 0–8 show the prompt and index 9 goes home.
                if (Model.index < (Model.words.Count() - 1))
                {
                    // The prompt text is Persian or English, following the application language
                    // setting.
                    ExitDialog.Dialog.Show(RouteLayout.Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian ? "آیا مطمئن هستید برای خروج؟" : "Are you sure to exit?", "#main-main");
                }
                else
                {
                    RouteLayout.Router.RouteTo("home", Model.LessonNumber);
                }
            }
        }

        /// <summary>
        /// Called from JavaScript, and ignored while an advance is already waiting on speech. In
        /// graded runs an unrevealed translation counts as correct and a revealed one counts as
        /// forgotten and adds a reminder. First-time runs only advance.
        /// </summary>
        [JSInvokable]
        public static void PositiveAnswar()
        {
            if (W.Model.NextWord == false)
            {
                if (W.Model.IsFirstTime == false)
                {
                    if (W.Model.DoesUserSeeTheTranslate == false)
                    {
                        W.Model.Grade.CurrectAnswars++;
                        W.Model.Grade.CurrectWords.Add(W.Model.CurrentWord.MainWord);

                        // AIMODEL holds the record for this answer. SetModelToCurrentModel appends
                        // it through RecordService before the index moves.
                        W.Model.AIMODEL = new RecordModel.InputModel()
                        {
                            Lesson = (int)W.LessonNumber,
                            Status = true,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Word = W.Model.CurrentWord.MainWord,
                            WordType = RecordModel.RecordType.Type.Translation,
                        };
                    }
                    else
                    {
                        W.Model.Grade.ForgotAnswars++;
                        W.Model.Grade.ForgottenWords.Add(W.Model.CurrentWord.MainWord);

                        W.Model.AIMODEL = new RecordModel.InputModel()
                        {
                            Lesson = (int)W.LessonNumber,
                            Status = false,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Word = W.Model.CurrentWord.MainWord,
                            WordType = RecordModel.RecordType.Type.Translation
                        };

                        // Reminder entries pile up in Model.ReminderModels and are written
                        // together when a graded pass ends.
                        W.Model.ReminderModels.Add(new ReminderModel.Model()
                        {
                            Date = DateTime.Now,
                            Word = W.Model.CurrentWord.MainWord,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Lesson = (int)W.LessonNumber,
                        });
                    }
                }


                // While speech is running, the advance is deferred: NextWord is set and the speech
                // is cancelled, and the speech thread calls SetModelToCurrentModel when it sees
                // the flag. This keeps the card from changing in the middle of speech.
                if (W.Model.IsSpeakerBusy)
                {
                    W.Model.NextWord = true;
                    W.CancelSpeech();
                }
                else
                {
                    W.SetModelToCurrentModel();
                }

            }
        }

        /// <summary>
        /// Called from JavaScript. If the translation was not revealed, the answer counts as wrong;
        /// if it was revealed, it counts as forgotten. Both cases add a reminder.
        /// </summary>
        [JSInvokable]
        public static void NegativeAnswar()
        {
            if (W.Model.NextWord == false)
            {
                if (W.Model.IsFirstTime == false)
                {
                    if (W.Model.DoesUserSeeTheTranslate == false)
                    {
                        W.Model.Grade.WrongAnswars++;
                        W.Model.Grade.WrongWords.Add(W.Model.CurrentWord.MainWord);

                        W.Model.AIMODEL = new RecordModel.InputModel()
                        {
                            Lesson = (int)W.LessonNumber,
                            Status = false,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Word = W.Model.CurrentWord.MainWord,
                            WordType = RecordModel.RecordType.Type.Translation,
                        };

                        W.Model.ReminderModels.Add(new ReminderModel.Model()
                        {
                            Date = DateTime.Now,
                            Word = W.Model.CurrentWord.MainWord,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Lesson = (int)W.LessonNumber,
                        });
                    }
                    else
                    {
                        // Once the translation has been revealed, the card counts as forgotten
                        // whichever way the user answers.
                        W.Model.Grade.ForgotAnswars++;
                        W.Model.Grade.ForgottenWords.Add(W.Model.CurrentWord.MainWord);

                        W.Model.AIMODEL = new RecordModel.InputModel()
                        {
                            Lesson = (int)W.LessonNumber,
                            Status = false,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Word = W.Model.CurrentWord.MainWord,
                            WordType = RecordModel.RecordType.Type.Translation
                        };

                        W.Model.ReminderModels.Add(new ReminderModel.Model()
                        {
                            Date = DateTime.Now,
                            Word = W.Model.CurrentWord.MainWord,
                            Translate = W.Model.CurrentWord.MainWordTranslated,
                            Lesson = (int)W.LessonNumber,
                        });
                    }


                    // Same deferral as in PositiveAnswar: either advance now or let the speech
                    // thread advance after cancellation.
                    if (W.Model.IsSpeakerBusy)
                    {
                        W.Model.NextWord = true;
                        W.CancelSpeech();
                    }
                    else
                    {
                        W.SetModelToCurrentModel();
                    }
                }

            }
        }

        /// <summary>
        /// Stops any running speech before leaving, then routes home with the lesson number. The
        /// end of a graded pass also calls it.
        /// </summary>
        private void ExitDialogCallBack()
        {
            if (Model.IsSpeakerBusy)
            {
                CancelSpeech();
            }

            RouteLayout.Router.RouteTo("home", Model.LessonNumber);
        }

        /// <summary>
        /// Does the work on a new thread and marshals each render through InvokeAsync. In order it
        /// handles the end of the list, appends the pending record, increments the index, hides
        /// translations, and shows the new word.
        /// </summary>
        private void SetModelToCurrentModel()
        {
            System.Threading.Thread thread = new System.Threading.Thread(async () =>
            {
                // The end check runs before the increment, so it fires when the card being left is
                // the last one. The index is then set to -1 and the increment below makes it 0, so
                // the list wraps. With 5 words, index 4 becomes -1 and then 0.
                if (Model.index == Model.words.Count - 1)
                {
                    if (Model.IsFirstTime)
                    {
                        // LessonNumber is unboxed directly here, and a value of 2 opens the
                        // feedback dialog after a first-time pass.
                        if ((int)LessonNumber == 2)
                        {
                            await InvokeAsync(() => FeedBackDialog.Dialog.Show());
                        }
                    }

                    Model.index = -1;
                    if (Model.IsFirstTime)
                    {
                        // Stores the lesson through LessonService with the false flag and sets
                        // TotalWords, which OnInitialized skips for first-time runs.
                        Services.LessonService.SetData(new LessonListItem() { LessonNumber = Model.LessonNumber }, false);
                        Model.Grade.TotalWords = Model.words.Count();
                    }
                    else
                    {
                        // A graded pass stamps the grade with two date strings. Each one joins the
                        // day name, year/month/day from FentefenDate and the local time in 24-hour
                        // HH:mm.
                        Model.Grade.GradeType = GradeItem.Type.Word;
                        var DateModel = FentefenDate.GetDateNow(FentefenDate.DateType.IR, FentefenDate.Language.Pr);
                        Model.Grade.PersianDate = DateModel.DayName + " " + (int.Parse(DateModel.Year) - 1180) + "/" + DateModel.Month + "/" + DateModel.Day + " " + DateTime.Now.ToString("HH:mm");
                        DateModel = FentefenDate.GetDateNow(FentefenDate.DateType.AD, FentefenDate.Language.En);
                        Model.Grade.EnglishDate = DateModel.DayName + " " + DateModel.Year + "/" + DateModel.Month + "/" + DateModel.Day + " " + DateTime.Now.ToString("HH:mm");

                        Services.LessonService.SetData(Services.LessonService.GetData(Model.LessonNumber), true, Model.Grade);

                        // The weekly and reminder appends each sit in an empty catch, so a failure
                        // in either one does not stop the route home below.
                        try
                        {
                            Services.WeeklyService.AppendRecord(new WeeklyModel.InputModel()
                            {
                                Date = DateTime.Now,
                                DayName = DateTime.Now.DayOfWeek.ToString(),
                                DayType = WeeklyModel.DayVisitType.Type.DoALesson
                            });
                        }
                        catch
                        {

                        }

                        try
                        {
                            Services.ReminderService.AppendRecord(Model.ReminderModels);
                        }
                        catch
                        {

                        }

                        // The thread keeps running after this call, so the last record is still
                        // appended and the index still moves to 0 below.
                        ExitDialogCallBack();
                    }
                }

                // Writes the record built by the last answer; first-time runs build none.
                if (Model.IsFirstTime == false)
                {
                    Services.RecordService.AppendRecord(Model.AIMODEL);
                }


                Model.index++;
                // Resets the reveal flag so the next card starts out unrevealed for grading.
                Model.DoesUserSeeTheTranslate = false;
                if (Model.IsFirstTime == false)
                {
                    // In graded runs the translations are hidden and rendered first, and then the
                    // thread sleeps 100 ms. This way the hidden state shows before the new word's
                    // text. The sleep blocks only this background thread.
                    if (Model.TextsVisibility == WordsPage.VisibilityClass.Show)
                    {
                        Model.TextsVisibility = WordsPage.VisibilityClass.Hide;
                        await InvokeAsync(StateHasChanged);
                        System.Threading.Thread.Sleep(100);
                    }
                }
                Model.CurrentWord = Model.words[Model.index];

                await InvokeAsync(StateHasChanged);
            });

            thread.Start();
        }

        /// <summary>
        /// A press longer than 1500 ms toggles the translations in graded runs, and a shorter press
        /// starts reading if speech is idle. A release 2000 ms after press toggles; a release at
        /// 300 ms reads. Revealing sets DoesUserSeeTheTranslate, and hiding again does not clear
        /// it, so the card still counts as revealed until the next card.
        /// </summary>
        private void OnPointerUp(int id)
        {
            if (((DateTime.UtcNow.Ticks - Model.PointerDown.Ticks) / TimeSpan.TicksPerMillisecond) > 1500)
            {
                if (!Model.IsFirstTime)
                {
                    if (Model.TextsVisibility == WordsPage.VisibilityClass.Hide)
                    {
                        Model.TextsVisibility = WordsPage.VisibilityClass.Show;
                        Model.DoesUserSeeTheTranslate = true;
                    }
                    else
                    {
                        Model.TextsVisibility = WordsPage.VisibilityClass.Hide;
                    }

                    StateHasChanged();
                }
            }
            else
            {
                if (Model.IsSpeakerBusy == false)
                {
                    ReadNote();
                }
            }
        }

        /// <summary>
        /// UTC time is stored so the press length in OnPointerUp is not affected by local clock
        /// changes.
        /// </summary>
        private void OnPointerDown()
        {
            Model.PointerDown = DateTime.UtcNow;
        }

        /// <summary>
        /// Speaks the main word, the explanation and the example in that order, marking each one as
        /// Reading while it plays. After each step it checks NextWord, and if an answer arrived it
        /// clears the highlights and flags and advances. Whether cancellation makes SpeakAsync
        /// return or throw, control reaches a NextWord check that advances the card.
        /// </summary>
        private void ReadNote()
        {
            // A new source is created only when there is none or the old one was cancelled; an
            // unused source is kept for the next run.
            if (cts == null || cts.IsCancellationRequested)
            {
                cts?.Dispose();
                cts = new CancellationTokenSource();
            }

            System.Threading.Thread thread = new System.Threading.Thread(async () =>
            {
                // Set on the background thread; the answer handlers read it to choose between
                // deferring and advancing at once.
                Model.IsSpeakerBusy = true;

                try
                {
                    Model.MainWordReadingClass = WordsPage.ReadingClass.Reading;
                    await InvokeAsync(StateHasChanged);
                    await Microsoft.Maui.Media.TextToSpeech.SpeakAsync(Model.CurrentWord.MainWord, cancelToken: cts.Token);

                    if (Model.NextWord == false)
                    {
                        Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExplainReadingClass = WordsPage.ReadingClass.Reading;
                        await InvokeAsync(StateHasChanged);
                        await Microsoft.Maui.Media.TextToSpeech.SpeakAsync(Model.CurrentWord.Explain, cancelToken: cts.Token);
                    }
                    else
                    {
                        Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExplainReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExampleReadingClass = WordsPage.ReadingClass.Idle;
                        await InvokeAsync(StateHasChanged);
                        Model.IsSpeakerBusy = false;
                        Model.NextWord = false;
                        // SetModelToCurrentModel is run through InvokeAsync, and it starts its own
                        // thread for the actual advance.
                        await InvokeAsync(SetModelToCurrentModel);
                        return;
                    }

                    if (Model.NextWord == false)
                    {
                        Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExplainReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExampleReadingClass = WordsPage.ReadingClass.Reading;
                        await InvokeAsync(StateHasChanged);
                        await Microsoft.Maui.Media.TextToSpeech.SpeakAsync(Model.CurrentWord.Example, cancelToken: cts.Token);
                    }
                    else
                    {
                        Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExplainReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExampleReadingClass = WordsPage.ReadingClass.Idle;
                        await InvokeAsync(StateHasChanged);
                        Model.IsSpeakerBusy = false;
                        Model.NextWord = false;
                        await InvokeAsync(SetModelToCurrentModel);
                        return;
                    }

                    // Handles an answer that came in while the example was being spoken.
                    if (Model.NextWord)
                    {
                        Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExplainReadingClass = WordsPage.ReadingClass.Idle;
                        Model.ExampleReadingClass = WordsPage.ReadingClass.Idle;
                        await InvokeAsync(StateHasChanged);
                        Model.IsSpeakerBusy = false;
                        Model.NextWord = false;
                        await InvokeAsync(SetModelToCurrentModel);
                        return;
                    }
                }
                catch
                {
                }

                // Reached when the three steps finish or after an exception. It clears every
                // highlight and still advances if an answer is waiting.
                Model.IsSpeakerBusy = false;
                Model.MainWordReadingClass = WordsPage.ReadingClass.Idle;
                Model.ExplainReadingClass = WordsPage.ReadingClass.Idle;
                Model.ExampleReadingClass = WordsPage.ReadingClass.Idle;
                await InvokeAsync(StateHasChanged);
                if (Model.NextWord)
                {
                    Model.NextWord = false;
                    await InvokeAsync(SetModelToCurrentModel);
                }

            });
            thread.Start();
        }

        /// <summary>
        /// The ?? true treats a missing source as already cancelled, so there is nothing to cancel.
        /// Otherwise the token is cancelled once, and ReadNote makes a new source the next time it
        /// runs.
        /// </summary>
        public void CancelSpeech()
        {
            if (cts?.IsCancellationRequested ?? true)
                return;

            cts.Cancel();
        }
    }

}
