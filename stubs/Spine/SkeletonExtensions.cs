// Stand-in for spine-unity's SkeletonExtensions: the helpers the xLua extension map lists.
namespace Spine
{
    public static class SkeletonExtensions
    {
        /// <summary>True when the vertices are weighted to bones.</summary>
        public static bool IsWeighted(this VertexAttachment va)
        {
            return va.bones != null && va.bones.Length > 0;
        }

        /// <summary>True for the attachments that draw a texture (regions and meshes).</summary>
        public static bool IsRenderable(this Attachment a)
        {
            return a is RegionAttachment || a is MeshAttachment;
        }

        public static bool InheritsRotation(this TransformMode mode)
        {
            return (mode & TransformMode.NoRotationOrReflection) == 0;
        }

        public static bool InheritsScale(this TransformMode mode)
        {
            return (mode & TransformMode.NoScale) == 0;
        }

        /// <summary>Puts back the setup pose of each bone and slot the animation keys, leaving the rest as they are.</summary>
        public static void SetKeyedItemsToSetupPose(this Animation animation, Skeleton skeleton)
        {
            foreach (var timeline in animation.timelines)
            {
                if (timeline.boneIndex >= 0) skeleton.bones[timeline.boneIndex].SetToSetupPose();
                if (timeline.slotIndex >= 0) skeleton.slots[timeline.slotIndex].SetToSetupPose();
            }
        }

        /// <summary>Lets an entry queued after this one start on the next update, as if this one had already been applied once.</summary>
        public static void AllowImmediateQueue(this TrackEntry trackEntry)
        {
            if (trackEntry.nextTrackLast < 0) trackEntry.nextTrackLast = 0;
        }
    }
}
