/*
 * Runs the settings panel. Awake, which runs before Show, finds the buttons among the container's
 * children by GameObject name, localizes their labels and wires the click handlers. Show then
 * stores the URLs and callbacks, redraws the store button for the real store and purchase state,
 * and starts the open coroutine. Every button click except close goes through DOBtnCommonThings,
 * which reports the button name, plays a sound and closes the panel for store, redeem and show.
 * Store features are skipped when the UI is Chinese and the Chinese store setting is off.
 */
using UnityEngine;
using UnityEngine.UI;
using ContainerCoreMain;
using DG;
using System;
using DG.Tweening;

public class GameSettingPanelScript : BasePanel {
	/// <summary>
	/// Awake overwrites these from children with matching names; a field keeps its inspector value
	/// if no child matches.
	/// </summary>
	public Image homeBtn;
	public Image musicBtn, musicIcon;
	public Image followBtn, followIcon;
	public Image contactBtn;
	public Image storeBtn;
	public Image purchasedIcon;
	public Image rateUsBtn;
	public Image redeemBtn;
	public Image forparentsBtn;
	public Image usertermsBtn;
	public Image privacyBtn;
	public Image showBtn;

	RectTransform mRectTransform;
	AudioSource mAudioSource;
	Sprite mMusicOn, mMusicOff;
	Sprite mWechatIcon, mFacebookIcon;
	/// <summary>
	/// Filled by Show and read only by the click handlers.
	/// </summary>
	string mAppId, mFollowUrl, mContactUrl, mRateUsUrl, mForParentsUrl, mUserTermsUrl, mPrivacyUrl;
	Action mOnClickStore, mOnClickHome;
	Action<int> mOnRedeemUsed;
	/// <summary>
	/// These are false until Show runs, so Awake first lays out the store button as a subscribe
	/// button with the purchased badge hidden.
	/// </summary>
	bool mIsStore, mIsPurchased;
	Canvas mRenderCanvas;
    /// <summary>
    /// Called with the clicked button's GameObject name before the rest of the click handling.
    /// </summary>
    public Action<string> OnClickedBtn;

