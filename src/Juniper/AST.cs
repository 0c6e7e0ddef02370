/*
 * Computes comparer-aware structural hash codes and equality for the Ast.Expr union, choosing a
 * per-case hash by the value's Tag. Each case either hands its whole payload to that payload's own
 * GetHashCode(comp), or combines a source-span hash with a hash of its string, integer or unit
 * field. The result is then mixed with the case tag, so different cases carrying equal payloads
 * still tend to hash apart. The parameterless GetHashCode routes through the comparer overload
 * using F#'s generic equality comparer. Equals(object, comp) and CompareTo(object) narrow their
 * argument to Expr and defer to typed overloads.
 */
namespace Juniper
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using FParsec;
    using static InferenceSigTyModule;
    using static MacroParamModule;
    using static AbstractDefModule;
    using static PatternModule;

    using Span = System.Tuple<FParsec.Position, FParsec.Position>;

    public static partial class Ast
    {
        public abstract partial class Expr :
        IEquatable<Expr>,
        System.Collections.IStructuralEquatable,
        IComparable<Expr>,
        IComparable,
        System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The cast throws InvalidCastException for a non-Expr argument, while a null argument
            /// reaches the typed overload as a null Expr.
            /// </summary>
            public int CompareTo(object obj) => this.CompareTo((Ast.Expr)obj);

            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                // Adds the fixed constant to the field hash plus (tag << 6) + (tag >> 2), so the
                // case tag shifts the result. For tag 5 the tag part is 320 + 1 = 321. Integer
                // overflow wraps unless the build runs in a checked context.
                int MixCaseHash(int tag, int fieldHash) => -1640531527 + (fieldHash + ((tag << 6) + (tag >> 2)));

                // Hashes both span positions through the comparer and merges them asymmetrically,
                // so swapping start and end usually changes the result.
                int HashRange(Span range)
                {
                    var first = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item1);
                    // Precedence here is ((first << 5) + first) ^ endHash: the start hash is
                    // multiplied by 33 before the end hash is xored in. The return line then
                    // multiplies by 33 again.
                    var combined = (first << 5) + first ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item2);
                    return (combined << 5) + combined;
                }

                // A null string hashes to 0 instead of throwing, so null text fields are
                // tolerated.
                int HashText(string text) => text != null ? text.GetHashCode() : 0;

                // Folds the high 32 bits into the low 32 bits with xor. For example, 0x1_0000_0001
                // gives 1 ^ 1 = 0, and -1 gives -1 ^ -1 = 0, since >> is arithmetic on long.
                int HashNumber(long value) => (int)value ^ (int)(value >> 32);

                // F# represents unit as null, so this hashes that null through the comparer and
                // yields one constant shared by every unit payload.
                int HashUnit() => LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Unit>(comp, null);

                // Each case casts this to the subclass matching its Tag, so Tag and runtime type
                // must agree or the cast throws. Tag 0 and any unlisted tag fall to the default
                // branch.
                switch (this.Tag)
                {
                    // Composite payloads are hashed whole by their own structural GetHashCode with
                    // the same comparer, which keeps nested expressions consistent with this
                    // method.
                    case 1: return MixCaseHash(1, ((Expr.BinaryOpExp)this).item.GetHashCode(comp));
                    case 2: return MixCaseHash(2, ((Expr.IfElseExp)this).item.GetHashCode(comp));
                    case 3: return MixCaseHash(3, ((Expr.IfExp)this).item.GetHashCode(comp));
                    case 4: return MixCaseHash(4, ((Expr.LetExp)this).item.GetHashCode(comp));
                    case 5:
                        {
                            var item = ((Expr.InlineCode)this).item;
                            // Span and text are combined with xor, so the identifier or code text
                            // and its location both contribute to the hash.
                            return MixCaseHash(5, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 6: return MixCaseHash(6, ((Expr.AssignExp)this).item.GetHashCode(comp));
                    case 7: return MixCaseHash(7, ((Expr.ForInLoopExp)this).item.GetHashCode(comp));
                    case 8: return MixCaseHash(8, ((Expr.ForLoopExp)this).item.GetHashCode(comp));
                    case 9: return MixCaseHash(9, ((Expr.WhileLoopExp)this).item.GetHashCode(comp));
                    case 10: return MixCaseHash(10, ((Expr.DoWhileLoopExp)this).item.GetHashCode(comp));
                    case 11: return MixCaseHash(11, ((Expr.MatchExp)this).item.GetHashCode(comp));
                    case 12: return MixCaseHash(12, ((Expr.UnaryOpExp)this).item.GetHashCode(comp));
                    case 13: return MixCaseHash(13, ((Expr.RecordAccessExp)this).item.GetHashCode(comp));
                    case 14: return MixCaseHash(14, ((Expr.RefRecordAccessExp)this).item.GetHashCode(comp));
                    case 15: return MixCaseHash(15, ((Expr.ArrayAccessExp)this).item.GetHashCode(comp));
                    case 16:
                        {
                            var item = ((Expr.VarExp)this).item;
                            return MixCaseHash(16, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 17: return MixCaseHash(17, ((Expr.DeclVarExp)this).item.GetHashCode(comp));
                    // For unit-payload cases only the span varies. Two UnitExp nodes at the same
                    // span therefore hash equal, while UnitExp and TrueExp at that span differ
                    // only through tag mixing.
                    case 18: return MixCaseHash(18, HashRange(((Expr.UnitExp)this).item.Item1) ^ HashUnit());
                    case 19: return MixCaseHash(19, HashRange(((Expr.TrueExp)this).item.Item1) ^ HashUnit());
                    case 20: return MixCaseHash(20, HashRange(((Expr.FalseExp)this).item.Item1) ^ HashUnit());
                    case 21:
                        {
                            var item = ((Expr.LambdaExp)this).item;
                            return MixCaseHash(21, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                    case 22:
                        {
                            var item = ((Expr.IntExp)this).item;
                            // Integer literals share one scheme and are told apart by their tags
                            // 22 to 30. The same numeric value at the same span yields different
                            // hashes for, say, Int8Exp and Int16Exp.
                            return MixCaseHash(22, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 23:
                        {
                            var item = ((Expr.Int8Exp)this).item;
                            return MixCaseHash(23, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 24:
                        {
                            var item = ((Expr.UInt8Exp)this).item;
                            return MixCaseHash(24, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 25:
                        {
                            var item = ((Expr.Int16Exp)this).item;
                            return MixCaseHash(25, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 26:
                        {
                            var item = ((Expr.UInt16Exp)this).item;
                            return MixCaseHash(26, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 27:
                        {
                            var item = ((Expr.Int32Exp)this).item;
                            return MixCaseHash(27, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 28:
                        {
                            var item = ((Expr.UInt32Exp)this).item;
                            return MixCaseHash(28, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 29:
                        {
                            var item = ((Expr.Int64Exp)this).item;
                            return MixCaseHash(29, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 30:
                        {
                            var item = ((Expr.UInt64Exp)this).item;
                            return MixCaseHash(30, HashRange(item.Item1) ^ HashNumber(item.Item2));
                        }
                    case 31:
                        {
                            var item = ((Expr.RealExp)this).item;
                            // Real literals keep their value as text and are hashed as strings, so
                            // spellings such as "1.0" and "1.00" give different hashes even when
                            // numerically equal.
                            return MixCaseHash(31, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 32:
                        {
                            var item = ((Expr.FloatExp)this).item;
                            return MixCaseHash(32, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 33:
                        {
                            var item = ((Expr.DoubleExp)this).item;
                            return MixCaseHash(33, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 34:
                        {
                            var item = ((Expr.CharListLiteral)this).item;
                            // Character-list and string literals use the same span-xor-text scheme
                            // but different tags, so identical text does not make them collide by
                            // construction.
                            return MixCaseHash(34, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 35:
                        {
                            var item = ((Expr.StringLiteral)this).item;
                            return MixCaseHash(35, HashRange(item.Item1) ^ HashText(item.Item2));
                        }
                    case 36: return MixCaseHash(36, ((Expr.CallExp)this).item.GetHashCode(comp));
                    case 37:
                        {
                            var item = ((Expr.ModQualifierExp)this).item;
                            return MixCaseHash(37, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                    case 38: return MixCaseHash(38, ((Expr.RecordExp)this).item.GetHashCode(comp));
                    case 39:
                        {
                            var item = ((Expr.ArrayLitExp)this).item;
                            return MixCaseHash(39, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                    case 40:
                        {
                            var item = ((Expr.RefExp)this).item;
                            return MixCaseHash(40, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                    case 41: return MixCaseHash(41, ((Expr.TupleExp)this).item.GetHashCode(comp));
                    // QuitExp holds an optional payload, and None is represented as null. Generic
                    // hashing is used here because calling GetHashCode on a None payload directly
                    // would fail.
                    case 42: return MixCaseHash(42, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Tuple<Span, TyExpr>>>(comp, ((Expr.QuitExp)this).item));
                    case 43: return MixCaseHash(43, ((Expr.TypeConstraint)this).item.GetHashCode(comp));
                    case 44: return MixCaseHash(44, HashRange(((Expr.NullExp)this).item.Item1) ^ HashUnit());
                    case 45:
                        {
                            var item = ((Expr.SizeofExp)this).item;
                            return MixCaseHash(45, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                    default:
                        {
                            var item = ((Expr.SequenceExp)this).item;
                            // SequenceExp is mixed with tag 0, matching the default branch it
                            // occupies.
                            return MixCaseHash(0, HashRange(item.Item1) ^ item.Item2.GetHashCode(comp));
                        }
                }
            }

            /// <summary>
            /// Being sealed, this override stops subclasses from replacing the structural hash.
            /// Hashing through the generic equality comparer keeps it in line with the
            /// comparer-based Equals.
            /// </summary>
            public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // A non-Expr or null argument yields null here and the method returns false
                // without calling the typed overload.
                var expr = obj as Expr;
                if (expr == null)
                {
                    return false;
                }

                // Passes the same comparer to the typed Equals so nested payloads are compared
                // under the rules used for hashing.
                return this.Equals(expr, comp);
            }
        };
    }
}
