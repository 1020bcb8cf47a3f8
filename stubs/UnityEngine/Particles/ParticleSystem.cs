// Stand-in for UnityEngine.ParticleSystem and its module views: keeps whether it plays, the module values set on it and a count of emitted particles; nothing is simulated.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            [SerializeField]
            private float constantMaxValue;

            public MinMaxCurve(float constant)
            {
                constantMaxValue = constant;
            }

            public float constantMax
            {
                get { return constantMaxValue; }
                set { constantMaxValue = value; }
            }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
            }
        }

        public struct MinMaxGradient
        {
            [SerializeField]
            private Color colorValue;

            [SerializeField]
            private Color colorMinValue;

            public MinMaxGradient(Color color)
            {
                colorValue = color;
                colorMinValue = default(Color);
            }

            public Color colorMin
            {
                get { return colorMinValue; }
                set { colorMinValue = value; }
            }

            public Color color
            {
                get { return colorValue; }
                set { colorValue = value; }
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }

        public struct EmitParams
        {
            private Vector3 velocityValue;

            public Vector3 velocity
            {
                get { return velocityValue; }
                set { velocityValue = value; }
            }
        }

        // Module views write through to the particle system, as Unity's do.
        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public MinMaxGradient startColor
            {
                get { return system.startColor; }
                set { system.startColor = value; }
            }

            public float simulationSpeed
            {
                get { return system.simulationSpeed; }
                set { system.simulationSpeed = value; }
            }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public MinMaxCurve rateOverTime
            {
                get { return system.rateOverTime; }
                set { system.rateOverTime = value; }
            }
        }

        public struct ShapeModule
        {
            private readonly ParticleSystem system;

            internal ShapeModule(ParticleSystem system)
            {
                this.system = system;
            }

            public float radius
            {
                get { return system.shapeRadius; }
                set { system.shapeRadius = value; }
            }

            public Vector3 rotation
            {
                get { return system.shapeRotation; }
                set { system.shapeRotation = value; }
            }
        }

        private MinMaxGradient startColor = new MinMaxGradient(Color.white);
        private float simulationSpeed = 1f;
        private MinMaxCurve rateOverTime = new MinMaxCurve(10f);
        private float shapeRadius = 1f;
        private Vector3 shapeRotation;
        /// <summary>
        /// Starts false, so a system plays only after Play in this stub; in Unity a system with
        /// Play On Awake, which is on by default, starts playing when its object becomes active.
        /// </summary>
        private bool playing;
        private bool paused;
        private int count;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public EmissionModule emission
        {
            get { return new EmissionModule(this); }
        }

        public ShapeModule shape
        {
            get { return new ShapeModule(this); }
        }

        public bool isPlaying
        {
            // Stays true until Pause or Stop in this stub; in Unity a non-looping system stops
            // playing by itself once its duration has passed and its particles have died.
            get { return playing && !paused; }
        }

        // Particles emitted since the last Clear; they never die, as nothing is simulated.
        public int particleCount
        {
            get { return count; }
        }

        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem system in Systems(withChildren))
            {
                if (system.gameObject.activeInHierarchy)
                {
                    system.playing = true;
                    system.paused = false;
                }
            }
        }

        public void Pause(bool withChildren = true)
        {
            foreach (ParticleSystem system in Systems(withChildren))
            {
                if (system.playing)
                {
                    system.playing = false;
                    system.paused = true;
                }
            }
        }

        public void Stop(bool withChildren = true)
        {
            foreach (ParticleSystem system in Systems(withChildren))
            {
                system.playing = false;
                system.paused = false;
            }
        }

        public void Clear(bool withChildren = true)
        {
            foreach (ParticleSystem system in Systems(withChildren))
            {
                system.count = 0;
            }
        }

        public void Emit(int count)
        {
            if (count > 0)
            {
                // The count has no upper limit here, whereas Unity keeps at most main.maxParticles
                // (1000 by default) particles alive, and particles also die as their lifetimes
                // end.
                this.count += count;
            }
        }

        public void Emit(EmitParams emitParams, int count)
        {
            // The emit parameters, such as velocity, are ignored in this stub, whereas Unity
            // applies them to the particles it emits.
            Emit(count);
        }

        private ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }
    }
}
