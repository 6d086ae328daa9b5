// Stand-in for UnityEngine's AudioSource and AudioListener: no sound is made; a played clip is printed.
namespace UnityEngine
{
    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public void Play()
        {
            if (clip != null) Debug.Log("[audio] play " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
