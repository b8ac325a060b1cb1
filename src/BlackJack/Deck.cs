using System;
using System.Collections.Generic;

namespace BlackJack
{
    /// <summary>
    /// Ordered card list where index 0 is the top of the deck.
    /// </summary>
    public class Deck
    {
        protected List<Card> cards;

        public Card this[int position]
        {
            get
            {
                return cards[position];
            }
        }

        /// <summary>
        /// 抽卡
        /// </summary>
        /// <returns></returns>
        public Card Draw()
        {
            // Throws when the deck is empty.
            Card topCard = cards[0];
            cards.RemoveAt(0);
            return topCard;
        }

        /// <summary>
        /// 洗牌
        /// </summary>
        public void Shuffle()
        {
            // Swaps each position with a random one from itself to the end, so every order is
            // equally likely.
            Random rand = new Random();
            for (int i = 0; i < cards.Count; i++)
            {
                int randomIndex = rand.Next(i, cards.Count);
                SwapCard(i, randomIndex);
            }
        }

        private void SwapCard(int index1, int index2)
        {
            Card temp = cards[index1];
            cards[index1] = cards[index2];
            cards[index2] = temp;
        }               
    }
}
