/*
 * Checks the Core helpers: text parsing and enum lookup, cutting Shift_JIS text by byte count,
 * texts from EnumTextAttribute, outer joins, indexed ForEach, CallerInfo and relative path
 * resolution.
 */
using Bravevio.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bravevio.Tests
{
    public class CoreTests
    {
        private enum Sample
        {
            /// <summary>
            /// One has a main text and a sub text; Two has no attribute, so its text is expected to
            /// be empty.
            /// </summary>
            [EnumText("ひとつ", "1")]
            One,
            Two,
        }

        [Fact]
        public void ParsesTextAsExtensions()
        {
            Assert.Equal(12, "12".ParseToNullableInt());
            Assert.Null("1.5".ParseToNullableInt());
            // 3000000000 is past int.MaxValue, so the parse gives null, just as it does for a
            // decimal.
            Assert.Null("3000000000".ParseToNullableInt());
            Assert.Equal(1.5m, "1.5".ParseToNullableDecimal());
            Assert.Equal(new DateTime(2024, 3, 1), "2024/03/01".ParseToNullableDateTime());
            // ParseToInt returns the given fallback when the text is not a number.
            Assert.Equal(7, Support.ParseToInt("x", 7));
            Assert.Equal("ab", "\"ab\"".TrimDoubleQuotation());
            // A lone quote is left as it is; only a pair of quotes, one at each end, is removed.
            Assert.Equal("\"", "\"".TrimDoubleQuotation());
            // 1 is the value of Two. 5 matches no member, so the result falls back to One, the
            // zero value.
            Assert.Equal(Sample.Two, Support.ParseToEnum<Sample>(1));
            Assert.Equal(Sample.One, Support.ParseToEnum<Sample>(5));
        }

        [Fact]
        public void CutsShiftJisTextByBytes()
        {
            // Each of these full-width characters takes two bytes in Shift_JIS, so 4 bytes hold
            // exactly two of them.
            Assert.Equal("あい", Support.CutRightByByte("あいう", 4));
            // a cut through the second byte of a full-width character keeps the whole characters before it
            Assert.Equal("あ", Support.CutRightByByte("あいう", 3));
            Assert.Equal("abc", Support.CutRightByByte("abcdef", 3));
            // A limit above the byte length returns the text unchanged.
            Assert.Equal("ab", Support.CutRightByByte("ab", 10));
        }

        [Fact]
        public void EnumTextsAreReadFromTheAttribute()
        {
            Assert.Equal("ひとつ", Sample.One.GetText());
            Assert.Equal("1", EnumTextAttribute.GetSubText(Sample.One));
            Assert.Equal(string.Empty, Sample.Two.GetText());
        }

        [Fact]
        public void JoinsKeepUnmatchedItems()
        {
            var left = new[] { 1, 2 };
            var right = new[] { (1, "a"), (1, "b"), (3, "c") };

            // 1 matches both right items; 2 has no match and is paired with the default (0, "-").
            var leftJoin = left.LeftOuterJoin(right, l => l, r => r.Item1, (l, r) => $"{l}{r.Item2}", (0, "-")).ToList();
            Assert.Equal(new[] { "1a", "1b", "2-" }, leftJoin);

            // The struct variant passes the right item as a nullable value, which is empty where
            // nothing matched.
            var structJoin = left.LeftOuterJoinStruct(right, l => l, r => r.Item1, (l, r) => r.HasValue).ToList();
            Assert.Equal(new[] { true, true, false }, structJoin);

            // Keys from both sides appear: 2 takes the right default, and 3 takes the left default
            // 0. The first lambda argument is the key.
            var fullJoin = left.FullOuterJoin(right, l => l, r => r.Item1, (k, l, r) => $"{k}:{l}{r.Item2}", 0, (0, "-")).ToList();
            Assert.Equal(new[] { "1:1a", "1:1b", "2:2-", "3:0c" }, fullJoin);

            var items = new List<int>();
            items.AddRange(new[] { 4, 5 });
            var indexes = new List<int>();
            // The two-argument lambda selects the index-passing ForEach extension rather than
            // List.ForEach.
            items.ForEach((item, index) => indexes.Add(index));
            Assert.Equal(new[] { 0, 1 }, indexes);
        }

        [Fact]
        public void CallerInfoRecordsTheCaller()
        {
            var info = CallerInfo.New();

            Assert.Equal(nameof(CallerInfoRecordsTheCaller), info.MemberName);
            Assert.EndsWith("CoreTests.cs", info.FilePath);
            Assert.True(info.LineNumber > 0);
            Assert.Equal(Environment.MachineName, info.MachineName);
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id, info.ProcessId);
        }

        [Fact]
        public void RelativePathsResolveAgainstTheProgramFolder()
        {
            var expected = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Configs"));
            Assert.Equal(expected, Support.ResolveFilePath(System.IO.Path.Combine("..", "Configs")));
        }
    }
}
