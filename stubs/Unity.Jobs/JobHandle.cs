// Stand-in for Unity.Jobs.JobHandle: the handle of a scheduled job; jobs run when scheduled, so it is always complete.
namespace Unity.Jobs
{
    public struct JobHandle
    {
        public void Complete()
        {
        }
    }
}
