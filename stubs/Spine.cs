// Stand-in for the Spine animation runtime (Spine, Spine.Unity): a skeleton keeps its current skin,
// colour and pose, and its animation state keeps the current and the queued animation. Nothing is
// drawn.
namespace Spine
{
    public class Skin
    {
        public string Name;
    }

    public class Skeleton
    {
        public Skin Skin;
        public float r = 1, g = 1, b = 1, a = 1;
        public void SetSkin(string skinName) => Skin = new Skin { Name = skinName };
        public void SetToSetupPose() { }
        public void SetColor(UnityEngine.Color color) { r = color.r; g = color.g; b = color.b; a = color.a; }
    }

    public class Animation
    {
        public string Name;
    }

    public class TrackEntry
    {
        public Animation Animation;
        public bool Loop;
        public float Delay;
    }

    public class AnimationState
    {
        readonly System.Collections.Generic.Dictionary<int, TrackEntry> current = new System.Collections.Generic.Dictionary<int, TrackEntry>();
        readonly System.Collections.Generic.Dictionary<int, TrackEntry> queued = new System.Collections.Generic.Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            queued.Remove(trackIndex);
            return current[trackIndex] = new TrackEntry { Animation = new Animation { Name = animationName }, Loop = loop };
        }

        /// <summary>
        /// Only the last queued entry of a track is kept and it never becomes current, where Spine
        /// queues each one to play after the current one.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) =>
            queued[trackIndex] = new TrackEntry { Animation = new Animation { Name = animationName }, Loop = loop, Delay = delay };

        public TrackEntry GetCurrent(int trackIndex) => current.TryGetValue(trackIndex, out var entry) ? entry : null;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public Skeleton skeleton = new Skeleton();
        public AnimationState state = new AnimationState();
        public AnimationState AnimationState => state;
    }
}
