using UnityEngine;

namespace MainApp.Scripts.Common
{
    /// <summary>
    /// The keyboard-events component that UploadDataHelper.Init puts on its object; nothing here calls its members.
    /// </summary>
    public class KeyBoardEventsHandler : MonoBehaviour
    {
    }
}
