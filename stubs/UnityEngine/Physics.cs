// Stand-in for UnityEngine's 3D and 2D colliders and collisions: types only, handed to script callbacks.
namespace UnityEngine
{
    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class Collision { }
    public class Collision2D { }
}
