/*
 * Holds a viewed player's role ID, name and money as public fields.
 */
using SolnoVia;

namespace BlackJack
{
	public class PlayerViewer
	{
		public	ulong roleID;//玩家ID
		public	string name;
		public 	long money;
	}
}
