using ContainerCoreMain;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Game.Tests
{
    public class TweenTests
    {
        public TweenTests() { Engine.Reset(); }

        [Fact]
        public void FadeGoesHalfwayInHalfTheTimeAndEndsAtItsEndValue()
        {
            var group = new GameObject("panel").AddComponent<CanvasGroup>();
            group.DOFade(0.2f, 1f);
            Engine.Step(30);
            Assert.Equal(0.6f, group.alpha, 3);
            Engine.Step(30);
            Assert.Equal(0.2f, group.alpha, 5);
            Assert.Equal(0, group.DOKill());
        }

        [Theory]
        [InlineData(200, 100, true, 10, 30, 80, 40)]
        [InlineData(200, 100, false, 10, 10, 80, 40)]
        [InlineData(50, 100, true, 30, 10, 40, 80)]
        public void BestFitKeepsTheTextureAspectInsideThePaddedArea(int w, int h, bool center, float x, float y, float fw, float fh)
        {
            var rect = new Texture2D(w, h).BestFit(100, 100, 10, center);
            Assert.Equal(new Rect(x, y, fw, fh), rect);
        }

        [Fact]
        public void MixerPauseCountsAndHoldsOnlyThatMixersTweens()
        {
            var mixer = ScriptableObject.CreateInstance<AudioMixer>();
            var other = ScriptableObject.CreateInstance<AudioMixer>();
            mixer.exposedParameters = other.exposedParameters = new[] { "Music", "Sfx" };
            mixer.DOSetFloat("Music", -80, 1);
            mixer.DOSetFloat("Sfx", -40, 1);
            other.DOSetFloat("Music", -80, 1);
            Engine.Step(30);

            Assert.Equal(2, mixer.DOPause());
            Assert.Equal(0, mixer.DOPause());
            Engine.Step(30);
            mixer.GetFloat("Music", out var held);
            other.GetFloat("Music", out var done);
            Assert.Equal(-40, held, 3);
            Assert.Equal(-80, done, 5);
        }
    }
}
