// Stand-in for UnityEngine.Audio.AudioMixer: an asset whose exposed float parameters can be set and read; no sound is mixed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Audio
{
    /// <summary>Load it like a settings asset (`{"exposedParameters":["Volume"]}`) or make it with ScriptableObject.CreateInstance.</summary>
    public class AudioMixer : ScriptableObject
    {
        /// <summary>Stand-in field: the names exposed in the mixer (set in Unity's editor).</summary>
        public string[] exposedParameters = new string[0];
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>False when no parameter of that name is exposed.</summary>
        public bool SetFloat(string name, float value)
        {
            if (!exposedParameters.Contains(name)) return false;
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            values.TryGetValue(name, out value);
            return exposedParameters.Contains(name);
        }
    }
}
