using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using Xunit;

namespace Destiny.Tests
{
    public class SourceEntityTextTests
    {
        [Fact]
        public void GameEffectTextRoundTrip()
        {
            // Fields are joined by '^' and the values of EffectValues by '|', so this effect reads
            // "1^2^30^a|b".
            var effect = new GameEffect { Group = 1, Order = 2, EffectID = 30, EffectValues = new List<string> { "a", "b" } };
            Assert.Equal("1^2^30^a|b", effect.Serialize());

            var back = new GameEffect();
            // Spaces around fields and list items are trimmed on reading, so this text gives the
            // same serialized form as the effect above.
            back.Deserialize(" 1 ^2^ 30 ^a | b");
            Assert.Equal(effect.Serialize(), back.Serialize());
        }

        [Fact]
        public void FieldsKeepTheirPositionsWhenOneIsEmpty()
        {
            var period = new Period();
            // Empty fields read as 0 or "" and leave the later fields in their positions: the
            // third field still lands in Month. Trailing empty fields are accepted too.
            period.Deserialize("2^^3^^");
            Assert.Equal(WeekMode.DoubleWeek, period.WeekMode);
            Assert.Equal(0, period.DayOfWeek);
            Assert.Equal(3, period.Month);
            Assert.Equal("", period.Date);

            var tag = new TagText();
            // A text with no '^' fills only Tag, and Text comes back as "" rather than null.
            tag.Deserialize("title");
            Assert.Equal("title", tag.Tag);
            Assert.Equal("", tag.Text);
        }

        [Fact]
        public void GameValueTextFormAndRatio()
        {
            var value = new GameValue(GameValueType.RMB, 100);
            Assert.Equal((int)GameValueType.RMB + "^100", value.Serialize());
            var back = new GameValue();
            back.Deserialize(value.Serialize());
            Assert.Equal(GameValueType.RMB, back.Type);
            Assert.Equal(100, back.Value);
            // The third argument raises the value by that fraction: 100 with 0.25 gives 100 × 1.25
            // = 125.
            Assert.Equal(125, new GameValue(GameValueType.RMB, 100, 0.25).Value);

            var ratio = new RatioGameValue { Type = GameValueType.RMB, Value = 50, Ratio = 0.5 };
            var ratioBack = new RatioGameValue();
            // Ratio has to survive the text form along with Type and Value.
            ratioBack.Deserialize(ratio.Serialize());
            Assert.Equal(0.5, ratioBack.Ratio);
            Assert.Equal(GameValueType.RMB, ratioBack.Type);
        }

        [Fact]
        public void PeriodWeekModesFollowTheWeekOfTheMonth()
        {
            // December 2026 starts on a Tuesday: the 1st is in week 1, the 7th (Monday) in week 2,
            // and the 31st in week 5, the month's last.
            var first = new List<Period> { new Period { WeekMode = WeekMode.FirstWeekOfMonth } };
            var last = new List<Period> { new Period { WeekMode = WeekMode.LastWeekOfMonth } };
            var odd = new List<Period> { new Period { WeekMode = WeekMode.SingleWeek } };

            // Week 1 ends on Sunday the 6th, so Monday the 7th is already outside the first week.
            Assert.True(first.AllowDate(new DateTime(2026, 12, 6)));
            Assert.False(first.AllowDate(new DateTime(2026, 12, 7)));
            // Monday the 28th opens week 5, the last one. Sunday the 27th still belongs to week 4.
            Assert.True(last.AllowDate(new DateTime(2026, 12, 28)));
            Assert.False(last.AllowDate(new DateTime(2026, 12, 27)));
            // SingleWeek allows the odd weeks of the month. The 7th falls in week 2 and the 14th
            // in week 3.
            Assert.False(odd.AllowDate(new DateTime(2026, 12, 7)));
            Assert.True(odd.AllowDate(new DateTime(2026, 12, 14)));
        }

        [Fact]
        public void PeriodLastDayOfMonthAndFixedDateInALeapYear()
        {
            // A DayOfMonth of -1 means the last day of the month, so April allows the 30th but not
            // the 29th.
            var lastDay = new List<Period> { new Period { DayOfMonth = -1 } };
            Assert.True(lastDay.AllowDate(new DateTime(2026, 4, 30)));
            Assert.False(lastDay.AllowDate(new DateTime(2026, 4, 29)));

            // Only the month and day of Date are compared and its year is ignored: a 2027 date
            // allows 1 March 2028, and the leap day before it is not taken for it.
            var firstOfMarch = new List<Period> { new Period { Date = "2027-03-01" } };
            Assert.True(firstOfMarch.AllowDate(new DateTime(2028, 3, 1)));
            Assert.False(firstOfMarch.AllowDate(new DateTime(2028, 2, 29)));
        }
    }
}
