/*
 * Owns one swappable painter component on its GameObject, keeps every painter setting in its own
 * serialized fields, and keeps an undo/redo history of canvas snapshots. Choosing a type through
 * PType or InitPainterType removes any earlier painter component, adds the matching TexturePainter
 * subclass, pushes the stored settings into it, calls Init and reads back the render textures and
 * material it uses. Each setting property writes its field and forwards to the live painter, so
 * values carry over when the type changes. The drawing methods only pass calls on and do nothing
 * without a painter. PushRecording and the two Pop methods share _renderCache and cursor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SkeletonPainter
{
    /// <summary>
    /// 绘画中心管理单元
    /// </summary>
    public class TexturePainterManager : MonoBehaviour
    {
        #region Member

        /// <summary>
        /// 图层画笔类型
        /// </summary>
        public enum PaintTypes
        {
            /// <summary>
            /// None maps to no painter class; choosing it removes the current painter component.
            /// </summary>
            None = 0,           //无
            Line = 1,           //线
            GlitterLine = 2,    //闪光线
            Scribble = 3,       //涂鸦
            SequenceImage = 4,  //序列帧动画
            Bucket = 5,         //填充
            Spray = 6           //喷漆
        }

        /// <summary>
        /// 缓存节点
        /// </summary>
        private class CacheNode
        {
            /// <summary>
            /// Main holds a copy of the canvas render texture and Mask a copy of the particle mask
            /// texture, both taken by PushRecording; the node owns them and frees them only through
            /// Destroy.
            /// </summary>
            public Texture2D Main;
            public Texture2D Mask;

            public CacheNode() { }
            public CacheNode(Texture2D main, Texture2D mask)
            {
                this.Main = main;
                this.Mask = mask;
            }

            /// <summary>
            /// 销毁纹理
            /// </summary>
            public void Destroy()
            {
                // Unity's bool test is false for null or destroyed textures, so a second call
                // skips both branches; DestroyImmediate frees the texture at once rather than at
                // frame end.
                if (Main)
                {
                    DestroyImmediate(Main);
                    Main = null;
                }
                if (Mask)
                {
                    DestroyImmediate(Mask);
                    Mask = null;
                }
            }
        }
        /// <summary>
        /// Index in _renderCache of the snapshot that matches the canvas now; -1 only while the
        /// history is empty.
        /// </summary>
        private int cursor = -1;

        /// <summary>
        /// Snapshot history, oldest first; entries after cursor are the redo states.
        /// </summary>
        private List<CacheNode> _renderCache = new List<CacheNode>();

        #endregion

        #region Variable

        #region Type Setting

        [Header("Type Setting")]
        [SerializeField] private PaintTypes _pType;
        /// <summary>
        /// The live painter component; null when the type is None or before the first
        /// InitPainterType.
        /// </summary>
        [SerializeField] private ITexturePainter _iPainter;

        #endregion

        #region Canvas Setting

        #region RenderTexture Setting

        [Header("Interface Setting")]
        [SerializeField] private string sortingLayerName = "Default";
        [SerializeField] private int sortingOrder;
        /// <summary>
        /// Converted to int when SetRtFromTex builds render textures, so fractions are cut off.
        /// </summary>
        [SerializeField] private Vector2 canvasSize = Vector2.one * 100;
        [SerializeField] private Color canvasColor = Color.white;
        [SerializeField] private UnityEngine.Rendering.CullMode cullMode = UnityEngine.Rendering.CullMode.Back;
        [SerializeField] private RenderTexture rt;
        [SerializeField] private RenderTexture pMRt;
        [SerializeField] private Material canvasMat;

        #endregion

        #region Graph Setting

        [SerializeField] private Color[] penColors;
        [SerializeField] private Texture[] penTexs;
        [SerializeField] private Texture maskTex;
        [SerializeField] private Texture sourceTex;
        [SerializeField] private TexturePainter.IgnoreReferenceColorType ignoreReferenceColor;
        [SerializeField] private bool drawParticle;
        /// <summary>
        /// Static, so it is shared by every manager and loaded from Resources at most once while
        /// the load succeeds.
        /// </summary>
        private static SpineParticleSetting particleSetting;

        #endregion

        #endregion

        #region Interface Setting

        [SerializeField] private float brushScale = 0.01f;
        [SerializeField] private float drawLerpDamp = 1;
        [SerializeField] private float changeRate = 1;
        [SerializeField] private bool isAutoInit = false;

        #endregion

        #region Undo Setting

        /// <summary>
        /// Only PushRecording reads this; a positive value caps _renderCache, and each push at the
        /// cap drops the oldest snapshot.
        /// </summary>
        [Header("Undo Setting")]
        [Tooltip("最大撤可销次数，0为无限制")]
        public int recordingMaxNum = 0;

        #endregion

        /// <summary>
        /// True after a painter component was added and initialised; it tells
        /// InitPainterType&lt;T&gt; that an earlier component must be destroyed first.
        /// </summary>
        private bool m_inited = false;

        #endregion

        #region Function

        #region Property

        public string LayerName
        {
            get { return LayerMask.LayerToName(gameObject.layer); }
            set { gameObject.layer = LayerMask.NameToLayer(value); }
        }
        /// <summary>
        /// Like the setting properties below, the setter stores the field and forwards to the live
        /// painter; the field copy is what CopyParam() hands to the next painter after a type
        /// change.
        /// </summary>
        public string SortingLayerName
        {
            get { return sortingLayerName; }
            set
            {
                sortingLayerName = value;
                if (_iPainter != null) _iPainter.SortingLayerName = value;
            }
        }
        public int SortingOrder
        {
            get { return sortingOrder; }
            set
            {
                sortingOrder = value;
                if (_iPainter != null) _iPainter.SortingOrder = value;
            }
        }

        public Vector2 CanvasSize
        {
            get { return canvasSize; }
            set
            {
                canvasSize = value;
                if (_iPainter != null) _iPainter.CanvasSize = value;
            }
        }
        public Color CanvasColor
        {
            get { return canvasColor; }
            set
            {
                canvasColor = value;
                if (_iPainter != null) _iPainter.CanvasColor = value;
            }
        }
        public UnityEngine.Rendering.CullMode CullMode
        {
            get { return cullMode; }
            set
            {
                cullMode = value;
                if (_iPainter != null) _iPainter.CullMode = value;
            }
        }
        public RenderTexture Rt
        {
            get { return rt; }
            set
            {
                rt = value;
                if (_iPainter != null) _iPainter.Rt = value;
            }
        }
        public Material CanvasMat
        {
            get { return canvasMat; }
            set
            {
                canvasMat = value;
                if (_iPainter != null) _iPainter.CanvasMat = value;
            }
        }
        public RenderTexture PMRt
        {
            get { return pMRt; }
            set
            {
                pMRt = value;
                if (_iPainter != null) _iPainter.PMRt = value;
            }
        }

        public Color[] PenColors
        {
            get { return penColors; }
            set
            {
                penColors = value;
                if (_iPainter != null) _iPainter.PenColors = value;
            }
        }
        public Texture[] PenTextures
        {
            get { return penTexs; }
            set
            {
                penTexs = value;
                if (_iPainter != null) _iPainter.PenTexs = value;
            }
        }
        public Texture MaskTex
        {
            get { return maskTex; }
            set
            {
                maskTex = value;
                if (_iPainter != null) _iPainter.MaskTex = value;
            }
        }
        public Texture SourceTex
        {
            get { return sourceTex; }
            set
            {
                sourceTex = value;
                if (_iPainter != null) _iPainter.SourceTex = value;
            }
        }
        public TexturePainter.IgnoreReferenceColorType IgnoreReferenceColor
        {
            get { return ignoreReferenceColor; }
            set
            {
                ignoreReferenceColor = value;
                if (_iPainter != null) _iPainter.IgnoreReferenceColor = value;
            }
        }
        public bool DrawParticle
        {
            get { return drawParticle; }
            set
            {
                drawParticle = value;
                if (_iPainter != null) _iPainter.DrawParticle = value;
            }
        }
        public float BrushScale
        {
            get { return brushScale; }
            set
            {
                brushScale = value;
                if (_iPainter != null) _iPainter.BrushScale = value;
            }
        }
        public float DrawLerpDamp
        {
            get { return drawLerpDamp; }
            set
            {
                drawLerpDamp = value;
                if (_iPainter != null) _iPainter.DrawLerpDamp = value;
            }
        }
        public float ChangeRate
        {
            get { return changeRate; }
            set
            {
                changeRate = value;
                if (_iPainter != null) _iPainter.ChangeRate = value;
            }
        }
        public bool IsAutoInit
        {
            get { return isAutoInit; }
            set
            {
                isAutoInit = value;
                if (_iPainter != null) _iPainter.IsAutoInit = value;
            }
        }
        /// <summary>
        /// Setting a new type builds the painter at once; reading it never creates anything.
        /// </summary>
        public PaintTypes PType
        {
            get { return _pType; }
            set
            {
                // Re-setting the current type keeps the existing painter and its canvas instead of
                // rebuilding it.
                if (_pType == value)
                    return;

                _pType = value;
                switch (_pType)
                {
                    case PaintTypes.Line:
                        InitPainterType<LinePainter>();
                        break;
                    case PaintTypes.Scribble:
                        InitPainterType<ScribblePainter>();
                        break;
                    case PaintTypes.GlitterLine:
                        InitPainterType<GlitterLinePainter>();
                        break;
                    case PaintTypes.SequenceImage:
                        InitPainterType<SequenceImagePainter>();
                        break;
                    case PaintTypes.Bucket:
                        InitPainterType<BucketPainter>();
                        break;
                    case PaintTypes.Spray:
                        InitPainterType<SprayPainter>();
                        break;
                    // Any other value removes the painter component and resets the type to None.
                    default:
                        if (_iPainter != null)
                            Destroy(_iPainter.SelfComponent);
                        _iPainter = null;
                        m_inited = false;
                        _pType = PaintTypes.None;
                        break;
                }
            }
        }
        /// <summary>
        /// Only used by the undo history, so unlike the other setters nothing is forwarded to the
        /// painter.
        /// </summary>
        public int RecordingMaxNum { get { return recordingMaxNum; } set { recordingMaxNum = value; } }

        public ITexturePainter Painter { get { return this._iPainter; } }

        #endregion

        #region Init

        /// <summary>
        /// 初始化绘制器样式
        /// </summary>
        /// <param name="type">绘制器类型</param>
        /// <returns></returns>
        public ITexturePainter InitPainterType(PaintTypes type)
        {
            // Same shortcut as the PType setter: the current painter is returned unchanged, or
            // null while the type is None.
            if (_pType == type)
                return _iPainter;
            // Stored before the switch, so the default branch leaves _pType at the passed value,
            // for example None, instead of resetting it as the PType setter does.
            _pType = type;

            switch (type)
            {
                case PaintTypes.Line:
                    return InitPainterType<LinePainter>();
                case PaintTypes.Scribble:
                    return InitPainterType<ScribblePainter>();
                case PaintTypes.GlitterLine:
                    return InitPainterType<GlitterLinePainter>();
                case PaintTypes.SequenceImage:
                    return InitPainterType<SequenceImagePainter>();
                case PaintTypes.Bucket:
                    return InitPainterType<BucketPainter>();
                case PaintTypes.Spray:
                    return InitPainterType<SprayPainter>();
                // The default branch destroys the painter component; after it there is no painter.
                default:
                    if (_iPainter != null)
                        Destroy(_iPainter.SelfComponent);
                    _iPainter = null;
                    m_inited = false;
                    return null;
            }
        }

        /// <summary>
        /// Builds a painter of type T from the manager's own fields. Order matters: the old
        /// component goes first, then CopyParam() fills the new one, then Init runs with those
        /// settings, then the textures and material it ends up with are copied back, so later
        /// snapshots, restores and ClipCanvas use the same objects.
        /// </summary>
        public T InitPainterType<T>() where T : TexturePainter
        {
            // A missing asset only logs; particleSetting stays null, the painter gets null, and
            // the next init tries the load again.
            if (particleSetting == null)
            {
                particleSetting = Resources.Load<SpineParticleSetting>("SpineParticleSetting");
                if (particleSetting == null)
                    UnityEngine.Debug.LogError("Resources 资源目录中无法找到 配置文件 -> SpineParticleSetting");
            }

            // Destroy is deferred to the end of the frame, so the old and new components sit on
            // the GameObject together until then.
            if (m_inited)
            {
                Destroy(_iPainter.SelfComponent);
                _iPainter = null;
            }

            _iPainter = gameObject.AddComponent<T>();
            if (_iPainter == null)
                return null;
            CopyParam();
            _iPainter.Init();
            // Fields are written directly, not through the properties, because the painter already
            // holds these values.
            rt = _iPainter.Rt;
            canvasMat = _iPainter.CanvasMat;
            pMRt = _iPainter.PMRt;
            m_inited = true;
            return _iPainter as T;
        }

        /// <summary>
        /// Same steps as the overload above, but the settings come from painterParam; when
        /// painterParam is null, CopyParam returns false and Init runs with no copied settings.
        /// </summary>
        public T InitPainterType<T>(IPainter painterParam) where T : TexturePainter
        {
            if (particleSetting == null)
            {
                particleSetting = Resources.Load<SpineParticleSetting>("SpineParticleSetting");
                if (particleSetting == null)
                    UnityEngine.Debug.LogError("Resources 资源目录中无法找到 配置文件 -> SpineParticleSetting");
            }

            if (m_inited)
            {
                Destroy(_iPainter.SelfComponent);
                _iPainter = null;
            }

            _iPainter = gameObject.AddComponent<T>();
            if (_iPainter == null)
                return null;
            CopyParam(painterParam);
            _iPainter.Init();
            rt = _iPainter.Rt;
            canvasMat = _iPainter.CanvasMat;
            pMRt = _iPainter.PMRt;
            m_inited = true;
            return _iPainter as T;
        }

        /// <summary>
        /// 对象颜色测试，返回当前坐标是否可以绘制
        /// </summary>
        /// <param name="screenPos">位置坐标</param>
        /// <param name="camera">相机</param>
        /// <returns>是否可以绘制</returns>
        public bool ColorTest(Vector3 screenPos, Camera camera)
        {
            // Without a painter every position counts as not drawable.
            if (_iPainter != null)
                return _iPainter.ColorTest(screenPos, camera);
            return false;
        }

        /// <summary>
        /// 单击绘制
        /// </summary>
        /// <param name="screenPos">位置坐标</param>
        /// <param name="camera">相机</param>
        public void ClickDraw(Vector3 screenPos, Camera camera)
        {
            if (_iPainter != null)
                _iPainter.ClickDraw(screenPos, camera);
        }
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="screenPos">位置坐标</param>
        /// <param name="camera">相机</param>
        /// <param name="drawOutside">是否忽略画布范围进行绘制</param>
        public void Drawing(Vector3 screenPos, Camera camera = null, bool drawOutside = false)
        {
            // camera and drawOutside are passed on as given, including the null and false
            // defaults.
            if (_iPainter != null)
                _iPainter.Drawing(screenPos, camera, drawOutside);
        }
        /// <summary>
        /// 结束绘制
        /// </summary>
        public void EndDraw()
        {
            if (_iPainter != null)
                _iPainter.EndDraw();
        }
        /// <summary>
        /// 清空画布
        /// </summary>
        public void ClearCanvas()
        {
            if (_iPainter != null)
                _iPainter.ClearCanvas();
        }
        /// <summary>
        /// 压入遮罩和图层的记录
        /// </summary>
        /// <param name="undoNum"></param>
        /// <param name="redoNum"></param>
        public void PushRecording(out int undoNum, out int redoNum)
        {
            // A push after one or more undos first drops the redo states. Example: 5 snapshots
            // with cursor 2 remove indices 4 and 3, freeing their textures, so the new snapshot
            // lands at index 3.
            if (cursor < _renderCache.Count - 1)
            {
                for (int i = _renderCache.Count - 1; i > cursor; i--)
                {
                    CacheNode node = _renderCache[i];
                    _renderCache.RemoveAt(i);
                    node.Destroy();
                }
            }

            // Only one entry is dropped per push, so the count stays at the cap. Example: cap 3
            // with 3 entries removes index 0, the push brings it back to 3, and cursor becomes 2.
            if (recordingMaxNum > 0 && _renderCache.Count == recordingMaxNum)
            {
                CacheNode tempNode = _renderCache[0];
                _renderCache.RemoveAt(0);
                tempNode.Destroy();
            }
            // Snapshots are stored as RGB24 textures, three channels with no alpha, copied from rt
            // and pMRt as they stand now.
            _renderCache.Add(new CacheNode(Texture2DIO.RenderTextureToTexture2D(rt, TextureFormat.RGB24), Texture2DIO.RenderTextureToTexture2D(pMRt, TextureFormat.RGB24)));

            // The new snapshot is current; undoNum is the number of earlier snapshots and redoNum
            // is 0.
            cursor = _renderCache.Count - 1;

            undoNum = cursor;
            redoNum = 0;
        }
        /// <summary>
        /// 向前操作
        /// </summary>
        /// <param name="undoNum"></param>
        /// <param name="redoNum"></param>
        public void PopUndoRecording(out int undoNum, out int redoNum)
        {
            // Empty history: the counts are zeroed and cursor stays as it was.
            if (_renderCache.Count == 0)
            {
                undoNum = 0;
                redoNum = 0;
                return;
            }

            // Index 0 is the oldest kept state, so undo never restores past it. Example: 3
            // snapshots with cursor 2 give cursor 1, snapshot 1 is restored, and the counts are 1
            // and 1; undo at cursor 0 restores nothing and reports 0 and 2.
            if (--cursor < 0)
            {
                cursor = 0;
                undoNum = 0;
                redoNum = _renderCache.Count - 1;
                return;
            }

            // canvasMat is dereferenced without a check, so it must be set before any undo or redo
            // that restores a snapshot.
            var tempNode = _renderCache[cursor];
            if (tempNode.Mask)
                Texture2DIO.RenderingTexture2D(tempNode.Mask, canvasMat.GetTexture("_ParticleMaskTex") as RenderTexture);
            Texture2DIO.RenderingTexture2D(tempNode.Main, canvasMat.mainTexture as RenderTexture);

            undoNum = cursor;
            redoNum = _renderCache.Count - cursor - 1;
        }
        /// <summary>
        /// 向后操作
        /// </summary>
        /// <param name="undoNum"></param>
        /// <param name="redoNum"></param>
        public void PopRedoRecording(out int undoNum, out int redoNum)
        {
            if (_renderCache.Count == 0)
            {
                undoNum = 0;
                redoNum = 0;
                return;
            }

            // Redo stops at the newest snapshot. Example: 3 snapshots with cursor 0 give cursor 1,
            // snapshot 1 is restored, and the counts are 1 and 1; at cursor 2 nothing is restored
            // and the counts are 2 and 0.
            if (++cursor > _renderCache.Count - 1)
            {
                cursor = _renderCache.Count - 1;
                undoNum = cursor;
                redoNum = 0;
                return;
            }

            var tempNode = _renderCache[cursor];
            if (tempNode.Mask)
                Texture2DIO.RenderingTexture2D(tempNode.Mask, canvasMat.GetTexture("_ParticleMaskTex") as RenderTexture);
            Texture2DIO.RenderingTexture2D(tempNode.Main, canvasMat.mainTexture as RenderTexture);

            undoNum = cursor;
            redoNum = _renderCache.Count - cursor - 1;
        }

        /// <summary>
        /// 将Tex载入图层
        /// </summary>
        /// <param name="tex">Tex</param>
        /// <param name="maskTex">Mask Tex</param>
        public void SetRtFromTex(Texture2D tex, Texture2D maskTex)
        {
            // A null main texture does nothing, not even create the render textures.
            if (tex == null) return;
            // Missing targets are made at canvasSize with a 24-bit depth buffer; for example, a
            // canvasSize of (100.7, 50.2) gives 100 by 50. The fields are set directly, so the
            // painter is not handed the new textures here.
            if (rt == null)
            {
                rt = new RenderTexture((int)canvasSize.x, (int)canvasSize.y, 24, RenderTextureFormat.ARGB32);
                rt.filterMode = FilterMode.Bilinear;
                rt.useMipMap = false;
            }
            if (pMRt == null)
            {
                pMRt = new RenderTexture((int)canvasSize.x, (int)canvasSize.y, 24, RenderTextureFormat.ARGB32);
                pMRt.filterMode = FilterMode.Bilinear;
                pMRt.useMipMap = false;
            }
            // The mask is optional; without it pMRt keeps its current content.
            if (maskTex)
                Texture2DIO.RenderingTexture2D(maskTex, pMRt);
            Texture2DIO.RenderingTexture2D(tex, rt);
        }

        /// <summary>
        /// 获取裁剪后的结果
        /// </summary>
        /// <returns></returns>
        public Texture2D ClipCanvas()
        {
            // With a mask, rt is drawn through a clip material into a temporary texture the size
            // of the mask, so the result takes the mask's size rather than the canvas size.
            if (maskTex != null)
            {
                Material maskMat = new Material(Shader.Find("Painter/Texture Clip Shader"));
                maskMat.SetTexture("_MaskTex", maskTex);
                RenderTexture tempMask = new RenderTexture(maskTex.width, maskTex.height, 0, RenderTextureFormat.ARGB32);
                GL.PushMatrix();
                // PushMatrix and PopMatrix around the pixel matrix restore the earlier GL matrix
                // state after the blit.
                GL.LoadPixelMatrix(0, maskTex.width, maskTex.height, 0);
                Graphics.Blit(rt, tempMask, maskMat);
                GL.PopMatrix();
                var clipped = Texture2DIO.RenderTextureToTexture2D(tempMask, TextureFormat.RGBA32);
                // The temporary render texture and material exist only for this call and are freed
                // at once; the returned Texture2D belongs to the caller.
                DestroyImmediate(tempMask);
                DestroyImmediate(maskMat);
                return clipped;
            }
            // Without a mask the whole canvas is read back as RGBA32, keeping alpha, unlike the
            // undo snapshots.
            return Texture2DIO.RenderTextureToTexture2D(rt, TextureFormat.RGBA32);
        }

        /// <summary>
        /// Copies all settings, including the render textures, material and particle setting, from
        /// another painter into the new one; the manager's own fields are not touched here.
        /// </summary>
        private bool CopyParam(IPainter painterParam)
        {
            if (_iPainter == null || painterParam == null)
                return false;

            _iPainter.SortingLayerName = painterParam.SortingLayerName;
            _iPainter.SortingOrder = painterParam.SortingOrder;
            _iPainter.CanvasSize = painterParam.CanvasSize;
            _iPainter.CanvasColor = painterParam.CanvasColor;
            _iPainter.CullMode = painterParam.CullMode;
            _iPainter.Rt = painterParam.Rt;
            _iPainter.CanvasMat = painterParam.CanvasMat;
            _iPainter.PMRt = painterParam.PMRt;
            _iPainter.PenColors = painterParam.PenColors;
            _iPainter.PenTexs = painterParam.PenTexs;
            _iPainter.MaskTex = painterParam.MaskTex;
            _iPainter.SourceTex = painterParam.SourceTex;
            _iPainter.IgnoreReferenceColor = painterParam.IgnoreReferenceColor;
            _iPainter.DrawParticle = painterParam.DrawParticle;
            _iPainter.BrushScale = painterParam.BrushScale;
            _iPainter.DrawLerpDamp = painterParam.DrawLerpDamp;
            _iPainter.ChangeRate = painterParam.ChangeRate;
            _iPainter.IsAutoInit = painterParam.IsAutoInit;
            _iPainter.ParticleSetting = painterParam.ParticleSetting;

            return true;
        }

        /// <summary>
        /// Pushes the manager's fields into the new painter; rt, pMRt and canvasMat may still be
        /// null here, and Init then runs with them as passed.
        /// </summary>
        private bool CopyParam()
        {
            if (_iPainter == null)
                return false;

            _iPainter.SortingLayerName = sortingLayerName;
            _iPainter.SortingOrder = sortingOrder;
            _iPainter.CanvasSize = canvasSize;
            _iPainter.CanvasColor = canvasColor;
            _iPainter.CullMode = cullMode;
            _iPainter.Rt = rt;
            _iPainter.CanvasMat = canvasMat;
            _iPainter.PMRt = pMRt;
            _iPainter.PenColors = penColors;
            _iPainter.PenTexs = penTexs;
            _iPainter.SourceTex = sourceTex;
            _iPainter.MaskTex = maskTex;
            _iPainter.IgnoreReferenceColor = ignoreReferenceColor;
            _iPainter.DrawParticle = drawParticle;
            _iPainter.BrushScale = brushScale;
            _iPainter.DrawLerpDamp = drawLerpDamp;
            _iPainter.ChangeRate = changeRate;
            _iPainter.IsAutoInit = isAutoInit;
            // The shared static setting, not a per-manager field, so every painter gets the same
            // object.
            _iPainter.ParticleSetting = particleSetting;

            return true;
        }

        #endregion
        /// <summary>
        /// Frees every snapshot texture the history still owns; the painter component goes with the
        /// GameObject.
        /// </summary>
        private void OnDestroy()
        {
            foreach (var item in _renderCache)
            {
                item.Destroy();
            }
            _renderCache.Clear();
        }

        #endregion
    }

}
