/*
 * Checks that the message classes serialize with protobuf-net: Encode writes a message into a byte
 * array and Decode reads one back from those bytes. One test pins the exact bytes and the skipping
 * of default fields; the other round-trips a repeated field and a nested message.
 */
using System.IO;
using ProtoBuf;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        static byte[] Encode<T>(T message)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        static T Decode<T>(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes)) return Serializer.Deserialize<T>(ms);
        }

        [Fact]
        public void A_message_round_trips_and_leaves_zero_optional_fields_off_the_wire()
        {
            pve.SamsaraFight fight = new pve.SamsaraFight { room_id = 7, type = gift.ActivityType.WORLD_BOSS, floor = 0 };
            byte[] bytes = Encode(fight);

            // room_id (tag 1) and type (tag 2) are written; floor 0 is the default and is left off.
            Assert.Equal(new byte[] { 0x08, 7, 0x10, (byte)gift.ActivityType.WORLD_BOSS }, bytes);
            pve.SamsaraFight back = Decode<pve.SamsaraFight>(bytes);
            Assert.Equal(7, back.room_id);
            Assert.Equal(gift.ActivityType.WORLD_BOSS, back.type);
            Assert.Equal(0, back.floor);
            // A message with every field at its default writes no bytes at all.
            Assert.Empty(Encode(new pve.SamsaraFight()));
        }

        [Fact]
        public void A_message_holding_a_list_round_trips_in_order()
        {
            pve.RequestRewardResponse reward = new pve.RequestRewardResponse();
            reward.list.Add(new lib.Item { type = lib.ItemType.item, item_id = 1001, num = 3 });
            reward.list.Add(new lib.Item { type = lib.ItemType.coin, num = 500 });
            reward.extra = new lib.Item { type = lib.ItemType.diamond1, num = 2 };

            pve.RequestRewardResponse back = Decode<pve.RequestRewardResponse>(Encode(reward));

            // The repeated list keeps the order the items were added in, and extra comes back as
            // its own nested item.
            Assert.Equal(2, back.list.Count);
            Assert.Equal(1001, back.list[0].item_id);
            Assert.Equal(3, back.list[0].num);
            Assert.Equal(lib.ItemType.coin, back.list[1].type);
            Assert.Equal(500, back.list[1].num);
            Assert.Equal(lib.ItemType.diamond1, back.extra.type);
        }
    }
}
