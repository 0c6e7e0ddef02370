using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

public static partial class Ast {
    public sealed partial class BinaryOps : IEquatable<Ast.BinaryOps>, System.Collections.IStructuralEquatable, IComparable<Ast.BinaryOps>, IComparable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.BinaryOps BitshiftRight { [CompilationMapping(SourceConstructFlags.UnionCase, 17)] get { return _unique_BitshiftRight; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitshiftRight { [DebuggerNonUserCode] get { return Tag == 17; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.BinaryOps Pipe { [CompilationMapping(SourceConstructFlags.UnionCase, 18)] get { return _unique_Pipe; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsPipe { [DebuggerNonUserCode] get { return Tag == 18; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag => _tag;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.BinaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.BinaryOps, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            // Same F# "%+A" printing as the other operator kinds; a case prints as its name, e.g.
            // "Pipe".
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.BinaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.BinaryOps, string>, Unit, string, string, Ast.BinaryOps>("%+A")).Invoke(this);
        }
        public int CompareTo(Ast.BinaryOps obj) {
            if (this == null) {
                return (obj == null ? 0 : -1);
            }
            else {
                if (obj == null) {
                    return 1;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    if (a == b) {
                        return 0;
                    }
                    else {
                        // Tags are small non-negative case numbers, so a - b cannot overflow. The
                        // result is the distance between tags, not just -1/0/1: Pipe (18) against
                        // BitshiftRight (17) gives 1. Callers should test only the sign.
                        return a - b;
                    }
                }
            }
        }
        public int CompareTo(object obj) {
            // This is a cast, not 'as'. An object of another type throws InvalidCastException,
            // while null passes through and makes this instance compare as greater (result 1).
            return CompareTo((Ast.BinaryOps)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp) {
            // 'as' turns an argument of another type into null, so this instance sorts after it
            // instead of throwing. The comparer is never consulted; only tags decide.
            Ast.BinaryOps self = obj as Ast.BinaryOps;
            // The comparer argument plays no part; two non-null values compare by tag alone.
            if (this == null) {
                return (self == null ? 0 : -1);
            }
            else {
                if (self == null) {
                    return 1;
                }
                else {
                    int a = _tag;
                    int b = self._tag;
                    if (a == b) {
                        return 0;
                    }
                    else {
                        return a - b;
                    }
                }
            }
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            // The hash is the tag itself, so Pipe hashes to 18. Equals also compares only tags, so
            // equal values always hash alike.
            return this == null ? 0 : _tag;
        }
        public sealed override int GetHashCode() {
            // Routes through the structural overload so both hash paths give the same number.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(Ast.BinaryOps obj, System.Collections.IEqualityComparer comp) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    // Equality is by tag, not by reference, so any two instances carrying the same
                    // tag are equal.
                    return (a == b);
                }
            }
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            Ast.BinaryOps self = this;
            Ast.BinaryOps obj2 = obj as Ast.BinaryOps;
            // Null or a value of another type is unequal, with no exception.
            if (obj2 == null) {
                return false;
            }
            return self.Equals(obj2, comp);
        }
        public bool Equals(Ast.BinaryOps obj) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    return (a == b);
                }
            }
        }
        public sealed override bool Equals(object obj) {
            Ast.BinaryOps self = this;
            Ast.BinaryOps obj2 = obj as Ast.BinaryOps;
            // A non-BinaryOps argument returns false rather than throwing.
            if (obj2 == null) {
                return false;
            }
            return self.Equals(obj2);
        }
    }

    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class UnaryOps : IEquatable<Ast.UnaryOps>, System.Collections.IStructuralEquatable, IComparable<Ast.UnaryOps>, IComparable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Each case has one shared instance, handed out by its static property. The number passed
        /// here must match the UnionCase index on that property and the value its IsX test checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_LogicalNot = new Ast.UnaryOps(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_BitwiseNot = new Ast.UnaryOps(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_Negate = new Ast.UnaryOps(2);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.UnaryOps _unique_Deref = new Ast.UnaryOps(3);

