/*
 * Runs Parse2 parsers on strings through FParsec's run and checks their results. The helpers
 * unwrap a Success to its result or its end index, or require a Failure. The tests cover
 * whitespace and comment skipping, literals, identifiers, pipe6's order and error position, the
 * tracing operator's console output, and how LeftRecursiveExp values order, compare and hash.
 */
using System;
using System.IO;
using FParsec;
using Juniper.Parsing;
using Microsoft.FSharp.Core;
using Xunit;
using static Juniper.Ast;
using static Juniper.Tests.Build;
using LeftRecursiveExp = Juniper.Parsing.Parse2.LeftRecursiveExp;

namespace Juniper.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// run supplies the unit user state that every parser here is typed with.
        /// </summary>
        private static CharParsers.ParserResult<T, Unit> Run<T>(FSharpFunc<CharStream<Unit>, Reply<T>> parser, string text) => CharParsers.run(parser, text);

        /// <summary>
        /// IsType fails the test on a Failure; on a Success, Item1 is the parsed value.
        /// </summary>
        private static T Parsed<T>(FSharpFunc<CharStream<Unit>, Reply<T>> parser, string text) =>
            Assert.IsType<CharParsers.ParserResult<T, Unit>.Success>(Run(parser, text)).Item1;

        /// <summary>
        /// Item3 is the position after parsing, so Index counts the characters consumed.
        /// </summary>
        private static long StopsAt<T>(FSharpFunc<CharStream<Unit>, Reply<T>> parser, string text) =>
            Assert.IsType<CharParsers.ParserResult<T, Unit>.Success>(Run(parser, text)).Item3.Index;

        private static void Fails<T>(FSharpFunc<CharStream<Unit>, Reply<T>> parser, string text) =>
            Assert.IsType<CharParsers.ParserResult<T, Unit>.Failure>(Run(parser, text));

        [Fact]
        public void WsSkipsSpacesLineAndBlockCommentsAndStopsAtCode()
        {
            // Spaces, a tab, a line comment, a two-line block comment, an empty block comment and
            // the line comment right after it are all skipped. The comment after code is never
            // reached.
            var text = "  // line\n\t/* block\n * more */  /**/// end\ncode // after";
            Assert.Equal(text.IndexOf("code"), StopsAt(Parse2.ws, text));
            // With nothing to skip, ws still succeeds and stops at 0.
            Assert.Equal(0, StopsAt(Parse2.ws, "code"));
        }

        [Fact]
        public void WsStopsBeforeAnUnclosedBlockComment()
        {
            // ws succeeds after the two spaces and leaves the unclosed comment unconsumed rather
            // than failing.
            Assert.Equal(2, StopsAt(Parse2.ws, "  /* never closed"));
            Fails(Parse2.multiLineComment, "/* never closed");
            Assert.Equal(7, StopsAt(Parse2.multiLineComment, "/* a */b"));
        }

        [Fact]
        public void StringLiteralKeepsSpacesAndLineBreaks()
        {
            // The quotes are dropped, and the spaces and line break inside are kept; the text
            // after the closing quote is left over.
            Assert.Equal(" a b\nc ", Parsed(Parse2.stringLiteral, "\" a b\nc \" rest"));
            Assert.Equal("", Parsed(Parse2.stringLiteral, "\"\""));
            Fails(Parse2.stringLiteral, "\"never closed");
        }

        [Fact]
        public void IdentifierCharsTakesLettersDigitsAndUnderscoresButNoLeadingDigit()
        {
            // Digits are allowed after the first character; the parser stops at the space.
            Assert.Equal("_a1", Parsed(Parse2.identifierChars, "_a1 rest"));
            Assert.Equal("x", Parsed(Parse2.identifierChars, "x+1"));
            // A leading digit is rejected, and so is empty input.
            Fails(Parse2.identifierChars, "1a");
            Fails(Parse2.identifierChars, "");
        }

        [Fact]
        public void Pipe6HandsTheSixResultsInOrderAndFailsWhereOneFails()
        {
            // pipe6 wants a curried F# function. FromConverter supplies the first argument and
            // FuncConvert.FromFunc the other five, so the joined string shows the order they were
            // passed in.
            var join = FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, string>>>>>>.FromConverter(
                a => FuncConvert.FromFunc((char b, char c, char d, char e, char f) => string.Concat(a, b, c, d, e, f)));
            FSharpFunc<CharStream<Unit>, Reply<char>> Letter(char c) => CharParsers.pchar<Unit>(c);
            var six = Parse2.pipe6(Letter('a'), Letter('b'), Letter('c'), Letter('d'), Letter('e'), Letter('f'), join);

            // Only the six letters are consumed; g is left over.
            Assert.Equal("abcdef", Parsed(six, "abcdefg"));
            var failure = Assert.IsType<CharParsers.ParserResult<string, Unit>.Failure>(Run(six, "abcdXf"));
            // The error is reported at index 4, where X meets the fifth parser, which expects e.
            Assert.Equal(4, failure.Item2.Position.Index);
        }

        [Fact]
        public void TracePrintsEnteringAndLeavingAndReturnsTheReplyUnchanged()
        {
            var output = new StringWriter();
            // Console.Out is swapped for a writer to capture the trace. finally restores it, so a
            // failed assertion does not leave later tests writing into the writer.
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // <!> takes the parser, a label and the stream, and FromConverter turns the call
                // back into a parser.
                var traced = FSharpFunc<CharStream<Unit>, Reply<string>>.FromConverter(stream => Parse2.op_LessBangGreater(Parse2.stringLiteral, "literal", stream));
                Assert.Equal("ab", Parsed(traced, "\"ab\""));
                Fails(traced, "\"ab");
            }
            finally
            {
                Console.SetOut(console);
            }

            // Each of the two runs prints an entering and a leaving line.
            var lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, lines.Length);
            Assert.EndsWith(": Entering literal", lines[0]);
            Assert.EndsWith(": Leaving literal (Ok)", lines[1]);
            // After the four characters of "ab" with its quotes, the column is 5.
            Assert.Contains("Col: 5", lines[1]);
            Assert.EndsWith(": Entering literal", lines[2]);
            Assert.EndsWith(": Leaving literal (Error)", lines[3]);
        }

        [Fact]
        public void LeftRecursivePartsOrderByTagThenSpanThenPayloadAndHashAlikeWhenEqual()
        {
            LeftRecursiveExp Field(long start, string name) => LeftRecursiveExp.NewFieldAccessName(At(start, name));
            LeftRecursiveExp Index(long start, long value) => LeftRecursiveExp.NewArrayIndex(Int(start, value));

            // CallArgs orders before ArrayIndex by tag, even though its start is 9 against 0.
            Assert.True(LeftRecursiveExp.NewCallArgs(At(9, List(Int(9, 1)))).CompareTo(Index(0, 1)) < 0);
            Assert.True(Index(9, 1).CompareTo(Field(0, "a")) < 0);
            // The static form, called with null as its third argument, gives the same ordering as
            // the instance method.
            Assert.True(Parse2.LeftRecursiveExp_CompareTo(Field(0, "a"), Index(9, 1), null) > 0);
            // Within a case the span is compared first: start 0 before 1, although "z" sorts after
            // "a".
            Assert.True(Field(0, "z").CompareTo(Field(1, "a")) < 0);
            // With equal spans the name decides.
            Assert.True(Field(1, "a").CompareTo(Field(1, "b")) < 0);
            // The object overload also reaches the payload, and 2 orders above 1.
            Assert.True(Index(1, 2).CompareTo((object)Index(1, 1)) > 0);
            var cast = LeftRecursiveExp.NewUnsafeTypeCastType(At(1, TyExpr.NewTypeName(At(1, "int"))));
            // "int" orders before "uint" as text.
            Assert.True(cast.CompareTo(LeftRecursiveExp.NewUnsafeTypeCastType(At(1, TyExpr.NewTypeName(At(1, "uint"))))) < 0);

            Assert.Equal(Field(1, "a"), Field(1, "a"));
            Assert.Equal(Field(1, "a").GetHashCode(), Field(1, "a").GetHashCode());
            Assert.Equal(Index(1, 2).GetHashCode(), Index(1, 2).GetHashCode());
            Assert.NotEqual(Index(1, 2), Index(1, 3));
            // The payload is the same but the case differs, so they are unequal.
            Assert.NotEqual(LeftRecursiveExp.NewTypeConstraintType(At(1, TyExpr.NewTypeName(At(1, "int")))), cast);
        }
    }
}
