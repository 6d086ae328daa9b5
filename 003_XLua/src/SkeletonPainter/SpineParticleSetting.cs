using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// Sparkle settings handed to the canvas particle shader as _ParticlePhase, _ParticleFrequency
    /// and _ParticleLight. Loaded from Resources/SpineParticleSetting.
    /// </summary>
    public class SpineParticleSetting : ScriptableObject
    {
        public float pPhase;
        public float pFrequency = 1;
        public float pLight = 1;
    }
}
