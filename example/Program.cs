// The README's example: each line prints what the library computed.
using System;
using FParsec;
using Juniper;
using Juniper.Parsing;
using Microsoft.FSharp.Core;

static Tuple<Position, Position> Span(long start, long end) =>
    Tuple.Create(new Position("example", start, 1, start + 1), new Position("example", end, 1, end + 1));

// Patterns: kinds order by their tag, so an integer literal sorts after a variable.
var one = Ast.Pattern.NewMatchIntVal(Tuple.Create(Span(0, 1), 1L));
var name = Ast.Pattern.NewMatchVar(new Ast.MatchVarRec(Tuple.Create(Span(4, 5), "x")));
Console.WriteLine($"pattern 1 against pattern x: {one.CompareTo(name)}");

// Expressions: two trees built apart from each other.
static Ast.Expr Sum() => Ast.Expr.NewBinaryOpExp(new Ast.BinaryOpRec(
    Tuple.Create(Span(0, 1), Ast.Expr.NewIntExp(Tuple.Create(Span(0, 1), 1L))),
    Tuple.Create(Span(2, 3), Ast.BinaryOps.Add),
    Tuple.Create(Span(4, 5), Ast.Expr.NewVarExp(Tuple.Create(Span(4, 5), "x")))));
Ast.Expr first = Sum(), second = Sum();
Console.WriteLine($"1 + x built twice: equal {first.Equals(second)}, equal hashes {first.GetHashCode() == second.GetHashCode()}");

// Parsing: skip a comment, then read a string literal.
var text = "// a comment\n\"hello, world\"";
var reply = CharParsers.run(Primitives.op_GreaterGreaterDot(Parse2.ws, Parse2.stringLiteral), text);
Console.WriteLine(reply is CharParsers.ParserResult<string, Unit>.Success literal ? $"literal: {literal.Item1}" : $"failed: {reply}");

Console.WriteLine($"operators: {Ast.BinaryOps.Pipe} (tag {Ast.BinaryOps.Pipe.Tag}), {Ast.UnaryOps.Negate}, {Ast.AssignOps.BitwiseXorAssign}");
