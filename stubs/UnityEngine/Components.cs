// Stand-in for Unity's audio, particle, sprite and 2D physics components. Nothing is heard or
// drawn and no physics runs: they keep the state the scripts set and read.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>For the host: the clip of the latest PlayOneShot.</summary>
        public AudioClip lastOneShot { get; private set; }

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
        public int sortingOrder { get; set; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1;
    }
}
