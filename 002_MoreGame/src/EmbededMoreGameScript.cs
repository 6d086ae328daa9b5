/*
 * Drives a tappable cross-promotion icon. It makes sure the object carries a WebImage with rounded
 * corners, fills it from PromoteManager.Instance.GetRandomIcon, and picks a new icon every 600
 * frames from Update. Start runs as a coroutine: it swaps a plain RawImage for a WebImage when
 * needed, shows the first icon, reports the show to LBNative and subscribes to pointer-up and
 * begin-drag events. A tap that was not a drag plays a sound, optionally passes through
 * ParentControlManager, and opens the more-game dialog; further taps are blocked until the next
 * frame count divisible by 60. The static helpers list the instances and the MoreGameBigButton
 * objects that are fully visible from a camera.
 */
using DG.Tweening;
using TORVILOR;
using TORVILOR.MODULE;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ContainerCoreMain;

namespace MoreGame
{
    public class EmbededMoreGameScript : MonoBehaviour
    {
        /// <summary>
        /// Its ToString is the key sent with both the show report and the click report.
        /// </summary>
        public MoreGameType MoreGameType = MoreGameType.moregame_butt_game_own;
        /// <summary>
        /// Fraction of the icon's width given to the corner mark, keeping the texture's aspect
        /// ratio; with 0.3 and a 200-wide icon the mark is 60 wide.
        /// </summary>
        [Tooltip("角标大小")]
        public float CornerSizeScale = 0.3f;

        /// <summary>
        /// Cleared after each accepted tap and set again by Update on frames divisible by 60.
        /// </summary>
        private bool isClickable = true;
        private WebImage _rawImage;
        private ImageWithRoundedCorners _RoundScript;
        /// <summary>
        /// Set when a drag begins so that the following pointer-up is swallowed instead of counted
        /// as a tap.
        /// </summary>
        private bool isDragged;
        /// <summary>
        /// Instances with this flag set are skipped by GetAllVisibleScripts.
        /// </summary>
        public bool isEmbedded;
        [Tooltip("是否显示角标")]
        public bool IsShowAdCornerMark;
        private AudioSource mAudioSource;
        private RawImage mMarker;
        /// <summary>
        /// Holds the last non-empty link; SetGameIcon leaves it unchanged when a model has no link.
        /// </summary>
        private string mCurrentUrl = string.Empty;

        /// <summary>
        /// Besides caching the WebImage, any access also makes sure an ImageWithRoundedCorners
        /// exists, which SetGameIcon relies on through _RoundScript. It also hooks PromoteManager's
        /// texture callback, but only when none is set. It returns null until a WebImage is on the
        /// object.
        /// </summary>
        private WebImage mRawImage
        {
            get
            {
                if (_rawImage == null)
                {
                    _rawImage = GetComponent<WebImage>();
                }

                if (_RoundScript == null)
                {
                    _RoundScript = gameObject.GetOrAddComponent<ImageWithRoundedCorners>();
                }

                if (_rawImage && _rawImage.cacheImageAction == null)
                {
                    _rawImage.cacheImageAction = PromoteManager.Instance.OnTextureFetched;
                }

                return _rawImage;
            }
        }

        /// <summary>
        /// Reuses an AudioSource already on the object and adds one only when none is found.
        /// </summary>
        private AudioSource audioSource
        {
            get
            {
                if (!mAudioSource)
                {
                    mAudioSource = GetComponent<AudioSource>();
                }

                if (!mAudioSource)
                {
                    mAudioSource = gameObject.AddComponent<AudioSource>();
                }

                return mAudioSource;
            }
        }

        private void PlayClickSound()
        {
            // The clip named button is loaded from Resources on every tap.
            audioSource.clip = Resources.Load<AudioClip>("button");
            audioSource.Play();
        }

