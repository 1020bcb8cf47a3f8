// Stand-in for Unity.Jobs.IJob with its Schedule/Run extensions: Execute runs at once on the calling thread.
namespace Unity.Jobs
{
    public interface IJob
    {
        void Execute();
    }

    public static class IJobExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, JobHandle dependsOn = default(JobHandle)) where T : struct, IJob
        {
            dependsOn.Complete();
            jobData.Execute();
            return default(JobHandle);
        }

        public static void Run<T>(this T jobData) where T : struct, IJob
        {
            jobData.Execute();
        }
    }
}
