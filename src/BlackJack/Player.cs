/*
 * Keeps one seat's client-side blackjack state (balance, stake, cards, result), rebuilt from
 * server player-info messages. The constructor and each update method add up a stake from the pour
 * list and set Coin to the server balance minus that stake, so Coin holds the chips not on the
 * table. A zero stake marks the entry as a traveller instead of a player. Dealer entries take only
 * hand cards, and only the first of them gets true as its second Card argument.
 * EndStateUpdatePlayer compares Coin plus stake from before settlement with the new balance, so it
 * needs both values left from the round.
 */
using UnityEngine;
using System.Collections.Generic;
namespace BlackJack
{
	public class Player
	{
		private ulong mnID = 0;
		private long mCoin = 0L;
		private long mWinCoin = 0L;
		/// <summary>
		/// Total chips on the table, kept out of Coin: each pour entry adds pour times num.
		/// </summary>
		private int mnALlBet = 0;
		private List<int>  mnBets   = new List<int>();
		private List<SolnoVia.MsgPour>  mMsgBets   =   new List<SolnoVia.MsgPour>();
		
		private EnumPlayerType  mePlayerType;
		private EnumWinType  meWinType = EnumWinType.EnumNone; 
		private EnumCardType  meCardType = EnumCardType.EnumNone;
		private List<Card> mlstCardsList = new List<Card>();
		private List<Card> mlstSplitCardsList = new List<Card>();
		private EndResult meBalanceState  =  EndResult.PlayerWin;
	    
		private  string  mstrImage = "";
		private  string mstrName ="";

		private bool mbIsSplit = false;
		private bool mbIsSurrender = false;

		/// <summary>
		/// Stays -1 until Seat or UpdateSeat assigns an index.
		/// </summary>
		private int mnSeatIndex = -1;

		private BlackJackHand hand;

		private SolnoVia.MsgPlayerInfo mPlyInfo;

		/// <summary>
		/// isPlayer false builds a dealer entry from hand cards alone; isChallenge picks
		/// challenge_coin as the balance instead of player_base.money.
		/// </summary>
		public Player(SolnoVia.MsgBlackjackPlayerInfo newplayer,bool isPlayer,bool isChallenge)
		{
			if(isPlayer)
			{
				this.ID = newplayer.player_base.pid;
				this.mPlyInfo = newplayer.player_base;
				InitBets(newplayer.pour);
				if(isChallenge)
				{
					// As in the update paths, the stake is subtracted to show only the free chips.
					this.Coin = newplayer.challenge_coin-mnALlBet;
				}
				else
				{
					this.Coin = newplayer.player_base.money-mnALlBet;
				}
				this.meCardType = EnumCardType.EnumNone;
				if(newplayer.player_base.nameSpecified)
				{
					this.Name = newplayer.player_base.name;
				}
				// For example, an empty pour list leaves mnALlBet at 0, so the entry becomes a
				// traveller.
				if(mnALlBet == 0)
				{
					this.Type = EnumPlayerType.EnumTraveller;
				}
				else
				{
					this.Type = EnumPlayerType.EnumPlayer;
				}
				// Hand cards go to CurCards and split cards go to SplitCards; both lists start
				// empty here.
				InitCurCards(newplayer.hand_cards,true,isPlayer);
				
				InitCurCards(newplayer.split_cards,false,isPlayer);
			}
			else
			{
				this.Type = EnumPlayerType.EnumDealer;
				InitCurCards(newplayer.hand_cards,true,isPlayer);
			}
		}

		//******************************属性定义***************************************

		public ulong ID{
			get{ return mnID;}
			set{ mnID = value;}
		}

		public long Coin{
			get{ return mCoin; }
			set{ mCoin = value;}
		}

		public long WinCoin 
		{
			get{return mWinCoin;}
			set{mWinCoin = value;}
		}

		public EnumPlayerType  Type
		{
			get{return mePlayerType;}
			set{mePlayerType  =  value;}
		}

		public EnumWinType WinType
		{
			get{ return meWinType;}
			set{ meWinType = value;}
		}

		public EnumCardType  CardType 
		{
			get{  return  meCardType;}
			set{meCardType  =  value;}
		}
		
		public List<SolnoVia.MsgPour> MsgBets 
		{
			get{return mMsgBets;}
			set{mMsgBets  =  value;}
		}

		public List<int> Bets 
		{
			get{return mnBets;}
			set{mnBets  =  value;}
		}

		public int AllBet
		{
			get{return mnALlBet;}
			set{mnALlBet  =  value;}
		}

		public  string Image
		{
			get{ return mstrImage;}
			set{ mstrImage  =  value;}
		}

		public BlackJackHand Hand
		{
			get{ return hand;}
		}
		
