// Stand-in for the engine parts the game takes from its objects (renderers, collider, audio,
// particles, animator, camera, UI scroll view). Nothing is drawn or heard: each keeps the state
// the scripts read and the Player shows.
using System;

namespace UnityEngine
{
    /// <summary>A named blank placeholder: no art is loaded.</summary>
    public sealed class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        /// <summary>The transform's position, sized by its scale.</summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public sealed class BoxCollider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds played since the last Play; paused time does not count.</summary>
        public float time { get; internal set; }

        public void Play() { isPlaying = true; time = 0f; }
        public void Stop() { isPlaying = false; time = 0f; }
        public void Pause() => isPlaying = false;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// Plays one clip of clipLength seconds while enabled on an active object; each time the clip
    /// reaches its end it sends clipEvent to its object, as an animation event does. The Player
    /// sets both.
    /// </summary>
    public sealed class Animator : Behaviour
    {
        public float clipLength = 1f;
        public string clipEvent;
        public float time { get; internal set; }
    }

    /// <summary>The main camera maps screen points to world points one to one.</summary>
    public sealed class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}

namespace UnityEngine.UI
{
    public sealed class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition { get; set; }
        public float verticalNormalizedPosition { get; set; }
    }
}
