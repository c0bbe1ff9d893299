/*
 * Runs as an Android scheduled job that can send up to two local notifications per run: a
 * come-back nudge when the user has been away, and a reminder listing words that are due. Both
 * parts read the interface language from a newly constructed ApplicationSetting. Each part sits in
 * its own try block, so an exception in the first does not stop the second and no exception
 * reaches the job system. The away nudge is throttled through Missing records kept by
 * NotificationService; the word reminder has no throttle in this method.
 */
using Android.App;
using Android.App.Job;
using Android.Content;
using FlashCards.SLVZ.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FlashCards.SLVZ.Services
{
	/// <summary>
	/// Android only binds a job service that is protected by this permission, which lets the system
	/// scheduler start it.
	/// </summary>
	[Service(Permission = "android.permission.BIND_JOB_SERVICE")]
    public class AIJob : JobService
    {
        public override bool OnStartJob(JobParameters? @params)
        {
            ApplicationSetting model = new ApplicationSetting();

            try
            {
                WeeklyModel.InputModel _Last = WeeklyService.LastSeen();

                if (_Last != null)
                {
                    DateTime now = DateTime.Now;

                    // TimeSpan.Days counts whole days only, so an absence of 3 days 23 hours gives
                    // 3 and sends nothing, while 4 days passes.
                    if ((now - _Last.Date).Days > 3)
                    {
                        List<NotificationLogModel> records = new NotificationService().GetRecords(NotificationLogModel.Type.Missing);
                        // The newest Missing entry is taken to be the final list item; with none
                        // logged yet, the nudge is sent at once in the else branch.
                        NotificationLogModel last = records.Count > 0 ? records[records.Count - 1] : null;

                        if (last != null)
                        {
                            // Example of the throttle: last seen 4 days ago with the last nudge 6
                            // days ago sends again, but a nudge 2 days ago is skipped.
                            if ((now - last.Date).Days > 5)
                            {
                                string Title = "";
                                string Message = "";
                                if (model.ApplicationLanguage == ApplicationSetting.Language.Persian)
                                {
                                    Title = "سلام دوست خوبم";
                                    Message = "چند روزیه که نیستی\nحالت خوبه؟\nنمیخوای بیای چندتا لغت جدید یاد بگیری😁؟";
                                }
                                else
                                {
                                    Title = "Hello my gorgeous friend";
                                    Message = "It has been a while\nAre you ok?\nDon't you want to come and learn some new words😁?";
                                }

                                Services.PushNotification.Push(Title, Message);
                                // The entry logged here carries the same timestamp, and the next
                                // run's 5-day check compares against it.
                                new NotificationService().AppendRecord(new NotificationLogModel { Date = now, NtifiType = NotificationLogModel.Type.Missing });
                            }
                        }
                        else
                        {
                            string Title = "";
                            string Message = "";
                            if (model.ApplicationLanguage == ApplicationSetting.Language.Persian)
                            {
                                Title = "سلام دوست خوبم";
                                Message = "چند روزیه که نیستی\nحالت خوبه؟\nنمیخوای بیای چندتا لغت جدید یاد بگیری😁؟";
                            }
                            else
                            {
                                Title = "Hello my gorgeous friend";
                                Message = "It has been a while\nAre you ok?\nDon't you want to come and learn some new words😁?";
                            }

                            Services.PushNotification.Push(Title, Message);
                            new NotificationService().AppendRecord(new NotificationLogModel { Date = now, NtifiType = NotificationLogModel.Type.Missing });
                        }
                    }


                }

            }
            catch
            {

            }

            try
            {
                List<Models.ReminderModel.Model> _reminders = ReminderService.GetDataToRemind();


                if (_reminders.Count() > 0)
                {
                    string Message = "";

                    foreach (Models.ReminderModel.Model item in _reminders)
                    {
                        // Each word gets its own line with a leading newline, so the body starts
                        // with a line break.
                        Message += $"\n📌\t{item.Word} = {item.Translate}";
                    }

                    // The singular title is used for exactly one word; for Persian users the
                    // branch below replaces it.
                    string Title = _reminders.Count() > 1 ? "These few words need to be reminded" : "This word need to be reminded";

                    if (model.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    {
                        Title = _reminders.Count() > 1 ? "این چندتا لغت نیاز به یاداوری داشتن" : "این لغت نیاز به یاداوری داشت";
                    }

                    PushNotification.Push(Title, "Reminder", Message);
                }
            }
            catch
            {

            }



            // Returning false tells Android the work finished synchronously inside this call.
            return false;
        }

        public override bool OnStopJob(JobParameters? @params)
        {
            // Returning true asks the scheduler to reschedule the job if it is stopped early.
            return true;
        }
    }
}
