/*
 * Cycles a RawImage through promotion icons with a shader cross-fade. Every INTERVAL seconds
 * Update asks the function given to SetAction for a DisplayModel. When the model carries a named
 * icon, the previous target becomes the material's _MainTex and the new icon its _ToTex. Update
 * then feeds _Progress, growing from zero, and newIcon is shown when the model is flagged new.
 * Until SetAction has run, nothing changes.
 */
using TORVILOR;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    public class IconScript : MonoBehaviour
    {
        public Image newIcon;

        private RawImage _rawImage;
        private RawImage mRawImage
        {
            get
            {
                if (_rawImage == null)
                {
                    _rawImage = GetComponent<RawImage>();
                }

                return _rawImage;
            }
        }

        private Texture2D _defaultIcon;
        private Func<DisplayModel> mGetTextureAction;
        /// <summary>
        /// Starts above INTERVAL so that the first Update fetches a texture at once instead of
        /// waiting three seconds.
        /// </summary>
        private float elapsed = 11;
        /// <summary>
        /// Seconds since the last change, passed to the shader as _Progress; it grows only while
        /// targetTex has a name.
        /// </summary>
        private float progress;
        private Material mMat;
        private const int INTERVAL = 3;

        public void SetAction(Func<DisplayModel> action, Texture2D defaultIcon)
        {
            mGetTextureAction = action;
            mRawImage.texture = defaultIcon;
            _defaultIcon = defaultIcon;
        }

        public void OnClicked()
        {

            if (mGetTextureAction != null)
            {
                mGetTextureAction();
            }
        }

        private Texture2D targetTex;
        private Texture mainTex;

        private void ChangeTexture()
        {
            if (mGetTextureAction != null)
            {
                var dismodel = mGetTextureAction();

                if (dismodel == null)
                    return;

                if (!dismodel.icon || string.IsNullOrEmpty(dismodel.icon.name))
                    return;

                // The default icon came from Resources, so it is unloaded once replaced; the other
                // textures belong to the models, which show them again later.
                if (mainTex)
                {
                    if (_defaultIcon == mainTex)
                    {
                        Resources.UnloadAsset(mainTex);
                    }
                }

                progress = 0;

                // The previous target becomes the fade source; on the first change the texture
                // already shown, such as the default icon, is the source.
                if (targetTex)
                {
                    mainTex = targetTex;
                }
                else
                {
                    mainTex = mRawImage.texture;
                }
                targetTex = dismodel.icon;

                if (mMat == null)
                {
                    // A copy of the material is used so that the textures and progress set here do
                    // not change the shared material; OnDestroy destroys the copy.
                    mMat = Instantiate(mRawImage.material);
                    mRawImage.material = mMat;
                }

                mRawImage.texture = mainTex;
                mMat.SetTexture("_MainTex", mainTex);
                mMat.SetTexture("_ToTex", targetTex);

                newIcon.gameObject.SetActive(dismodel.isNew);
            }
        }

        private void Update()
        {
            if (elapsed > INTERVAL)
            {
                elapsed = 0;
                ChangeTexture();
            }

            if (mMat)
            {
                mMat.SetFloat("_Progress", progress);
            }

            if (targetTex && !string.IsNullOrEmpty(targetTex.name))
            {
                progress += Time.deltaTime;
            }
            elapsed += Time.deltaTime;
        }

        private void OnDestroy()
        {
            if (mMat)
            {
                Destroy(mMat);
            }
        }
    }
}
