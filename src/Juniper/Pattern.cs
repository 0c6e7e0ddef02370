/*
 * Defines match patterns as a tagged union with tags 0 to 9, each case wrapping one payload, plus
 * two record types for the variable and constructor patterns. Equality and hashing build on
 * Tagged. Both Equals overloads without a comparer pass F#'s generic equality comparer to the
 * overload that takes one, which requires the same tag and equal payloads. The hash mixes the tag
 * with the payload's hash. The records use Record<T>, so their fields compare in the order
 * FieldValues lists them.
 */
namespace Juniper
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    using Span = System.Tuple<FParsec.Position, FParsec.Position>;

    public static partial class Ast
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class Pattern : Tagged
        {
            private protected Pattern(int _tag) : base(_tag) { }

            public abstract class Case<T>(int tag, T item) : Pattern(tag)
            {
                internal readonly T item = item;

                public T Item => item;

                internal override object Payload => item;
            }

            public sealed class MatchVar(MatchVarRec item) : Case<MatchVarRec>(0, item);
            public sealed class MatchIntVal(Tuple<Span, long> item) : Case<Tuple<Span, long>>(1, item);
            /// <summary>The literal's text, not its value.</summary>
            public sealed class MatchFloatVal(Tuple<Span, string> item) : Case<Tuple<Span, string>>(2, item);
            public sealed class MatchValCon(MatchValConRec item) : Case<MatchValConRec>(3, item);
            /// <summary>Field name and pattern, per field.</summary>
            public sealed class MatchRecCon(Tuple<Span, FSharpList<Tuple<Tuple<Span, string>, Tuple<Span, Pattern>>>> item) : Case<Tuple<Span, FSharpList<Tuple<Tuple<Span, string>, Tuple<Span, Pattern>>>>>(4, item);
            /// <summary>
            /// MatchUnderscore, MatchUnit, MatchTrue and MatchFalse all carry a span and a unit, so
            /// only the tag separates them. For the same payload hash, MatchTrue (tag 8) mixes in
            /// (8 &lt;&lt; 6) + (8 &gt;&gt; 2) = 514 and MatchFalse (tag 9) mixes in 578, so their
            /// hashes differ by 64.
            /// </summary>
            public sealed class MatchUnderscore(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(5, item);
            public sealed class MatchTuple(Tuple<Span, FSharpList<Tuple<Span, Pattern>>> item) : Case<Tuple<Span, FSharpList<Tuple<Span, Pattern>>>>(6, item);
            public sealed class MatchUnit(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(7, item);
            public sealed class MatchTrue(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(8, item);
            public sealed class MatchFalse(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(9, item);

            public static Pattern NewMatchVar(MatchVarRec item) => new MatchVar(item);
            public static Pattern NewMatchIntVal(Tuple<Span, long> item) => new MatchIntVal(item);
            public static Pattern NewMatchFloatVal(Tuple<Span, string> item) => new MatchFloatVal(item);
            public static Pattern NewMatchValCon(MatchValConRec item) => new MatchValCon(item);
            public static Pattern NewMatchRecCon(Tuple<Span, FSharpList<Tuple<Tuple<Span, string>, Tuple<Span, Pattern>>>> item) => new MatchRecCon(item);
            public static Pattern NewMatchUnderscore(Tuple<Span, Unit> item) => new MatchUnderscore(item);
            public static Pattern NewMatchTuple(Tuple<Span, FSharpList<Tuple<Span, Pattern>>> item) => new MatchTuple(item);
            public static Pattern NewMatchUnit(Tuple<Span, Unit> item) => new MatchUnit(item);
            public static Pattern NewMatchTrue(Tuple<Span, Unit> item) => new MatchTrue(item);
            public static Pattern NewMatchFalse(Tuple<Span, Unit> item) => new MatchFalse(item);

            public bool Equals(Pattern obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

            public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

            // Equal by kind and payload, so equal patterns at other positions are unequal.
            public bool Equals(object obj, IEqualityComparer comp) => obj is Pattern other && EqualCases(other, comp);

            /// <summary>
            /// HashCase computes Mix(tag, payloadHash); for MatchVar (tag 0) that is -1640531527 +
            /// h, while MatchIntVal (tag 1) adds (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = 64 more, so a
            /// change of tag alone shifts the hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) => HashCase(comp);

            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public sealed class MatchVarRec(Tuple<Span, string> varName) : Record<MatchVarRec>
        {
            public Tuple<Span, string> VarName { get; } = varName;

            internal override object[] FieldValues => [VarName];
        }

        /// <summary>
        /// Name comes before Patterns in FieldValues, so constructor patterns order by name first
        /// and compare their lists of sub-patterns only on a tie.
        /// </summary>
        public sealed class MatchValConRec(Tuple<Span, string> name, Tuple<Span, FSharpList<Tuple<Span, Pattern>>> patterns) : Record<MatchValConRec>
        {
            public Tuple<Span, string> Name { get; } = name;

            public Tuple<Span, FSharpList<Tuple<Span, Pattern>>> Patterns { get; } = patterns;

            internal override object[] FieldValues => [Name, Patterns];
        }
    }
}
