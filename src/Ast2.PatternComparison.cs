/*
 * Orders Ast2.Pattern values so that patterns can be sorted and compared structurally alongside F#
 * generic comparison. Two patterns are ordered first by null (null sorts lowest), then by case
 * tag, and only when the tags match by the contents of that case. For cases whose payload is a
 * source range plus a value, the range's start position is compared, then its end position, and
 * only then the value. Cases that wrap a record hand the whole comparison to that record's own
 * CompareTo. The typed CompareTo always uses F#'s GenericComparer, the object overload forwards to
 * it, and the IStructuralComparable overload runs the same algorithm with a comparer supplied by
 * the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Ast2
{
    public abstract partial class Pattern : IEquatable<Ast2.Pattern>, IStructuralEquatable, IComparable<Ast2.Pattern>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Typed comparison that uses LanguagePrimitives.GenericComparer for every nested
        /// comparison. The result is negative, zero or positive. Its sign means this pattern sorts
        /// before, equal to or after obj. Callers should rely on the sign only, because the
        /// different-tag branch returns a raw difference of tags rather than -1 or 1.
        /// </summary>
        public int CompareTo(Ast2.Pattern obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // The case tag is read from the _tag field on both sides. Only equal tags lead
                    // into the per-case switch. Unequal tags decide the order on their own.
                    int thisTag = this._tag;
                    int otherTag = obj._tag;
                    if (thisTag == otherTag)
                    {
                        // The switch dispatches on the Tag property. Each branch casts both
                        // operands to the same case subclass, which the equal-tag check above
                        // makes possible.
                        switch (this.Tag)
                        {
                            case 0:
                                {
                                    // Case 0 keeps all its data in a MatchVarRec. The whole
                                    // ordering for this case is therefore whatever that record's
                                    // CompareTo returns with the generic comparer.
                                    Ast2.Pattern.MatchVar matchVar = (Ast2.Pattern.MatchVar)((object)this);
                                    Ast2.Pattern.MatchVar matchVar2 = (Ast2.Pattern.MatchVar)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    Ast2.MatchVarRec leftItem = matchVar.item;
                                    Ast2.MatchVarRec rightItem = matchVar2.item;
                                    return leftItem.CompareTo(rightItem, genericComparer);
                                }
                            case 1:
                                {
                                    Ast2.Pattern.MatchIntVal matchIntVal = (Ast2.Pattern.MatchIntVal)((object)this);
                                    Ast2.Pattern.MatchIntVal matchIntVal2 = (Ast2.Pattern.MatchIntVal)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 1's payload is a tuple of a source range (start and end
                                    // Position) and a 64-bit integer value. The range is compared
                                    // first, so the value only breaks ties between patterns at
                                    // identical positions.
                                    Tuple<Tuple<Position, Position>, long> leftItem = matchIntVal.item;
                                    Tuple<Tuple<Position, Position>, long> rightItem = matchIntVal2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    long leftValue = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    long rightValue = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The two start positions are compared through the comparer,
                                    // so Position's own ordering decides this step.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // The end position is consulted only when the starts are
                                    // equal. For example, with ranges starting at the same place,
                                    // the one that ends earlier sorts first.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A non-zero range result is final. A pattern with value 99 at
                                    // an earlier start sorts before one with value 1 at a later
                                    // start.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // The two longs are compared with explicit less-than and
                                    // greater-than tests. Subtracting them could overflow and
                                    // would not fit the int result. For example, 3 against 7
                                    // returns -1, 7 against 3 returns 1, and 5 against 5 returns
                                    // 0.
                                    if (leftValue < rightValue)
                                    {
                                        return -1;
                                    }
                                    return (leftValue > rightValue) ? 1 : 0;
                                }
                            case 2:
                                {
                                    Ast2.Pattern.MatchFloatVal matchFloatVal = (Ast2.Pattern.MatchFloatVal)((object)this);
                                    Ast2.Pattern.MatchFloatVal matchFloatVal2 = (Ast2.Pattern.MatchFloatVal)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 2 has the same shape as case 1, a range followed by a
                                    // value, but the value is a double. That makes the value
                                    // comparison below longer.
                                    Tuple<Tuple<Position, Position>, double> leftItem = matchFloatVal.item;
                                    Tuple<Tuple<Position, Position>, double> rightItem = matchFloatVal2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    double leftValue = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    double rightValue = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // Same range ordering as in case 1: the start positions are
                                    // compared first.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // Equal starts fall through to comparing the ends.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // Any difference in range settles the order before the doubles
                                    // are looked at.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // The ordinary numeric tests settle every pair of doubles that
                                    // are ordered with each other. For example, 1.5 against 2.0
                                    // gives -1.
                                    if (leftValue < rightValue)
                                    {
                                        return -1;
                                    }
                                    if (leftValue > rightValue)
                                    {
                                        return 1;
                                    }
                                    // Equality is tested separately rather than assumed. For
                                    // doubles, less-than, greater-than and equality can all be
                                    // false together, which happens only when at least one side is
                                    // NaN.
                                    if (leftValue == rightValue)
                                    {
                                        return 0;
                                    }
                                    // Reached only when NaN is involved. The outcome is left to
                                    // the comparer's rules for doubles.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(genericComparer, leftValue, rightValue);
                                }
                            case 3:
                                {
                                    // Case 3 wraps a MatchValConRec. Its ordering is entirely that
                                    // record's CompareTo with the generic comparer.
                                    Ast2.Pattern.MatchValCon matchValCon = (Ast2.Pattern.MatchValCon)((object)this);
                                    Ast2.Pattern.MatchValCon matchValCon2 = (Ast2.Pattern.MatchValCon)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    Ast2.MatchValConRec leftItem = matchValCon.item;
                                    Ast2.MatchValConRec rightItem = matchValCon2.item;
                                    return leftItem.CompareTo(rightItem, genericComparer);
                                }
                            case 4:
                                {
                                    // Case 4 wraps a MatchRecConRec and likewise delegates the
                                    // whole comparison to that record.
                                    Ast2.Pattern.MatchRecCon matchRecCon = (Ast2.Pattern.MatchRecCon)((object)this);
                                    Ast2.Pattern.MatchRecCon matchRecCon2 = (Ast2.Pattern.MatchRecCon)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    Ast2.MatchRecConRec leftItem = matchRecCon.item;
                                    Ast2.MatchRecConRec rightItem = matchRecCon2.item;
                                    return leftItem.CompareTo(rightItem, genericComparer);
                                }
                            case 5:
                                {
                                    Ast2.Pattern.MatchUnderscore matchUnderscore = (Ast2.Pattern.MatchUnderscore)((object)this);
                                    Ast2.Pattern.MatchUnderscore matchUnderscore2 = (Ast2.Pattern.MatchUnderscore)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 5's payload is a range paired with unit. Only the range
                                    // can distinguish two such patterns. The unit parts are read
                                    // but carry no data.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchUnderscore.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchUnderscore2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The start positions are compared first, as in the other
                                    // range-carrying cases.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared only when the starts are equal.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A difference in range is the only way two case-5 patterns
                                    // can differ.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Unit has no content, so null is passed for both sides. The
                                    // result is whatever the comparer gives for two nulls, which
                                    // leaves equal-range patterns of this case ordered as equal.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(genericComparer, null, null);
                                }
                            case 6:
                                {
                                    Ast2.Pattern.MatchTuple matchTuple = (Ast2.Pattern.MatchTuple)((object)this);
                                    Ast2.Pattern.MatchTuple matchTuple2 = (Ast2.Pattern.MatchTuple)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 6's payload is a range plus an F# list of elements.
                                    // Each element is itself a range paired with a nested Pattern.
                                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>>> leftItem = matchTuple.item;
                                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>>> rightItem = matchTuple2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>> leftPatterns = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>> rightPatterns = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The outer range of the tuple pattern is compared first,
                                    // exactly as for the scalar cases.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // The outer end is consulted only when the outer starts are
                                    // equal.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // Differing outer ranges decide the order without examining
                                    // any elements.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // When the outer ranges are equal, the element lists are
                                    // compared structurally with the same comparer. They are
                                    // compared element by element, and a list that is a proper
                                    // prefix of the other sorts first. Each element's range and
                                    // nested Pattern are compared through that comparer, so
                                    // comparison can descend into nested patterns.
                                    return leftPatterns.CompareTo(rightPatterns, genericComparer);
                                }
                            case 7:
                                {
                                    Ast2.Pattern.MatchUnit matchUnit = (Ast2.Pattern.MatchUnit)((object)this);
                                    Ast2.Pattern.MatchUnit matchUnit2 = (Ast2.Pattern.MatchUnit)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 7 carries a range and unit, like case 5. Only position
                                    // can separate two such patterns.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchUnit.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchUnit2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // Start positions are compared first.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // End positions break ties between equal starts.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // Once the ranges differ, that difference is returned
                                    // unchanged.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // As in case 5, the unit parts compare as two nulls after
                                    // equal ranges.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(genericComparer, null, null);
                                }
                            case 8:
                                {
                                    Ast2.Pattern.MatchTrue matchTrue = (Ast2.Pattern.MatchTrue)((object)this);
                                    Ast2.Pattern.MatchTrue matchTrue2 = (Ast2.Pattern.MatchTrue)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 8 is another range-plus-unit case. Its ordering depends
                                    // on position alone.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchTrue.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchTrue2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The starts are compared through the comparer.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared only on equal starts.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A non-zero range ordering is returned directly.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges leave only the empty unit payloads, compared as
                                    // null against null.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(genericComparer, null, null);
                                }
                            case 9:
                                {
                                    Ast2.Pattern.MatchFalse matchFalse = (Ast2.Pattern.MatchFalse)((object)this);
                                    Ast2.Pattern.MatchFalse matchFalse2 = (Ast2.Pattern.MatchFalse)((object)obj);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    // Case 9 repeats the range-plus-unit comparison of cases 5, 7
                                    // and 8.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchFalse.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchFalse2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // Same start-then-end range ordering.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftStart, rightStart);
                                    int rangeOrder;
                                    // The end positions are compared only if the starts tie.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(genericComparer, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A difference in range decides the order.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges fall through to the null-against-null unit
                                    // comparison.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(genericComparer, null, null);
                                }
                        }
                        // Reached only when the Tag property is not one of 0 through 9 while the
                        // tags are equal. Both sides are then cast to the case-0 subclass and
                        // ordered by their MatchVarRec.
                        Ast2.Pattern.MatchVar fallbackVar = (Ast2.Pattern.MatchVar)((object)this);
                        Ast2.Pattern.MatchVar fallbackVar2 = (Ast2.Pattern.MatchVar)((object)obj);
                        IComparer fallbackComparer = LanguagePrimitives.GenericComparer;
                        Ast2.MatchVarRec fallbackLeft = fallbackVar.item;
                        Ast2.MatchVarRec fallbackRight = fallbackVar2.item;
                        return fallbackLeft.CompareTo(fallbackRight, fallbackComparer);
                    }
                    // When the tags differ, the order is the difference of the tag numbers. Every
                    // pattern of a lower-numbered case therefore sorts before every pattern of a
                    // higher one whatever its contents; for example, a case-1 pattern against a
                    // case-6 pattern gives -5.
                    return thisTag - otherTag;
                }
                // A non-null pattern compared with a null argument sorts after it.
                return 1;
            }
            // This branch handles a null receiver. A null sorts before any non-null argument.
            if (obj != null)
            {
                return -1;
            }
            // Two nulls compare as equal.
            return 0;
        }

        /// <summary>
        /// Non-generic IComparable entry point. It casts the argument to Pattern and reuses the
        /// typed overload, so the ordering and the fixed GenericComparer are the same. A null
        /// argument passes through the cast and is handled by the null rules there. An argument of
        /// any other type makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((Ast2.Pattern)obj);
        }

        /// <summary>
        /// IStructuralComparable overload. It follows the same algorithm as the typed CompareTo,
        /// but every nested comparison (positions, doubles, records, element lists and unit) goes
        /// through the caller's comp instead of GenericComparer. This lets an outer structural
        /// comparison keep its comparer all the way down into patterns.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // The argument is cast up front. A null stays null for the checks below, and a
            // non-Pattern object makes the cast throw before any comparing starts.
            Ast2.Pattern pattern = (Ast2.Pattern)obj;
            if (this != null)
            {
                if (pattern != null)
                {
                    // The tags are read from _tag, as in the typed overload. Only equal tags reach
                    // the per-case switch.
                    int thisTag = this._tag;
                    int otherTag = pattern._tag;
                    if (thisTag == otherTag)
                    {
                        // Dispatch on Tag. Each branch casts both sides to the matching case
                        // subclass.
                        switch (this.Tag)
                        {
                            case 0:
                                {
                                    Ast2.Pattern.MatchVar matchVar = (Ast2.Pattern.MatchVar)((object)this);
                                    Ast2.Pattern.MatchVar matchVar2 = (Ast2.Pattern.MatchVar)((object)pattern);
                                    // Case 0 delegates to MatchVarRec.CompareTo, passing the
                                    // caller's comparer through.
                                    Ast2.MatchVarRec leftItem = matchVar.item;
                                    Ast2.MatchVarRec rightItem = matchVar2.item;
                                    return leftItem.CompareTo(rightItem, comp);
                                }
                            case 1:
                                {
                                    Ast2.Pattern.MatchIntVal matchIntVal = (Ast2.Pattern.MatchIntVal)((object)this);
                                    Ast2.Pattern.MatchIntVal matchIntVal2 = (Ast2.Pattern.MatchIntVal)((object)pattern);
                                    // Case 1: range first, then the 64-bit value, with positions
                                    // compared through comp.
                                    Tuple<Tuple<Position, Position>, long> leftItem = matchIntVal.item;
                                    Tuple<Tuple<Position, Position>, long> rightItem = matchIntVal2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    long leftValue = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    long rightValue = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // Start positions are compared through the caller's comparer.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared only when the starts are equal.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A range difference is returned before the values are looked
                                    // at.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // The explicit comparisons keep the result at -1, 0 or 1 and
                                    // avoid overflowing a subtraction. For example, long.MinValue
                                    // against 1 still gives -1.
                                    if (leftValue < rightValue)
                                    {
                                        return -1;
                                    }
                                    return (leftValue > rightValue) ? 1 : 0;
                                }
                            case 2:
                                {
                                    Ast2.Pattern.MatchFloatVal matchFloatVal = (Ast2.Pattern.MatchFloatVal)((object)this);
                                    Ast2.Pattern.MatchFloatVal matchFloatVal2 = (Ast2.Pattern.MatchFloatVal)((object)pattern);
                                    // Case 2: the same range-first ordering, then the double
                                    // comparison.
                                    Tuple<Tuple<Position, Position>, double> leftItem = matchFloatVal.item;
                                    Tuple<Tuple<Position, Position>, double> rightItem = matchFloatVal2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    double leftValue = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    double rightValue = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // Start positions go through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared only on equal starts.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A differing range ends the comparison.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // The numeric tests settle every ordered pair of doubles.
                                    if (leftValue < rightValue)
                                    {
                                        return -1;
                                    }
                                    if (leftValue > rightValue)
                                    {
                                        return 1;
                                    }
                                    // Equality is checked on its own because NaN fails all three
                                    // tests.
                                    if (leftValue == rightValue)
                                    {
                                        return 0;
                                    }
                                    // Only NaN cases get here. The caller's comparer decides how
                                    // NaN is ordered.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, leftValue, rightValue);
                                }
                            case 3:
                                {
                                    Ast2.Pattern.MatchValCon matchValCon = (Ast2.Pattern.MatchValCon)((object)this);
                                    Ast2.Pattern.MatchValCon matchValCon2 = (Ast2.Pattern.MatchValCon)((object)pattern);
                                    // Case 3 hands the comparison to MatchValConRec with the
                                    // caller's comparer.
                                    Ast2.MatchValConRec leftItem = matchValCon.item;
                                    Ast2.MatchValConRec rightItem = matchValCon2.item;
                                    return leftItem.CompareTo(rightItem, comp);
                                }
                            case 4:
                                {
                                    Ast2.Pattern.MatchRecCon matchRecCon = (Ast2.Pattern.MatchRecCon)((object)this);
                                    Ast2.Pattern.MatchRecCon matchRecCon2 = (Ast2.Pattern.MatchRecCon)((object)pattern);
                                    // Case 4 hands the comparison to MatchRecConRec with the
                                    // caller's comparer.
                                    Ast2.MatchRecConRec leftItem = matchRecCon.item;
                                    Ast2.MatchRecConRec rightItem = matchRecCon2.item;
                                    return leftItem.CompareTo(rightItem, comp);
                                }
                            case 5:
                                {
                                    Ast2.Pattern.MatchUnderscore matchUnderscore = (Ast2.Pattern.MatchUnderscore)((object)this);
                                    Ast2.Pattern.MatchUnderscore matchUnderscore2 = (Ast2.Pattern.MatchUnderscore)((object)pattern);
                                    // Case 5: a range-plus-unit payload, so position is the only
                                    // thing that can differ.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchUnderscore.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchUnderscore2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The starts are compared through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared when the starts tie.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A range difference is returned as is.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges leave the unit parts, passed to comp as two
                                    // nulls.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, null, null);
                                }
                            case 6:
                                {
                                    Ast2.Pattern.MatchTuple matchTuple = (Ast2.Pattern.MatchTuple)((object)this);
                                    Ast2.Pattern.MatchTuple matchTuple2 = (Ast2.Pattern.MatchTuple)((object)pattern);
                                    // Case 6: the outer range, then the list of ranged
                                    // sub-patterns.
                                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>>> leftItem = matchTuple.item;
                                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>>> rightItem = matchTuple2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>> leftPatterns = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    FSharpList<Tuple<Tuple<Position, Position>, Ast2.Pattern>> rightPatterns = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The outer start positions are compared through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The outer ends are compared only on equal starts.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // Differing outer ranges decide the order without touching the
                                    // elements.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // The element lists are compared structurally with the same
                                    // comparer, which keeps comp in use for nested patterns. A
                                    // list that is a proper prefix of the other sorts first.
                                    return leftPatterns.CompareTo(rightPatterns, comp);
                                }
                            case 7:
                                {
                                    Ast2.Pattern.MatchUnit matchUnit = (Ast2.Pattern.MatchUnit)((object)this);
                                    Ast2.Pattern.MatchUnit matchUnit2 = (Ast2.Pattern.MatchUnit)((object)pattern);
                                    // Case 7: range plus unit, ordered by position only.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchUnit.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchUnit2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The starts are compared through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends break ties.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A range difference is final.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges compare the empty unit parts as two nulls.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, null, null);
                                }
                            case 8:
                                {
                                    Ast2.Pattern.MatchTrue matchTrue = (Ast2.Pattern.MatchTrue)((object)this);
                                    Ast2.Pattern.MatchTrue matchTrue2 = (Ast2.Pattern.MatchTrue)((object)pattern);
                                    // Case 8: range plus unit, ordered by position only.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchTrue.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchTrue2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The starts are compared through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared if the starts tie.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A range difference is returned directly.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges fall through to comparing the unit parts as two
                                    // nulls.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, null, null);
                                }
                            case 9:
                                {
                                    Ast2.Pattern.MatchFalse matchFalse = (Ast2.Pattern.MatchFalse)((object)this);
                                    Ast2.Pattern.MatchFalse matchFalse2 = (Ast2.Pattern.MatchFalse)((object)pattern);
                                    // Case 9: range plus unit, the last case handled by the
                                    // switch.
                                    Tuple<Tuple<Position, Position>, Unit> leftItem = matchFalse.item;
                                    Tuple<Tuple<Position, Position>, Unit> rightItem = matchFalse2.item;
                                    Tuple<Position, Position> leftRange = leftItem.Item1;
                                    Unit leftUnit = leftItem.Item2;
                                    Tuple<Position, Position> rightRange = rightItem.Item1;
                                    Unit rightUnit = rightItem.Item2;
                                    int result;
                                    Position leftStart = leftRange.Item1;
                                    Position leftEnd = leftRange.Item2;
                                    Position rightStart = rightRange.Item1;
                                    Position rightEnd = rightRange.Item2;
                                    // The starts are compared through comp.
                                    int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftStart, rightStart);
                                    int rangeOrder;
                                    // The ends are compared on equal starts.
                                    if (startOrder != 0)
                                    {
                                        rangeOrder = startOrder;
                                    }
                                    else
                                    {
                                        rangeOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, leftEnd, rightEnd);
                                    }
                                    result = rangeOrder;
                                    // A range difference is returned directly.
                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                    // Equal ranges compare the unit parts as two nulls.
                                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, null, null);
                                }
                        }
                        // Reached only for equal tags whose Tag is outside 0 through 9. Both sides
                        // are treated as case 0 and compared by MatchVarRec with the caller's
                        // comparer.
                        Ast2.Pattern.MatchVar fallbackVar = (Ast2.Pattern.MatchVar)((object)this);
                        Ast2.Pattern.MatchVar fallbackVar2 = (Ast2.Pattern.MatchVar)((object)pattern);
                        Ast2.MatchVarRec fallbackLeft = fallbackVar.item;
                        Ast2.MatchVarRec fallbackRight = fallbackVar2.item;
                        return fallbackLeft.CompareTo(fallbackRight, comp);
                    }
                    // Different cases are ordered by tag difference, so the result can be any
                    // small signed integer rather than only -1 or 1.
                    return thisTag - otherTag;
                }
                // A non-null receiver sorts after a null argument.
                return 1;
            }
            // With a null receiver, any non-null argument sorts after it.
            if (pattern != null)
            {
                return -1;
            }
            // Both sides null compare as equal.
            return 0;
        }
    }
}
