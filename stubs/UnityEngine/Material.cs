// Stand-in for UnityEngine.Material and Shader: named properties are stored; shader programs are not run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private Shader(string name) { this.name = name; }
        public static Shader Find(string name) { return new Shader(name); }
    }

    public partial class Material : Object
    {
        private Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { shader = source.shader; name = source.name; props = new Dictionary<string, object>(source.props); }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out var v) ? v as Texture : null; }
        public void SetFloat(string name, float value) { props[name] = value; }
        public float GetFloat(string name) { return props.TryGetValue(name, out var v) ? System.Convert.ToSingle(v) : 0f; }
        public void SetInt(string name, int value) { props[name] = (float)value; }
        public void SetColor(string name, Color value) { props[name] = value; }
        public Color GetColor(string name) { return props.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
        public void SetVector(string name, Vector4 value) { props[name] = value; }
        public Vector4 GetVector(string name) { return props.TryGetValue(name, out var v) && v is Vector4 c ? c : Vector4.zero; }

        internal override Object CloneObject() { return new Material(this); }
    }
}
