namespace SolnoVia
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;

    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Each number here is the key that Serialize and Deserialize switch on. A type's entry
        /// must equal its case number in both switches, or it will be written as one type and read
        /// back as another. An enum's slot N is read through the method named _N, so
        /// TUdpControlFlag at 74 pairs with _74. Slots run 0 to 75 with no gaps, and the capacity
        /// of 76 equals the entry count, so the table never grows. A new type takes the next free
        /// number and needs a matching method.
        /// </summary>
        private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(76) {
            { typeof(ATTRIB_TYPE.TAttribType), 0 },
            { typeof(MsgAddPourRes), 1 },
            { typeof(MsgAskforCardsRes), 2 },
            { typeof(MsgBlackJackCard), 3 },
            { typeof(MsgBlackjackPlayerInfo), 4 },
            { typeof(MsgBlackJackPourList), 5 },
            { typeof(MsgBlackjackRoomInfo), 6 },
            { typeof(MsgBool), 7 },
            { typeof(MsgCBJRankInfo), 8 },
            { typeof(MsgCBJRankInfoList), 9 },
            { typeof(MsgChampionship), 10 },
            { typeof(MsgChampionshipList), 11 },
            { typeof(MsgChat), 12 },
            { typeof(MsgCheckState), 13 },
            { typeof(MsgCommonMail), 14 },
            { typeof(MsgCreatePlayer), 15 },
            { typeof(MsgDeleteMail), 16 },
            { typeof(MsgEnterGame), 17 },
            { typeof(MsgFriendBase), 18 },
            { typeof(MsgFriendDetail), 19 },
            { typeof(MsgFriendGift), 20 },
            { typeof(MsgFriendGiftResult), 21 },
            { typeof(MsgFriendList), 22 },
            { typeof(MsgGainReward), 23 },
            { typeof(MsgInt32), 24 },
            { typeof(MsgInt64), 25 },
            { typeof(MsgInviteEnter), 26 },
            { typeof(MsgKPI), 27 },
            { typeof(MsgKPICount), 28 },
            { typeof(MsgLoadPlayer), 29 },
            { typeof(MsgLogin), 30 },
            { typeof(MsgLookMail), 31 },
            { typeof(MsgMailList), 32 },
            { typeof(MsgPart), 33 },
            { typeof(MsgPlayerInfo), 34 },
            { typeof(MsgPour), 35 },
            { typeof(MsgPrizePool), 36 },
            { typeof(MsgRankingPlayer), 37 },
            { typeof(MsgRankingTop), 38 },
            { typeof(MsgRequestList), 39 },
            { typeof(MsgRequestMail), 40 },
            { typeof(MsgReward), 41 },
            { typeof(MsgRoleAction), 42 },
            { typeof(MsgRoomInfo), 43 },
            { typeof(MsgRoomInfoList), 44 },
            { typeof(MsgRoulette), 45 },
            { typeof(MsgSession), 46 },
            { typeof(MsgSetSession), 47 },
            { typeof(MsgShopBonusInfo), 48 },
            { typeof(MsgShopInfo), 49 },
            { typeof(MsgString), 50 },
            { typeof(MsgSystemMail), 51 },
            { typeof(MsgSystemTemplate), 52 },
            { typeof(MsgTexasPokerPlayerInfo), 53 },
            { typeof(MsgTexasPokerRoomInfo), 54 },
            { typeof(MsgTip), 55 },
            { typeof(MsgViewerlist), 56 },
            { typeof(MsgVLP), 57 },
            { typeof(TBlackJackState), 58 },
            { typeof(TCardsType), 59 },
            { typeof(TChannel), 60 },
            { typeof(TConditionType), 61 },
            { typeof(TErrorType), 62 },
            { typeof(TEvent), 63 },
            { typeof(TKPIType), 64 },
            { typeof(TMailType), 65 },
            { typeof(TMsgChannel), 66 },
            { typeof(TPlayerFlagBit), 67 },
            { typeof(TPokerModle), 68 },
            { typeof(TPokerRoleState), 69 },
            { typeof(TRobotLuaEvent), 70 },
            { typeof(TSyncDataType), 71 },
            { typeof(TTexasPokerState), 72 },
            { typeof(TUdpControlCmd), 73 },
            { typeof(TUdpControlFlag), 74 },
            { typeof(TViewState), 75 },
        };

        /// <summary>
        /// Handler for slot 74. The value comes in boxed as object, and the result goes back boxed
        /// the same way.
        /// </summary>
        internal static object _74(object value, ProtoReader reader)
        {
            // A null value means there is no prior value, so reading starts from the enum's
            // default instead of unboxing null, which would throw.
            return value != null ? Read((TUdpControlFlag)value, reader) : Read(default(TUdpControlFlag), reader);
        }

        /// <summary>
        /// Handler for slot 75. It follows the same null rule as _74.
        /// </summary>
        internal static object _75(object value, ProtoReader reader)
        {
            return value != null ? Read((TViewState)value, reader) : Read(default(TViewState), reader);
        }

    }
}