        /// <summary>
        /// 设置角标
        /// </summary>
        /// <param name="markType"></param>
        /// <param name="roundAngle"></param>
        private void SetCornerMark(string markType = "ad", float roundAngle = 15f)
        {
            // The marker is created once as a child of the icon and then reused; without a
            // WebImage no marker is created and only an error is logged.
            if (!mMarker)
            {
                if (mRawImage != null)
                {
                    mMarker = new GameObject { name = "AdCornerMark" }.AddComponent<RawImage>();
                    // A bottom-left pivot makes the position set below place the marker's
                    // lower-left corner.
                    mMarker.rectTransform.pivot = new Vector2(0f, 0f);
                    mMarker.rectTransform.SetParent(mRawImage.transform);
                    mMarker.rectTransform.localScale = Vector3.one;
                    mMarker.rectTransform.localRotation = Quaternion.identity;
                }
                else
                {
                    PromoteManager.LogError("No find ad conrner mark resource!");
                }
            }

            if (mMarker)
            {
                mMarker.gameObject.SetActive(true);
                // A texture is loaded only when the marker has none or its name differs from
                // markType; the resource name gets a cn suffix when I18N.isChinese.
                if (mMarker.texture == null || mMarker.texture.name != markType)
                {
                    var tex = Resources.Load<Texture>(markType + (I18N.isChinese ? "cn" : ""));
                    mMarker.texture = tex;
                    mMarker.SetNativeSize();
                }

                var rawSize = mRawImage.rectTransform.rect.size;
                // Moves the marker half the icon's size left and down from the icon's pivot, which
                // is the icon's bottom-left corner when that pivot is centred.
                mMarker.rectTransform.localPosition = new Vector3(-rawSize.x * 0.5f, -rawSize.y * 0.5f, 0f);
                var texSize = new Vector2(mMarker.texture.width, mMarker.texture.height);
                // Scales the texture to the icon's width, then by CornerSizeScale: a 64x32 texture
                // on a 200-wide icon at 0.3 becomes 60x30.
                mMarker.rectTransform.sizeDelta = texSize * (rawSize.x / texSize.x) * CornerSizeScale;
                var roundScript = mMarker.GetOrAddComponent<ImageWithIndependentRoundedCorners>();
                // Only the fourth component of r gets roundAngle; the other three are zero.
                roundScript.r = new Vector4(0f, 0f, 0f, roundAngle);
                roundScript.Refresh();
            }
        }

        /// <summary>
        /// Unity allows only one Graphic per GameObject. An existing RawImage is therefore
        /// destroyed, and one frame is waited for the destroy to take effect before the WebImage is
        /// added.
        /// </summary>
        private IEnumerator Start()
        {
            if (mRawImage == null)
            {
                var raw = GetComponent<RawImage>();
                if (raw)
                {
                    Destroy(raw);
                }

                yield return null;
                _rawImage = gameObject.AddComponent<WebImage>();
            }

            if (!mRawImage)
            {
                yield return null;
            }

            SetGameIcon();

            LBNative.Instance.ReportMoreGameShow(MoreGameType.ToString());

            var listener = EventTriggerListener.Get(gameObject);
            // Removing each handler before adding it keeps it from being subscribed twice on the
            // same listener.
            listener.OnUp -= OnPointerUp;
            listener.OnUp += OnPointerUp;
            listener.OnBeginDragging -= OnBeginDrag;
            listener.OnBeginDragging += OnBeginDrag;

            if (IsShowAdCornerMark && mMarker)
            {
                SetCornerMark();
            }
        }

        private void OnBeginDrag(GameObject go, PointerEventData eventData)
        {
            isDragged = true;
        }

        private void OnPointerUp(GameObject go, PointerEventData eventData)
        {
            // A pointer-up that ends a drag only clears the flag, so dragging across the icon does
            // not count as a tap.
            if (isDragged)
            {
                isDragged = false;
                return;
            }

            if (isClickable)
            {
                PlayClickSound();
                // With parent control on, the check is shown in the current orientation over the
                // root Canvas, or the nearest parent Canvas. The more-game dialog opens only if
                // the check reports true.
                if (SettingReader.ScriptableObject.IsParentControlEnable)
                {
                    var canvas = transform.root.GetComponent<Canvas>();
                    if (!canvas)
                    {
                        canvas = GetComponentInParent<Canvas>();
                    }

                    var isHorizontal = Screen.width > Screen.height;
                    ParentControlManager.Show(isHorizontal, (res) =>
                    {
                        if (res)
                        {
                            OnMoreGameClicked();
                        }
                    }, canvas, null);
                }
                else
                {
                    OnMoreGameClicked();
                }

                // Set even while the parent-control check is pending, so a second tap before the
                // next 60-frame reset is ignored.
                isClickable = false;
            }
        }

