using UnityEngine;
using UnityEngine.Rendering;

namespace SkeletonPainter {
    /// <summary>
    /// Canvas and brush settings shared by painter implementations.
    /// </summary>
    public interface IPainter {
        #region Get

        /// <summary>
        /// The concrete component behind this interface.
        /// </summary>
        TexturePainter SelfComponent { get; }

        #endregion

        #region Property

        /// <summary>
        /// 画布所在层
        /// </summary>
        string SortingLayerName { get; set; }

        /// <summary>
        /// 画布所在层的顺序
        /// </summary>
        int SortingOrder { get; set; }

        /// <summary>
        /// 画布大小
        /// </summary>
        Vector2 CanvasSize { get; set; }

        /// <summary>
        /// 画布颜色
        /// </summary>
        Color CanvasColor { get; set; }

        /// <summary>
        /// Shader used for strokes, separate from the canvas shader.
        /// </summary>
        Shader PaintShader { get; set; }
        Shader CanvasShader { get; set; }
        /// <summary>
        /// Face culling used when drawing the canvas.
        /// </summary>
        CullMode CullMode { get; set; }
        /// <summary>
        /// 实际作用的可视化画布
        /// </summary>
        RenderTexture Rt { get; set; }

        /// <summary>
        /// 画布材质
        /// </summary>
        Material CanvasMat { get; set; }

        /// <summary>
        /// 可选颜色组
        /// </summary>
        Color[] PenColors { get; set; }

        /// <summary>
        /// 可选画笔组
        /// </summary>
        Texture[] PenTexs { get; set; }

        /// <summary>
        /// 遮罩贴图
        /// </summary>
        Texture MaskTex { get; set; }

        /// <summary>
        /// 原图素贴图
        /// </summary>
        Texture SourceTex { get; set; }

        /// <summary>
        /// How the reference color is ignored when testing where to paint.
        /// </summary>
        TexturePainter.IgnoreReferenceColorType IgnoreReferenceColor { get; set; }

        /// <summary>
        /// 画笔大小系数
        /// </summary>
        float BrushScale { get; set; }

        /// <summary>
        /// 绘图平滑度
        /// </summary>
        float DrawLerpDamp { get; set; }

        /// <summary>
        /// 颜色变化速率系数
        /// </summary>
        float ChangeRate { get; set; }

        /// <summary>
        /// 是否开启绘画粒子
        /// </summary>
        bool DrawParticle { get; set; }

        /// <summary>
        /// 如果开启粒子，用于储存临时绘画粒子的RT
        /// </summary>
        RenderTexture PMRt { get; set; }

        SpineParticleSetting ParticleSetting { get; set; }

        /// <summary>
        /// Matches Init in ITexturePainter, for painters already placed in the scene.
        /// </summary>
        bool IsAutoInit { get; set; }

        #endregion
    }
}
