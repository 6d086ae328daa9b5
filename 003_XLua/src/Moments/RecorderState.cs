/*
 * Names three recorder states: recording, paused and preprocessing.
 */
using UnityEngine;
namespace Moments
{

    public enum RecorderState
    {
        Recording,
        Paused,
        PreProcessing
    }
}