	public void Show(bool isStore, Canvas renderCanvas, string appId, string followUrl, string contactUrl, string rateUrl, string forparentsUrl, string usertermsUrl, string privacyUrl, Action onClickStore, Action onClickHome, Action<int> onRedeemUsed, bool isPurchased, Transform tran = null) {
		mOrigin = tran;
		mIsStore = isStore;
		mRenderCanvas = renderCanvas;
		mAppId = appId;
		mFollowUrl = followUrl;
		mContactUrl = contactUrl;
		mRateUsUrl = rateUrl;
		mForParentsUrl = forparentsUrl;
		mUserTermsUrl = usertermsUrl;
		mPrivacyUrl = privacyUrl;
		mOnClickStore = onClickStore;
		mOnClickHome = onClickHome;
		mOnRedeemUsed = onRedeemUsed;
		mIsPurchased = isPurchased;
		// This repeats Awake's store setup with the real flags. On the store button, child 0 is
		// the icon, child 1 the label and child 2 the purchased badge.
		if (storeBtn) {
			var storeEnabled = !I18N.isChinese || TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable;
			if (storeEnabled) {
				purchasedIcon = storeBtn.transform.GetChild(2).GetComponent<Image>();
				purchasedIcon.gameObject.SetActive(mIsPurchased && isStore);
			}
			storeBtn.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(mIsStore ? "imgs/store" : "imgs/renew");
			var storeText = storeBtn.transform.GetChild(1).GetComponent<Text>();
			// Store mode shows STORE_NAME; otherwise the label is SUBSCRIBED when already
			// purchased and SUBSCRIBE when not.
			storeText.text = I18N.Get(mIsStore ? "STORE_NAME" : (isPurchased ? "SUBSCRIBED" : "SUBSCRIBE"));
			storeText.fontSize = 50;
		}
		StartCoroutine(Open(tran));
	}
	void Awake() {
		var isHorizontal = Screen.width > Screen.height;
		mRectTransform = this.transform as RectTransform;
		// The layout is fixed by child index: child 1 holds the buttons and child 2 is the mask
		// layer.
		maskLayer = this.transform.GetChild(2) as RectTransform;
		container = this.transform.GetChild(1) as RectTransform;
		mAudioSource = this.GetOrAddComponent<AudioSource>();
		int childCount = container.childCount;
		Text text = null;
		for (int i = 0; i < childCount; i++) {
			Transform t = container.GetChild(i);
			// A button with more than one child carries its label as child 1, which gets the
			// localized font and a dark grey colour.
			if (t.transform.childCount > 1) {
				text = t.transform.GetChild(1).GetComponent<Text>();
				text.font = I18N.Font(true);
				text.color = new Color(0.176f, 0.176f, 0.176f);
			} else {
				text = null;
			}
			if (t.name == "home") {
				homeBtn = t.GetComponent<Image>();
				text.text = I18N.Get("HOME_NAME");
			}
			else if (t.name == "music") {
				musicBtn = t.GetComponent<Image>();
				musicIcon = musicBtn.transform.GetChild(2).GetComponent<Image>();
				mMusicOn = Resources.Load<Sprite>("imgs/music_on");
				mMusicOff = Resources.Load<Sprite>("imgs/music_off");
				// The icon follows the current listener volume, so a muted game opens with the off
				// sprite.
				SetMusicIcon();
				text.text = I18N.Get("MUSIC_NAME");
			}
			else if (t.name == "follow") {
				followBtn = t.GetComponent<Image>();
				followIcon = followBtn.transform.GetChild(0).GetComponent<Image>();
				followIcon.sprite = Resources.Load<Sprite>(I18N.isChinese ? "imgs/tik_tok" : "imgs/facebook");
				text.text = I18N.Get("FOLLOW_US");
			}
			else if (t.name == "contactus") {
				contactBtn = t.GetComponent<Image>();
				text.text = I18N.Get("CONTACT_US");
			}
			else if (t.name == "store") {
				storeBtn = t.GetComponent<Image>();
				// With a Chinese UI and the setting off, every child is hidden and only the logo
				// shows at native size; RegisterEvent also gives this button no click handler.
				if (I18N.isChinese && !TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable) {
					// 中文审核通不过
					for (int j = 0, n = storeBtn.transform.childCount; j < n; j++)
						storeBtn.transform.GetChild(j).gameObject.SetActive(false);
					storeBtn.sprite = Resources.Load<Sprite>("imgs/logo");
					storeBtn.SetNativeSize();
				}
				// At this point mIsStore is still false, so this shows renew and SUBSCRIBE until
				// Show corrects it.
				storeBtn.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(mIsStore ? "imgs/store" : "imgs/renew");
				text.text = I18N.Get(mIsStore ? "STORE_NAME" : "SUBSCRIBE");
			}
			else if (t.name == "rateus") {
				rateUsBtn = t.GetComponent<Image>();
				text.text = I18N.Get("RATE_US");
			}
			else if (t.name == "redeemcode") {
				redeemBtn = t.GetComponent<Image>();
				text.text = I18N.Get("REDEEM_CODE");
				// The button is hidden when the summary model exists and reports redeemcode as
				// disabled; its click handler is still registered below.
				if (TORVILOR.SummaryModel.Instance != null && TORVILOR.SummaryModel.Instance.DisabledThisInReview("redeemcode")) {
					redeemBtn.gameObject.SetActive(false);
				}
			}
			else if (t.name == "forparents") {
				forparentsBtn = t.GetComponent<Image>();
				text.text = I18N.Get("FOR_PARENTS");
			}
			else if (t.name == "userterms") {
				usertermsBtn = t.GetComponent<Image>();
				text.text = I18N.Get("TERMS_USE");
			}
			else if (t.name == "privacy") {
				privacyBtn = t.GetComponent<Image>();
				text.text = I18N.Get("PRIVACY_POLICE");
			}
			else if (t.name == "show") {
				showBtn = t.GetComponent<Image>();
				text.text = I18N.Get("SHOW_NAME");
			}
            else if (t.name == "closeBtn") {
                closeBtn = t.GetComponent<Image>();
            }
		}
		// Handlers are hooked only to buttons that are non-null after the search above.
		RegisterEvent();
		if (storeBtn) {
			var storeEnabled = !I18N.isChinese || TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable;
			if (storeEnabled) {
				purchasedIcon = storeBtn.transform.GetChild(2).GetComponent<Image>();
				purchasedIcon.gameObject.SetActive(mIsPurchased && mIsStore);
				// The badge sprite depends on orientation and language; for example, a portrait
				// English screen loads imgs/purchased_p_en.
				purchasedIcon.sprite = Resources.Load<Sprite>(string.Format("imgs/purchased_{0}_{1}", isHorizontal ? "l" : "p", I18N.isChinese ? "zh" : "en"));
				purchasedIcon.SetNativeSize();
			}
		}
	}
	void RegisterEvent() {
		if (homeBtn) {
			homeBtn.gameObject.OnUpClick(OnClickHome);
		}
		if (musicBtn) {
			musicBtn.gameObject.OnUpClick(OnClickMusic);
		}
		if (followBtn) {
			followBtn.gameObject.OnUpClick(OnClickFollow);
		}
		if (contactBtn) {
			contactBtn.gameObject.OnUpClick(OnClickContact);
		}
		if (storeBtn) {
			var storeEnabled = !I18N.isChinese || TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable;
			if (storeEnabled) {
				storeBtn.gameObject.OnUpClick(OnClickStore);
			}
		}
		if (rateUsBtn) {
			rateUsBtn.gameObject.OnUpClick(OnClickRate);
		}
		if (redeemBtn) {
			redeemBtn.gameObject.OnUpClick(OnClickRedeem);
		}
		if (forparentsBtn) {
			forparentsBtn.gameObject.OnUpClick(OnClickForParents);
		}
		if (usertermsBtn) {
			usertermsBtn.gameObject.OnUpClick(OnClickUserTerms);
		}
		if (privacyBtn) {
			privacyBtn.gameObject.OnUpClick(OnClickPrivacy);
		}
		if (showBtn) {
			showBtn.gameObject.OnUpClick(OnClickShow);
		}
		if (closeBtn) {
            closeBtn.gameObject.OnUpClick(OnClickCloseBtn);
		}
	}
	void OnClickHome(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(homeBtn);
		if (mOnClickHome != null)
			mOnClickHome();
	}
	void OnClickMusic(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(musicBtn);
		// A volume of 0 turns sound on (volume 1, WJSound2D unmuted); any other volume turns it
		// off (volume 0, muted).
		var off = Mathf.Abs(AudioListener.volume) < Mathf.Epsilon;
		AudioListener.volume = off ? 1 : 0;
		WJSound2D.Mute = !off;
		SetMusicIcon();
	}
	void OnClickFollow(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(followBtn);
		TORVILOR.LBNative.Instance.OpenURL(mFollowUrl);
	}
	void OnClickContact(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(contactBtn);
		TORVILOR.LBNative.Instance.CallAction_Void(2, mContactUrl);
	}
	void OnClickStore(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		// Passing true closes the panel before the store callback runs.
		DOBtnCommonThings(storeBtn, true);
		if(mOnClickStore != null)
			mOnClickStore();
	}
	void OnClickRate(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(rateUsBtn);
		TORVILOR.LBNative.Instance.PromptForRating("", "", mRateUsUrl);
	}
	void OnClickRedeem(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(redeemBtn, true);
		// The panel closes first, then the redeem dialog opens on the same canvas, oriented by the
		// current screen, with mOnRedeemUsed passed through.
		RedeemCodeManager.Show(Screen.width > Screen.height, mOnRedeemUsed, mRenderCanvas);
	}
	void OnClickForParents(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(forparentsBtn);
		// The legal pages pass true as the second OpenURL argument, unlike the follow link.
		TORVILOR.LBNative.Instance.OpenURL (mForParentsUrl, true);
	}
	void OnClickUserTerms(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(usertermsBtn);
		TORVILOR.LBNative.Instance.OpenURL (mUserTermsUrl, true);
	}
	void OnClickPrivacy(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(privacyBtn);
		TORVILOR.LBNative.Instance.OpenURL (mPrivacyUrl, true);
	}
	void OnClickShow(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		DOBtnCommonThings(showBtn, true);
		TORVILOR.LBNative.Instance.ShowAwardDialog(mAppId, "http://www.studio.example/award/award_show.action");
	}
	void OnClickCloseBtn(GameObject o, UnityEngine.EventSystems.PointerEventData pointerEventData) {
		// The close button plays "close" rather than "button" and does not raise OnClickedBtn.
		PlaySound ("close");
		this.Close();
	}
	void DOBtnCommonThings(Image btn, bool isClose = false) {
        if (OnClickedBtn != null)
            OnClickedBtn(btn.gameObject.name);
        // DOKill stops any DOTween tweens still running on the button's Image.
        btn.DOKill();
		PlaySound ("button");
		if (isClose){
			Close();
		}
	}
	void SetMusicIcon() {
		// A volume within Mathf.Epsilon of zero counts as muted.
		musicIcon.sprite = Mathf.Abs (AudioListener.volume) < Mathf.Epsilon ? mMusicOff : mMusicOn;
	}
}
