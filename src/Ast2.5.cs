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
            /// Same payload shape as the DerefExp view: a pair of FParsec positions with one
            /// expression.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 36, 0)]
            [DebuggerNonUserCode]
            public Tuple<Tuple<Position, Position>, Expr> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    // Reads through _obj on every call, so the view always reflects the wrapped
                    // case.
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// View over a DerefExp that exposes only its payload, a position pair with the
        /// dereferenced expression, as Item.
        /// </summary>
        [CompilerGenerated]
        internal class xe
        {
            /// <summary>
            /// Hidden so the debugger lists only Item and does not show the wrapped case a second
            /// time.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal DerefExp _obj;

            /// <summary>
            /// The object is stored as given. With a null obj, construction still succeeds, but
            /// reading Item throws NullReferenceException.
            /// </summary>
            [DebuggerNonUserCode]
            public xe(DerefExp obj)
            {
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

        /// <summary>
        /// View over a TupleExp that exposes its element list as Item.
        /// </summary>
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
            /// Each element of the tuple expression is paired with its pair of FParsec positions,
            /// kept in list order.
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

        /// <summary>
        /// View over a NullExp that exposes its position payload as Item.
        /// </summary>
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
            /// A NullExp carries nothing but its pair of FParsec positions; the Unit half holds no
            /// data.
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

        /// <summary>
        /// View over a QuitExp that exposes its optional typed payload as Item.
        /// </summary>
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
            /// The QuitExp payload is optional. FSharpOption represents None as null, so Item
            /// returns null when no type expression is attached; test with FSharpOption.get_IsNone
            /// or compare to null before reading Value.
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

        /// <summary>
        /// View over a TypeConstraint that exposes its record payload as Item.
        /// </summary>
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
            /// Unlike the other cases here, the TypeConstraint payload is a record type,
            /// TypeConstraintRec, not a tuple.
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

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed partial class BinaryOps : IEquatable<BinaryOps>, IStructuralEquatable, IComparable<BinaryOps>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Case number, 0 to 17 here. Every IsX property compares Tag with one of these numbers, so
        /// an instance built with a number outside that range matches no IsX check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// One shared instance per case, created when the type initializes, and the static getters
        /// below return these. Each number passed here must equal the UnionCase index on the
        /// matching getter, or reflection over the union and the IsX checks disagree about which
        /// case a value is.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Add = new BinaryOps(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Subtract = new BinaryOps(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Multiply = new BinaryOps(2);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Divide = new BinaryOps(3);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Modulo = new BinaryOps(4);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseOr = new BinaryOps(5);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseAnd = new BinaryOps(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseXor = new BinaryOps(7);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_LogicalOr = new BinaryOps(8);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_LogicalAnd = new BinaryOps(9);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Equal = new BinaryOps(10);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_NotEqual = new BinaryOps(11);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_GreaterOrEqual = new BinaryOps(12);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_LessOrEqual = new BinaryOps(13);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Greater = new BinaryOps(14);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Less = new BinaryOps(15);

        /// <summary>
        /// The shift cases come last, after the comparisons. Inserting a case earlier renumbers
        /// every case after it, and each constructor number and UnionCase index must move together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitshiftLeft = new BinaryOps(16);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitshiftRight = new BinaryOps(17);

        /// <summary>
        /// Internal, so code outside the assembly gets cases only through the static getters. An
        /// instance built here for an existing number passes the same IsX check but is a different
        /// object from the shared one.
        /// </summary>
        [DebuggerNonUserCode]
        internal BinaryOps(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Add
        {
            // Must stay equal to the number given to the constructor for _unique_Add.
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_Add;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAdd
        {
            [DebuggerNonUserCode]
            get
            {
                // Tests the number, not the reference, so it also holds for any other instance
                // made with tag 0.
                return Tag == 0;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Subtract
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_Subtract;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSubtract
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Multiply
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get
            {
                return _unique_Multiply;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsMultiply
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 2;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Divide
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get
            {
                return _unique_Divide;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDivide
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 3;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Modulo
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get
            {
                return _unique_Modulo;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsModulo
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 4;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps BitwiseOr
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get
            {
                return _unique_BitwiseOr;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBitwiseOr
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 5;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps BitwiseAnd
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get
            {
                return _unique_BitwiseAnd;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBitwiseAnd
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 6;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps BitwiseXor
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get
            {
                return _unique_BitwiseXor;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBitwiseXor
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 7;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps LogicalOr
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get
            {
                return _unique_LogicalOr;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLogicalOr
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 8;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps LogicalAnd
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get
            {
                return _unique_LogicalAnd;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLogicalAnd
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 9;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Equal
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get
            {
                return _unique_Equal;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsEqual
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 10;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps NotEqual
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get
            {
                return _unique_NotEqual;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNotEqual
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 11;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps GreaterOrEqual
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get
            {
                return _unique_GreaterOrEqual;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsGreaterOrEqual
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 12;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps LessOrEqual
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get
            {
                return _unique_LessOrEqual;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLessOrEqual
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 13;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Greater
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get
            {
                return _unique_Greater;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsGreater
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 14;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Less
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            get
            {
                return _unique_Less;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLess
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 15;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps BitshiftLeft
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
            get
            {
                return _unique_BitshiftLeft;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBitshiftLeft
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 16;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps BitshiftRight
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
            get
            {
                return _unique_BitshiftRight;
            }
        }
    }
}
