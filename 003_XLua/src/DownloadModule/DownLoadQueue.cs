using System;
using System.Collections.Generic;
namespace DownloadModule
{
    /// <summary>
    /// 下载队列
    /// </summary>
    public class DownLoadQueue
    {
        /// <summary>
        /// 下载队列
        /// </summary>
        private Queue<PathPair> _quePaths = new Queue<PathPair>();

        /// <summary>
        /// 回调
        /// </summary>
        private Action<string> SucceedHandle = null;
        /// <summary>
        /// 异常回调
        /// </summary>
        private Action<Exception> ExceptionHandle = null;

        /// <summary>
        /// Http帮助类
        /// </summary>
        private HttpHelper _helper = new HttpHelper();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="quePaths">路径队列</param>
        /// <param name="succeedHandle">回调</param>
        /// <param name="exceptionHandle">异常回调</param>
        public DownLoadQueue(Queue<PathPair> quePaths, Action<string> succeedHandle, Action<Exception> exceptionHandle)
        {
            // The caller's queue is used as is and is emptied as downloads finish.
            this._quePaths = quePaths;
            this.SucceedHandle = succeedHandle;
            this.ExceptionHandle = exceptionHandle;
        }
        /// <summary>
        /// 初始化下载队列
        /// </summary>
        public void StartDownLoad()
        {
            try
            {
                // Downloads run one after another on the calling thread; each success callback
                // gets the target path.
                while (_quePaths.Count > 0)
                {
                    var pathPair = _quePaths.Dequeue();
                    _helper.Dowload(pathPair.OriginPath, pathPair.TargetPath);
                    if (SucceedHandle != null)
                        SucceedHandle(pathPair.TargetPath);
                }
            }
            catch (Exception ex)
            {
                if (ExceptionHandle != null)
                    ExceptionHandle(ex);
            }
        }
    }

    /// <summary>
    /// 文件路径组
    /// </summary>
    public class PathPair
    {
        /// <summary>
        /// 源路径
        /// </summary>
        private string originPath;
        /// <summary>
        /// 目标路径
        /// </summary>
        private string targetPath;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="originPath">源路径</param>
        /// <param name="targetPath">目标路径</param>
        public PathPair(string originPath, string targetPath)
        {
            this.originPath = originPath;
            this.targetPath = targetPath;
        }
        /// <summary>
        /// 源路径
        /// </summary>
        public string OriginPath { get { return originPath; } }
        /// <summary>
        /// 目标路径
        /// </summary>
        public string TargetPath { get { return targetPath; } }
    }
}
