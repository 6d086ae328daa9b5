using ContainerCoreMain;
using TORVILOR;
using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    /// <summary>
    /// The in-house picture interstitial: shows the picture; a tap on it opens the game's link,
    /// and closing destroys the panel and tells the native layer that the interstitial stopped.
    /// </summary>
    public class InterstitialPicPanel : MonoBehaviour
    {
        public RawImage picture;
        public GameObject closeBtn;

        private DisplayModel mModel;

        public void SetData(DisplayModel model)
        {
            mModel = model;
            picture.texture = model.icon;
            EventTriggerListener.Get(picture.gameObject).OnUp = (go, data) => LBNative.Instance.OpenURL(mModel.link);
            EventTriggerListener.Get(closeBtn).OnUp = (go, data) => Close();
        }

        private void Close()
        {
            Destroy(gameObject);
            LBNative.Instance.Native_Callback(string.Format("{0}#$#{1}#$#{2}", "0", "crosspromote", (int)LBMessageType.TYPE_INITERSTITIAL_CLOSE));
        }
    }
}