		public string Name 
		{
			get{return mstrName;}
			set{mstrName  =  value;}
		}

		public List<Card> CurCards 
		{
			get{ return mlstCardsList;}
			set{ mlstCardsList = value;}
		}
		
		public  List<Card> SplitCards
		{
			get{ return  mlstSplitCardsList;}
			set{ mlstSplitCardsList  =  value;}
		}

		public bool IsSplit
		{
			get{ return mbIsSplit;}
			set{ mbIsSplit = value;}
		}

		public bool IsSurrender
		{
			get{ return mbIsSurrender;}
			set{ mbIsSurrender = value;}
		}
		
		public EndResult BalanceState
		{
            get{ return meBalanceState;}
			set{ meBalanceState = value;}
		}

		public int Seat
		{
			get {return  mnSeatIndex;}
			set {mnSeatIndex = value; }
		}

		public SolnoVia.MsgPlayerInfo PlyInfo   
		{
			get{return mPlyInfo;}
			set{mPlyInfo = value;}
		}
		
		//******************************接口定义***************************************
		
		public void UpdateSeat(int index)
		{
			this.Seat = index;
		}
		
		/// <summary>
		/// Sets AllBet only and leaves mMsgBets unchanged. For example, pours {pour 5, num 3} and
		/// {pour 10, num 1} give 5*3 + 10*1 = 25. Convert.ToInt32 throws OverflowException for a
		/// value outside the int range.
		/// </summary>
		private  void  InitBets(List<SolnoVia.MsgPour> betsList)
		{
			this.AllBet = 0;
			for (int i = 0; i < betsList.Count; i++) 
			{
				int chipValue = System.Convert.ToInt32(betsList[i].pour);
				int count = System.Convert.ToInt32(betsList[i].num);
				this.AllBet  += (chipValue*count);
			}
		}
		
		/// <summary>
		/// Appends without clearing, so callers clear the target list first. Null entries are
		/// skipped, but i still counts them, so the dealer's first-card rule depends on position in
		/// the message list, not on how many cards were added.
		/// </summary>
		private  void  InitCurCards(List<SolnoVia.MsgBlackJackCard> cardList,bool isCurCard,bool isPlayer)
		{
			for (int i = 0; i < cardList.Count; i++) 
			{
				SolnoVia.MsgBlackJackCard msgCard = cardList[i];
				if(msgCard != null)
				{
					Card card = null;
					if(isPlayer)
					{
						card = new Card(msgCard,true);
					}
					else
					{
						// For a dealer, only index 0 gets true; every later card is built with
						// false.
						if(i == 0)
						{
							card = new Card(msgCard,true);
						}
						else
						{
							card = new Card(msgCard,false);
						}
					}

					if(isCurCard)
					{
						this.CurCards.Add(card);
					}
					else
					{
						this.SplitCards.Add(card);
					}
				}
			}
		}

		/// <summary>
		/// Same card building as InitCurCards, but it clears the target list first, so repeated
		/// calls replace the cards instead of stacking them.
		/// </summary>
		public  void  UpdateCurCards(List<SolnoVia.MsgBlackJackCard> cardList,bool isCurCard,bool isPlayer)
		{
			if(isCurCard)
			{
				CurCards.Clear();
			}
			else
			{
				SplitCards.Clear();
			}

			for (int i = 0; i < cardList.Count; i++) 
			{
				SolnoVia.MsgBlackJackCard msgCard = cardList[i];
				if(msgCard != null)
				{
					Card card = null;
					if(isPlayer)
					{
						card = new Card(msgCard,true);
					}
					else
					{
						if(i == 0)
						{
							card = new Card(msgCard,true);
						}
						else
						{
							card = new Card(msgCard,false);
						}
					}
					
					if(isCurCard)
					{
						this.CurCards.Add(card);
					}
					else
					{
						this.SplitCards.Add(card);
					}
				}
			}
		}
		
		/// <summary>
		/// Mid-round refresh that clears both lists before rebuilding them, because InitCurCards
		/// only appends. Unlike the constructor, it leaves ID and PlyInfo untouched.
		/// </summary>
		public  void  UpdatePlayer(SolnoVia.MsgBlackjackPlayerInfo newplayer,bool isPlayer,bool isChallenge)
		{

			if(isPlayer)
			{
				CurCards.Clear();
				SplitCards.Clear();
				InitBets(newplayer.pour);
				if(isChallenge)
				{
					this.Coin = newplayer.challenge_coin-mnALlBet;
				}
				else
				{
					this.Coin = newplayer.player_base.money-mnALlBet;
				}

				if(mnALlBet == 0)
				{
					this.Type = EnumPlayerType.EnumTraveller;
				}
				else
				{
					this.Type = EnumPlayerType.EnumPlayer;
				}
				if(newplayer.player_base.nameSpecified)
				{
					this.Name = newplayer.player_base.name;
				}
				InitCurCards(newplayer.hand_cards,true,isPlayer);
				
				InitCurCards(newplayer.split_cards,false,isPlayer);
			}
			else
			{
				CurCards.Clear();
				InitCurCards(newplayer.hand_cards,true,isPlayer);
			}
		}
		
