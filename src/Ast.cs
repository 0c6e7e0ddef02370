/*
 * Gives the Pattern union a total ordering. Values are ordered by their case tag first, and only
 * patterns of the same case compare their payloads. Every payload-carrying case except MatchVar
 * and MatchValCon compares its source position pair before the rest of its data. The
 * single-argument overloads both end up in the three-argument CompareTo, so every ordering rule
 * lives in one place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Juniper;

public static partial class Ast
{
    public abstract partial class Pattern : IEquatable<Pattern>, IStructuralEquatable, IComparable<Pattern>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Uses F#'s generic comparer, so nested payloads are compared structurally in the same way
        /// F# comparison would.
        /// </summary>
        public int CompareTo(Pattern obj)
        {
            return CompareTo(obj, LanguagePrimitives.GenericComparer);
        }

        /// <summary>
        /// A non-Pattern argument throws InvalidCastException here, while null passes through and
        /// is handled by the null branches of the full comparison.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((Pattern)obj);
        }

        /// <summary>
        /// Compares the two positions lexicographically: the first positions decide, and the second
        /// ones are consulted only when the first ones tie.
        /// </summary>
        private static int ComparePositions(IComparer comp, Tuple<FParsec.Position, FParsec.Position> left, Tuple<FParsec.Position, FParsec.Position> right)
        {
            var c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FParsec.Position>(comp, left.Item1, right.Item1);
            if (c != 0)
            {
                return c;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FParsec.Position>(comp, left.Item2, right.Item2);
        }

        /// <summary>
        /// Passes null for both sides, which is how unit is represented. Cases whose only data
        /// after the positions is unit therefore tie once their positions match.
        /// </summary>
        private static int CompareUnit(IComparer comp)
        {
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, null, null);
        }

        /// <summary>
        /// A null operand sorts before any pattern. Patterns of different cases are ordered by tag,
        /// and patterns of the same case are ordered by their payloads.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var other = (Pattern)obj;
            if (this != null)
            {
                if (other != null)
                {
                    // Reads the other value's tag once so it can be used both for the equality
                    // test and for the fallback subtraction at the end.
                    var objTag = other._tag;
                    if (Tag == objTag)
                    {
                        switch (Tag)
                        {
                            case 0: // MatchVar
                                {
                                    var self = this as MatchVar;
                                    var otherv = other as MatchVar;
                                    // MatchVar hands its whole item to the item's own comparer,
                                    // with no separate position step.
                                    return self.item.CompareTo(otherv.item, comp);
                                }
                            case 1: // MatchIntVal
                                {
                                    var self = this as MatchIntVal;
                                    var otherv = other as MatchIntVal;
                                    // The source span is compared first, so two identical literals
                                    // at different places in the source do not compare equal.
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    // The integer value is compared without the supplied comparer;
                                    // it matters only when both spans are equal.
                                    return self.item.Item2.CompareTo(otherv.item.Item2);
                                }
                            case 2: // MatchFloatVal
                                {
                                    var self = this as MatchFloatVal;
                                    var otherv = other as MatchFloatVal;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    // The float is held as text and compared ordinally, character
                                    // by character. For example, "10.0" sorts before "9.0" because
                                    // '1' comes before '9'.
                                    return string.CompareOrdinal(self.item.Item2, otherv.item.Item2);
                                }
                            case 3: // MatchValCon
                                {
                                    var self = this as MatchValCon;
                                    var otherv = other as MatchValCon;
                                    // MatchValCon compares its whole item directly, with no
                                    // separate position step.
                                    return self.item.CompareTo(otherv.item, comp);
                                }
                            case 4: // MatchRecCon
                                {
                                    var self = this as MatchRecCon;
                                    var otherv = other as MatchRecCon;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    // The field payload is compared with the same comparer, so
                                    // nested patterns are ordered by this same method.
                                    return self.item.Item2.CompareTo(otherv.item.Item2, comp);
                                }
                            case 5: // MatchUnderscore
                                {
                                    var self = this as MatchUnderscore;
                                    var otherv = other as MatchUnderscore;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    // After the positions tie, the unit comparison returns the
                                    // result for this payload-free case.
                                    return CompareUnit(comp);
                                }
                            case 6: // MatchTuple
                                {
                                    var self = this as MatchTuple;
                                    var otherv = other as MatchTuple;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    // The element sequence is compared with the supplied comparer,
                                    // so nested patterns recurse back into this method.
                                    return self.item.Item2.CompareTo(otherv.item.Item2, comp);
                                }
                            case 7: // MatchUnit
                                {
                                    var self = this as MatchUnit;
                                    var otherv = other as MatchUnit;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    return CompareUnit(comp);
                                }
                            case 8: // MatchTrue
                                {
                                    var self = this as MatchTrue;
                                    var otherv = other as MatchTrue;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    return CompareUnit(comp);
                                }
                            case 9: // MatchFalse
                                {
                                    var self = this as MatchFalse;
                                    var otherv = other as MatchFalse;
                                    var c = ComparePositions(comp, self.item.Item1, otherv.item.Item1);
                                    if (c != 0)
                                    {
                                        return c;
                                    }
                                    return CompareUnit(comp);
                                }
                            // This branch is reached only with equal tags, so the subtraction
                            // below yields 0.
                            default:
                                break;
                        }
                    }
                    // Orders by declaration tag. For example, MatchIntVal (tag 1) against
                    // MatchTuple (tag 6) gives 1 - 6 = -5, which is negative.
                    return Tag - objTag;
                }
                // A non-null pattern sorts after a null one.
                return 1;
            }
            // This branch covers a null receiver: it is less than a non-null pattern and equal to
            // null.
            if (other != null)
            {
                return -1;
            }
            return 0;
        }
    }
}
