using System;
using FParsec;
using Microsoft.FSharp.Collections;
using static Juniper.Ast;

namespace Juniper.Tests
{
    /// <summary>Shorthands for source spans and positioned values.</summary>
    internal static class Build
    {
        /// <summary>
        /// The column is the index plus one, so Span(2, 3) has columns 3 and 4.
        /// </summary>
        internal static Tuple<Position, Position> Span(long start, long end) =>
            Tuple.Create(new Position("test", start, 1, start + 1), new Position("test", end, 1, end + 1));

        /// <summary>
        /// The span is one character long, so two values given the same start get equal spans.
        /// </summary>
        internal static Tuple<Tuple<Position, Position>, T> At<T>(long start, T value) => Tuple.Create(Span(start, start + 1), value);

        internal static FSharpList<T> List<T>(params T[] items) => ListModule.OfArray(items);

        internal static Tuple<Tuple<Position, Position>, Expr> Int(long start, long value) => At(start, Expr.NewIntExp(At(start, value)));

        internal static Tuple<Tuple<Position, Position>, Expr> Var(long start, string name) => At(start, Expr.NewVarExp(At(start, name)));
    }
}
