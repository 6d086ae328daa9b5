/*
 * Paints brush stamps into render textures shown on a generated quad, with a second red-and-black
 * layer that marks where sparkle particles show. Init, called directly or from Start when
 * auto-init is on, creates the paint layer m_rt, the sparkle layer m_PMRt and a scratch target
 * m_clipRt, then SetCurType builds the canvas, pen and clip materials and the quad mesh. Input
 * goes from screen to world to canvas UV to top-left pixel coordinates. ClickDraw stamps once,
 * while repeated Drawing calls followed by EndDraw trace a stroke. Each layer is painted on a copy
 * in m_clipRt and blitted back through the clip material, which holds the mask and the reference
 * colour picked by ColorTest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SkeletonPainter
{
    [Serializable]
    public abstract class TexturePainter : MonoBehaviour, ITexturePainter, IPainter
    {
        /// <summary>
        /// Stamped into the sparkle layer m_PMRt where particles should show.
        /// </summary>
        public static readonly Color MaskC = Color.red;
        /// <summary>
        /// Marks no sparkle: ClearCanvas fills m_PMRt with it, and strokes stamp it when particles
        /// are off.
        /// </summary>
        public static readonly Color DMaskC = Color.black;

        /// <summary>
        /// Passed to the clip material as the integer _IgnoreReferenceColor (Off = 0, IgnoreColor =
        /// 1, IgnoreAll = 2), both in SetCurType and in the IgnoreReferenceColor setter.
        /// </summary>
        public enum IgnoreReferenceColorType
        {
            Off = 0,
            IgnoreColor,
            IgnoreAll
        }

        /// <summary>
        /// Copied to the MeshRenderer in CreateQuad and by the SortingLayerName setter.
        /// </summary>
        [SerializeField] protected string m_sortingLayerName = "Default";
        [SerializeField] protected int m_sortingOrder;

        [Header("Paint Canvas Setting")] [SerializeField]
        protected Vector2 m_canvasSize = new Vector2(512, 512);

        [SerializeField] protected Color m_canvasColor = new Color(1, 1, 1, 1);
        /// <summary>
        /// Reaches the materials only through InitMat, so a change after SetCurType has run is not
        /// applied to them.
        /// </summary>
        [SerializeField] protected CullMode m_cullMode = CullMode.Back;

        [Header("Painter Setting")] [SerializeField]
        protected Texture[] m_penTexs;

        /// <summary>
        /// Index into m_penTexs of the active brush. Every draw path returns early when it is out
        /// of range or the texture at it is null.
        /// </summary>
        protected int m_penTexIndex;
        /// <summary>
        /// Becomes the _Color of the pen and clip materials in SetCurType.
        /// </summary>
        protected Color m_penColor = Color.white;

        [SerializeField] [Range(0.1f, 5f)] protected float m_brushScale = 1;

        [SerializeField] protected Texture m_sourceTex;
        [SerializeField] protected Texture m_maskTex;
        [SerializeField] protected IgnoreReferenceColorType m_ignoreReferenceColor;
        [SerializeField] protected Shader m_paintShader;
        [SerializeField] protected Shader m_canvasShader;

        /// <summary>
        /// Stamp spacing as a fraction of the brush's smaller side. LerpDraw multiplies the two to
        /// get its step in pixels.
        /// </summary>
        [SerializeField] [Range(0.01f, 2f)] protected float m_drawLerpDamp = 0.02f;
        [SerializeField] [Range(0, 100f)] protected float m_changeRate = 1;
        [SerializeField] protected Color[] m_penColors;

        [Header("Auto Setting")] [SerializeField]
        protected bool m_isAutoInit;

        /// <summary>
        /// Reused as the canvas rectangle in pixels. Its width and height are set to m_canvasSize
        /// before each use, so the initial 1 by 1 size is never tested.
        /// </summary>
        protected Rect m_uv = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Canvas pixel position from the last Drawing call; the next segment starts here.
        /// </summary>
        protected Vector3 m_prevMousePosition;
        /// <summary>
        /// Paint layer that the canvas material shows as _MainTex.
        /// </summary>
        protected RenderTexture m_rt;
        /// <summary>
        /// Sparkle layer, bound as _ParticleMaskTex: red where particles show, black elsewhere.
        /// </summary>
        protected RenderTexture m_PMRt;
        /// <summary>
        /// Scratch target. Each layer is copied here, stamped, then blitted back through m_clipMat.
        /// </summary>
        protected RenderTexture m_clipRt;
        protected bool m_drawParticle;
        protected bool m_inited;
        protected Material m_penMat;
        protected Material m_canvasMat;
        protected Material m_clipMat;
        /// <summary>
        /// Every stamp rectangle since the current stroke began. Drawing clears it only when a new
        /// stroke starts.
        /// </summary>
        protected List<Rect> rects = new List<Rect>();

        #region public

        public TexturePainter SelfComponent
        {
            get { return this; }
        }

        public string SortingLayerName
        {
            get { return m_sortingLayerName; }
            set
            {
                m_sortingLayerName = value;
                // Only an existing MeshRenderer is updated. Otherwise CreateQuad applies the
                // stored value when it adds one.
                var meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (meshRenderer)
                {
                    meshRenderer.sortingLayerName = value;
                }
            }
        }

        public int SortingOrder
        {
            get { return m_sortingOrder; }
            set
            {
                m_sortingOrder = value;
                var meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (meshRenderer)
                {
                    meshRenderer.sortingOrder = value;
                }
            }
        }

        public Vector2 CanvasSize
        {
            get { return m_canvasSize; }
            set { m_canvasSize = value; }
        }

        public Color CanvasColor
        {
            get { return m_canvasColor; }
            set { m_canvasColor = value; }
        }

        public Shader PaintShader
        {
            get { return m_paintShader; }
            set
            {
                m_paintShader = value;
                // Init returns at once after its first run, so only a shader set before that point
                // reaches the materials.
                Init();
            }
        }

        public Shader CanvasShader
        {
            get { return m_canvasShader; }
            set
            {
                m_canvasShader = value;
                Init();
            }
        }

        public CullMode CullMode
        {
            get { return m_cullMode; }
            set { m_cullMode = value; }
        }

        public Texture SourceTex
        {
            get { return m_sourceTex; }
            set
            {
                m_sourceTex = value;
                if (m_penMat)
                {
                    // Updated live only once SetCurType has created m_penMat.
                    m_penMat.SetTexture("_SourceTex", value);
                }
            }
        }

        public IgnoreReferenceColorType IgnoreReferenceColor
        {
            get { return m_ignoreReferenceColor; }
            set
            {
                m_ignoreReferenceColor = value;
                if (m_clipMat)
                {
                    // Once the clip material exists the new mode is applied at once. Before that,
                    // SetCurType applies the stored value.
                    m_clipMat.SetInt("_IgnoreReferenceColor", (int) value);
                }
            }
        }

        public Texture MaskTex
        {
            get { return m_maskTex; }
            set { m_maskTex = value; }
        }

        public virtual Color[] PenColors
        {
            get { return m_penColors; }
            set
            {
                // The first colour becomes the pen colour, and null or empty falls back to white.
                // Example: {red, blue} gives red.
                m_penColors = value;
                if (value != null && value.Length > 0)
                {
                    m_penColor = value[0];
                }
                else
                {
                    m_penColor = Color.white;
                }
            }
        }

        public virtual Texture[] PenTexs
        {
            get { return m_penTexs; }
            set
            {
                m_penTexs = value;
                // Resetting to 0 keeps the index inside any non-empty array. With an empty array
                // every draw call returns early.
                m_penTexIndex = 0;
            }
        }

        public float BrushScale
        {
            get { return m_brushScale; }
            set
            {
                // Clamped to 0.1 to 5, for example 7 becomes 5 and 0.05 becomes 0.1.
                if (value > 5) value = 5;
                else if (value < 0.1f) value = 0.1f;
                m_brushScale = value;
            }
        }

        public float DrawLerpDamp
        {
            get { return m_drawLerpDamp; }
            set
            {
                // Clamped to 0.01 to 2. A positive value keeps LerpDraw's step above zero for a
                // brush with nonzero size.
                if (value > 2) value = 2;
                else if (value < 0.01f) value = 0.01f;
                m_drawLerpDamp = value;
            }
        }

        public float ChangeRate
        {
            get { return m_changeRate; }
            set { m_changeRate = value; }
        }

        public bool IsAutoInit
        {
            get { return m_isAutoInit; }
            set { m_isAutoInit = value; }
        }

        public Material CanvasMat
        {
            get { return m_canvasMat; }
            set { m_canvasMat = value; }
        }

        /// <summary>
        /// An assigned texture is kept by Init and not cleared, so it can carry earlier paint.
        /// </summary>
        public RenderTexture Rt
        {
            get { return m_rt; }
            set { m_rt = value; }
        }

        public bool DrawParticle
        {
            get => m_drawParticle;
            set => m_drawParticle = value;
        }

        public RenderTexture PMRt
        {
            get { return m_PMRt; }
            set { m_PMRt = value; }
        }

        private SpineParticleSetting m_particleSetting;

        /// <summary>
        /// Its pPhase, pFrequency and pLight are read in SetCurType, so set this before Init for
        /// them to reach the canvas material.
        /// </summary>
        public SpineParticleSetting ParticleSetting
        {
            get { return m_particleSetting; }
            set { m_particleSetting = value; }
        }

        protected virtual void Start()
        {
            if (m_isAutoInit)
            {
                Init();
            }
        }

        /// <summary>
        /// True from the first Drawing call of a stroke until EndDraw.
        /// </summary>
        protected bool m_isDrawing;


        public virtual void Init()
        {
            // Runs once. Later calls, including those from the shader setters, do nothing.
            if (m_inited) return;
            bool newCreateRt = false;
            if (m_rt == null)
            {
                // No depth buffer, point filtering and no mip maps, so stamps keep hard pixel
                // edges.
                m_rt = new RenderTexture((int) m_canvasSize.x, (int) m_canvasSize.y, 0, RenderTextureFormat.ARGB32);
                m_rt.filterMode = FilterMode.Point;
                m_rt.useMipMap = false;
                newCreateRt = true;
            }

            if (m_maskTex)
            {
                m_maskTex.filterMode = FilterMode.Point;
            }

            if (m_PMRt == null)
            {
                m_PMRt = new RenderTexture((int) m_canvasSize.x, (int) m_canvasSize.y, 0, RenderTextureFormat.ARGB32);
                m_PMRt.filterMode = FilterMode.Point;
                m_PMRt.useMipMap = false;
            }

            if (m_clipRt == null)
            {
                m_clipRt = new RenderTexture((int) m_canvasSize.x, (int) m_canvasSize.y, 0, RenderTextureFormat.ARGB32);
                m_clipRt.filterMode = FilterMode.Point;
                m_clipRt.useMipMap = false;
            }

            SetCurType();

            // Only a freshly made paint layer is cleared, so a texture supplied through Rt keeps
            // its pixels.
            if (newCreateRt)
            {
                ClearCanvas();
            }

            m_inited = true;
        }

        /// <summary>
        /// Samples the mask at the tapped point. If the alpha is above 0.1, that colour becomes the
        /// clip reference, so later strokes stay inside the tapped region. It returns false, and
        /// leaves the reference unchanged, when there is no brush, when the tap misses the canvas or
        /// the mask, or when Init has not run.
        /// </summary>
        public bool ColorTest(Vector3 screenPos, Camera camera = null)
        {
            // Needs a valid brush even though it draws nothing, because the hit test uses the
            // brush rectangle.
            if (m_penTexs == null || m_penTexs.Length <= m_penTexIndex || m_penTexs[m_penTexIndex] == null) return false;
            if (camera == null)
            {
                camera = Camera.main;
            }

            // The world point from ScreenToWorldPoint is turned into canvas UV, and the tap must
            // land inside the unit square.
            var uv = SpriteHitPoint2UV(camera.ScreenToWorldPoint(screenPos));
            if (new Rect(0, 0, 1, 1).Contains(uv))
            {
                var penTex = m_penTexs[m_penTexIndex];
                screenPos = new Vector3(uv.x * m_canvasSize.x, (1 - uv.y) * m_canvasSize.y, 0);
                float width = penTex.width * m_brushScale;
                float height = penTex.height * m_brushScale;
                var rect = new Rect(screenPos.x - width * 0.5f, screenPos.y - height * 0.5f, width, height);
                m_uv.width = m_canvasSize.x;
                m_uv.height = m_canvasSize.y;
                if (Intersect(ref rect, ref m_uv))
                {
                    if (m_inited && m_maskTex != null)
                    {
                        // Sampled at the unflipped UV, since texture UVs start at the bottom-left.
                        // An alpha of 0.1 or less is treated as outside the mask.
                        var maskC = m_maskTex.TextureToTexture2D().GetPixelBilinear(uv.x, uv.y);
                        if (maskC.a > 0.1f)
                        {
                            if (m_clipMat)
                            {
                                // Without a clip material nothing is stored and the method returns
                                // false.
                                m_clipMat.SetColor("_ReferenceColor", maskC);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        public virtual void ClickDraw(Vector3 screenPos, Camera camera = null)
        {
            if (m_penTexs == null || m_penTexs.Length <= m_penTexIndex || m_penTexs[m_penTexIndex] == null) return;

            if (camera == null)
            {
                camera = Camera.main;
            }

            var uv = SpriteHitPoint2UV(camera.ScreenToWorldPoint(screenPos));
            if (new Rect(0, 0, 1, 1).Contains(uv))
            {
                var penTex = m_penTexs[m_penTexIndex];
                // Flips y because the pixel matrix below puts 0 at the top. Example: a 512 canvas
                // and uv (0.25, 0.75) give pixel (128, 128).
                screenPos = new Vector3(uv.x * m_canvasSize.x, (1 - uv.y) * m_canvasSize.y, 0);
                float width = penTex.width * m_brushScale;
                float height = penTex.height * m_brushScale;
                var rect = new Rect(screenPos.x - width * 0.5f, screenPos.y - height * 0.5f, width, height);
                m_uv.width = m_canvasSize.x;
                m_uv.height = m_canvasSize.y;
                // Strict overlap, so a brush that only touches the canvas edge is skipped.
                if (Intersect(ref rect, ref m_uv))
                {
                    GL.PushMatrix();
                    // Bottom is m_canvasSize.y and top is 0, so rectangles are laid out from the
                    // top-left in canvas pixels.
                    GL.LoadPixelMatrix(0, m_canvasSize.x, m_canvasSize.y, 0);
                    UpdateDrawingSate(m_penMat, rect);
                    Graphics.SetRenderTarget(m_clipRt);
                    // Blit makes its destination the active target, so the DrawTexture after each
                    // blit lands in m_clipRt.
                    Graphics.Blit(m_rt, m_clipRt);
                    Graphics.DrawTexture(rect, penTex, m_penMat);
                    // The stamped copy goes back through m_clipMat, which carries the mask and
                    // reference colour, instead of being copied straight over.
                    Graphics.Blit(m_clipRt, m_rt, m_clipMat);
                    // The sparkle layer then goes through the same copy, stamp and clip-back
                    // sequence with the same brush rectangle.
                    Graphics.Blit(m_PMRt, m_clipRt);
                    // The sparkle layer gets red when particles are on. Otherwise it gets black,
                    // which erases sparkle under the new stroke.
                    if (m_drawParticle)
                    {
                        var c = m_penMat.color;
                        m_penMat.color = MaskC;
                        Graphics.DrawTexture(rect, penTex, m_penMat);
                        m_penMat.color = c;
                    }
                    else
                    {
                        var c = m_penMat.color;
                        m_penMat.color = DMaskC;
                        Graphics.DrawTexture(rect, penTex, m_penMat);
                        m_penMat.color = c;
                    }

                    Graphics.Blit(m_clipRt, m_PMRt, m_clipMat);
                    Graphics.SetRenderTarget(null);
                    GL.PopMatrix();
                }
            }
        }

        /// <summary>
        /// Called before every stamp with the pen material and the stamp rectangle in canvas
        /// pixels, so a subclass can set per-stamp material state.
        /// </summary>
        protected abstract void UpdateDrawingSate(Material mat, Rect rect);


        public virtual void Drawing(Vector3 screenPos, Camera camera = null, bool drawOutside = false)
        {
            if (m_penTexs == null || m_penTexs.Length <= m_penTexIndex || m_penTexs[m_penTexIndex] == null) return;
            // A missing palette is replaced with a single white entry.
            if (m_penColors == null || m_penColors.Length < 1)
            {
                m_penColors = new Color[] {Color.white};
            }

            if (camera == null)
            {
                camera = Camera.main;
            }

            var uv = SpriteHitPoint2UV(camera.ScreenToWorldPoint(screenPos));
            screenPos = new Vector3(uv.x * m_canvasSize.x, (1 - uv.y) * m_canvasSize.y, 0);
            if (!m_isDrawing)
            {
                // The first call of a stroke only records its start position and draws nothing.
                rects.Clear();
                m_isDrawing = true;
            }
            else
            {
                GL.PushMatrix();
                GL.LoadPixelMatrix(0, m_canvasSize.x, m_canvasSize.y, 0);
                Graphics.SetRenderTarget(m_clipRt);
                Graphics.Blit(m_rt, m_clipRt);
                // Adds each stamp of this segment to rects as it is drawn.
                LerpDraw(m_penTexs[m_penTexIndex], screenPos, m_prevMousePosition, drawOutside, m_penMat);
                Graphics.Blit(m_clipRt, m_rt, m_clipMat);
                Graphics.Blit(m_PMRt, m_clipRt);
                // rects still holds every stamp since the stroke began, so each call stamps the
                // whole stroke so far onto the sparkle layer.
                LerpDrawOfMask(m_penTexs[m_penTexIndex], m_penMat, m_drawParticle);
                Graphics.Blit(m_clipRt, m_PMRt, m_clipMat);
                Graphics.SetRenderTarget(null);
                GL.PopMatrix();
            }

            // Stored in canvas pixels, the same space LerpDraw interpolates in.
            m_prevMousePosition = screenPos;
        }

        public virtual void EndDraw()
        {
            // The next Drawing call starts a new stroke and does not link to the previous one.
            m_isDrawing = false;
        }

        public virtual void ClearCanvas()
        {
            if (m_rt)
            {
                Graphics.SetRenderTarget(m_rt);
                // Clears colour only (no depth), filling with the canvas colour.
                GL.Clear(false, true, m_canvasColor);
            }

            if (m_PMRt)
            {
                Graphics.SetRenderTarget(m_PMRt);
                GL.Clear(false, true, DMaskC);
            }

            if (m_clipRt)
            {
                Graphics.SetRenderTarget(m_clipRt);
                GL.Clear(false, true, m_canvasColor);
            }

            // Returns rendering to the default target so later drawing does not land in a canvas
            // texture.
            Graphics.SetRenderTarget(null);
        }

        #endregion

        protected virtual void SetShader(Shader paintShader)
        {
            m_paintShader = paintShader;
        }

        protected virtual void SetCurType()
        {
            // Replaces any canvas shader set earlier with the named one.
            m_canvasShader = Shader.Find("Painter/Canvas Particle Shader");
            // One and OneMinusSrcAlpha blending, cutoff 0.02.
            InitMat(ref m_canvasMat, m_canvasShader, m_canvasColor, BlendMode.One, BlendMode.OneMinusSrcAlpha, 1, 0.02f);
            // Builds or replaces the quad mesh each time, using the current canvas size.
            CreateQuad(m_canvasMat);
            m_canvasMat.SetTexture("_MainTex", m_rt);
            if (m_maskTex)
            {
                m_maskTex.filterMode = FilterMode.Point;
                m_canvasMat.SetTexture("_MaskTex", m_maskTex);
            }

            m_canvasMat.SetTexture("_ParticleMaskTex", m_PMRt);
            var pTex = Resources.Load<Texture>("ParticleTexture/Auto");
            if (pTex)
            {
                m_canvasMat.SetTexture("_ParticleTex", pTex);
                // Sets how many times the particle texture repeats across the canvas. Example: a
                // 512 canvas and a 128 texture give 4.
                float x = m_canvasSize.x / pTex.width;
                float y = m_canvasSize.y / pTex.height;
                m_canvasMat.SetVector("_ParticleTexScale", new Vector4(x, y));
            }

            m_canvasMat.SetFloat("_ParticlePhase", m_particleSetting.pPhase);
            m_canvasMat.SetFloat("_ParticleFrequency", m_particleSetting.pFrequency);
            m_canvasMat.SetFloat("_ParticleLight", m_particleSetting.pLight);
            // Ordinary alpha blending in the pen colour, so stamps draw over the copied layer.
            InitMat(ref m_penMat, m_paintShader, m_penColor, BlendMode.SrcAlpha, BlendMode.OneMinusSrcAlpha, 1, 0.01f);
            m_penMat.SetFloat("_BlendDst", (float) BlendMode.OneMinusSrcAlpha);
            m_penMat.SetFloat("_FactorA", 1);
            m_penMat.SetFloat("_BlendSrc", (float) BlendMode.SrcAlpha);
            // The clip material needs _MaskTex bound to use the mask, and starts from the current
            // ignore mode.
            InitMat(ref m_clipMat, Shader.Find("Painter/Canvas Clip Shader"), m_penColor, BlendMode.SrcAlpha,
                BlendMode.OneMinusSrcAlpha, 1, 0.01f);
            m_clipMat.SetInt("_IgnoreReferenceColor", (int) m_ignoreReferenceColor);
            if (m_maskTex)
            {
                m_clipMat.SetTexture("_MaskTex", m_maskTex);
            }
        }

        protected Vector2 SpriteHitPoint2UV(Vector3 hitPoint)
        {
            // Local units are scaled by 100 to pixels, matching the quad that CreateQuad builds at
            // canvasSize / 100 units. Example: with a 512 canvas, local x 0 gives 256 / 512 = 0.5
            // and local x 2.56 gives 1.0.
            var localHit = transform.InverseTransformPoint(hitPoint);
            localHit *= 100;
            localHit.x += m_canvasSize.x * 0.5f;
            localHit.y += m_canvasSize.y * 0.5f;
            return new Vector2(localHit.x / m_canvasSize.x, localHit.y / m_canvasSize.y);
        }

        protected bool Intersect(ref Rect a, ref Rect b)
        {
            // Edges that only touch do not count as overlap.
            return a.xMin < b.xMax && a.xMax > b.xMin && a.yMin < b.yMax && a.yMax > b.yMin;
        }

        /// <summary>
        /// Reuses the existing material and swaps its shader, or creates one when none exists.
        /// Blend modes and cull mode are passed as floats for the shader's properties.
        /// </summary>
        protected void InitMat(ref Material mat, Shader shader, Color c, BlendMode src,
            BlendMode dst, float alpha = 1, float cutoff = 0)
        {
            if (mat == null)
            {
                mat = new Material(shader);
            }
            else
            {
                mat.shader = shader;
            }

            mat.SetFloat("_BlendSrc", (float) src);
            mat.SetFloat("_BlendDst", (float) dst);
            mat.SetColor("_Color", c);
            mat.SetFloat("_Cutoff", cutoff);
            mat.SetFloat("_Alpha", alpha);
            mat.SetFloat("_CullMode", (float) m_cullMode);
        }


        protected virtual void LerpDraw(Texture penTex, Vector3 current, Vector3 prev, bool drawOutside, Material mat)
        {
            // A zero-length move draws nothing.
            var len = Vector2.Distance(current, prev);
            if (len > 0)
            {
                Vector2 p;
                float twidth = penTex.width * m_brushScale;
                float theight = penTex.height * m_brushScale;
                float w2 = twidth * 0.5f;
                float h2 = theight * 0.5f;
                // Step between stamps in pixels. Example: a 64 by 32 brush at scale 1 with damp
                // 0.02 gives 0.64, so a 10 pixel segment gets 16 stamps.
                float damp = Mathf.Min(twidth, theight) * m_drawLerpDamp;
                m_uv.width = m_canvasSize.x;
                m_uv.height = m_canvasSize.y;
                float xD = current.x - prev.x;
                float yD = current.y - prev.y;
                // Starts at prev and stops before current, so current is stamped as the start of
                // the next segment.
                for (float i = 0; i < len; i += damp)
                {
                    float rate = i / len;
                    p.x = prev.x + xD * rate;
                    p.y = prev.y + yD * rate;
                    var rect = new Rect(p.x - w2, p.y - h2, twidth, theight);
                    // With drawOutside set, stamps off the canvas are drawn and recorded too.
                    if (drawOutside || Intersect(ref m_uv, ref rect))
                    {
                        // Uses m_penMat for the callback even when a different material is passed
                        // in to draw with.
                        UpdateDrawingSate(m_penMat, rect);
                        Graphics.DrawTexture(rect, penTex, mat);
                        rects.Add(rect);
                    }
                }
            }
        }


        protected virtual void LerpDrawOfMask(Texture penTex, Material mat, bool drawPartcle = false)
        {
            var c = mat.color;
            // The pen colour is swapped for red or black only while the stamps are drawn, then
            // restored.
            mat.color = drawPartcle ? MaskC : DMaskC;
            for (int i = 0; i < rects.Count; i++)
            {
                Graphics.DrawTexture(rects[i], penTex, mat);
            }

            mat.color = c;
        }


        private void CreateQuad(Material mat)
        {
            var mesh = new Mesh();
            // Half extents are canvasSize * 0.005, so a 512 pixel canvas becomes a quad 2.56 units
            // wide at scale 1.
            mesh.vertices = new Vector3[]
            {
                new Vector3(m_canvasSize.x * 0.005f, m_canvasSize.y * 0.005f),
                new Vector3(m_canvasSize.x * 0.005f, -m_canvasSize.y * 0.005f),
                new Vector3(-m_canvasSize.x * 0.005f, -m_canvasSize.y * 0.005f),
                new Vector3(-m_canvasSize.x * 0.005f, m_canvasSize.y * 0.005f)
            };

            // Each corner maps to its UV corner, from (+, +) at (1, 1) to (-, +) at (0, 1).
            mesh.uv = new Vector2[]
            {
                new Vector2(1, 1),
                new Vector2(1, 0),
                new Vector2(0, 0),
                new Vector2(0, 1)
            };
            mesh.triangles = new int[]
            {
                0, 1, 2, 2, 3, 0
            };
            mesh.RecalculateBounds();
            mesh.RecalculateNormals();
            // Missing MeshFilter and MeshRenderer components are added, and existing ones are
            // reused.
            MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();
            if (meshFilter == null)
            {
                meshFilter = gameObject.AddComponent<MeshFilter>();
            }

            meshFilter.mesh = mesh;
            MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
            if (meshRenderer == null)
            {
                meshRenderer = gameObject.AddComponent<MeshRenderer>();
            }

            // Applies the stored sorting values here, because the sorting setters only update a
            // renderer that already exists.
            meshRenderer.material = mat;
            meshRenderer.sortingLayerName = m_sortingLayerName;
            meshRenderer.sortingOrder = m_sortingOrder;
        }
    }
}
