// Stand-in for DG.Tweening.TweenExtensions: controls a tween after it is made (Kill, Play).
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        // Stops the tween for good; with complete, it first jumps to its end (firing what it passes).
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null)
            {
                t.KillNow(complete);
            }
        }

        // Tweens play as soon as they are made, so this only hands the tween back.
        public static T Play<T>(this T t) where T : Tween
        {
            return t;
        }
    }
}
