using UnityEngine;

namespace MoreGame
{
    /// <summary>
    /// Marks a big more-game button, which is hidden while other ads crowd the screen.
    /// </summary>
    public class MoreGameBigButton : MonoBehaviour
    {
    }
}
