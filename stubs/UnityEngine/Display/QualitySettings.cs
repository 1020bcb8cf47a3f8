// Stand-in for UnityEngine.QualitySettings: keeps the V-sync setting.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int vSync = 1;

        // 0 (off) to 4 vertical blanks per frame.
        public static int vSyncCount
        {
            get { return vSync; }
            set { vSync = value < 0 ? 0 : value > 4 ? 4 : value; }
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void ResetOnBoot()
        {
            vSync = 1;
        }
    }
}
