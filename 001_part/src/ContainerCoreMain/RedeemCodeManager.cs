using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ContainerCoreMain {
	/// <summary>
	/// The redeem-code panel: a code field, a confirm and a close button. The code goes to the native
	/// layer; a code it accepts reports its reward to the caller and closes the panel, otherwise the
	/// panel shows why.
	/// </summary>
	public class RedeemCodeManager : BasePanel {
		/// <summary>The last slot is "l" (landscape) or "p" (portrait).</summary>
		const string PREFAB_FORMAT = "redeempanel_{0}";

		public InputField codeField;
		public Image confirmBtn;
		public Text title, message;

		Action<int> mOnRedeemUsed;

		/// <summary>
		/// Opens the panel for the orientation on the canvas (the first canvas in the scene when null).
		/// </summary>
		public static RedeemCodeManager Show(bool isHorizontal, Action<int> onRedeemUsed, Canvas canvas) {
			if (canvas == null) {
				canvas = GameObject.FindObjectOfType<Canvas>();
			}
			var prefab = Resources.Load<GameObject>(string.Format(PREFAB_FORMAT, isHorizontal ? "l" : "p"));
			var panel = GameObject.Instantiate<GameObject>(prefab).GetComponent<RedeemCodeManager>();
			panel.transform.SetParent(canvas.transform);
			panel.transform.localScale = Vector3.one;
			panel.transform.localPosition = Vector3.zero;
			panel.mOnRedeemUsed = onRedeemUsed;
			panel.StartCoroutine(panel.Open(null));
			return panel;
		}

		void Awake() {
			title.text = I18N.Get("REDEEM_CODE");
			confirmBtn.GetComponentInChildren<Text>().text = I18N.Get("REDEEM_CONFIRM");
			message.text = "";
			confirmBtn.gameObject.OnUpClick(OnClickConfirm);
			closeBtn.gameObject.OnUpClick(OnClickClose);
		}

		void OnClickConfirm(GameObject o, PointerEventData pointerEventData) {
			PlaySound("button");
			var code = codeField.text.Trim();
			if (code.Length == 0) {
				message.text = I18N.Get("REDEEM_EMPTY");
				return;
			}
			var reward = TORVILOR.LBNative.Instance.UseRedeemCode(code);
			if (reward <= 0) {
				message.text = I18N.Get("REDEEM_REFUSED");
				return;
			}
			if (mOnRedeemUsed != null)
				mOnRedeemUsed(reward);
			Close();
		}

		void OnClickClose(GameObject o, PointerEventData pointerEventData) {
			PlaySound("close");
			Close();
		}
	}
}
