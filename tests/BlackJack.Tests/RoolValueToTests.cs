using Player;
using UnityEngine;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// A rolled label counts to the end value and stops there.
    /// </summary>
    public class RoolValueToTests
    {
        [Fact]
        public void LabelStopsAtTheEndValue()
        {
            // One second in frames that do not divide it, and in the host's frames.
            foreach (float frame in new[] { 0.3f, Host.FrameTime })
            {
                try
                {
                    UILabel label = new GameObject("Label").AddComponent<UILabel>();
                    RoolValueTo.StartRool(label, 0, 100, 1f);
                    for (int i = 0; i < 40; i++)
                        PlayerLoop.Step(frame);

                    Assert.Equal("100", label.text);
                    Assert.Null(label.GetComponent<RoolValueTo>());
                }
                finally
                {
                    PlayerLoop.Reset();
                }
            }
        }
    }
}
