// Stand-in for UnityEngine.Cursor: keeps the visibility, lock state and cursor image it is given (nothing is shown).
namespace UnityEngine
{
    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public static class Cursor
    {
        private static bool s_Visible = true;
        private static CursorLockMode s_LockState;
        private static Texture2D s_Texture;

        public static bool visible
        {
            get { return s_Visible; }
            set { s_Visible = value; }
        }

        public static CursorLockMode lockState
        {
            get { return s_LockState; }
            set { s_LockState = value; }
        }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            s_Texture = texture;
        }

        // ---- stand-in only: what SetCursor was last given (null texture: the system arrow) ----

        public static Texture2D StandInTexture
        {
            get { return s_Texture; }
        }

        internal static void ResetState()
        {
            s_Visible = true;
            s_LockState = CursorLockMode.None;
            s_Texture = null;
        }
    }
}
