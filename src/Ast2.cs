/*
 * Provides structural ordering, equality and hashing for loop and case syntax-tree records. Each
 * record field pairs a source span (start and end position) with an expression. Spans are compared
 * start first, then end, and only then is the wrapped expression compared. The record-level
 * methods chain these helpers field by field, returning the first nonzero result or stopping at
 * the first mismatch. The overloads without a comparer pass the F# generic comparer to the
 * comparer-taking versions.
 */
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using Span = System.Tuple<FParsec.Position, FParsec.Position>;
using PosExpr = System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Ast2.Expr>;
using PosClauses = System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Microsoft.FSharp.Collections.FSharpList<System.Tuple<System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Ast2.Pattern>, System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Ast2.Expr>>>>;

public static partial class Ast2
{
    /// <summary>
    /// Orders spans lexicographically. For example, spans (p1, p5) and (p1, p7) have equal starts,
    /// so the result is the comparison of p5 with p7, which is negative.
    /// </summary>
    private static int CompareSpans(IComparer comp, Span x, Span y)
    {
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, x.Item1, y.Item1);
        if (result != 0)
        {
            return result;
        }
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, x.Item2, y.Item2);
    }

    /// <summary>
    /// The span decides the order first, so two identical expressions at different source positions
    /// never compare as equal. The expression's own comparer-aware CompareTo only breaks ties
    /// between equal spans.
    /// </summary>
    private static int ComparePositionedExpr(IComparer comp, PosExpr x, PosExpr y)
    {
        int result = CompareSpans(comp, x.Item1, y.Item1);
        if (result != 0)
        {
            return result;
        }
        return x.Item2.CompareTo((object)y.Item2, comp);
    }

    /// <summary>
    /// Both positions must match before the expression is compared. The &amp;&amp; chain skips the
    /// deeper expression equality as soon as either position differs.
    /// </summary>
    private static bool EqualsPositionedExpr(IEqualityComparer comp, PosExpr x, PosExpr y)
    {
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, x.Item1.Item1, y.Item1.Item1)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Position>(comp, x.Item1.Item2, y.Item1.Item2)
            && x.Item2.Equals((object)y.Item2, comp);
    }

    /// <summary>
    /// Folds the start position, end position and expression into one hash, then mixes in the
    /// running seed so that several fields can be chained.
    /// </summary>
    private static int HashPositionedExpr(IEqualityComparer comp, PosExpr x, int seed)
    {
        int spanHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, x.Item1.Item1);
        // Shifting left by 5 and adding the value multiplies it by 33 before the XOR. A start hash
        // of 2 becomes 66, which is then XORed with the end-position hash.
        spanHash = ((spanHash << 5) + spanHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, x.Item1.Item2);
        // The seed term (seed << 6) + (seed >> 2) adds nothing when the seed is 0. A seed of 4
        // adds 256 + 1 = 257, so the result depends on the fields hashed before this one.
        return -1640531527 + ((((spanHash << 5) + spanHash) ^ x.Item2.GetHashCode(comp)) + ((seed << 6) + (seed >> 2)));
    }

    /// <summary>
    /// The header is compared before the body. The body only matters when the headers, spans
    /// included, are equal.
    /// </summary>
    internal static int CompareForLoop(ForLoopRec @this, ForLoopRec obj, Unit unitVar)
    {
        return CompareForLoopWith(LanguagePrimitives.GenericComparer, @this, obj, unitVar);
    }

    internal static int CompareForLoopWith(IComparer comp, ForLoopRec @this, ForLoopRec objTemp, Unit unitVar)
    {
        int result = ComparePositionedExpr(comp, @this.Header, objTemp.Header);
        if (result != 0)
        {
            return result;
        }
        return ComparePositionedExpr(comp, @this.Body, objTemp.Body);
    }

    internal static bool EqualsForLoop(ForLoopRec @this, ForLoopRec that, IEqualityComparer comp, Unit unitVar)
    {
        return EqualsPositionedExpr(comp, @this.Header, that.Header)
            && EqualsPositionedExpr(comp, @this.Body, that.Body);
    }

    internal static int CompareWhileLoop(WhileLoopRec @this, WhileLoopRec obj, Unit unitVar)
    {
        return CompareWhileLoopWith(LanguagePrimitives.GenericComparer, @this, obj, unitVar);
    }

    internal static int CompareWhileLoopWith(IComparer comp, WhileLoopRec @this, WhileLoopRec objTemp, Unit unitVar)
    {
        int result = ComparePositionedExpr(comp, @this.Condition, objTemp.Condition);
        if (result != 0)
        {
            return result;
        }
        return ComparePositionedExpr(comp, @this.Body, objTemp.Body);
    }

    /// <summary>
    /// Starts from seed 0 and feeds the body's hash in as the seed for the condition. The hash
    /// order differs from the condition-first order used for comparison, but equal records still
    /// hash equally because every field contributes.
    /// </summary>
    internal static int HashWhileLoop(IEqualityComparer comp, WhileLoopRec @this, Unit unitVar)
    {
        int hash = 0;
        hash = HashPositionedExpr(comp, @this.Body, hash);
        hash = HashPositionedExpr(comp, @this.Condition, hash);
        return hash;
    }

    internal static bool EqualsWhileLoop(WhileLoopRec @this, WhileLoopRec that, IEqualityComparer comp, Unit unitVar)
    {
        return EqualsPositionedExpr(comp, @this.Condition, that.Condition)
            && EqualsPositionedExpr(comp, @this.Body, that.Body);
    }

    internal static int CompareDoWhileLoop(DoWhileLoopRec @this, DoWhileLoopRec obj, Unit unitVar)
    {
        return CompareDoWhileLoopWith(LanguagePrimitives.GenericComparer, @this, obj, unitVar);
    }

    /// <summary>
    /// The body is compared before the condition, which is the reverse of the while-loop ordering.
    /// </summary>
    internal static int CompareDoWhileLoopWith(IComparer comp, DoWhileLoopRec @this, DoWhileLoopRec objTemp, Unit unitVar)
    {
        int result = ComparePositionedExpr(comp, @this.Body, objTemp.Body);
        if (result != 0)
        {
            return result;
        }
        return ComparePositionedExpr(comp, @this.Condition, objTemp.Condition);
    }

    /// <summary>
    /// The condition is hashed first here, and its hash then seeds the body's hash.
    /// </summary>
    internal static int HashDoWhileLoop(IEqualityComparer comp, DoWhileLoopRec @this, Unit unitVar)
    {
        int hash = 0;
        hash = HashPositionedExpr(comp, @this.Condition, hash);
        hash = HashPositionedExpr(comp, @this.Body, hash);
        return hash;
    }

    internal static bool EqualsDoWhileLoop(DoWhileLoopRec @this, DoWhileLoopRec that, IEqualityComparer comp, Unit unitVar)
    {
        return EqualsPositionedExpr(comp, @this.Body, that.Body)
            && EqualsPositionedExpr(comp, @this.Condition, that.Condition);
    }

    internal static int CompareCase(CaseRec @this, CaseRec obj, Unit unitVar)
    {
        return CompareCaseWith(LanguagePrimitives.GenericComparer, @this, obj, unitVar);
    }

    /// <summary>
    /// Compares the scrutinee expression first, then the span that encloses all clauses, and
    /// finally the clause list itself.
    /// </summary>
    internal static int CompareCaseWith(IComparer comp, CaseRec @this, CaseRec objTemp, Unit unitVar)
    {
        int result = ComparePositionedExpr(comp, @this.On, objTemp.On);
        if (result != 0)
        {
            return result;
        }
        PosClauses ownClauses = @this.Clauses;
        PosClauses otherClauses = objTemp.Clauses;
        result = CompareSpans(comp, ownClauses.Item1, otherClauses.Item1);
        if (result != 0)
        {
            return result;
        }
        // The clause list is an F# list of (positioned pattern, positioned expression) pairs. Its
        // comparer-aware CompareTo orders the lists element by element.
        return ownClauses.Item2.CompareTo((object)otherClauses.Item2, comp);
    }
}