        // Update is called once per frame  
        void Update()
        {
            // Example: after a tap on frame 130, taps stay blocked until frame 180, so the lockout
            // lasts at most 60 frames.
            if (Time.frameCount % 60 == 0)
            {
                isClickable = true;
            }

            // Every 600 frames a new random icon is shown, provided the image and PromoteManager
            // both exist.
            if (Time.frameCount % 600 == 0)
            {
                if (mRawImage)
                {
                    if (PromoteManager.Instance)
                    {
                        SetGameIcon();
                    }
                }
            }
        }

        private void OnMoreGameClicked()
        {
            LBNative.Instance.ShowMoreGameDialog(string.Empty, string.Empty);

            // The click is reported only once PromoteManager's entry data is ready; the dialog
            // opens either way.
            if (PromoteManager.Instance.IsEntryDataReady)
            {
                LBNative.Instance.ReportMoreGameClick(MoreGameType.ToString());
            }
        }

        private void SetGameIcon()
        {
            var model = PromoteManager.Instance.GetRandomIcon(true);

            if (mRawImage)
            {
                // An already loaded icon texture is used directly; otherwise the WebImage is given
                // the model's iconUrl to fetch.
                if (model.icon)
                {
                    mRawImage.texture = model.icon;
                }
                else
                {
                    mRawImage.url = model.iconUrl;
                }
            }

            //角标类型
            if (IsShowAdCornerMark && model.markType == "ad")
            {
                // The corner mark shows only for models whose markType is ad and only when
                // IsShowAdCornerMark is set; in every other case an existing marker is hidden.
                SetCornerMark();
            }
            else if (mMarker)
            {
                mMarker.gameObject.SetActive(false);
            }

            // _RoundScript was set by the mRawImage access above; the model's roundAngle becomes
            // the icon's corner radius.
            _RoundScript.SetRadius((float)model.roundAngle);

            if (!string.IsNullOrEmpty(model.link))
            {
                PromoteManager.Log("MoreGame Internal open: " + model.link);
                mCurrentUrl = model.link;
            }
            else
            {
                PromoteManager.Log("MoreGame Internal open default: " + mCurrentUrl);
            }
        }

        /// <summary>
        /// 找出正在显示的不嵌入的MoregameScript
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public static EmbededMoreGameScript[] GetAllVisibleScripts(Camera camera = null)
        {
            // Falls back to Camera.main. Only instances not marked isEmbedded whose RectTransform
            // is fully visible from the camera are returned.
            if (camera == null)
            {
                camera = Camera.main;
            }

            var list = new List<EmbededMoreGameScript>();

            // FindObjectsOfType skips inactive objects, so hidden icons never appear in the
            // result.
            var embededArray = FindObjectsOfType<EmbededMoreGameScript>();
            foreach (var script in embededArray)
            {
                if (!script.isEmbedded)
                {
                    var rectTransform = script.transform as RectTransform;
                    if (rectTransform && rectTransform.IsFullyVisibleFrom(camera))
                    {
                        list.Add(script);
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// 找出正在显示的大图的Moregame
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public static MoreGameBigButton[] GetAllVisibleBigMoreGame(Camera camera = null)
        {
            // Applies the same visibility test to MoreGameBigButton, without an isEmbedded filter;
            // PromoteUIManager uses the result to choose which big buttons to hide.
            if (camera == null)
            {
                camera = Camera.main;
            }

            var list = new List<MoreGameBigButton>();

            var bigMoreGameArray = FindObjectsOfType<MoreGameBigButton>();
            foreach (var script in bigMoreGameArray)
            {
                var rectTransform = script.transform as RectTransform;
                if (rectTransform && rectTransform.IsFullyVisibleFrom(camera))
                {
                    list.Add(script);
                }
            }

            return list.ToArray();
        }
    }
}
