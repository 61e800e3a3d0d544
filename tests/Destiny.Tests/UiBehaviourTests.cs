using System.Threading;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    public class UiBehaviourTests
    {
        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Thread.Sleep(5);
                PlayerLoop.Frame();
            }
        }

        [Fact]
        public void AnimationSpritePlaysOnceAndStopsWithoutLoop()
        {
            var go = new GameObject("anim");
            SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
            var sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
            AnimationSprite anim = go.AddComponent<AnimationSprite>();
            anim.sprites = sprites;
            anim.fps = 1000;

            Frames(6);
            for (int i = 0; i < 4; i++)
            {
                Frames(1);
                Assert.Same(sprites[2], renderer.sprite);
            }
            Object.Destroy(go);
        }
    }
}
