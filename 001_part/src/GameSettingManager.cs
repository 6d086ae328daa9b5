/*
 * Loads a settings-panel prefab whose resource name encodes which optional buttons exist and the
 * screen orientation, then parents it under a canvas. It passes the URLs, callbacks and store
 * flags on to the panel's Show and returns the panel, so callers can hook OnClickedBtn.
 */
using UnityEngine;
using System;

public class GameSettingManager {
    const string PREFAB_FORMAT = "settingpanel_home{0}_store{1}_show{2}_rate{3}_follow{4}_{5}";
    // isPurchased store为true时，这个状态才有意义；store为false时，这个状态只能为false
	public static GameSettingPanelScript Show(bool isStore, string privacyUrl, string userTermsUrl, string forparentsUrl, Action onClickStore, Action onClickHome, Action<int> onRedeemUsed, bool isPurchased, Canvas renderCanvas = null, string appId = null, string rateUrl = null, string followUrl = null, string contactUrl = null) {
        // Without an explicit canvas, the first Canvas Unity finds in the scene is used.
        if (renderCanvas == null) {
            renderCanvas = GameObject.FindObjectOfType<Canvas>();
        }

        bool hasHome = onClickHome != null;
        bool hasStore = onClickStore != null;
        bool hasShow = !string.IsNullOrEmpty(appId);
        bool hasRate = !string.IsNullOrEmpty(rateUrl);
        bool hasFollow = !string.IsNullOrEmpty(followUrl);
        // Each flag becomes 1 or 0, and the last slot is l when the screen is wider than tall and
        // p otherwise. With home and follow set, no store callback, an appId, no rateUrl and a
        // 1920x1080 screen, this loads settingpanel_home1_store0_show1_rate0_follow1_l; contactUrl
        // never affects the choice.
        var prefab = Resources.Load<GameObject>(string.Format(PREFAB_FORMAT, hasHome ? 1 : 0, hasStore ? 1 : 0, hasShow ? 1 : 0, hasRate ? 1 : 0, hasFollow ? 1 : 0, Screen.width > Screen.height ? "l" : "p"));
        var item = GameObject.Instantiate<GameObject>(prefab).GetComponent<GameSettingPanelScript>();
        item.transform.SetParent(renderCanvas.transform);
        // Scale and position are reset after reparenting, so the panel sits at the canvas origin
        // at its own size.
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
		item.Show(isStore, renderCanvas, appId, followUrl, contactUrl, rateUrl, forparentsUrl, userTermsUrl, privacyUrl, onClickStore, onClickHome, onRedeemUsed, isPurchased, null);
		return item;
    }
}
