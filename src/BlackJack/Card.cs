/*
 * Holds one card's suit, face value and face-up flag, built directly or from a MsgBlackJackCard
 * message, and turns them into the short suit code, rank text and point value used by the display.
 */
using System;
using SolnoVia;

namespace BlackJack
{
    public class Card
    {
		private readonly SolnoVia.TCardsType suit;
        private readonly FaceValue faceVal;
        private int scoreVal;
        private bool isCardUp;
        
        public CardUIPanel mrPanel = null;
        
        public Card(SolnoVia.TCardsType suit, FaceValue faceVal,bool isCardUp)
        {
            this.suit = suit;
            this.faceVal = faceVal;
            this.isCardUp = isCardUp;
        }

        public Card(MsgBlackJackCard card,bool canUp)
        {        	
            isCardUp = canUp;
            suit = card.suit;
            // Converts the index through its string form, so Enum.Parse accepts a FaceValue name
            // or number; a name it doesn't know throws ArgumentException.
            faceVal = (FaceValue)Enum.Parse(typeof(FaceValue),card.index.ToString());
        }

		/// <summary>
		/// 卡牌花色
		/// </summary>
		/// <value>The suit.</value>
        public SolnoVia.TCardsType Suit
        {
            get { return suit; }
        }
		
        public FaceValue FaceVal
        {
            get { return faceVal; }
        }

        public int ScoreVal
        {
            get { return scoreVal; }
        }

        public bool IsCardUp
        {
            get
            {
                return isCardUp;
            }
            set
            {
                isCardUp = value;
            }
        }
		
		public string CardType
		{
			get{
				// Maps each suit to a two-letter code; any suit not listed falls back to the same
				// code as HEITAO.
				switch(suit)
				{
					case SolnoVia.TCardsType.CARDS_TYPE_FANGPIAN:
						return "fp";
					case SolnoVia.TCardsType.CARDS_TYPE_HONGTAO:
						return "hx";
					case SolnoVia.TCardsType.CARDS_TYPE_MEIHUA:
						return "ch";
					case SolnoVia.TCardsType.CARDS_TYPE_HEITAO:
						return "ht";
				default:
						return "ht";
				}
			}
		}

		/// <summary>
		/// 卡牌大小
		/// </summary>
		public string CardNum
		{
			get{

				// Ranks numbered up to 10 use the enum name itself; anything above 10 that is
				// neither Jack nor Queen becomes k.
				if((int)FaceVal <= 10){
					return faceVal.ToString();
				}else if( FaceVal == FaceValue.Jack ){
					return "j";
				}else if( FaceVal == FaceValue.Queen ){
					return "q";
				}else{
					return "k";
				}
			}
		}

		public int CardValue
		{
			get{
				// Ranks whose enum number is above 10 all score 10, and no rank gets the ace value
				// of 11 here, unlike GetSumOfHand.
				if((int)FaceVal <= 10){
					return (int)FaceVal;
				}else{
					return 10;
				}
			}
		}

		
    }
}
