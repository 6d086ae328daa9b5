// Stand-in for the Spine runtime's skeleton model: bones and slots, attachments, animations and track entries.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>How a bone takes its parent's transform (flags: 1 no rotation or reflection, 2 no scale, 4 no reflection).</summary>
    public enum TransformMode
    {
        NoRotationOrReflection = 1, NoScale = 2
    }

    public class Bone
    {
        public void SetToSetupPose() { }
    }

    public class Slot
    {
        public void SetToSetupPose() { }
    }

    public class Skeleton
    {
        public readonly List<Bone> bones = new List<Bone>();
        public readonly List<Slot> slots = new List<Slot>();
    }

    public class Attachment { }

    /// <summary>An attachment made of vertices; with bones set, each vertex is weighted to those bones.</summary>
    public class VertexAttachment : Attachment
    {
        public int[] bones;
    }

    /// <summary>A textured quad.</summary>
    public class RegionAttachment : Attachment { }

    /// <summary>A textured mesh.</summary>
    public class MeshAttachment : VertexAttachment { }

    /// <summary>One keyed property of an animation: the bone or the slot it changes (-1 for none).</summary>
    public class Timeline
    {
        public int boneIndex = -1, slotIndex = -1;
    }

    public class Animation
    {
        public readonly List<Timeline> timelines;
    }

    /// <summary>An animation playing on a track. nextTrackLast is the track time of its last apply (-1 before the first); a queued entry waits until it is set.</summary>
    public class TrackEntry
    {
        public float nextTrackLast = -1;
    }

    public class Event { }

    public class AnimationState
    {
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
    }
}
