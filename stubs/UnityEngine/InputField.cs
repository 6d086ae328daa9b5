// Stand-in for UnityEngine.UI.InputField: holds the typed text; no keyboard.
namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
