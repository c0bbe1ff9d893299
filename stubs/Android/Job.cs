// Stand-in of Android.App.Job: the job scheduler creates the scheduled JobService and runs its
// OnStartJob at once and then every period, until CancelAll, and prints whether the job says it is done.
using Android.Content;

namespace Android.App.Job
{
    public class JobParameters
    {
        public int JobId { get; internal set; }
    }

    public abstract class JobService : ContextWrapper
    {
        public abstract bool OnStartJob(JobParameters @params);
        public abstract bool OnStopJob(JobParameters @params);
    }

    public class JobInfo
    {
        public int Id { get; private set; }
        public ComponentName Service { get; private set; }
        public long IntervalMillis { get; private set; }

        public class Builder
        {
            private readonly JobInfo info = new JobInfo();
            public Builder(int jobId, ComponentName jobService) { info.Id = jobId; info.Service = jobService; }
            public Builder SetRequiresCharging(bool requiresCharging) => this;
            public Builder SetPersisted(bool isPersisted) => this;
            public Builder SetPeriodic(long intervalMillis) { info.IntervalMillis = intervalMillis; return this; }
            public JobInfo Build() => info;
        }
    }

    public class JobScheduler
    {
        public const int ResultSuccess = 1;
        private static readonly Dictionary<int, Timer> Jobs = new();

        public int Schedule(JobInfo job)
        {
            var service = (JobService)Activator.CreateInstance(job.Service.Class.Type);
            var parameters = new JobParameters { JobId = job.Id };
            lock (Jobs)
            {
                if (Jobs.Remove(job.Id, out var old)) old.Dispose();
                Device.Print("job", $"{job.Service.ClassName} scheduled every {job.IntervalMillis} ms");
                Jobs[job.Id] = new Timer(_ =>
                {
                    Device.Print("job", $"{job.Service.ClassName} started");
                    // true: the work goes on elsewhere, and the job holds its wake lock until JobFinished
                    Device.Print("job", service.OnStartJob(parameters) ? $"{job.Service.ClassName} runs on, holding its wake lock" : $"{job.Service.ClassName} finished");
                }, null, 0, job.IntervalMillis);
            }
            return ResultSuccess;
        }

        public void CancelAll()
        {
            lock (Jobs)
            {
                foreach (var timer in Jobs.Values) timer.Dispose();
                if (Jobs.Count > 0) Device.Print("job", "all jobs cancelled");
                Jobs.Clear();
            }
        }
    }
}
