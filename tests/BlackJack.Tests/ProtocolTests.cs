/*
 * Serializes blackjack protocol messages with one shared ProtobufSerializer and checks the
 * results. Bytes writes a message to a memory buffer, RoundTrip reads those bytes back as the same
 * type, and Seat builds a player record with cards for the room test. The tests cover a full room,
 * a session, the exact wire bytes of enum fields, and the refusal of an enum value the serializer
 * has no code for.
 */
using System.IO;
using SolnoVia;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// Messages the table and the login rest on go through the precompiled model and come back equal.
    /// </summary>
    public class ProtocolTests
    {
        /// <summary>
        /// All tests share this one serializer, but each call builds its own stream, so no stream
        /// position carries from one call to the next.
        /// </summary>
        static readonly ProtobufSerializer Serial = new ProtobufSerializer();

        static byte[] Bytes(object msg)
        {
            MemoryStream stream = new MemoryStream();
            Serial.Serialize(stream, msg);
            return stream.ToArray();
        }

        /// <summary>
        /// The result is null if the bytes decode to something that is not a T, so the asserts that
        /// follow would then fail on a null reference.
        /// </summary>
        static T RoundTrip<T>(T msg) where T : class
        {
            return Serial.Deserialize(new MemoryStream(Bytes(msg)), null, typeof(T)) as T;
        }

        /// <summary>
        /// Cards are added to hand_cards in argument order, so tests can index them; with no card
        /// arguments the hand stays empty.
        /// </summary>
        static MsgBlackjackPlayerInfo Seat(ulong pid, string name, long money, params (TCardsType, uint)[] cards)
        {
            MsgBlackjackPlayerInfo seat = new MsgBlackjackPlayerInfo();
            seat.player_base = new MsgPlayerInfo();
            seat.player_base.pid = pid;
            seat.player_base.name = name;
            seat.player_base.money = money;
            foreach ((TCardsType suit, uint index) in cards)
            {
                MsgBlackJackCard card = new MsgBlackJackCard();
                card.suit = suit;
                card.index = index;
                seat.hand_cards.Add(card);
            }
            return seat;
        }

        [Fact]
        public void RoomInfoWithPlayersCardsAndPoursComesBackEqual()
        {
            MsgBlackjackRoomInfo room = new MsgBlackjackRoomInfo();
            // The state is sent under this name and checked below as BLACKJACKSTATE_HAND.
            // Assert.Equal compares enum values, so the two names must share one value. The suit
            // HEITAO, checked as GAMECARDTYPE_SPADE, works the same way.
            room.room_state = TBlackJackState.E_ST_DETEMINE;
            room.sur_time = 3500;
            room.makers = Seat(0, "dealer", 0, (TCardsType.CARDS_TYPE_HEITAO, 1));
            // Negative money and two cards check that signed values and card order both survive
            // the round trip.
            MsgBlackjackPlayerInfo player = Seat(7, "guest7", -20, (TCardsType.CARDS_TYPE_HONGTAO, 10), (TCardsType.CARDS_TYPE_FANGPIAN, 1));
            MsgPour pour = new MsgPour();
            pour.pour = 100;
            pour.num = 3;
            player.pour.Add(pour);
            player.hand_cards_double = true;
            player.challenge_coin = 5000;
            room.player_list.Add(player);
            // Seat 0 is a default value, yet it must still be kept, in order, in the repeated
            // list.
            room.seats.Add(7);
            room.seats.Add(0);

            MsgBlackjackRoomInfo back = RoundTrip(room);

            Assert.Equal(TBlackJackState.BLACKJACKSTATE_HAND, back.room_state);
            Assert.Equal(3500, back.sur_time);
            Assert.Equal("dealer", back.makers.player_base.name);
            Assert.Equal(TCardsType.GAMECARDTYPE_SPADE, back.makers.hand_cards[0].suit);
            MsgBlackjackPlayerInfo got = Assert.Single(back.player_list);
            Assert.Equal(7ul, got.player_base.pid);
            Assert.Equal(-20, got.player_base.money);
            Assert.Equal(new[] { 10u, 1u }, got.hand_cards.ConvertAll(c => c.index));
            Assert.Equal(TCardsType.CARDS_TYPE_FANGPIAN, got.hand_cards[1].suit);
            Assert.Equal(100u, got.pour[0].pour);
            Assert.Equal(3u, got.pour[0].num);
            Assert.True(got.hand_cards_double);
            // This field is never set on the sender, so its Specified flag stays false after the
            // round trip.
            Assert.False(got.split_cards_doubleSpecified);
            Assert.Equal(5000, got.challenge_coin);
            Assert.Equal(new ulong[] { 7, 0 }, back.seats);
        }

        [Fact]
        public void SessionComesBackEqual()
        {
            MsgSetSession session = new MsgSetSession();
            session.seed = 77;
            // ulong.MaxValue needs the longest varint, ten bytes, so this checks the full 64-bit
            // range.
            session.session = ulong.MaxValue;
            MsgSetSession sessionBack = RoundTrip(session);
            Assert.Equal(77u, sessionBack.seed);
            Assert.Equal(ulong.MaxValue, sessionBack.session);
        }

        [Fact]
        public void EnumFieldCarriesTheSerializersWireCode()
        {
            MsgBlackJackCard card = new MsgBlackJackCard();
            card.suit = TCardsType.CARDS_TYPE_HONGTAO;
            // Field 1, varint, hearts = 1 in the serializer's table.
            Assert.Equal(new byte[] { 0x08, 0x01 }, Bytes(card));

            MsgBlackjackRoomInfo room = new MsgBlackjackRoomInfo();
            room.room_state = TBlackJackState.E_ST_END;
            // E_ST_END goes out as field 1 with varint 7.
            Assert.Equal(new byte[] { 0x08, 0x07 }, Bytes(room));
        }

        [Fact]
        public void AnEnumValueOutsideTheWireTableIsRefused()
        {
            MsgBlackJackCard card = new MsgBlackJackCard();
            // 9 has no entry in the serializer's table for TCardsType, so Serialize throws instead
            // of writing it.
            card.suit = (TCardsType)9;
            Assert.ThrowsAny<System.Exception>(() => Bytes(card));
        }
    }
}