		/// <summary>
		/// Settlement. For example, Coin 900 with a stake of 100 gives 1000 before settlement. A
		/// new balance of 1150 is a win with WinCoin 150, 1000 is a push, and 950 is a loss.
		/// WinCoin changes only on a win; ResetCardType sets it back to 0.
		/// </summary>
		public  void  EndStateUpdatePlayer(SolnoVia.MsgBlackjackPlayerInfo newplayer,bool isPlayer,bool isChallenge)
		{
			
			if(isPlayer)
			{
				CurCards.Clear();
				SplitCards.Clear();
				InitCurCards(newplayer.hand_cards,true,isPlayer);	
				InitCurCards(newplayer.split_cards,false,isPlayer);
				long newCoin = 0;
				if(isChallenge)
				{
					newCoin = newplayer.challenge_coin;
				}
				else
				{
					newCoin = newplayer.player_base.money;
				}
				mCoin = mCoin+mnALlBet;
				if(mCoin>newCoin)
				{
					meWinType = EnumWinType.EnumLose;
				}
				if(mCoin == newCoin)
				{
					meWinType = EnumWinType.EnumPush;
				}
				if(mCoin <newCoin)
				{
					meWinType = EnumWinType.EnumWIn;
					mWinCoin = newCoin -mCoin;
				}
				// With the stake cleared, Coin becomes the whole new balance.
				mnALlBet = 0;
				this.Coin = newCoin-mnALlBet;
			}
			else
			{
				CurCards.Clear();
				InitCurCards(newplayer.hand_cards,true,isPlayer);
			}
		}

		/// <summary>
		/// Rebuilds the stake after reconnecting from the pour list and the double and surrender
		/// flags, instead of trusting the pour total alone.
		/// </summary>
		public  void  PIRevcUpdatePlayer(SolnoVia.MsgBlackjackPlayerInfo newplayer,bool isPlayer,bool isChallenge)
		{

			if(newplayer.player_base.nameSpecified)
			{
				this.Name = newplayer.player_base.name;
			}
			if(isPlayer)
			{
				CurCards.Clear();
				mnALlBet = 0;
				int baseBet = 0;
				int insurance =0;
				mMsgBets = newplayer.pour;
				for(int i=0; i<newplayer.pour.Count;i++)//计算出下注的总筹码
				{
					baseBet += System.Convert.ToInt32(newplayer.pour[i].num * newplayer.pour[i].pour);
				}
				// The pour total is halved, and that half is kept as insurance, which is taken
				// from Coin separately from mnALlBet.
				if(newplayer.is_buy_surrender)//购买了保险
				{
					baseBet /= 2;
					insurance = baseBet;//获得保险的钱数
				}
				// A split counts when local SplitCards is still empty and the message carries
				// split cards, or when local SplitCards already holds cards. For example, base 100
				// split with the split hand doubled gives 200 + 100 = 300.
				if(SplitCards == null ||SplitCards.Count == 0)
				{
					if(newplayer.split_cards.Count>0)//是否有分牌
					{
						mnALlBet = 2 * baseBet;
						if(newplayer.split_cards_double)//是否拿了双倍
						{
							mnALlBet += baseBet;
						}
						if(newplayer.hand_cards_double)//是否拿了双倍
						{
							mnALlBet += baseBet;
						}
					}
					else
					{
						mnALlBet = baseBet;
						if(newplayer.hand_cards_double)//是否拿了双倍
						{
							mnALlBet += baseBet;
						}
					}
				}
				else
				{
					mnALlBet  = 2 * baseBet;
					if(newplayer.split_cards_double)//是否拿了双倍
					{
						mnALlBet += baseBet;
					}
					if(newplayer.hand_cards_double)//是否拿了双倍
					{
						mnALlBet += baseBet;
					}

				}
			
				if(isChallenge)
				{
					this.Coin = newplayer.challenge_coin-mnALlBet - insurance;
				}
				else
				{
					this.Coin =	newplayer.player_base.money-mnALlBet - insurance;//恢复筹码 不计算保险
				}

			
				if(mnALlBet == 0)
				{
					this.Type = EnumPlayerType.EnumTraveller;
				}
				else
				{
					this.Type = EnumPlayerType.EnumPlayer;
				}
				// SplitCards is cleared only here because the check above reads the split cards
				// held from before this message.
				SplitCards.Clear();
				InitCurCards(newplayer.hand_cards,true,isPlayer);
				InitCurCards(newplayer.split_cards,false,isPlayer);
				
			}
			else
			{
				CurCards.Clear();
				InitCurCards(newplayer.hand_cards,true,isPlayer);
			}
		}

