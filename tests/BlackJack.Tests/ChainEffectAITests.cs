using UnityEngine;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// The chain grows one segment per step moved, shrinks while generation is off, and grows again.
    /// </summary>
    public class ChainEffectAITests
    {
        [Fact]
        public void ChainGrowsAgainOnItsNewestSegmentLeft()
        {
            try
            {
                GameObject segment = new GameObject("Segment");
                segment.AddComponent<BoxCollider>();
                GameObject chain = new GameObject("Chain");
                chain.AddComponent<BoxCollider>();
                ChainEffectAI ai = chain.AddComponent<ChainEffectAI>();
                ai.m_GenerateEffect = segment;
                PlayerLoop.Step(0.1f);

                // Two steps grow two segments, one step with generation off removes the second,
                // and the next grows it again on the first.
                bool[] generate = { true, true, false, true };
                for (int i = 0; i < generate.Length; i++)
                {
                    ai.m_bIsGenerate = generate[i];
                    chain.transform.position = new Vector3(0, 0, 1.5f * (i + 1));
                    PlayerLoop.Step(0.1f);
                }

                Transform first = chain.transform.GetChild(0);
                Assert.Equal(1, first.childCount);
                Assert.True(first.GetChild(0).gameObject != null);
                Assert.Equal(new Vector3(0, 0, 1), first.GetChild(0).localPosition);
            }
            finally
            {
                PlayerLoop.Reset();
            }
        }
    }
}
