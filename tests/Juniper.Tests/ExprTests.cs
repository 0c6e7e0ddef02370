/*
 * Checks that Expr trees compare, hash and order by structure. Trees built apart from the same
 * calls must be equal. Spans and case tags take part, a record orders by its fields, and null or
 * foreign arguments get fixed answers.
 */
using System;
using Microsoft.FSharp.Core;
using Xunit;
using static Juniper.Ast;
using static Juniper.Tests.Build;

namespace Juniper.Tests
{
    public class ExprTests
    {
        // let x = f(1 + y); sizeof(type)
        private static Expr Program(string type)
        {
            // The spans follow the source in the comment above: 1 at offset 2, + at 4, y at 6, f
            // and the call at 0, and the argument list at 1.
            var sum = At(2, Expr.NewBinaryOpExp(new BinaryOpRec(Int(2, 1), At(4, BinaryOps.Add), Var(6, "y"))));
            var call = At(0, Expr.NewCallExp(new CallRec(Var(0, "f"), At(1, List(sum)))));
            // The let starts at 10 and its pattern x at 14, and the call tree built above is the
            // bound value.
            var let = At(10, Expr.NewLetExp(new LetRec(At(14, Pattern.NewMatchVar(new MatchVarRec(At(14, "x")))), call)));
            // Only the type name depends on the argument, so two programs differ in one leaf at
            // offset 27.
            var size = At(20, Expr.NewSizeofExp(At(27, TyExpr.NewTypeName(At(27, type)))));
            return Expr.NewSequenceExp(At(0, List(let, size)));
        }

        [Fact]
        public void TreesBuiltApartAreEqualAndHashAlike()
        {
            // The two calls give distinct objects, so a match here must come from structure and
            // not from reference.
            Expr first = Program("int32"), second = Program("int32");
            Assert.True(first.Equals(second));
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.Equal(0, first.CompareTo(second));
            Assert.NotEqual(first, Program("int64"));
            // The trees differ only in the type name, and "int32" comes before "int64" at the
            // character 3 versus 6.
            Assert.True(first.CompareTo(Program("int64")) < 0);
        }

        [Fact]
        public void PositionsTakePart()
        {
            Assert.NotEqual(Var(0, "x").Item2, Var(1, "x").Item2);
            Assert.NotEqual(Var(0, "x").Item2.GetHashCode(), Var(1, "x").Item2.GetHashCode());
            // Start 0 comes before 1 even though "x" sorts after "a", so the span is compared
            // before the name.
            Assert.True(Var(0, "x").Item2.CompareTo(Var(1, "a").Item2) < 0);
        }

        [Fact]
        public void KindsOrderByTag()
        {
            // VarExp is tag 16, IntExp 22, NullExp 44.
            Assert.True(Var(5, "x").Item2.CompareTo(Int(0, 1).Item2) < 0);
            // NullExp's higher tag puts it after IntExp, whatever their spans.
            Assert.True(Expr.NewNullExp(At(0, (Unit)null)).CompareTo(Int(9, 9).Item2) > 0);
            Assert.NotEqual(Expr.NewTrueExp(At(0, (Unit)null)), Expr.NewFalseExp(At(0, (Unit)null)));
        }

        [Fact]
        public void ARecordOrdersByItsFirstDifferingField()
        {
            // Left and span fields are equal in every call, so the operator or the right value
            // decides.
            Expr Op(BinaryOps op, long right) => Expr.NewBinaryOpExp(new BinaryOpRec(Int(0, 1), At(2, op), Int(4, right)));
            // Add orders before Subtract, and that decides even though the right values are 9
            // against 1.
            Assert.True(Op(BinaryOps.Add, 9).CompareTo(Op(BinaryOps.Subtract, 1)) < 0);
            // With the same operator, the right value decides: 9 is greater than 1.
            Assert.True(Op(BinaryOps.Add, 9).CompareTo(Op(BinaryOps.Add, 1)) > 0);

            Expr Assign(string target) => Expr.NewAssignExp(new AssignRec(At(0, LeftAssign.NewVarMutation(At(0, target))), At(2, AssignOps.AddAssign), Int(5, 1)));
            Assert.Equal(Assign("a"), Assign("a"));
            Assert.Equal(Assign("a").GetHashCode(), Assign("a").GetHashCode());
            // The targets differ only in name, and "a" comes before "b".
            Assert.True(Assign("a").CompareTo(Assign("b")) < 0);
        }

        [Fact]
        public void QuitWithAndWithoutAType()
        {
            Expr Quit(FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>> type) => Expr.NewQuitExp(type);
            var typed = FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>.Some(At(5, TyExpr.NewTypeName(At(5, "int"))));
            // F# represents None as null, so these two are the same value.
            Assert.Equal(Quit(null), Quit(FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>.None));
            Assert.Equal(Quit(null).GetHashCode(), Quit(null).GetHashCode());
            Assert.Equal(Quit(typed).GetHashCode(), Quit(typed).GetHashCode());
            Assert.NotEqual(Quit(null), Quit(typed));
            // None orders before Some.
            Assert.True(Quit(null).CompareTo(Quit(typed)) < 0);
        }

        [Fact]
        public void AForeignObjectIsUnequalAndCannotBeOrdered()
        {
            var expr = Var(0, "x").Item2;
            // A string is a foreign object, so Equals answers false instead of throwing.
            Assert.False(expr.Equals("x"));
            Assert.False(expr.Equals("x", LanguagePrimitives.GenericEqualityComparer));
            Assert.False(expr.Equals((Expr)null));
            // Null sorts first, so any value compares as 1 against it.
            Assert.Equal(1, expr.CompareTo((Expr)null));
            // The object overload throws InvalidCastException when given a string.
            Assert.Throws<InvalidCastException>(() => expr.CompareTo("x"));
        }
    }
}
