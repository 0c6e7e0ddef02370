/*
 * Checks how Pattern values order, equate and hash. Sorting goes by case, then by span, and only
 * then by the value inside. Float literals compare as text, tuples and records compare by content,
 * null sorts first and a foreign object is refused.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using static Juniper.Ast;
using static Juniper.Tests.Build;

namespace Juniper.Tests
{
    public class PatternTests
    {
        /// <summary>
        /// Each helper places its value on a one-character span from At.
        /// </summary>
        private static Pattern IntAt(long start, long value) => Pattern.NewMatchIntVal(At(start, value));

        private static Pattern FloatAt(long start, string text) => Pattern.NewMatchFloatVal(At(start, text));

        private static Pattern VarAt(long start, string name) => Pattern.NewMatchVar(new MatchVarRec(At(start, name)));

        [Fact]
        public void PatternsSortByKindThenSourceOrder()
        {
            var patterns = new List<Pattern>
            {
                Pattern.NewMatchFalse(At(0, (Unit)null)), IntAt(5, 2), VarAt(9, "y"), IntAt(1, 7), VarAt(3, "x"),
            };
            patterns.Sort();
            // MatchVar comes before MatchIntVal, which comes before MatchFalse. Within a case the
            // lower start comes first, so IntAt(1, 7) precedes IntAt(5, 2) despite its larger
            // value.
            Assert.Equal(new[] { VarAt(3, "x"), VarAt(9, "y"), IntAt(1, 7), IntAt(5, 2), Pattern.NewMatchFalse(At(0, (Unit)null)) }, patterns);
        }

        [Fact]
        public void PositionComesBeforeTheLiteral()
        {
            // Start 0 wins over 3 although the value 9 is greater than 1.
            Assert.True(IntAt(0, 9).CompareTo(IntAt(3, 1)) < 0);
            Assert.True(IntAt(3, 1).CompareTo(IntAt(3, 9)) < 0);
            // Same start, the end breaks the tie.
            var longer = Pattern.NewMatchIntVal(Tuple.Create(Span(3, 8), 1L));
            // IntAt(3, 1) ends at 4 and longer ends at 8, so longer sorts after it with the same
            // value 1.
            Assert.True(IntAt(3, 1).CompareTo(longer) < 0);
        }

        [Fact]
        public void FloatLiteralsOrderAsText()
        {
            // The texts compare character by character, and "1" comes before "9", so "10.0" comes
            // first though it is the larger number.
            Assert.True(FloatAt(0, "10.0").CompareTo(FloatAt(0, "9.0")) < 0);
            // The extra zero makes the texts differ, so equal numbers still compare unequal.
            Assert.NotEqual(0, FloatAt(0, "1.0").CompareTo(FloatAt(0, "1.00")));
            Assert.NotEqual(FloatAt(0, "1.0"), FloatAt(0, "1.00"));
        }

        [Fact]
        public void RecordAndTuplePatternsOrderByTheirContents()
        {
            Pattern Con(long inner) => Pattern.NewMatchValCon(new MatchValConRec(At(0, "Some"), At(5, List(At(5, IntAt(5, inner))))));
            // Everything else matches, so the nested literal decides.
            Assert.True(Con(1).CompareTo(Con(2)) < 0);
            Assert.Equal(0, Con(2).CompareTo(Con(2)));

            Pattern TupleOf(params Pattern[] items) => Pattern.NewMatchTuple(At(0, List(Array.ConvertAll(items, p => At(1, p)))));
            // A tuple that is a prefix of another sorts first.
            Assert.True(TupleOf(VarAt(1, "a")).CompareTo(TupleOf(VarAt(1, "a"), VarAt(1, "b"))) < 0);
            // The first element decides before length: "b" after "a" outweighs being shorter.
            Assert.True(TupleOf(VarAt(1, "b")).CompareTo(TupleOf(VarAt(1, "a"), VarAt(1, "b"))) > 0);

            Pattern Fields(string field) => Pattern.NewMatchRecCon(At(0, List(Tuple.Create(At(1, field), At(4, VarAt(4, "v"))))));
            // Field names compare as text, "age" before "name".
            Assert.True(Fields("age").CompareTo(Fields("name")) < 0);
            Assert.NotEqual(Fields("age"), Fields("name"));
        }

        [Fact]
        public void NullSortsFirstAndAForeignObjectIsRefused()
        {
            var pattern = VarAt(0, "x");
            Assert.Equal(1, pattern.CompareTo((Pattern)null));
            // Both overloads return 1 for null.
            Assert.Equal(1, pattern.CompareTo((object)null));
            // The object overload throws InvalidCastException when given a string.
            Assert.Throws<InvalidCastException>(() => pattern.CompareTo("x"));
            Assert.False(pattern.Equals("x"));
            Assert.False(pattern.Equals((Pattern)null));
        }

        [Fact]
        public void EqualPatternsHashAlikeAndPositionsTakePart()
        {
            Pattern Unit(long start) => Pattern.NewMatchUnit(At(start, (Unit)null));
            Assert.Equal(Unit(2), Unit(2));
            Assert.Equal(Unit(2).GetHashCode(), Unit(2).GetHashCode());
            Assert.Equal(0, Unit(2).CompareTo(Unit(2)));
            Assert.NotEqual(Unit(2), Unit(3));
            Assert.NotEqual(Pattern.NewMatchTrue(At(2, (Unit)null)), Pattern.NewMatchFalse(At(2, (Unit)null)));
            // Different cases at the same span give different hashes here.
            Assert.NotEqual(Pattern.NewMatchUnderscore(At(2, (Unit)null)).GetHashCode(), Unit(2).GetHashCode());
            Assert.Equal(VarAt(1, "x").GetHashCode(), VarAt(1, "x").GetHashCode());
            // Only the start differs, and that alone makes them unequal.
            Assert.NotEqual(VarAt(1, "x"), VarAt(2, "x"));
        }
    }
}
