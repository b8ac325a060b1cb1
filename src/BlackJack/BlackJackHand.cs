/*
 * Scores a blackjack hand from the inherited cards collection and compares two hands by that
 * score, with aces counted as 11 first and then lowered to 1 while the total exceeds 21.
 */
using System;

namespace BlackJack
{
    public class BlackJackHand : Hand
    {
        public BlackJackHand()
        { 
        
        }

        /// <summary>
        /// Returns the sign of comparing both totals; a null or non-BlackJackHand argument throws
        /// ArgumentException.
        /// </summary>
        public int CompareFaceValue(object otherHand)
        {
            BlackJackHand h = otherHand as BlackJackHand;

            if (h != null)
            {
                return GetSumOfHand().CompareTo(h.GetSumOfHand());
            }
            else
            {
                throw new ArgumentException("Argument is not a Hand");
            }
        }

        public int GetSumOfHand()
        {
            //首先对当前文件的牌的点数进行加权处理

            int sum = 0;
            int aceNum = 0;

            foreach (Card card in cards)
            {
                if (card.FaceVal == FaceValue.Ace)
                {
                    aceNum++;//记下有几张AAAAAA
                    sum += 11;//当做11点数
                }
                else if (card.FaceVal == FaceValue.Jack || card.FaceVal == FaceValue.Queen || card.FaceVal == FaceValue.King)
                {
                    sum += 10;//j,q,k 当作10点数
                }
                else
                {
                    sum += (int)card.FaceVal;//正常值
                }
            }

            // Each pass turns one ace from 11 into 1; e.g. Ace, Ace and a card worth 9 start at
            // 31, drop to 21 and stop with one ace still at 11.
            for (; sum > 21 && aceNum > 0; sum -= 10, aceNum--)
            {//aaa ->总数大于21且有ace，将A当作1算
            }

            return sum;
        }
    }
}
