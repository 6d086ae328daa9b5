using UnityEngine;
using UnityEngine.Rendering;

namespace SkeletonPainter
{

    /// <summary>
    /// Adds pointer-driven painting to the canvas settings in IPainter.
    /// </summary>
    public interface ITexturePainter : IPainter
    {
        /// <summary>
        /// 用于场景中预先放有TexturePainter组件的情况下，脚本初始化后的自动操作
        /// </summary>
        void Init();

        /// <summary>
        /// 图素颜色检测
        /// </summary>
        /// <param name="screenPos">屏幕坐标系下的坐标</param>
        /// <param name="camera">作用摄像机</param>
        /// <returns>检测是否成功</returns>
        bool ColorTest(Vector3 screenPos, Camera camera = null);

        /// <summary>
        /// 有颜色的地方涂色点击操作
        /// </summary>
        /// <param name="screenPos">屏幕坐标系下的坐标</param>
        /// <param name="camera">作用摄像机</param>
        void ClickDraw(Vector3 screenPos, Camera camera = null);

        /// <summary>
        /// 不管有没颜色都有反应的操作
        /// </summary>
        /// <param name="screenPos">屏幕坐标系下的坐标</param>
        /// <param name="camera">作用摄像机</param>
        /// <param name="drawOutside">是否在图素以外能涂色</param>
        void Drawing(Vector3 screenPos, Camera camera = null, bool drawOutside = false);

        /// <summary>
        /// Drawing的结尾操作(一笔)
        /// </summary>
        void EndDraw();

        /// <summary>
        /// 清空画布
        /// </summary>
        void ClearCanvas();
    }
}
