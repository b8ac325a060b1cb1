using System.Collections.Generic;

namespace BlackJack
{
    /// <summary>
    /// The cards one player holds: a Deck that starts empty instead of a separate card list.
    /// </summary>
    public class Hand : Deck
    {
        public Hand()
        {
            cards = new List<Card>();
        }
    }
}
