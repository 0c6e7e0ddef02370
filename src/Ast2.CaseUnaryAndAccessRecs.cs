/*
 * Structural hashing, equality and ordering helpers for four syntax-tree records: CaseRec,
 * UnaryOpRec, RecordAccessRec and ArrayAccessRec. Each record field is a pair of a source span
 * (start and end Position) and a value, and every helper treats the span as part of the field, so
 * two records with the same shape but different source positions are unequal and hash differently.
 * Comparisons go field by field, span start then span end then value, and return the first nonzero
 * result. Hashes fold the fields into an accumulator starting at zero with one fixed mixing step.
 * CaseRec gets hashing and equality, UnaryOpRec and RecordAccessRec get ordering, hashing and
 * equality, and ArrayAccessRec gets ordering and hashing.
 */
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections;

public static partial class Ast2
{
    /// <summary>
    /// Hashes a CaseRec from its clause field axu and then its scrutinee field axt, using comp for
    /// positions and nested values so the result agrees with aud under the same comparer.
    /// </summary>
    internal static int auc(IEqualityComparer comp, CaseRec @this, Unit unitVar)
    {
        // Starting at zero makes the (hash << 6) + (hash >> 2) term vanish on the first step, so
        // the first field's value alone decides the initial accumulator.
        int hash = 0;

        Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Tuple<Position, Position>, Pattern>, Tuple<Tuple<Position, Position>, Expr>>>> clauses = @this.axu;
        Tuple<Position, Position> span = clauses.Item1;
        int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        // (x << 5) + x is x times 33; the start hash is scaled this way and then XORed with the
        // end hash. For example, a start hash of 2 and an end hash of 3 give 66 ^ 3 = 65.
        int spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        // The span hash is scaled by 33 again and XORed with the clause list's own hash, then
        // added to the constant and the shifted old accumulator. Continuing the example with a
        // list hash of 0 and hash 0 gives -1640531527 + 2145 = -1640529382.
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ clauses.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        // Same step for the scrutinee; now the shifted accumulator carries the clause hash, so
        // swapping the two fields' contents changes the result.
        Tuple<Tuple<Position, Position>, Expr> scrutinee = @this.axt;
        span = scrutinee.Item1;
        startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ scrutinee.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        return hash;
    }

