/*
 * Defines protobuf-net contracts for game data: effects, time-period conditions, key/value pairs,
 * and the packs that carry serialized source data and change logs. GameEffect and Period also
 * round-trip through a caret-separated text form, and Deserialize reads fields back by position in
 * the order Serialize wrote them. PeriodHelper.AllowDate checks a date against a list of Period
 * conditions. It passes when the list is empty or when any single period matches every criterion
 * it sets. SourcePack.VersionOrder carries no ProtoMember, so it is not part of the protobuf form.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Destiny.Framework
{
    [ProtoContract]
    public class GameEffect : ISourceEntity
    {
        public GameEffect()
        {
            // Starting with an empty list lets Serialize join the values of a freshly built
            // object.
            EffectValues = new List<string>();
        }
        //组
        [ProtoMember(1)]
        public int Group { get; set; }
        //顺序
        [ProtoMember(2)]
        public int Order { get; set; }
        //效果ID
        [ProtoMember(3)]
        public int EffectID { get; set; }
        //效果参数
        [ProtoMember(4)]
        public List<string> EffectValues { get; set; }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Example: Group 1, Order 2, EffectID 30 and values "a","b" give "1^2^30^a|b"; values
            // must contain neither "^" nor "|" for Deserialize to read the same fields back.
            StringBuilder sb = new StringBuilder();
            sb.Append(Group).Append("^");
            sb.Append(Order).Append("^");
            sb.Append(EffectID).Append("^");
            sb.Append(string.Join("|", EffectValues.ToArray()));
            return sb.ToString();
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void Deserialize(string data)
        {
            var paras = data.SplitTrim("^");
            Group = LinqHelper.GetInt(paras, 0);
            Order = LinqHelper.GetInt(paras, 1);
            EffectID = LinqHelper.GetInt(paras, 2);
            // The fourth part is split again on "|" to rebuild the value list.
            EffectValues = LinqHelper.GetString(paras, 3, "").SplitTrim("|").ToList();
        }
    }

    /// <summary>
    /// 键值对字符串
    /// </summary>
    [ProtoContract]
    public class KeyValueString
    {
        [ProtoMember(1)]
        public string Key;
        [ProtoMember(2)]
        public string Value;

        public KeyValueString() { }

        public KeyValueString(string key, object value)
        {
            Key = key;
            // Stores the value's ToString() text, so a null value throws NullReferenceException
            // here.
            Value = value.ToString();
        }
    }

    /// <summary>
    /// 键值对整数
    /// </summary>
    [ProtoContract]
    public class KeyValueInt
    {
        public KeyValueInt() { }

        public KeyValueInt(int key, int value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// 键
        /// </summary>
        [ProtoMember(1)]
        public int Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        [ProtoMember(2)]
        public int Value { get; set; }
    }

    /// <summary>
    /// 时段条件
    /// </summary>
    [ProtoContract]
    public class Period : ISourceEntity, IJSON
    {
        /// <summary>
        /// 周
        /// </summary>
        [ProtoMember(1)]
        public WeekMode WeekMode { get; set; }
        /// <summary>
        /// 日
        /// </summary>
        [ProtoMember(2)]
        public int DayOfWeek { get; set; }
        /// <summary>
        /// 月
        /// </summary>
        [ProtoMember(3)]
        public int Month { get; set; }
        /// <summary>
        /// 号
        /// </summary>
        [ProtoMember(4)]
        public int DayOfMonth { get; set; }
        /// <summary>
        /// 限定
        /// </summary>
        [ProtoMember(5)]
        public string Date { get; set; }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public virtual string Serialize()
        {
            // WeekMode is written as its integer value; for example, WeekMode 0, DayOfWeek 3,
            // Month 0, DayOfMonth -1 and an empty Date give "0^3^0^-1^".
            StringBuilder sb = new StringBuilder();
            sb.Append((int)WeekMode).Append("^");
            sb.Append(DayOfWeek).Append("^");
            sb.Append(Month).Append("^");
            sb.Append(DayOfMonth).Append("^");
            sb.Append(Date);
            return sb.ToString();
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual void Deserialize(string data)
        {
            var paras = data.SplitTrim("^");
            WeekMode = (WeekMode)LinqHelper.GetInt(paras, 0);
            DayOfWeek = LinqHelper.GetInt(paras, 1);
            Month = LinqHelper.GetInt(paras, 2);
            DayOfMonth = LinqHelper.GetInt(paras, 3);
            Date = LinqHelper.GetString(paras, 4, "");
        }

        public object ToJSON()
        {
            // Packs the same five fields, in Serialize order, with WeekMode as an integer.
            return new PeriodJSON<int, int, int, int, string>((int)WeekMode, DayOfWeek, Month, DayOfMonth, Date);
        }
    }

    /// <summary>
    /// 时段条件扩展助手
    /// </summary>
    public static class PeriodHelper
    {
        /// <summary>
        /// 根据时段条件判断是否执行
        /// </summary>
        /// <param name="periodList"></param>
        /// <param name="today"></param>
        /// <returns></returns>
        public static bool AllowDate(this List<Period> periodList, DateTime today)
        {
            // An empty list places no restriction, so every date is allowed.
            if (periodList.Count == 0)
            {
                return true;
            }

            // -1 on the last day of the month and lower before it: on 28 April it is 28 - 30 - 1 =
            // -3.
            int lastDay = today.Day - DateTime.DaysInMonth(today.Year, today.Month) - 1;
            int weekOfMonth = today.WeekOfMonth();
            int weeks = today.WeekInMonth();
            foreach (var p in periodList)
            {
                if (!string.IsNullOrEmpty(p.Date))
                {
                    // Only the month and day are compared, so the year in Date is ignored; text
                    // Convert.ToDateTime cannot parse throws.
                    DateTime date = Convert.ToDateTime(p.Date);
                    if (date.Month != today.Month || date.Day != today.Day)
                    {
                        continue;
                    }
                }
                //月
                if ((p.Month > 0) && (today.Month != p.Month))
                {
                    // A Month of 0 or less means any month.
                    continue;
                }
                //日
                if ((p.DayOfMonth != 0) && (p.DayOfMonth > 0) && (today.Day != p.DayOfMonth) ||
                    (p.DayOfMonth < 0) && (lastDay != p.DayOfMonth))
                {
                    // && binds tighter than ||, so a period is skipped when a positive DayOfMonth
                    // differs from today or a negative one differs from lastDay: -1 matches only
                    // the last day, -2 the day before it, and 0 matches any day.
                    continue;
                }
                //星期
                int dayOfWeek = today.DayOfWeek == 0 ? 7 : (int)today.DayOfWeek;
                // Today's weekday is mapped so that Monday is 1 and Sunday is 7; a DayOfWeek of 0
                // or less matches any weekday.
                if ((p.DayOfWeek > 0) && (dayOfWeek != p.DayOfWeek))
                {
                    continue;
                }
                //周
                //单
                if ((p.WeekMode == WeekMode.SingleWeek) && (weekOfMonth % 2 != 1))
                {
                    // SingleWeek passes only odd week numbers from today.WeekOfMonth() (1, 3, 5),
                    // and DoubleWeek below passes only even ones.
                    continue;
                }
                //偶
                if ((p.WeekMode == WeekMode.DoubleWeek) && (weekOfMonth % 2 != 0))
                {
                    continue;
                }
                //第一周
                if ((p.WeekMode == WeekMode.FirstWeekOfMonth) && (weekOfMonth != 1))
                {
                    continue;
                }
                //最后一周
                if ((p.WeekMode == WeekMode.LastWeekOfMonth) && (weekOfMonth != weeks))
                {
                    // LastWeekOfMonth passes only when the week number equals the value from
                    // today.WeekInMonth().
                    continue;
                }

                // The first period that survives every check allows the date, and later periods
                // are not examined.
                return true;
            }
            // No period matched, so the date is refused.
            return false;
        }
    }

    /// <summary>
    /// 数据变更日志记录
    /// </summary>
    [ProtoContract]
    public class SourceChangeLog
    {
        /// <summary>
        /// 对象数据库类型名
        /// </summary>
        [ProtoMember(1)]
        public string SourceType;
        /// <summary>
        /// 对象数据ID清单
        /// </summary>
        [ProtoMember(2)]
        public List<int> SourceIDList;
    }

    /// <summary>
    /// 数据包
    /// </summary>
    [ProtoContract]
    public class SourcePack
    {
        /// <summary>
        /// 方案唯一ID
        /// </summary>
        [ProtoMember(1)]
        public string UniqueID;
        /// <summary>
        /// 数据名清单
        /// </summary>
        [ProtoMember(2)]
        public List<SourceData> SourceList = new List<SourceData>();
        /// <summary>
        /// 数据变更日志
        /// </summary>
        [ProtoMember(3)]
        public List<SourceChangeLog> ChangeList = new List<SourceChangeLog>();
        /// <summary>
        /// 版本号
        /// </summary>
        public int VersionOrder;
        /// <summary>
        /// 说明
        /// </summary>
        [ProtoMember(4)]
        public string Note;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoMember(5)]
        public DateTime CreatedTime;
    }

    /// <summary>
    /// 数据包数据
    /// </summary>
    [ProtoContract]
    public class SourceData
    {
        /// <summary>
        /// 对象数据库布局名
        /// </summary>
        [ProtoMember(1)]
        public string Type;
        /// <summary>
        /// 数据
        /// </summary>
        [ProtoMember(2)]
        public byte[] Data;
    }

    /// <summary>
    /// 译音（临时使用）
    /// </summary>
    [ProtoContract]
    public class TranslationData
    {
        public TranslationData() { }

        /// <summary>
        /// Unlike KeyValueString, the value is stored as given, so a null value is kept and does
        /// not throw.
        /// </summary>
        public TranslationData(string key, string value)
        {
            Key = key;
            Value = value;
        }

        [ProtoMember(1)]
        public string Key { get; set; }

        [ProtoMember(2)]
        public string Value { get; set; }
    }
}
