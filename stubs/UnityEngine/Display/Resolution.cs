// Stand-in for UnityEngine.Resolution: a display mode (size and refresh rate).
namespace UnityEngine
{
    public struct Resolution
    {
        /// <summary>
        /// Unlike Unity's refreshRate, hidden except in ToString.
        /// </summary>
        private readonly int hertz;

        internal Resolution(int width, int height, int hertz)
        {
            this.width = width;
            this.height = height;
            this.hertz = hertz;
        }

        public int width { get; set; }

        public int height { get; set; }

        public override string ToString()
        {
            return width + " x " + height + " @ " + hertz + "Hz";
        }
    }
}
