/*
 * Defines FParsec building blocks for the Juniper parser. One is a tracing wrapper that logs
 * around any parser. Others are unit-state parsers for whitespace and both comment styles, string
 * literals and identifiers. A six-parser pipe is built from pipe5 by pairing its last two parsers.
 * LeftRecursiveExp values get structural comparison and hashing: both go first by union tag, then
 * by source span, then by payload, with shared helpers for the span and the final hash mixing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Juniper.Ast;

namespace Juniper.Parsing
{
    public static partial class Parse2
    {
        /// <summary>Trace operator: writes the stream position and the label to stdout before and after running the parser.</summary>
        /// <typeparam name="TResult">Result type of the parser.</typeparam>
        /// <typeparam name="TUserState">User defined state to be passed along with the stream. Use <see langword="unit"/> if not relevant.</typeparam>
        /// <param name="p">A parser.</param>
        /// <param name="label">Label written with the trace lines.</param>
        /// <param name="stream">Input stream to parse.</param>
        /// <returns>The result of the parser.</returns>
        public static Reply<TResult> op_LessBangGreater<TResult, TUserState>(FSharpFunc<CharStream<TUserState>, Reply<TResult>> p, string label, CharStream<TUserState> stream)
        {
            // The format string yields a curried printer taking the position and then the label,
            // writing one line to Console.Out.
            FSharpFunc<Position, FSharpFunc<string, Unit>> printEntering = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Position, FSharpFunc<string, Unit>>>(Console.Out, new PrintfFormat<FSharpFunc<Position, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<Position, string>>("%A: Entering %s"));
            // The position is read before p runs, so this line shows where the parser started.
            FSharpFunc<Position, string>.InvokeFast<Unit>(printEntering, stream.Position, label);
            // The reply is kept unchanged, so tracing does not alter the parser's status, result
            // or consumed input.
            Reply<TResult> result = p.Invoke(stream);
            // The second line adds the reply status, so a failed run can be told from a successful
            // one in the log.
            FSharpFunc<Position, FSharpFunc<string, FSharpFunc<ReplyStatus, Unit>>> printLeaving = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Position, FSharpFunc<string, FSharpFunc<ReplyStatus, Unit>>>>(Console.Out, new PrintfFormat<FSharpFunc<Position, FSharpFunc<string, FSharpFunc<ReplyStatus, Unit>>>, TextWriter, Unit, Unit, Tuple<Position, string, ReplyStatus>>("%A: Leaving %s (%A)"));
            // Here stream.Position is read after p ran, so comparing it with the entering line
            // shows how much input p consumed.
            FSharpFunc<Position, string>.InvokeFast<ReplyStatus, Unit>(printLeaving, stream.Position, label, result.Status);
            return result;
        }

        /// <summary>
        /// Matches "//" and then restOfLine with true, which also skips the line's newline. The
        /// text is mapped to null, which is how F# represents unit in compiled code, so the
        /// comment's content is discarded.
        /// </summary>
        public static FSharpFunc<CharStream<Unit>, Reply<Unit>> singleLineComment { get; } = Primitives.op_BarGreaterGreater(Primitives.op_GreaterGreaterDot(CharParsers.pstring<Unit>("//"), CharParsers.restOfLine<Unit>(true)), FSharpFunc<string, Unit>.FromConverter(line => null));

        public static FSharpFunc<CharStream<Unit>, Reply<Unit>> multiLineComment { get; } = Primitives.between(CharParsers.pstring<Unit>("/*"), CharParsers.pstring<Unit>("*/"), Primitives.skipMany(Primitives.op_GreaterGreaterDot(Primitives.notFollowedBy(CharParsers.pstring<Unit>("*/")), CharParsers.anyChar<Unit>())));

        public static FSharpFunc<CharStream<Unit>, Reply<Unit>> ws { get; } = Primitives.op_GreaterGreaterDot(CharParsers.spaces<Unit>(), Primitives.skipMany(Primitives.op_GreaterGreaterDot(Primitives.op_LessBarGreater(Primitives.attempt(singleLineComment), Primitives.attempt(multiLineComment)), CharParsers.spaces<Unit>())));

        internal static FSharpFunc<CharStream<Unit>, Reply<Unit>> skipSingleLineComment { get; }

        /// <summary>
        /// Runs p1 to p6 in order and applies f to their six results. If any parser fails, f is not
        /// called and that failure is the reply.
        /// </summary>
        public static FSharpFunc<CharStream<TUserState>, Reply<TResult>> pipe6<T1, TUserState, T2, T3, T4, T5, T6, TResult>(FSharpFunc<CharStream<TUserState>, Reply<T1>> p1, FSharpFunc<CharStream<TUserState>, Reply<T2>> p2, FSharpFunc<CharStream<TUserState>, Reply<T3>> p3, FSharpFunc<CharStream<TUserState>, Reply<T4>> p4, FSharpFunc<CharStream<TUserState>, Reply<T5>> p5, FSharpFunc<CharStream<TUserState>, Reply<T6>> p6, FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, FSharpFunc<T5, FSharpFunc<T6, TResult>>>>>> f)
        {
            // Adapts the curried six-argument f to pipe5's five arguments, whose last one is the
            // (p5, p6) tuple. InvokeFast applies f to the first five values and then invokes the
            // returned function with the sixth. For results 1..6, f gets 1, 2, 3, 4, 5 and then 6.
            FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, FSharpFunc<Tuple<T5, T6>, TResult>>>>> combine =
                FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, FSharpFunc<Tuple<T5, T6>, TResult>>>>>.FromConverter(value1 =>
                FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, FSharpFunc<Tuple<T5, T6>, TResult>>>>.FromConverter(value2 =>
                FSharpFunc<T3, FSharpFunc<T4, FSharpFunc<Tuple<T5, T6>, TResult>>>.FromConverter(value3 =>
                FSharpFunc<T4, FSharpFunc<Tuple<T5, T6>, TResult>>.FromConverter(value4 =>
                FSharpFunc<Tuple<T5, T6>, TResult>.FromConverter(lastValues =>
                    FSharpFunc<T1, T2>.InvokeFast(f, value1, value2, value3, value4, lastValues.Item1).Invoke(lastValues.Item2))))));
            // tuple2 runs p5 and then p6 as one parser, which lets pipe5 cover all six inputs.
            return Primitives.pipe5(p1, p2, p3, p4, Primitives.tuple2(p5, p6), combine);
        }

        /// <summary>
        /// Returns the text between the quotes, without the quotes themselves; "" gives an empty
        /// string. Any character other than a double quote is accepted, including newlines and
        /// backslashes, and a backslash gets no special meaning. The first double quote always ends
        /// the literal.
        /// </summary>
        public static FSharpFunc<CharStream<Unit>, Reply<string>> stringLiteral { get; } = Primitives.between(CharParsers.pchar<Unit>('\"'), CharParsers.pchar<Unit>('\"'), CharParsers.manyChars(CharParsers.satisfy<Unit>(FSharpFunc<char, bool>.FromConverter(c => c != '\"'))));

        /// <summary>
        /// Needs at least one character: the first must pass Parse1.isIdentifierFirstChar and each
        /// later one Parse1.isIdentifierChar. The longest such run is returned.
        /// </summary>
        internal static FSharpFunc<CharStream<Unit>, Reply<string>> identifierChars { get; } = CharParsers.many1Satisfy2<Unit>(Parse1.isIdentifierFirstChar, Parse1.isIdentifierChar);

        internal static FSharpFunc<CharStream<Unit>, Reply<string>> stringToken { get; }

        internal static FSharpFunc<CharStream<Unit>, Reply<char>> charToken { get; }

        /// <summary>
        /// Uses F#'s generic comparer, so nested Expr and TyExpr payloads are compared
        /// structurally.
        /// </summary>
        internal static int LeftRecursiveExp_CompareTo(LeftRecursiveExp self, LeftRecursiveExp obj, Unit unitVar)
        {
            return LeftRecursiveExp_CompareToAux(LanguagePrimitives.GenericComparer, self, obj, unitVar);
        }

        /// <summary>
        /// Different cases are ordered by tag. Within one case both sides are cast to that case
        /// type, and any tag not listed goes to the default case and is cast to CallArgs. Within a
        /// case, the span decides the order first and the payload only breaks ties.
        /// </summary>
        internal static int LeftRecursiveExp_CompareToAux(IComparer comp, LeftRecursiveExp self, LeftRecursiveExp other, Unit unitVar)
        {
            // Only the tags are compared here, so a value of a lower-numbered case sorts before
            // every value of a higher case, whatever its span or payload.
            if (self.Tag != other.Tag)
            {
                return self.Tag - other.Tag;
            }
            switch (self.Tag)
            {
                case LeftRecursiveExp.Tags.ArrayIndex:
                {
                    Tuple<Tuple<Position, Position>, Expr> left = ((LeftRecursiveExp.ArrayIndex)self).item;
                    Tuple<Tuple<Position, Position>, Expr> right = ((LeftRecursiveExp.ArrayIndex)other).item;
                    // Spans are compared by start position and then by end position. For example,
                    // two spans both starting at 1:5 but ending at 1:9 and 1:12 are ordered by
                    // those ends.
                    int result = ComparePositions(comp, left.Item1, right.Item1);
                    return result != 0 ? result : left.Item2.CompareTo(right.Item2, comp);
                }
                case LeftRecursiveExp.Tags.TypeConstraintType:
                {
                    Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.TypeConstraintType)self).item;
                    Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.TypeConstraintType)other).item;
                    int result = ComparePositions(comp, left.Item1, right.Item1);
                    return result != 0 ? result : left.Item2.CompareTo(right.Item2, comp);
                }
                case LeftRecursiveExp.Tags.FieldAccessName:
                {
                    Tuple<Tuple<Position, Position>, string> left = ((LeftRecursiveExp.FieldAccessName)self).item;
                    Tuple<Tuple<Position, Position>, string> right = ((LeftRecursiveExp.FieldAccessName)other).item;
                    int result = ComparePositions(comp, left.Item1, right.Item1);
                    // Names are compared ordinally, by character code and with no culture rules,
                    // so "Z" sorts before "a".
                    return result != 0 ? result : string.CompareOrdinal(left.Item2, right.Item2);
                }
                case LeftRecursiveExp.Tags.UnsafeTypeCastType:
                {
                    Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.UnsafeTypeCastType)self).item;
                    Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.UnsafeTypeCastType)other).item;
                    int result = ComparePositions(comp, left.Item1, right.Item1);
                    return result != 0 ? result : left.Item2.CompareTo(right.Item2, comp);
                }
                default:
                {
                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> left = ((LeftRecursiveExp.CallArgs)self).item;
                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> right = ((LeftRecursiveExp.CallArgs)other).item;
                    int result = ComparePositions(comp, left.Item1, right.Item1);
                    return result != 0 ? result : left.Item2.CompareTo(right.Item2, comp);
                }
            }
        }

        /// <summary>
        /// Mixes the case tag, the span and the payload through CombineHash. Values that differ
        /// only in tag therefore usually get different hashes.
        /// </summary>
        internal static int LeftRecursiveExp_GetHashCode(IEqualityComparer comp, LeftRecursiveExp self, Unit unitVar)
        {
            switch (self.Tag)
            {
                case LeftRecursiveExp.Tags.ArrayIndex:
                {
                    Tuple<Tuple<Position, Position>, Expr> item = ((LeftRecursiveExp.ArrayIndex)self).item;
                    return CombineHash(LeftRecursiveExp.Tags.ArrayIndex, HashPositions(comp, item.Item1), item.Item2.GetHashCode(comp));
                }
                case LeftRecursiveExp.Tags.TypeConstraintType:
                {
                    Tuple<Tuple<Position, Position>, TyExpr> item = ((LeftRecursiveExp.TypeConstraintType)self).item;
                    return CombineHash(LeftRecursiveExp.Tags.TypeConstraintType, HashPositions(comp, item.Item1), item.Item2.GetHashCode(comp));
                }
                case LeftRecursiveExp.Tags.FieldAccessName:
                {
                    Tuple<Tuple<Position, Position>, string> item = ((LeftRecursiveExp.FieldAccessName)self).item;
                    // A null name hashes to 0. String.GetHashCode ignores comp, unlike the Expr
                    // and TyExpr payloads.
                    return CombineHash(LeftRecursiveExp.Tags.FieldAccessName, HashPositions(comp, item.Item1), item.Item2 != null ? item.Item2.GetHashCode() : 0);
                }
                case LeftRecursiveExp.Tags.UnsafeTypeCastType:
                {
                    Tuple<Tuple<Position, Position>, TyExpr> item = ((LeftRecursiveExp.UnsafeTypeCastType)self).item;
                    return CombineHash(LeftRecursiveExp.Tags.UnsafeTypeCastType, HashPositions(comp, item.Item1), item.Item2.GetHashCode(comp));
                }
                default:
                {
                    Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> item = ((LeftRecursiveExp.CallArgs)self).item;
                    // The CallArgs tag is passed explicitly, since this default branch is reached
                    // by any tag not listed above.
                    return CombineHash(LeftRecursiveExp.Tags.CallArgs, HashPositions(comp, item.Item1), item.Item2.GetHashCode(comp));
                }
            }
        }

        private static int ComparePositions(IComparer comp, Tuple<Position, Position> left, Tuple<Position, Position> right)
        {
            // Start positions decide the order; end positions are only consulted on a tie.
            int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1, right.Item1);
            if (result != 0)
            {
                return result;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item2, right.Item2);
        }

        private static int HashPositions(IEqualityComparer comp, Tuple<Position, Position> positions)
        {
            int first = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, positions.Item1);
            // (first << 5) + first is first * 33, which is then XORed with the end position's
            // hash. For example, a first hash of 2 gives 66 XOR the second hash.
            return ((first << 5) + first) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, positions.Item2);
        }

        private static int CombineHash(int tag, int positionsHash, int itemHash)
        {
            // The tag adds (tag << 6) + (tag >> 2); for tag 2 that is 128 + 0 = 128. The span hash
            // is multiplied by 33 and XORed with the payload hash before the constant is added.
            return -1640531527 + ((((positionsHash << 5) + positionsHash) ^ itemHash) + ((tag << 6) + (tag >> 2)));
        }
    }
}
