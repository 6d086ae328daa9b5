// Stand-in for UnityEngine.Event (the IMGUI event): a type only; the scripts' callbacks return it.
namespace UnityEngine
{
    public class Event
    {
    }
}