    /// <summary>
    /// Tests two CaseRecs for equality under comp, scrutinee first and clauses second, stopping at
    /// the first mismatch.
    /// </summary>
    internal static bool aud(CaseRec @this, CaseRec that, IEqualityComparer comp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, Expr> scrutinee = @this.axt;
        Tuple<Tuple<Position, Position>, Expr> otherScrutinee = that.axt;
        // Each && stops early, so the costly Expr comparison runs only when both span positions
        // already match.
        bool scrutineeEqual =
            LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, scrutinee.Item1.Item1, otherScrutinee.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, scrutinee.Item1.Item2, otherScrutinee.Item1.Item2)
            && scrutinee.Item2.Equals(otherScrutinee.Item2, comp);
        // A differing scrutinee returns false without touching the clause lists, which can be
        // long.
        if (!scrutineeEqual)
            return false;

        Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Tuple<Position, Position>, Pattern>, Tuple<Tuple<Position, Position>, Expr>>>> clauses = @this.axu;
        Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Tuple<Position, Position>, Pattern>, Tuple<Tuple<Position, Position>, Expr>>>> otherClauses = that.axu;
        // The clause span is checked before the list, whose Equals walks every pattern and body
        // pair with the same comparer.
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, clauses.Item1.Item1, otherClauses.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, clauses.Item1.Item2, otherClauses.Item1.Item2)
            && clauses.Item2.Equals(otherClauses.Item2, comp);
    }

    /// <summary>
    /// Orders two UnaryOpRecs with F#'s default generic comparer: the operator field axv first,
    /// then the operand field axw.
    /// </summary>
    internal static int aue(UnaryOpRec @this, UnaryOpRec obj, Unit unitVar)
    {
        // With no comparer passed in, the default generic comparer is used for positions and
        // nested values.
        IComparer comp = LanguagePrimitives.GenericComparer;

        Tuple<Tuple<Position, Position>, UnaryOps> op = @this.axv;
        Tuple<Tuple<Position, Position>, UnaryOps> otherOp = obj.axv;
        // Position comparison decides first; only a zero result moves on to the span end and then
        // to the operator value.
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, op.Item1.Item1, otherOp.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, op.Item1.Item2, otherOp.Item1.Item2);
        if (result == 0)
            result = op.Item2.CompareTo(otherOp.Item2, comp);
        // A nonzero result from the operator field is final; the operand is looked at only when
        // the operators and their spans tie.
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, Expr> operand = @this.axw;
        Tuple<Tuple<Position, Position>, Expr> otherOperand = obj.axw;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, operand.Item1.Item1, otherOperand.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, operand.Item1.Item2, otherOperand.Item1.Item2);
        if (result != 0)
            return result;
        // The operand's Expr comparison is the last tiebreak, so two unary records compare 0 only
        // when all six parts match.
        return operand.Item2.CompareTo(otherOperand.Item2, comp);
    }

    /// <summary>
    /// Same ordering as aue, except that the caller's comparer is used for positions and nested
    /// values instead of the default.
    /// </summary>
    internal static int auf(IComparer comp, UnaryOpRec @this, UnaryOpRec objTemp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, UnaryOps> op = @this.axv;
        Tuple<Tuple<Position, Position>, UnaryOps> otherOp = objTemp.axv;
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, op.Item1.Item1, otherOp.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, op.Item1.Item2, otherOp.Item1.Item2);
        if (result == 0)
            result = op.Item2.CompareTo(otherOp.Item2, comp);
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, Expr> operand = @this.axw;
        Tuple<Tuple<Position, Position>, Expr> otherOperand = objTemp.axw;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, operand.Item1.Item1, otherOperand.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, operand.Item1.Item2, otherOperand.Item1.Item2);
        if (result != 0)
            return result;
        return operand.Item2.CompareTo(otherOperand.Item2, comp);
    }

    /// <summary>
    /// Hashes a UnaryOpRec by folding the operand field first and the operator field second, with
    /// the same 33-multiply and XOR step as auc.
    /// </summary>
    internal static int aug(IEqualityComparer comp, UnaryOpRec @this, Unit unitVar)
    {
        int hash = 0;

        Tuple<Tuple<Position, Position>, Expr> operand = @this.axw;
        Tuple<Position, Position> span = operand.Item1;
        int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        int spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        // The first step starts from zero, so the operand's span and Expr hash alone set the
        // accumulator before the operator is mixed in.
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ operand.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        Tuple<Tuple<Position, Position>, UnaryOps> op = @this.axv;
        span = op.Item1;
        startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ op.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        return hash;
    }

    /// <summary>
    /// Tests UnaryOpRec equality under comp, checking the operator field before the operand and
    /// returning false at the first mismatch.
    /// </summary>
    internal static bool auh(UnaryOpRec @this, UnaryOpRec that, IEqualityComparer comp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, UnaryOps> op = @this.axv;
        Tuple<Tuple<Position, Position>, UnaryOps> otherOp = that.axv;
        bool opEqual =
            LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, op.Item1.Item1, otherOp.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, op.Item1.Item2, otherOp.Item1.Item2)
            && op.Item2.Equals(otherOp.Item2, comp);
        if (!opEqual)
            return false;

        Tuple<Tuple<Position, Position>, Expr> operand = @this.axw;
        Tuple<Tuple<Position, Position>, Expr> otherOperand = that.axw;
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, operand.Item1.Item1, otherOperand.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, operand.Item1.Item2, otherOperand.Item1.Item2)
            && operand.Item2.Equals(otherOperand.Item2, comp);
    }

    /// <summary>
    /// Orders two RecordAccessRecs with the default generic comparer: the record expression axx
    /// first, then the field name axy.
    /// </summary>
    internal static int aui(RecordAccessRec @this, RecordAccessRec obj, Unit unitVar)
    {
        IComparer comp = LanguagePrimitives.GenericComparer;

        Tuple<Tuple<Position, Position>, Expr> record = @this.axx;
        Tuple<Tuple<Position, Position>, Expr> otherRecord = obj.axx;
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, record.Item1.Item1, otherRecord.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, record.Item1.Item2, otherRecord.Item1.Item2);
        if (result == 0)
            result = record.Item2.CompareTo(otherRecord.Item2, comp);
        // A nonzero result from the record expression or its span ends the comparison before the
        // field name is considered.
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, string> field = @this.axy;
        Tuple<Tuple<Position, Position>, string> otherField = obj.axy;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, field.Item1.Item1, otherField.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, field.Item1.Item2, otherField.Item1.Item2);
        if (result != 0)
            return result;
        // Field names are compared ordinally, by UTF-16 code units, so case and culture rules play
        // no part; "B" sorts before "a".
        return string.CompareOrdinal(field.Item2, otherField.Item2);
    }

    /// <summary>
    /// Same ordering as aui using the caller's comparer; the field name is still compared ordinally
    /// and ignores comp.
    /// </summary>
    internal static int auj(IComparer comp, RecordAccessRec @this, RecordAccessRec objTemp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, Expr> record = @this.axx;
        Tuple<Tuple<Position, Position>, Expr> otherRecord = objTemp.axx;
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, record.Item1.Item1, otherRecord.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, record.Item1.Item2, otherRecord.Item1.Item2);
        if (result == 0)
            result = record.Item2.CompareTo(otherRecord.Item2, comp);
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, string> field = @this.axy;
        Tuple<Tuple<Position, Position>, string> otherField = objTemp.axy;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, field.Item1.Item1, otherField.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, field.Item1.Item2, otherField.Item1.Item2);
        if (result != 0)
            return result;
        return string.CompareOrdinal(field.Item2, otherField.Item2);
    }

    /// <summary>
    /// Hashes a RecordAccessRec by folding the field-name part first and the record expression
    /// second.
    /// </summary>
    internal static int auk(IEqualityComparer comp, RecordAccessRec @this, Unit unitVar)
    {
        int hash = 0;

        Tuple<Tuple<Position, Position>, string> field = @this.axy;
        Tuple<Position, Position> span = field.Item1;
        string fieldName = field.Item2;
        int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        int spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        // A null field name hashes as 0; the name uses string.GetHashCode rather than comp, which
        // matches aul's plain string equality.
        int nameHash = fieldName != null ? fieldName.GetHashCode() : 0;
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ nameHash) + ((hash << 6) + (hash >> 2)));

        Tuple<Tuple<Position, Position>, Expr> record = @this.axx;
        span = record.Item1;
        startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        // The record expression is mixed in last, hashed with comp like the Position parts of its
        // span.
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ record.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        return hash;
    }

    /// <summary>
    /// Tests RecordAccessRec equality, checking the record expression under comp before the field
    /// name and returning false at the first mismatch.
    /// </summary>
    internal static bool aul(RecordAccessRec @this, RecordAccessRec that, IEqualityComparer comp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, Expr> record = @this.axx;
        Tuple<Tuple<Position, Position>, Expr> otherRecord = that.axx;
        bool recordEqual =
            LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, record.Item1.Item1, otherRecord.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, record.Item1.Item2, otherRecord.Item1.Item2)
            && record.Item2.Equals(otherRecord.Item2, comp);
        if (!recordEqual)
            return false;

        Tuple<Tuple<Position, Position>, string> field = @this.axy;
        Tuple<Tuple<Position, Position>, string> otherField = that.axy;
        // The name check uses string.Equals, which is ordinal and true when both names are null,
        // so comp has no say over names.
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, field.Item1.Item1, otherField.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, field.Item1.Item2, otherField.Item1.Item2)
            && string.Equals(field.Item2, otherField.Item2);
    }

    /// <summary>
    /// Orders two ArrayAccessRecs with the default generic comparer: the array expression axz
    /// first, then the index expression aya.
    /// </summary>
    internal static int aum(ArrayAccessRec @this, ArrayAccessRec obj, Unit unitVar)
    {
        IComparer comp = LanguagePrimitives.GenericComparer;

        Tuple<Tuple<Position, Position>, Expr> array = @this.axz;
        Tuple<Tuple<Position, Position>, Expr> otherArray = obj.axz;
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, array.Item1.Item1, otherArray.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, array.Item1.Item2, otherArray.Item1.Item2);
        if (result == 0)
            result = array.Item2.CompareTo(otherArray.Item2, comp);
        // When the array parts differ, the index is never compared, so the array expression
        // dominates the ordering.
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, Expr> index = @this.aya;
        Tuple<Tuple<Position, Position>, Expr> otherIndex = obj.aya;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, index.Item1.Item1, otherIndex.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, index.Item1.Item2, otherIndex.Item1.Item2);
        if (result != 0)
            return result;
        // A zero result here means both spans and both Exprs tie for the array and for the index.
        return index.Item2.CompareTo(otherIndex.Item2, comp);
    }

    /// <summary>
    /// Same ordering as aum, but positions and nested expressions are compared with the caller's
    /// comparer.
    /// </summary>
    internal static int aun(IComparer comp, ArrayAccessRec @this, ArrayAccessRec objTemp, Unit unitVar)
    {
        Tuple<Tuple<Position, Position>, Expr> array = @this.axz;
        Tuple<Tuple<Position, Position>, Expr> otherArray = objTemp.axz;
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, array.Item1.Item1, otherArray.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, array.Item1.Item2, otherArray.Item1.Item2);
        if (result == 0)
            result = array.Item2.CompareTo(otherArray.Item2, comp);
        if (result != 0)
            return result;

        Tuple<Tuple<Position, Position>, Expr> index = @this.aya;
        Tuple<Tuple<Position, Position>, Expr> otherIndex = objTemp.aya;
        result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, index.Item1.Item1, otherIndex.Item1.Item1);
        if (result == 0)
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, index.Item1.Item2, otherIndex.Item1.Item2);
        if (result != 0)
            return result;
        return index.Item2.CompareTo(otherIndex.Item2, comp);
    }

    /// <summary>
    /// Hashes an ArrayAccessRec by folding the index field first and the array field second, with
    /// the same mixing step as the other hash helpers.
    /// </summary>
    internal static int auo(IEqualityComparer comp, ArrayAccessRec @this, Unit unitVar)
    {
        int hash = 0;

        Tuple<Tuple<Position, Position>, Expr> index = @this.aya;
        Tuple<Position, Position> span = index.Item1;
        int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        int spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ index.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        Tuple<Tuple<Position, Position>, Expr> array = @this.axz;
        span = array.Item1;
        startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item1);
        spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, span.Item2);
        // The array expression's hash is combined with the shifted accumulator from the index, so
        // the result depends on which expression fills which field.
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ array.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        return hash;
    }
}
