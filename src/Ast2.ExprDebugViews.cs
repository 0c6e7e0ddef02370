/*
 * Debugger display wrappers for several Expr cases. A wrapper object keeps a reference to a case
 * object in a field the debugger hides, and a read-only Item property exposes that case's stored
 * item. The result is that a watch window lists the case's contents instead of the wrapper itself.
 * The wrappers share no state. Item reads through to the wrapped object on every evaluation and
 * copies nothing.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Ast2
{
    public abstract partial class Expr : IEquatable<Expr>, IStructuralEquatable, IComparable<Expr>, IComparable, IStructuralComparable
    {
        [CompilerGenerated]
        internal partial class xd
        {
            /// <summary>
            /// The CompilationMapping attribute ties Item to the matching F# union field for F#
            /// reflection. DebuggerNonUserCode makes the debugger step over the getter. The value
            /// pairs a pair of FParsec Positions with a sub-expression.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 36, 0)]
            [DebuggerNonUserCode]
            public Tuple<Tuple<Position, Position>, Expr> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        [CompilerGenerated]
        internal class xe
        {
            /// <summary>
            /// Hiding the field keeps the watch window from showing the wrapped case a second time
            /// next to Item.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal DerefExp _obj;

            [DebuggerNonUserCode]
            public xe(DerefExp obj)
            {
                // The reference is stored without a null check. A wrapper built with null throws
                // NullReferenceException when Item is evaluated.
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 37, 0)]
            [DebuggerNonUserCode]
            public Tuple<Tuple<Position, Position>, Expr> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        [CompilerGenerated]
        internal class xf
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal TupleExp _obj;

            [DebuggerNonUserCode]
            public xf(TupleExp obj)
            {
                _obj = obj;
            }

            /// <summary>
            /// The payload is an immutable F# list of positioned expressions. An empty list shows
            /// as an empty collection, not as null.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 38, 0)]
            [DebuggerNonUserCode]
            public FSharpList<Tuple<Tuple<Position, Position>, Expr>> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        [CompilerGenerated]
        internal class xg
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal NullExp _obj;

            [DebuggerNonUserCode]
            public xg(NullExp obj)
            {
                _obj = obj;
            }

            /// <summary>
            /// The payload carries Unit beside its Position pair, so only the positions hold
            /// information.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 39, 0)]
            [DebuggerNonUserCode]
            public Tuple<Tuple<Position, Position>, Unit> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        [CompilerGenerated]
        internal class xh
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal QuitExp _obj;

            [DebuggerNonUserCode]
            public xh(QuitExp obj)
            {
                _obj = obj;
            }

            /// <summary>
            /// This item is optional. F# None is represented as null, so the debugger shows null
            /// when no positioned type expression is present.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 40, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<Tuple<Tuple<Position, Position>, TyExpr>> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        [CompilerGenerated]
        internal class xi
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal TypeConstraint _obj;

            [DebuggerNonUserCode]
            public xi(TypeConstraint obj)
            {
                _obj = obj;
            }

            /// <summary>
            /// Unlike the cases above, this payload is a single TypeConstraintRec value rather than
            /// a positioned tuple.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 41, 0)]
            [DebuggerNonUserCode]
            public TypeConstraintRec Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }
    }
}
