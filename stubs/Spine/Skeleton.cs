// Stand-in for the Spine runtime's skeleton model: bones and slots with their setup pose, attachments, animations and track entries.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>How a bone takes its parent's transform (flags: 1 no rotation or reflection, 2 no scale, 4 no reflection).</summary>
    public enum TransformMode
    {
        Normal = 0, OnlyTranslation = 7, NoRotationOrReflection = 1, NoScale = 2, NoScaleOrReflection = 6
    }

    public class BoneData
    {
        public string name;
        public float x, y, rotation, scaleX = 1, scaleY = 1, shearX, shearY;
        public TransformMode transformMode;
        public BoneData(string name) { this.name = name; }
    }

    /// <summary>A bone's current local pose; SetToSetupPose copies the setup pose from its data.</summary>
    public class Bone
    {
        public readonly BoneData data;
        public float x, y, rotation, scaleX, scaleY, shearX, shearY;
        public Bone(BoneData data) { this.data = data; SetToSetupPose(); }

        public void SetToSetupPose()
        {
            x = data.x; y = data.y; rotation = data.rotation;
            scaleX = data.scaleX; scaleY = data.scaleY; shearX = data.shearX; shearY = data.shearY;
        }
    }

    public class SlotData
    {
        public string name;
        public float r = 1, g = 1, b = 1, a = 1;
        public Attachment attachment;
        public SlotData(string name) { this.name = name; }
    }

    /// <summary>A slot's current colour and attachment; SetToSetupPose restores them from its data.</summary>
    public class Slot
    {
        public readonly SlotData data;
        public float r, g, b, a;
        public Attachment attachment;
        public Slot(SlotData data) { this.data = data; SetToSetupPose(); }

        public void SetToSetupPose()
        {
            r = data.r; g = data.g; b = data.b; a = data.a;
            attachment = data.attachment;
        }
    }

    public class Skeleton
    {
        public readonly List<Bone> bones = new List<Bone>();
        public readonly List<Slot> slots = new List<Slot>();
    }

    public class Attachment
    {
        public string name;
        public Attachment(string name) { this.name = name; }
    }

    /// <summary>An attachment made of vertices; with bones set, each vertex is weighted to those bones.</summary>
    public class VertexAttachment : Attachment
    {
        public int[] bones;
        public float[] vertices;
        public VertexAttachment(string name) : base(name) { }
    }

    /// <summary>A textured quad.</summary>
    public class RegionAttachment : Attachment
    {
        public RegionAttachment(string name) : base(name) { }
    }

    /// <summary>A textured mesh.</summary>
    public class MeshAttachment : VertexAttachment
    {
        public MeshAttachment(string name) : base(name) { }
    }

    /// <summary>One keyed property of an animation: the bone or the slot it changes (-1 for none).</summary>
    public class Timeline
    {
        public int boneIndex = -1, slotIndex = -1;
    }

    public class Animation
    {
        public string name;
        public float duration;
        public readonly List<Timeline> timelines;
        public Animation(string name, List<Timeline> timelines, float duration) { this.name = name; this.timelines = timelines; this.duration = duration; }
    }

    /// <summary>An animation playing on a track. nextTrackLast is the track time of its last apply (-1 before the first); a queued entry waits until it is set.</summary>
    public class TrackEntry
    {
        public Animation animation;
        public bool loop;
        public float trackTime, nextTrackLast = -1;
        public TrackEntry next;
    }

    public class Event
    {
        public string name;
        public float time;
        public int intValue;
        public float floatValue;
        public string stringValue;
    }

    public class AnimationState
    {
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
    }
}
