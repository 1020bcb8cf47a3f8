// Stand-in for UnityEngine.Playables.PlayableDirector, PlayableGraph, Playable and PlayState: plays an asset's time line, its time advancing with Time; nothing is animated.
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused = 0,
        Playing = 1
    }

    public struct Playable
    {
        private readonly PlayableGraph graph;

        internal Playable(PlayableGraph graph)
        {
            this.graph = graph;
        }

        // The root playable's speed scales how fast the director's time advances.
        public void SetSpeed(double value)
        {
            if (!graph.IsValid())
            {
                throw new InvalidOperationException("This playable is not valid: its graph was destroyed or never built.");
            }
            graph.director.graphSpeed = value;
        }
    }

    public struct PlayableGraph
    {
        internal readonly PlayableDirector director;
        private readonly int id;

        internal PlayableGraph(PlayableDirector director, int id)
        {
            this.director = director;
            this.id = id;
        }

        public bool IsValid()
        {
            return id != 0 && director && director.graphId == id;
        }

        public Playable GetRootPlayable(int index)
        {
            return new Playable(index == 0 ? this : default(PlayableGraph));
        }
    }

    public class PlayableDirector : Behaviour
    {
        private static readonly List<PlayableDirector> directors = new List<PlayableDirector>();
        private static int lastGraphId;

        private PlayableAsset asset;
        private double timeValue;
        private PlayState playState = PlayState.Paused;
        internal int graphId;
        internal double graphSpeed = 1.0;

        static PlayableDirector()
        {
            UnityStandIn.Engine.EarlyUpdate += AdvanceAll;
        }

        public PlayableDirector()
        {
            directors.Add(this);
        }

        public event Action<PlayableDirector> played;

        public event Action<PlayableDirector> stopped;

        // Changing the asset drops the graph built for the old one; the next Play starts at 0.
        public PlayableAsset playableAsset
        {
            get { return asset; }
            set
            {
                if (ReferenceEquals(asset, value))
                {
                    return;
                }
                asset = value;
                graphId = 0;
                playState = PlayState.Paused;
                timeValue = 0.0;
            }
        }

        public double time
        {
            get { return timeValue; }
            set { timeValue = value; }
        }

        public double duration
        {
            get { return asset ? asset.duration : 0.0; }
        }

        public PlayState state
        {
            get { return playState; }
        }

        // Valid from Play until Stop (or until the asset changes).
        public PlayableGraph playableGraph
        {
            get { return new PlayableGraph(this, graphId); }
        }

        public void Play()
        {
            if (!asset)
            {
                return;
            }
            if (graphId == 0)
            {
                graphId = ++lastGraphId;
                graphSpeed = 1.0;
            }
            if (playState == PlayState.Playing)
            {
                return;
            }
            playState = PlayState.Playing;
            Action<PlayableDirector> handler = played;
            if (handler != null)
            {
                handler(this);
            }
        }

        public void Pause()
        {
            if (graphId != 0)
            {
                playState = PlayState.Paused;
            }
        }

        // Destroys the graph and goes back to time 0.
        public void Stop()
        {
            if (graphId == 0)
            {
                return;
            }
            graphId = 0;
            playState = PlayState.Paused;
            timeValue = 0.0;
            Action<PlayableDirector> handler = stopped;
            if (handler != null)
            {
                handler(this);
            }
        }

        private static void AdvanceAll()
        {
            directors.RemoveAll(d => d.isDestroyed);
            float deltaTime = Time.deltaTime;
            foreach (PlayableDirector director in directors.ToArray())
            {
                try
                {
                    director.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogException(e, director);
                }
            }
        }

        // Game time times the root playable's speed; at the end the time holds at the duration.
        private void Advance(float deltaTime)
        {
            if (playState != PlayState.Playing || !isActiveAndEnabled)
            {
                return;
            }
            timeValue += deltaTime * graphSpeed;
            double end = duration;
            if (timeValue >= end)
            {
                timeValue = end;
            }
            if (timeValue < 0.0)
            {
                timeValue = 0.0;
            }
        }
    }
}
