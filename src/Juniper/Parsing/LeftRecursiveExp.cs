/*
 * Holds the postfix pieces that can follow an expression as a tagged union whose tags come from
 * the Tags constants, one case per piece, each wrapping a single payload. Union<T> supplies the
 * common parts: CompareTo orders different cases by tag difference and calls CompareSameCase only
 * when the tags match, which here hands off to helper functions. GetHashCode is routed to a helper
 * too, while Equals stays with the base's test of tag and payload.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Juniper.Ast;

using Span = System.Tuple<FParsec.Position, FParsec.Position>;
using PosExpr = System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Juniper.Ast.Expr>;

namespace Juniper.Parsing
{
    public static partial class Parse2
    {
        /// <summary>
        /// A postfix part that follows an expression: call arguments, an index, a type constraint,
        /// a field access or an unsafe cast. Order and hash go through the helpers in Parse2.cs.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class LeftRecursiveExp : Union<LeftRecursiveExp>
        {
            /// <summary>
            /// These constants are the tags the cases pass to the base, so they also decide
            /// cross-case order: a CallArgs (0) sorts before a FieldAccessName (3).
            /// </summary>
            public static class Tags
            {
                public const int CallArgs = 0;
                public const int ArrayIndex = 1;
                public const int TypeConstraintType = 2;
                public const int FieldAccessName = 3;
                public const int UnsafeTypeCastType = 4;
            }

            private protected LeftRecursiveExp(int tag) : base(tag) { }

            public abstract class Case<T>(int tag, T item) : LeftRecursiveExp(tag)
            {
                internal readonly T item = item;

                public T Item => item;

                internal override object Payload => item;
            }

            public sealed class CallArgs(Tuple<Span, FSharpList<PosExpr>> item) : Case<Tuple<Span, FSharpList<PosExpr>>>(Tags.CallArgs, item);
            public sealed class ArrayIndex(PosExpr item) : Case<PosExpr>(Tags.ArrayIndex, item);
            /// <summary>
            /// TypeConstraintType and UnsafeTypeCastType share a payload type and are told apart
            /// only by their tags, 2 and 4.
            /// </summary>
            public sealed class TypeConstraintType(Tuple<Span, TyExpr> item) : Case<Tuple<Span, TyExpr>>(Tags.TypeConstraintType, item);
            public sealed class FieldAccessName(Tuple<Span, string> item) : Case<Tuple<Span, string>>(Tags.FieldAccessName, item);
            public sealed class UnsafeTypeCastType(Tuple<Span, TyExpr> item) : Case<Tuple<Span, TyExpr>>(Tags.UnsafeTypeCastType, item);

            public static LeftRecursiveExp NewCallArgs(Tuple<Span, FSharpList<PosExpr>> item) => new CallArgs(item);
            public static LeftRecursiveExp NewArrayIndex(PosExpr item) => new ArrayIndex(item);
            public static LeftRecursiveExp NewTypeConstraintType(Tuple<Span, TyExpr> item) => new TypeConstraintType(item);
            public static LeftRecursiveExp NewFieldAccessName(Tuple<Span, string> item) => new FieldAccessName(item);
            public static LeftRecursiveExp NewUnsafeTypeCastType(Tuple<Span, TyExpr> item) => new UnsafeTypeCastType(item);

            /// <summary>
            /// Reached only after the tags are found equal; this overload without a comparer is the
            /// one CompareTo(T) uses.
            /// </summary>
            internal override int CompareSameCase(LeftRecursiveExp other) => LeftRecursiveExp_CompareTo(this, other, null);

            internal override int CompareSameCase(LeftRecursiveExp other, IComparer comp) => LeftRecursiveExp_CompareToAux(comp, this, other, null);

            public override int GetHashCode(IEqualityComparer comp) => LeftRecursiveExp_GetHashCode(comp, this, null);
        }
    }
}
