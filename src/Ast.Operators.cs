/*
 * Defines three closed sets of syntax-tree operators (binary, unary and assignment), each case
 * identified by a small integer tag. Each case is one shared instance held in a static field and
 * returned by a static getter, and a matching IsX property tests Tag against that case's number.
 * Equality, hashing and ordering all go by tag alone, so two instances with the same tag are equal
 * and sort in case declaration order. ToString and the debugger view both come from the F# printf
 * %A printer. The CompilationMapping attributes mark each class as a union type and each getter
 * with its case number for F# reflection and printing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Juniper;

public static partial class Ast {
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed partial class BinaryOps : IEquatable<BinaryOps>, IStructuralEquatable, IComparable<BinaryOps>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Case number, 0 to 18 here. Every IsX property compares Tag with one of these numbers, so
        /// an instance built with a number outside that range matches no IsX check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Each static field is built once, during type initialization, and every call to its
        /// getter returns that same object. Equality still compares tags rather than references, so
        /// a separately constructed instance with tag 0 also equals Add.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Add = new BinaryOps(0);

        /// <summary>
        /// Tags 0 to 4 are the arithmetic cases, so sorting puts them ahead of every bitwise,
        /// logical and comparison case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Subtract = new BinaryOps(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Multiply = new BinaryOps(2);

        /// <summary>
        /// Divide and Modulo (3 and 4) are adjacent to Multiply (2), so Tag &gt;= 2 &amp;&amp; Tag
        /// &lt;= 4 selects exactly those three. That range holds only while no case is inserted
        /// among them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Divide = new BinaryOps(3);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Modulo = new BinaryOps(4);

        /// <summary>
        /// Here BitwiseOr (5) comes before BitwiseAnd (6); AssignOps orders its bitwise cases the
        /// other way, so tags cannot be mapped between the two classes by arithmetic.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseOr = new BinaryOps(5);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseAnd = new BinaryOps(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitwiseXor = new BinaryOps(7);

        /// <summary>
        /// The two logical cases hold tags 8 and 9, between the bitwise block (5 to 7) and the
        /// comparisons.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_LogicalOr = new BinaryOps(8);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_LogicalAnd = new BinaryOps(9);

        /// <summary>
        /// Tags 10 through 15 are the six comparison cases. A test such as Tag &gt;= 10 &amp;&amp;
        /// Tag &lt;= 15 selects all of them, and it stays correct only while the block is not
        /// renumbered.
        /// </summary>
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

        /// <summary>
        /// Less, at 15, is the last comparison, so the shift cases that follow start at 16.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Less = new BinaryOps(15);

        /// <summary>
        /// The shift cases come after the comparisons, and Pipe last. Inserting a case earlier renumbers
        /// every case after it, and each constructor number and UnionCase index must move together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitshiftLeft = new BinaryOps(16);

        /// <summary>
        /// BitshiftRight is built here, but its getter and IsBitshiftRight are declared in the
        /// second part of this partial class below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_BitshiftRight = new BinaryOps(17);

        /// <summary>
        /// Pipe holds the highest tag, 18, so it sorts after every other binary operator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly BinaryOps _unique_Pipe = new BinaryOps(18);

        /// <summary>
        /// Stores the tag without a range check. Because the constructor is internal, code outside
        /// the assembly can get instances only through the static getters, which keeps tags there
        /// within 0 to 18.
        /// </summary>
        [DebuggerNonUserCode]
        internal BinaryOps(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// UnionCase 0 on the getter must match the 0 passed to the constructor for _unique_Add. If
        /// the two disagree, F# reflection and the %A printer would name a case the tag does not
        /// select.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static BinaryOps Add
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_Add;
            }
        }

        /// <summary>
        /// Reads through Tag rather than _tag; both give the same number, since Tag only returns
        /// the field.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAdd
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 0;
            }
        }

        /// <summary>
        /// Each getter's UnionCase number equals the tag given to its field, here 1 for Subtract.
        /// Every pair below follows the same rule.
        /// </summary>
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

        /// <summary>
        /// Case 3. CompareTo against Modulo (4) gives 3 - 4 = -1, so Divide sorts first.
        /// </summary>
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

        /// <summary>
        /// Case 5. The getter and IsBitwiseOr must both change if this case is ever renumbered.
        /// </summary>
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

        /// <summary>
        /// Case 8, first of the two logical cases.
        /// </summary>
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

        /// <summary>
        /// Case 10 opens the comparison block. Equal and NotEqual are distinct cases, not negations
        /// of each other.
        /// </summary>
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

        /// <summary>
        /// Case 12. GreaterOrEqual sits before LessOrEqual (13), Greater (14) and Less (15) in sort
        /// order.
        /// </summary>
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

        /// <summary>
        /// Case 16. The UnionCase number and the constructor argument of _unique_BitshiftLeft move
        /// together.
        /// </summary>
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

        /// <summary>
        /// IsBitshiftLeft is true only for tag 16; BitshiftRight (17) is a separate case with its
        /// own test.
        /// </summary>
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
    }

    public sealed partial class BinaryOps : IEquatable<Ast.BinaryOps>, System.Collections.IStructuralEquatable, IComparable<Ast.BinaryOps>, IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Declared in the second part of the partial class; tag 17 here matches
        /// _unique_BitshiftRight.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.BinaryOps BitshiftRight { [CompilationMapping(SourceConstructFlags.UnionCase, 17)] get { return _unique_BitshiftRight; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitshiftRight { [DebuggerNonUserCode] get { return Tag == 17; } }

        /// <summary>
        /// Pipe is case 18, the last tag, and IsPipe below tests for exactly that number.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.BinaryOps Pipe { [CompilationMapping(SourceConstructFlags.UnionCase, 18)] get { return _unique_Pipe; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsPipe { [DebuggerNonUserCode] get { return Tag == 18; } }

        /// <summary>
        /// Read by every IsX property and exposed publicly, so callers can switch on the number
        /// directly; those numbers are the case order above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag => _tag;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() {
            // The DebuggerDisplay attribute on the class calls this, and its nq flag shows the
            // returned text without quotes. It uses the same %A printer as ToString, with extra
            // flags in the format.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.BinaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.BinaryOps, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            // Formats the value through the F# %A printer, which uses the union mapping attributes
            // to show the case name rather than the tag number.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.BinaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.BinaryOps, string>, Unit, string, string, Ast.BinaryOps>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Compares by tag, so the order is case declaration order. Add (0) against Less (15) gives
        /// 0 - 15 = -15, placing Add first. A null argument gives 1, so non-null values sort after
        /// null.
        /// </summary>
        public int CompareTo(Ast.BinaryOps obj) {
            if (this == null) {
                return (obj == null ? 0 : -1);
            }
            else {
                if (obj == null) {
                    return 1;
                }
                else {
                    if (_tag == obj._tag) {
                        return 0;
                    }
                    else {
                        // Tags are small non-negative case numbers, so the subtraction cannot overflow. The
                        // result is the distance between tags, not just -1/0/1: Pipe (18) against
                        // BitshiftRight (17) gives 1. Callers should test only the sign.
                        return _tag - obj._tag;
                    }
                }
            }
        }
        /// <summary>
        /// A plain cast, so an object of another type throws InvalidCastException. A null argument
        /// passes through as null and returns 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((Ast.BinaryOps)obj);
        }

        /// <summary>
        /// Uses 'as', so an object of another type is treated like null and gives 1 instead of
        /// throwing. The comp argument is never consulted.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            Ast.BinaryOps other = obj as Ast.BinaryOps;
            if (this == null) {
                return (other == null ? 0 : -1);
            }
            else {
                if (other == null) {
                    return 1;
                }
                else {
                    if (_tag == other._tag) {
                        return 0;
                    }
                    else {
                        return _tag - other._tag;
                    }
                }
            }
        }
        /// <summary>
        /// The hash is the tag itself, so the 19 cases hash to 0 through 18 with no collisions.
        /// Instances that are Equal share a tag and therefore a hash; comp is not used.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return this == null ? 0 : _tag;
        }
        /// <summary>
        /// Passes the generic comparer only to satisfy the overload; the result is still just the
        /// tag.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Equality ignores comp and compares tags, matching the hash above so the type works as a
        /// dictionary or set key.
        /// </summary>
        public bool Equals(Ast.BinaryOps obj, System.Collections.IEqualityComparer comp) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    return _tag == obj._tag;
                }
            }
        }
        /// <summary>
        /// Any object that is not a BinaryOps, including null, is unequal; otherwise the comparison
        /// goes to the typed overload.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            Ast.BinaryOps other = obj as Ast.BinaryOps;
            if (other == null) {
                return false;
            }
            return Equals(other, comp);
        }
        /// <summary>
        /// Returns false for a null argument; otherwise two instances are equal exactly when their
        /// tags match.
        /// </summary>
        public bool Equals(Ast.BinaryOps obj) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    return _tag == obj._tag;
                }
            }
        }
        /// <summary>
        /// Uses 'as', so a foreign type gives false rather than an exception, unlike
        /// CompareTo(object).
        /// </summary>
        public sealed override bool Equals(object obj) {
            Ast.BinaryOps other = obj as Ast.BinaryOps;
            if (other == null) {
                return false;
            }
            return Equals(other);
        }
    }

    /// <summary>
    /// Unary operators as four tag-only cases, 0 to 3, with the same shared-instance getters, IsX
    /// tests and tag-based equality, hashing and ordering as BinaryOps.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class UnaryOps : IEquatable<Ast.UnaryOps>, System.Collections.IStructuralEquatable, IComparable<Ast.UnaryOps>, IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Holds 0 to 3 for the four cases below. A tag outside that range matches none of the IsX
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// LogicalNot is case 0 and sorts before every other unary operator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_LogicalNot = new Ast.UnaryOps(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_BitwiseNot = new Ast.UnaryOps(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_Negate = new Ast.UnaryOps(2);

        /// <summary>
        /// Deref holds the highest tag, 3. A new case appended after it would take 4 without
        /// renumbering any existing case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_Deref = new Ast.UnaryOps(3);

        /// <summary>
        /// Tells the trimmer to keep this type's fields, nested types and properties whenever the
        /// constructor is kept. Reflection over the union cases, such as the %A printer, then still
        /// finds them after trimming.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Ast.UnaryOps))]
        [DebuggerNonUserCode]
        internal UnaryOps(int _tag) {
            this._tag = _tag;
        }

        /// <summary>
        /// UnionCase 0 on the getter must match the 0 passed to the constructor for
        /// _unique_LogicalNot, as in every getter here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps LogicalNot { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_LogicalNot; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsLogicalNot { [DebuggerNonUserCode] get { return Tag == 0; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps BitwiseNot { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_BitwiseNot; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseNot { [DebuggerNonUserCode] get { return Tag == 1; } }

        /// <summary>
        /// Negate is case 2. It is the unary case and has no link to BinaryOps.Subtract beyond the
        /// syntax it stands for.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps Negate { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return _unique_Negate; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsNegate { [DebuggerNonUserCode] get { return Tag == 2; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps Deref { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return _unique_Deref; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsDeref { [DebuggerNonUserCode] get { return Tag == 3; } }

        /// <summary>
        /// The same number every IsX property compares against; 0 to 3 for instances obtained
        /// through the getters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag => _tag;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() {
            // Backs the DebuggerDisplay attribute, using the %A printer with extra format flags.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.UnaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.UnaryOps, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            // Prints the case name through the F# %A printer.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.UnaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.UnaryOps, string>, Unit, string, string, Ast.UnaryOps>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Negate (2) against LogicalNot (0) returns 2 - 0 = 2. Only the sign carries meaning,
        /// since the magnitude is the distance between tags.
        /// </summary>
        public int CompareTo(Ast.UnaryOps obj) {
            if (this == null) {
                return (obj == null ? 0 : -1);
            }
            else {
                if (obj == null) {
                    return 1;
                }
                else {
                    if (_tag == obj._tag) {
                        return 0;
                    }
                    else {
                        return _tag - obj._tag;
                    }
                }
            }
        }
        /// <summary>
        /// A cast, so a non-UnaryOps argument throws InvalidCastException; null is passed on and
        /// yields 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((Ast.UnaryOps)obj);
        }

        /// <summary>
        /// Here a foreign type becomes null through 'as' and yields 1, and comp goes unused.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            Ast.UnaryOps other = obj as Ast.UnaryOps;
            if (this == null) {
                return (other == null ? 0 : -1);
            }
            else {
                if (other == null) {
                    return 1;
                }
                else {
                    if (_tag == other._tag) {
                        return 0;
                    }
                    else {
                        return _tag - other._tag;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the tag, 0 to 3, and ignores comp, so equal instances always hash alike.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return this == null ? 0 : _tag;
        }
        /// <summary>
        /// Forwards to the structural overload, whose result does not depend on the comparer
        /// passed.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares tags only; comp is ignored, keeping this consistent with the hash.
        /// </summary>
        public bool Equals(Ast.UnaryOps obj, System.Collections.IEqualityComparer comp) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    return _tag == obj._tag;
                }
            }
        }
        /// <summary>
        /// A null or foreign-type argument is unequal; otherwise the typed overload decides.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            Ast.UnaryOps other = obj as Ast.UnaryOps;
            if (other == null) {
                return false;
            }
            return Equals(other, comp);
        }
        /// <summary>
        /// A null argument gives false; two UnaryOps with equal tags are equal even if they are
        /// different objects.
        /// </summary>
        public bool Equals(Ast.UnaryOps obj) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    return _tag == obj._tag;
                }
            }
        }
        /// <summary>
        /// Casts with 'as', so comparing against a value of another type returns false without
        /// throwing.
        /// </summary>
        public sealed override bool Equals(object obj) {
            Ast.UnaryOps other = obj as Ast.UnaryOps;
            if (other == null) {
                return false;
            }
            return Equals(other);
        }
    }

    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed partial class AssignOps : IEquatable<Ast.AssignOps>, System.Collections.IStructuralEquatable, IComparable<Ast.AssignOps>, IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Holds 0 to 10 for the eleven assignment cases below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Plain Assign is case 0; the compound forms follow from 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_Assign = new Ast.AssignOps(0);

        /// <summary>
        /// Tags here do not follow BinaryOps: AddAssign is 1 while Add is 0. Converting between a
        /// compound assignment and its binary operator must therefore go case by case, not by tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_AddAssign = new Ast.AssignOps(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_SubAssign = new Ast.AssignOps(2);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_MulAssign = new Ast.AssignOps(3);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_DivAssign = new Ast.AssignOps(4);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_ModAssign = new Ast.AssignOps(5);

        /// <summary>
        /// BitwiseAndAssign (6) comes before BitwiseOrAssign (7), the reverse of the BitwiseOr and
        /// BitwiseAnd order in BinaryOps.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseAndAssign = new Ast.AssignOps(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseOrAssign = new Ast.AssignOps(7);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseXorAssign = new Ast.AssignOps(8);

        /// <summary>
        /// The two shift assignments take the last tags, 9 and 10. A new case appended after them
        /// leaves the existing numbers unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseLShiftAssign = new Ast.AssignOps(9);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseRShiftAssign = new Ast.AssignOps(10);

        /// <summary>
        /// Keeps the fields, nested types and properties of AssignOps through trimming, so
        /// reflection over its cases still sees them.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Ast.AssignOps))]
        [DebuggerNonUserCode]
        internal AssignOps(int _tag) {
            this._tag = _tag;
        }

        /// <summary>
        /// UnionCase 0 must match the tag of _unique_Assign, and each getter below pairs with its
        /// field the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps Assign { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Assign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsAssign { [DebuggerNonUserCode] get { return Tag == 0; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps AddAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_AddAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsAddAssign { [DebuggerNonUserCode] get { return Tag == 1; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps SubAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return _unique_SubAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsSubAssign { [DebuggerNonUserCode] get { return Tag == 2; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps MulAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return _unique_MulAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsMulAssign { [DebuggerNonUserCode] get { return Tag == 3; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps DivAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get { return _unique_DivAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsDivAssign { [DebuggerNonUserCode] get { return Tag == 4; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps ModAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get { return _unique_ModAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsModAssign { [DebuggerNonUserCode] get { return Tag == 5; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps BitwiseAndAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 6)] get { return _unique_BitwiseAndAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseAndAssign { [DebuggerNonUserCode] get { return Tag == 6; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps BitwiseOrAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 7)] get { return _unique_BitwiseOrAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseOrAssign { [DebuggerNonUserCode] get { return Tag == 7; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps BitwiseXorAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 8)] get { return _unique_BitwiseXorAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseXorAssign { [DebuggerNonUserCode] get { return Tag == 8; } }

        /// <summary>
        /// Case 9, and IsBitwiseLShiftAssign on the next member tests exactly that number.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps BitwiseLShiftAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 9)] get { return _unique_BitwiseLShiftAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseLShiftAssign { [DebuggerNonUserCode] get { return Tag == 9; } }

        /// <summary>
        /// Case 10, the highest AssignOps tag, so it sorts last.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps BitwiseRShiftAssign { [CompilationMapping(SourceConstructFlags.UnionCase, 10)] get { return _unique_BitwiseRShiftAssign; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseRShiftAssign { [DebuggerNonUserCode] get { return Tag == 10; } }

        /// <summary>
        /// Ranges 0 to 10 for instances from the getters; each IsX compares against it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag => _tag;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() {
            // Text for the debugger window, through the %A printer with extra format flags.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.AssignOps, string>>(new PrintfFormat<FSharpFunc<Ast.AssignOps, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            // Shows the case name via the F# %A printer, like the other two operator classes.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.AssignOps, string>>(new PrintfFormat<FSharpFunc<Ast.AssignOps, string>, Unit, string, string, Ast.AssignOps>("%+A")).Invoke(this);
        }

        // As in UnaryOps: order, equality and hash go by tag alone; null sorts first and is unequal.
        public int CompareTo(Ast.AssignOps obj) => obj == null ? 1 : _tag - obj._tag;

        // A cast: a foreign type throws InvalidCastException.
        public int CompareTo(object obj) => CompareTo((Ast.AssignOps)obj);

        // 'as': a foreign type counts as null; comp goes unused.
        public int CompareTo(object obj, System.Collections.IComparer comp) => CompareTo(obj as Ast.AssignOps);

        /// <summary>
        /// The tag is the hash, so the eleven cases hash to 0 through 10; comp is ignored.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) => _tag;

        /// <summary>
        /// Passes the generic comparer to the structural overload, which does not use it.
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// comp is not used; equality is the same tag test as the typed Equals below.
        /// </summary>
        public bool Equals(Ast.AssignOps obj, System.Collections.IEqualityComparer comp) => Equals(obj);

        /// <summary>
        /// A foreign type becomes null through 'as', and the typed overload then returns false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) => Equals(obj as Ast.AssignOps, comp);

        /// <summary>
        /// False for null; otherwise true exactly when the tags match, so AddAssign equals only
        /// another instance with tag 1.
        /// </summary>
        public bool Equals(Ast.AssignOps obj) => obj != null && _tag == obj._tag;

        /// <summary>
        /// 'as' turns a null or foreign-type argument into null, which the typed Equals rejects.
        /// </summary>
        public sealed override bool Equals(object obj) => Equals(obj as Ast.AssignOps);
    }
}
