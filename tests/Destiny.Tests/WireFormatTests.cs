using System;
using System.Collections.Generic;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    public class WireFormatTests
    {
        [Fact]
        public void RequestDataBodyHoldsTypeAndVarsOnly()
        {
            // Ticket and SendTime are set but absent from the bytes. 0x08 0x03 is field 1 Type =
            // 3, and 0x12 0x01 0x78 is field 2 holding "x".
            var request = new RequestData { Type = 3, Ticket = 99, SendTime = DateTime.Now };
            request.VarTable.Add("x");

            Assert.Equal(new byte[] { 0x08, 0x03, 0x12, 0x01, 0x78 }, SerializationHelper.Serialize(request));
        }

        [Fact]
        public void MessageRoundTripKeepsEveryList()
        {
            var msg = new Message(GameLogType.GamerInfoQuery, 17);
            msg.AddInt(GameValueType.RMB);
            // A null string comes back as "", so null never survives the round trip.
            msg.AddString(null);
            msg.AddString("b");
            msg.AddBool(true);
            msg.AddDouble(2.5);
            msg.AddDateTime(new DateTime(2026, 1, 2, 3, 4, 5));
            msg.AddObj(new List<int> { 1, 2 });

            Message back = SerializationHelper.Deserialize<Message>(msg.GetData());

            Assert.Equal((int)GameLogType.GamerInfoQuery, back.Type);
            Assert.Equal(17, back.session);
            Assert.Equal(new List<int> { (int)GameValueType.RMB }, back.Int);
            Assert.Equal(new List<string> { "", "b" }, back.Str);
            Assert.Equal(new List<bool> { true }, back.Bool);
            Assert.Equal(new List<double> { 2.5 }, back.Dbl);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), back.Dat[0]);
            // AddObj stores serialized bytes, so each Obj entry needs its own Deserialize.
            Assert.Equal(new List<int> { 1, 2 }, SerializationHelper.Deserialize<List<int>>(back.Obj[0]));
        }
    }
}
