using FParsec;
using Microsoft.FSharp.Core;

namespace Juniper.Parsing
{
    /// <summary>The character rules of identifiers, in the form many1Satisfy2 takes them.</summary>
    public static class Parse1
    {
        /// <summary>A letter or '_'.</summary>
        public static FSharpFunc<char, bool> isIdentifierFirstChar { get; } = FSharpFunc<char, bool>.FromConverter(c => CharParsers.isLetter(c) || c == '_');

        /// <summary>A letter, a digit or '_'.</summary>
        public static FSharpFunc<char, bool> isIdentifierChar { get; } = FSharpFunc<char, bool>.FromConverter(c => CharParsers.isLetter(c) || CharParsers.isDigit(c) || c == '_');
    }
}
