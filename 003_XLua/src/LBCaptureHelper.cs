using UnityEngine;

/// <summary>
/// Screen capture helper; scripts use its watermark callback type.
/// </summary>
public class LBCaptureHelper
{
    /// <summary>The watermark has been drawn into the texture.</summary>
    public delegate void EventAppendWatermarkOver(Texture2D p0);
}
