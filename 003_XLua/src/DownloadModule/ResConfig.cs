/*
 * Serializable holder of an integer code and a list of ResConfigNode entries.
 */
using System;
using System.Collections.Generic;

namespace DownloadModule
{
    [Serializable]
    public class ResConfig
    {
        public int code = 0;
        public List<ResConfigNode> data = new List<ResConfigNode>();
    }
}