        /// <summary>
        /// When the constructor is kept, this keeps the fields, properties and nested types of
        /// UnaryOps from being trimmed, so reflection over the type still finds them.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Ast.UnaryOps))]
        [DebuggerNonUserCode]
        internal UnaryOps(int _tag) {
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps LogicalNot { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_LogicalNot; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsLogicalNot { [DebuggerNonUserCode] get { return Tag == 0; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps BitwiseNot { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_BitwiseNot; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBitwiseNot { [DebuggerNonUserCode] get { return Tag == 1; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps Negate { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return _unique_Negate; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsNegate { [DebuggerNonUserCode] get { return Tag == 2; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.UnaryOps Deref { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return _unique_Deref; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsDeref { [DebuggerNonUserCode] get { return Tag == 3; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag => _tag;

        /// <summary>
        /// The DebuggerDisplay attribute on the class calls this. It uses "%+0.8A", a different
        /// format string from the one ToString uses.
        /// </summary>
        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.UnaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.UnaryOps, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// "%+A" is F# structured formatting; a case with no fields prints as its name, e.g.
        /// "Negate".
        /// </summary>
        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ast.UnaryOps, string>>(new PrintfFormat<FSharpFunc<Ast.UnaryOps, string>, Unit, string, string, Ast.UnaryOps>("%+A")).Invoke(this);
        }
        public int CompareTo(Ast.UnaryOps obj) {
            if (this == null) {
                return (obj == null ? 0 : -1);
            }
            else {
                if (obj == null) {
                    return 1;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    if (a == b) {
                        return 0;
                    }
                    else {
                        // Order follows the case numbers. Deref (3) against LogicalNot (0) returns
                        // 3, so Deref sorts after LogicalNot.
                        return a - b;
                    }
                }
            }
        }
        public int CompareTo(object obj) {
            // A cast as in BinaryOps: a foreign type throws, null yields 1.
            return CompareTo((Ast.UnaryOps)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp) {
            // A foreign type counts as null here, and comp goes unused, as in BinaryOps.
            Ast.UnaryOps self = obj as Ast.UnaryOps;
            if (this == null) {
                return (self == null ? 0 : -1);
            }
            else {
                if (self == null) {
                    return 1;
                }
                else {
                    int a = _tag;
                    int b = self._tag;
                    if (a == b) {
                        return 0;
                    }
                    else {
                        return a - b;
                    }
                }
            }
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            // The hash is the tag: Deref hashes to 3, LogicalNot to 0.
            return this == null ? 0 : _tag;
        }
        public sealed override int GetHashCode() {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(Ast.UnaryOps obj, System.Collections.IEqualityComparer comp) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    return (a == b);
                }
            }
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            Ast.UnaryOps self = this;
            Ast.UnaryOps obj2 = obj as Ast.UnaryOps;
            if (obj2 == null) {
                return false;
            }
            return self.Equals(obj2, comp);
        }
        public bool Equals(Ast.UnaryOps obj) {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null) {
                    return false;
                }
                else {
                    int a = _tag;
                    int b = obj._tag;
                    return (a == b);
                }
            }
        }
        public sealed override bool Equals(object obj) {
            Ast.UnaryOps self = this;
            Ast.UnaryOps obj2 = obj as Ast.UnaryOps;
            // Null or another type is unequal, as in BinaryOps.
            if (obj2 == null) {
                return false;
            }
            return self.Equals(obj2);
        }
    }

    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed partial class AssignOps : IEquatable<Ast.AssignOps>, System.Collections.IStructuralEquatable, IComparable<Ast.AssignOps>, IComparable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// AssignOps numbers its cases 0 to 10 in declaration order. Ordering and hashing follow
        /// this numbering, so renumbering or reordering changes sort results and hash values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_Assign = new Ast.AssignOps(0);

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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseAndAssign = new Ast.AssignOps(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseOrAssign = new Ast.AssignOps(7);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseXorAssign = new Ast.AssignOps(8);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseLShiftAssign = new Ast.AssignOps(9);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Ast.AssignOps _unique_BitwiseRShiftAssign = new Ast.AssignOps(10);

        /// <summary>
        /// Same trimming guard as UnaryOps, for AssignOps members.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Ast.AssignOps))]
        [DebuggerNonUserCode]
        internal AssignOps(int _tag) {
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static Ast.AssignOps Assign { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Assign; } }
        /// <summary>
        /// Tag 0 pairs with the Assign field and the UnionCase index 0.
        /// </summary>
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
    }
}
