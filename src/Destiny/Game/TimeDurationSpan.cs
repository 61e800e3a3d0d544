/*
 * Stores a daily window as minute offsets from midnight for protobuf serialization, and turns
 * those offsets into DateTimes on the current day when read.
 */
using System;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class TimeDurationSpan
    {
        public TimeDurationSpan()
        { 
        
        }

        public TimeDurationSpan(int startMinute, int endMinute)
        {
            StartMinute = startMinute;
            EndMinute = endMinute;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StartMinute { get; set; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EndMinute { get; set; }

        /// <summary>
        /// Both times are recomputed from TimeHelper.Now on every access. For example, StartMinute
        /// 90 reads as 01:30 today, and a value of 1440 or more lands on a later day.
        /// </summary>
        public DateTime StartTime { get { return TimeHelper.Now.Date.AddMinutes(StartMinute); } }
        public DateTime EndTime { get { return TimeHelper.Now.Date.AddMinutes(EndMinute); } }
    }
}
