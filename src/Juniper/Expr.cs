/*
 * Defines the expression tree as a tagged union: each nested case class fixes a tag number and
 * wraps one payload, and the New factories build the cases. Order and equality go through Tagged,
 * which compares tags first and payloads only on a tie. Payloads go to F#'s generic comparison and
 * equality under the caller's comparer, so nested tuples, lists, unions and records compare by
 * content. The Rec classes that many cases carry are Record<T> subclasses whose FieldValues arrays
 * fix the field order used for comparing, equality and hashing. Positions sit inside payloads, so
 * they count like any other field.
 */
namespace Juniper
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    using Span = System.Tuple<FParsec.Position, FParsec.Position>;
    using PosExpr = System.Tuple<System.Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>;

    public static partial class Ast
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class Expr : Tagged
        {
            /// <summary>
            /// Each case passes its tag up to Tagged, which stores it as the first thing that
            /// ordering, equality and hashing look at.
            /// </summary>
            private protected Expr(int _tag) : base(_tag) { }

            /// <summary>
            /// Common shape of the cases: the payload is kept in item, exposed read-only as Item,
            /// and given to Tagged as Payload, which CompareCases and EqualCases pass to F#'s
            /// generic routines.
            /// </summary>
            public abstract class Case<T>(int tag, T item) : Expr(tag)
            {
                internal readonly T item = item;

                public T Item => item;

                /// <summary>
                /// CompareCases and EqualCases reach the payloads only after the tags match, so
                /// payloads of different case types are never compared with each other.
                /// </summary>
                internal override object Payload => item;
            }

            /// <summary>
            /// Tags run from 0 to 45 in declaration order, and for differing kinds CompareCases
            /// returns the tag difference: an IntExp (22) against a VarExp (16) gives 22 - 16 = 6,
            /// so the integer sorts after the variable. Changing a number here changes how mixed
            /// trees sort.
            /// </summary>
            public sealed class SequenceExp(Tuple<Span, FSharpList<PosExpr>> item) : Case<Tuple<Span, FSharpList<PosExpr>>>(0, item);
            public sealed class BinaryOpExp(BinaryOpRec item) : Case<BinaryOpRec>(1, item);
            public sealed class IfElseExp(IfElseRec item) : Case<IfElseRec>(2, item);
            public sealed class IfExp(IfRec item) : Case<IfRec>(3, item);
            public sealed class LetExp(LetRec item) : Case<LetRec>(4, item);
            public sealed class InlineCode(Tuple<Span, string> item) : Case<Tuple<Span, string>>(5, item);
            public sealed class AssignExp(AssignRec item) : Case<AssignRec>(6, item);
            public sealed class ForInLoopExp(ForInLoopRec item) : Case<ForInLoopRec>(7, item);
            public sealed class ForLoopExp(ForLoopRec item) : Case<ForLoopRec>(8, item);
            public sealed class WhileLoopExp(WhileLoopRec item) : Case<WhileLoopRec>(9, item);
            public sealed class DoWhileLoopExp(DoWhileLoopRec item) : Case<DoWhileLoopRec>(10, item);
            public sealed class MatchExp(MatchRec item) : Case<MatchRec>(11, item);
            public sealed class UnaryOpExp(UnaryOpRec item) : Case<UnaryOpRec>(12, item);
            public sealed class RecordAccessExp(RecordAccessRec item) : Case<RecordAccessRec>(13, item);
            public sealed class RefRecordAccessExp(RefRecordAccessRec item) : Case<RefRecordAccessRec>(14, item);
            public sealed class ArrayAccessExp(ArrayAccessRec item) : Case<ArrayAccessRec>(15, item);
            /// <summary>
            /// VarExp shares its payload type with InlineCode and the float and string literal
            /// cases; only the tag keeps a variable named x from equalling a string literal "x" at
            /// the same span.
            /// </summary>
            public sealed class VarExp(Tuple<Span, string> item) : Case<Tuple<Span, string>>(16, item);
            public sealed class DeclVarExp(DeclVarExpRec item) : Case<DeclVarExpRec>(17, item);
            /// <summary>
            /// UnitExp, TrueExp, FalseExp and NullExp all carry a span and a unit, so only the tag
            /// separates them: TrueExp and FalseExp at one span are unequal, and TrueExp (19) sorts
            /// before FalseExp (20).
            /// </summary>
            public sealed class UnitExp(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(18, item);
            public sealed class TrueExp(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(19, item);
            public sealed class FalseExp(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(20, item);
            public sealed class LambdaExp(Tuple<Span, FunctionClause> item) : Case<Tuple<Span, FunctionClause>>(21, item);
            /// <summary>
            /// Every integer width from tag 22 to 30 holds its value as a long, and these
            /// constructors neither narrow nor range-check it; an IntExp and an Int32Exp with the
            /// same span and value are unequal only because their tags differ.
            /// </summary>
            public sealed class IntExp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(22, item);
            public sealed class Int8Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(23, item);
            public sealed class UInt8Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(24, item);
            public sealed class Int16Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(25, item);
            public sealed class UInt16Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(26, item);
            public sealed class Int32Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(27, item);
            public sealed class UInt32Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(28, item);
            public sealed class Int64Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(29, item);
            public sealed class UInt64Exp(Tuple<Span, long> item) : Case<Tuple<Span, long>>(30, item);
            /// <summary>
            /// Real, float and double literals keep their text, so they compare and test equal as
            /// strings: 1.0 and 1.00 are different payloads.
            /// </summary>
            public sealed class RealExp(Tuple<Span, string> item) : Case<Tuple<Span, string>>(31, item);
            public sealed class FloatExp(Tuple<Span, string> item) : Case<Tuple<Span, string>>(32, item);
            public sealed class DoubleExp(Tuple<Span, string> item) : Case<Tuple<Span, string>>(33, item);
            /// <summary>
            /// CharListLiteral (34) and StringLiteral (35) hold the same kind of payload, so for
            /// the same text at the same span the char list sorts first.
            /// </summary>
            public sealed class CharListLiteral(Tuple<Span, string> item) : Case<Tuple<Span, string>>(34, item);
            public sealed class StringLiteral(Tuple<Span, string> item) : Case<Tuple<Span, string>>(35, item);
            public sealed class CallExp(CallRec item) : Case<CallRec>(36, item);
            public sealed class ModQualifierExp(Tuple<Span, ModQualifierRec> item) : Case<Tuple<Span, ModQualifierRec>>(37, item);
            public sealed class RecordExp(RecordExprRec item) : Case<RecordExprRec>(38, item);
            public sealed class ArrayLitExp(Tuple<Span, FSharpList<PosExpr>> item) : Case<Tuple<Span, FSharpList<PosExpr>>>(39, item);
            /// <summary>
            /// RefExp and TupleExp carry no span tuple of their own; a RefExp's only position is
            /// the one paired with its operand, and a TupleExp's are those in its elements.
            /// </summary>
            public sealed class RefExp(PosExpr item) : Case<PosExpr>(40, item);
            public sealed class TupleExp(FSharpList<PosExpr> item) : Case<FSharpList<PosExpr>>(41, item);
            /// <summary>
            /// An F# None is represented as null, so QuitExp can hold a null payload.
            /// </summary>
            public sealed class QuitExp(FSharpOption<Tuple<Span, TyExpr>> item) : Case<FSharpOption<Tuple<Span, TyExpr>>>(42, item);
            public sealed class TypeConstraint(TypeConstraintRec item) : Case<TypeConstraintRec>(43, item);
            public sealed class NullExp(Tuple<Span, Unit> item) : Case<Tuple<Span, Unit>>(44, item);
            public sealed class SizeofExp(Tuple<Span, TyExpr> item) : Case<Tuple<Span, TyExpr>>(45, item);

            /// <summary>
            /// Each factory builds a new object from its argument with no checks; two calls with
            /// the same argument give distinct objects that equality still matches, since it
            /// compares tags and payloads rather than references.
            /// </summary>
            public static Expr NewSequenceExp(Tuple<Span, FSharpList<PosExpr>> item) => new SequenceExp(item);
            public static Expr NewBinaryOpExp(BinaryOpRec item) => new BinaryOpExp(item);
            public static Expr NewIfElseExp(IfElseRec item) => new IfElseExp(item);
            public static Expr NewIfExp(IfRec item) => new IfExp(item);
            public static Expr NewLetExp(LetRec item) => new LetExp(item);
            public static Expr NewInlineCode(Tuple<Span, string> item) => new InlineCode(item);
            public static Expr NewAssignExp(AssignRec item) => new AssignExp(item);
            public static Expr NewForInLoopExp(ForInLoopRec item) => new ForInLoopExp(item);
            public static Expr NewForLoopExp(ForLoopRec item) => new ForLoopExp(item);
            public static Expr NewWhileLoopExp(WhileLoopRec item) => new WhileLoopExp(item);
            public static Expr NewDoWhileLoopExp(DoWhileLoopRec item) => new DoWhileLoopExp(item);
            public static Expr NewMatchExp(MatchRec item) => new MatchExp(item);
            public static Expr NewUnaryOpExp(UnaryOpRec item) => new UnaryOpExp(item);
            public static Expr NewRecordAccessExp(RecordAccessRec item) => new RecordAccessExp(item);
            public static Expr NewRefRecordAccessExp(RefRecordAccessRec item) => new RefRecordAccessExp(item);
            public static Expr NewArrayAccessExp(ArrayAccessRec item) => new ArrayAccessExp(item);
            public static Expr NewVarExp(Tuple<Span, string> item) => new VarExp(item);
            public static Expr NewDeclVarExp(DeclVarExpRec item) => new DeclVarExp(item);
            public static Expr NewUnitExp(Tuple<Span, Unit> item) => new UnitExp(item);
            public static Expr NewTrueExp(Tuple<Span, Unit> item) => new TrueExp(item);
            public static Expr NewFalseExp(Tuple<Span, Unit> item) => new FalseExp(item);
            public static Expr NewLambdaExp(Tuple<Span, FunctionClause> item) => new LambdaExp(item);
            public static Expr NewIntExp(Tuple<Span, long> item) => new IntExp(item);
            public static Expr NewInt8Exp(Tuple<Span, long> item) => new Int8Exp(item);
            public static Expr NewUInt8Exp(Tuple<Span, long> item) => new UInt8Exp(item);
            public static Expr NewInt16Exp(Tuple<Span, long> item) => new Int16Exp(item);
            public static Expr NewUInt16Exp(Tuple<Span, long> item) => new UInt16Exp(item);
            public static Expr NewInt32Exp(Tuple<Span, long> item) => new Int32Exp(item);
            public static Expr NewUInt32Exp(Tuple<Span, long> item) => new UInt32Exp(item);
            public static Expr NewInt64Exp(Tuple<Span, long> item) => new Int64Exp(item);
            public static Expr NewUInt64Exp(Tuple<Span, long> item) => new UInt64Exp(item);
            public static Expr NewRealExp(Tuple<Span, string> item) => new RealExp(item);
            public static Expr NewFloatExp(Tuple<Span, string> item) => new FloatExp(item);
            public static Expr NewDoubleExp(Tuple<Span, string> item) => new DoubleExp(item);
            public static Expr NewCharListLiteral(Tuple<Span, string> item) => new CharListLiteral(item);
            public static Expr NewStringLiteral(Tuple<Span, string> item) => new StringLiteral(item);
            public static Expr NewCallExp(CallRec item) => new CallExp(item);
            public static Expr NewModQualifierExp(Tuple<Span, ModQualifierRec> item) => new ModQualifierExp(item);
            public static Expr NewRecordExp(RecordExprRec item) => new RecordExp(item);
            public static Expr NewArrayLitExp(Tuple<Span, FSharpList<PosExpr>> item) => new ArrayLitExp(item);
            public static Expr NewRefExp(PosExpr item) => new RefExp(item);
            public static Expr NewTupleExp(FSharpList<PosExpr> item) => new TupleExp(item);
            public static Expr NewQuitExp(FSharpOption<Tuple<Span, TyExpr>> item) => new QuitExp(item);
            public static Expr NewTypeConstraint(TypeConstraintRec item) => new TypeConstraint(item);
            public static Expr NewNullExp(Tuple<Span, Unit> item) => new NullExp(item);
            public static Expr NewSizeofExp(Tuple<Span, TyExpr> item) => new SizeofExp(item);

            /// <summary>
            /// Passes F#'s generic comparer, so tuples, lists and records inside payloads are
            /// ordered element by element, with the first difference deciding.
            /// </summary>
            public int CompareTo(Expr obj) => CompareTo(obj, LanguagePrimitives.GenericComparer);

            public int CompareTo(object obj, IComparer comp)
            {
                // A cast, as in CompareTo(object): a non-Expr throws, null sorts first.
                var other = (Expr)obj;
                // Example: two IntExp with equal spans holding 1 and 2 have the same tag, so their
                // tuples are compared; the spans tie and the longs 1 and 2 give a negative result.
                return other == null ? 1 : CompareCases(other, comp);
            }

            /// <summary>
            /// A null argument yields false, not an exception.
            /// </summary>
            public bool Equals(Expr obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Past the null check, EqualCases requires both the same tag and payloads equal under
            /// comp.
            /// </summary>
            public bool Equals(Expr obj, IEqualityComparer comp) => obj != null && EqualCases(obj, comp);

            public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>A type, by its name.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class TyExpr : Union<TyExpr, Tuple<Span, string>>
        {
            /// <summary>
            /// The private constructor leaves NewTypeName as the only way to build one; the base
            /// gives every instance tag 0 and keeps the tuple as the payload, so two type names are
            /// equal when both span and name are, and they order by span before name.
            /// </summary>
            private TyExpr(Tuple<Span, string> item) : base(item) { }

            public static TyExpr NewTypeName(Tuple<Span, string> item) => new(item);
        }

        /// <summary>The target of an assignment: a variable, by its name.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class LeftAssign : Union<LeftAssign, Tuple<Span, string>>
        {
            /// <summary>
            /// Built like TyExpr: one case at tag 0, created only through NewVarMutation, and
            /// compared and hashed by span and name.
            /// </summary>
            private LeftAssign(Tuple<Span, string> item) : base(item) { }

            public static LeftAssign NewVarMutation(Tuple<Span, string> item) => new(item);
        }

        public sealed class BinaryOpRec(PosExpr left, Tuple<Span, BinaryOps> op, PosExpr right) : Record<BinaryOpRec>
        {
            public PosExpr Left { get; } = left;

            public Tuple<Span, BinaryOps> Op { get; } = op;

            public PosExpr Right { get; } = right;

            /// <summary>
            /// Record&lt;T&gt; walks this array in order, so binary expressions sort by the left
            /// operand first and reach the operator only when the left sides are equal; the hash
            /// folds Right, then Op, then Left.
            /// </summary>
            internal override object[] FieldValues => [Left, Op, Right];
        }

        public sealed class IfElseRec(PosExpr condition, PosExpr then, PosExpr @else) : Record<IfElseRec>
        {
            public PosExpr Condition { get; } = condition;

            public PosExpr Then { get; } = then;

            public PosExpr Else { get; } = @else;

            /// <summary>
            /// The condition decides the order first, then the then branch, then the else branch.
            /// </summary>
            internal override object[] FieldValues => [Condition, Then, Else];
        }

        public sealed class IfRec(PosExpr condition, PosExpr then) : Record<IfRec>
        {
            public PosExpr Condition { get; } = condition;

            public PosExpr Then { get; } = then;

            internal override object[] FieldValues => [Condition, Then];
        }

        public sealed class LetRec(Tuple<Span, Pattern> left, PosExpr right) : Record<LetRec>
        {
            public Tuple<Span, Pattern> Left { get; } = left;

            public PosExpr Right { get; } = right;

            internal override object[] FieldValues => [Left, Right];
        }

        public sealed class AssignRec(Tuple<Span, LeftAssign> left, Tuple<Span, AssignOps> op, PosExpr right) : Record<AssignRec>
        {
            public Tuple<Span, LeftAssign> Left { get; } = left;

            public Tuple<Span, AssignOps> Op { get; } = op;

            public PosExpr Right { get; } = right;

            /// <summary>
            /// The fields are listed as the constructor takes them, so the assignment target with
            /// its span decides the order before the operator or the assigned value.
            /// </summary>
            internal override object[] FieldValues => [Left, Op, Right];
        }

        public sealed class ForInLoopRec(Tuple<Span, string> varName, PosExpr start, PosExpr end, PosExpr body) : Record<ForInLoopRec>
        {
            public Tuple<Span, string> VarName { get; } = varName;

            public PosExpr Start { get; } = start;

            public PosExpr End { get; } = end;

            public PosExpr Body { get; } = body;

            /// <summary>
            /// With four fields the hash is Mix(Mix(Mix(Mix(0, h(Body)), h(End)), h(Start)),
            /// h(VarName)), folding the last field first, where h is the comparer's hash of one
            /// field.
            /// </summary>
            internal override object[] FieldValues => [VarName, Start, End, Body];
        }

        public sealed class ForLoopRec(PosExpr header, PosExpr body) : Record<ForLoopRec>
        {
            public PosExpr Header { get; } = header;

            public PosExpr Body { get; } = body;

            internal override object[] FieldValues => [Header, Body];
        }

        public sealed class WhileLoopRec(PosExpr condition, PosExpr body) : Record<WhileLoopRec>
        {
            public PosExpr Condition { get; } = condition;

            public PosExpr Body { get; } = body;

            /// <summary>
            /// While loops compare the condition first, then the body.
            /// </summary>
            internal override object[] FieldValues => [Condition, Body];
        }

        public sealed class DoWhileLoopRec(PosExpr body, PosExpr condition) : Record<DoWhileLoopRec>
        {
            public PosExpr Body { get; } = body;

            public PosExpr Condition { get; } = condition;

            /// <summary>
            /// Body comes before Condition here, matching the constructor, so do-while loops
            /// compare by body first, the reverse of WhileLoopRec.
            /// </summary>
            internal override object[] FieldValues => [Body, Condition];
        }

        public sealed class MatchRec(PosExpr on, Tuple<Span, FSharpList<Tuple<Tuple<Span, Pattern>, PosExpr>>> clauses) : Record<MatchRec>
        {
            public PosExpr On { get; } = on;

            public Tuple<Span, FSharpList<Tuple<Tuple<Span, Pattern>, PosExpr>>> Clauses { get; } = clauses;

            /// <summary>
            /// Clauses is a span with an F# list of pattern and expression pairs; the lists compare
            /// pair by pair, and when one list is a prefix of the other the shorter sorts first.
            /// </summary>
            internal override object[] FieldValues => [On, Clauses];
        }

        public sealed class UnaryOpRec(Tuple<Span, UnaryOps> op, PosExpr operand) : Record<UnaryOpRec>
        {
            public Tuple<Span, UnaryOps> Op { get; } = op;

            public PosExpr Operand { get; } = operand;

            internal override object[] FieldValues => [Op, Operand];
        }

        public sealed class RecordAccessRec(PosExpr record, Tuple<Span, string> fieldName) : Record<RecordAccessRec>
        {
            public PosExpr Record { get; } = record;

            public Tuple<Span, string> FieldName { get; } = fieldName;

            internal override object[] FieldValues => [Record, FieldName];
        }

        public sealed class RefRecordAccessRec(PosExpr recordRef, Tuple<Span, string> fieldName) : Record<RefRecordAccessRec>
        {
            public PosExpr RecordRef { get; } = recordRef;

            public Tuple<Span, string> FieldName { get; } = fieldName;

            internal override object[] FieldValues => [RecordRef, FieldName];
        }

        public sealed class ArrayAccessRec(PosExpr array, PosExpr index) : Record<ArrayAccessRec>
        {
            public PosExpr Array { get; } = array;

            public PosExpr Index { get; } = index;

            internal override object[] FieldValues => [Array, Index];
        }

        public sealed class DeclVarExpRec(Tuple<Span, string> varName, Tuple<Span, TyExpr> type) : Record<DeclVarExpRec>
        {
            public Tuple<Span, string> VarName { get; } = varName;

            public Tuple<Span, TyExpr> Type { get; } = type;

            internal override object[] FieldValues => [VarName, Type];
        }

        public sealed class CallRec(PosExpr func, Tuple<Span, FSharpList<PosExpr>> args) : Record<CallRec>
        {
            public PosExpr Func { get; } = func;

            public Tuple<Span, FSharpList<PosExpr>> Args { get; } = args;

            /// <summary>
            /// A call sorts by its callee first; the arguments' span and list are only reached when
            /// the callees are equal.
            /// </summary>
            internal override object[] FieldValues => [Func, Args];
        }

        public sealed class RecordExprRec(Tuple<Span, FSharpList<Tuple<Tuple<Span, string>, PosExpr>>> fields) : Record<RecordExprRec>
        {
            public Tuple<Span, FSharpList<Tuple<Tuple<Span, string>, PosExpr>>> Fields { get; } = fields;

            /// <summary>
            /// With a single field the hash is Mix(0, h(Fields)), and the order is just the order
            /// of the span-and-list tuple.
            /// </summary>
            internal override object[] FieldValues => [Fields];
        }

        public sealed class TypeConstraintRec(PosExpr exp, Tuple<Span, TyExpr> type) : Record<TypeConstraintRec>
        {
            public PosExpr Exp { get; } = exp;

            public Tuple<Span, TyExpr> Type { get; } = type;

            internal override object[] FieldValues => [Exp, Type];
        }

        public sealed class FunctionClause(Tuple<Span, FSharpList<Tuple<Span, string>>> arguments, PosExpr body) : Record<FunctionClause>
        {
            public Tuple<Span, FSharpList<Tuple<Span, string>>> Arguments { get; } = arguments;

            public PosExpr Body { get; } = body;

            internal override object[] FieldValues => [Arguments, Body];
        }

        public sealed class ModQualifierRec(Tuple<Span, string> module, Tuple<Span, string> name) : Record<ModQualifierRec>
        {
            public Tuple<Span, string> Module { get; } = module;

            public Tuple<Span, string> Name { get; } = name;

            /// <summary>
            /// Module comes before Name, so qualified names sort by module first.
            /// </summary>
            internal override object[] FieldValues => [Module, Name];
        }
    }
}