		/// <summary>
		/// Only CurCards is checked; the split hand is never included.
		/// </summary>
		public bool HasBust() 
		{
			if(GetSumOfHand(CurCards) > 21) 
			{
				return true;
			}
			return false;
		}
		
		public void Hit() 
		{

		}
		
		/// <summary>
		/// Moves chips from Coin into the stake. DecUpdateCoin and SrcUpdateCoin below change Coin
		/// alone and leave the stake as it is.
		/// </summary>
		public  void  UpdateBetsCoins(int betsnum)
		{
			Coin  -=  betsnum;
			mnALlBet  +=  betsnum;
		}
		
		public  void  DecUpdateCoin(int getCoin)
		{
			Coin += getCoin;
		}
		public  void  SrcUpdateCoin(int getCoin)
		{
			Coin -= getCoin;
		}

		/// <summary>
		/// Keeps the server's pour list itself as mMsgBets, then sums it the same way InitBets
		/// does.
		/// </summary>
		public void UpdateBetsList(SolnoVia.MsgBlackjackPlayerInfo newplayer,bool isChallenge)
		{
			this.mMsgBets = newplayer.pour;
			this.mnALlBet = 0;
			for(int i = 0; i < mMsgBets.Count; i ++) 
			{
				mnALlBet += System.Convert.ToInt32(mMsgBets[i].num * mMsgBets[i].pour);
			}
			if(isChallenge)
			{
				this.Coin = newplayer.challenge_coin-mnALlBet;
			}
			else
			{
				this.Coin = newplayer.player_base.money-mnALlBet;
			}
		}

		/// <summary>
		/// Zeroes the stake without returning the chips to Coin.
		/// </summary>
		public void ClearBets()
		{
			mnALlBet = 0;
		}

	
		public void ResetCardType()
		{
			meCardType = EnumCardType.EnumNone;
			mWinCoin = 0;
		}
		
		/// <summary>
		/// Only the first two cards are looked at: an ace in one with a CardValue of 10 in the
		/// other marks a blackjack. Nothing here clears the type; ResetCardType does that.
		/// </summary>
		public void CheckBlackJack()
		{
			for(int i = 0 ; i < mlstCardsList.Count ;i ++) 
			{
				if(mlstCardsList[i].FaceVal == FaceValue.Ace)
				{
					if(i == 0 && mlstCardsList[1].CardValue == 10) 
					{
						meCardType = EnumCardType.EnumBlackJack;
					}

					if(i == 1 && mlstCardsList[0].CardValue == 10)
					{
						meCardType = EnumCardType.EnumBlackJack;
					}
				}
			}
		}
		
		/// <summary>
		/// Needs exactly two cards of equal CardValue on a betting player, with no split already
		/// made.
		/// </summary>
		public bool IsCanSplit()
		{
			if(CurCards.Count == 2 && Type == EnumPlayerType.EnumPlayer && SplitCards.Count == 0 && CurCards[0].CardValue == CurCards[1].CardValue)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True only when this entry is the dealer, holds two cards and shows an ace first, so it
		/// is meant to be called on the dealer's Player.
		/// </summary>
		public bool IsCanSurrender()
		{
			if(CurCards.Count == 2 && Type == EnumPlayerType.EnumDealer && CurCards[0].FaceVal == FaceValue.Ace)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// For example, Ace, Ace, 9 counts 11 + 11 + 9 = 31, and one ace dropping to 1 gives 21.
		/// </summary>
		public int GetSumOfHand(List<Card>CardList) 
		{
			int sum = 0;
			int aces = 0;
			foreach (var card in CardList)
			{
				if(card.FaceVal == FaceValue.Ace) 
				{
					aces++;
					sum += 11;
				}
				else if(card.FaceVal == FaceValue.Jack || card.FaceVal == FaceValue.Queen || card.FaceVal == FaceValue.King) 
				{
					sum += 10;
				} 
				else 
				{
					// Number cards use the numeric value of their FaceValue member.
					sum += (int)card.FaceVal;	
				}
			}
			// Each pass turns one ace from 11 into 1, stopping once the sum is 21 or under or no
			// aces are left.
			for(; sum > 21 && aces > 0; sum -= 10, aces--);	
			
			return sum;
		}

	}

}
