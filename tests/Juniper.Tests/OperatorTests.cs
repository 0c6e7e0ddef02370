/*
 * Checks the three operator unions. ToString gives the case name, and ordering, equality and
 * hashing all follow the case tag. Null and foreign arguments must give each comparison and
 * equality overload's expected answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Xunit;
using static Juniper.Ast;

namespace Juniper.Tests
{
    public class OperatorTests
    {
        [Fact]
        public void OperatorsPrintOrderEquateAndHashByTheirCase()
        {
            Assert.Equal(new[] { "Pipe", "Negate", "BitwiseRShiftAssign" },
                new object[] { BinaryOps.Pipe, UnaryOps.Negate, AssignOps.BitwiseRShiftAssign }.Select(op => op.ToString()));

            var sorted = new List<AssignOps> { AssignOps.BitwiseRShiftAssign, AssignOps.Assign, AssignOps.BitwiseXorAssign };
            sorted.Sort();
            // Sorting follows the tags: Assign first, then BitwiseXorAssign (8), then
            // BitwiseRShiftAssign (10).
            Assert.Equal(new[] { AssignOps.Assign, AssignOps.BitwiseXorAssign, AssignOps.BitwiseRShiftAssign }, sorted);
            // Pipe has tag 18 and BitshiftRight 17, so Pipe is greater.
            Assert.True(BinaryOps.Pipe.CompareTo(BinaryOps.BitshiftRight) > 0);
            // Add has tag 0, so it orders before every other binary operator.
            Assert.True(BinaryOps.Add.CompareTo(BinaryOps.BitshiftLeft) < 0);

            Assert.True(BinaryOps.Pipe.IsPipe && !BinaryOps.Pipe.IsBitshiftRight && BinaryOps.BitshiftRight.IsBitshiftRight);
            Assert.True(AssignOps.BitwiseLShiftAssign.IsBitwiseLShiftAssign && !AssignOps.BitwiseLShiftAssign.IsBitwiseRShiftAssign);
            Assert.Equal(new[] { 0, 17, 18 }, new[] { BinaryOps.Add, BinaryOps.BitshiftRight, BinaryOps.Pipe }.Select(op => op.Tag));
            Assert.Equal(new[] { 8, 9, 10 }, new[] { AssignOps.BitwiseXorAssign, AssignOps.BitwiseLShiftAssign, AssignOps.BitwiseRShiftAssign }.Select(op => op.Tag));

            Assert.Equal(AssignOps.BitwiseXorAssign, AssignOps.BitwiseXorAssign);
            Assert.NotEqual(AssignOps.BitwiseXorAssign, AssignOps.BitwiseOrAssign);
            Assert.NotEqual(BinaryOps.Pipe, BinaryOps.BitshiftRight);
            // A case hashes to its tag: 18 for Pipe and 10 for BitwiseRShiftAssign.
            Assert.Equal(18, BinaryOps.Pipe.GetHashCode());
            Assert.Equal(10, AssignOps.BitwiseRShiftAssign.GetHashCode());
            // The overload that takes a comparer gives the same tag-based hash; Deref's is 3.
            Assert.Equal(3, UnaryOps.Deref.GetHashCode(LanguagePrimitives.GenericEqualityComparer));
        }

        // The comments in Ast.Operators.cs: a cast throws on a foreign type, 'as' turns it into
        // null; a null sorts first and is unequal.
        [Fact]
        public void NullAndForeignArgumentsFollowEachOverloadsRule()
        {
            CheckNullAndForeign(BinaryOps.Pipe);
            CheckNullAndForeign(UnaryOps.Deref);
            CheckNullAndForeign(AssignOps.BitwiseRShiftAssign);
            // The Equals that takes a comparer also answers false for null.
            Assert.False(BinaryOps.Pipe.Equals(null, LanguagePrimitives.GenericEqualityComparer));
            Assert.False(UnaryOps.Deref.Equals(null, LanguagePrimitives.GenericEqualityComparer));
            Assert.False(AssignOps.BitwiseRShiftAssign.Equals(null, LanguagePrimitives.GenericEqualityComparer));
        }

        /// <summary>
        /// Reaches each overload through the interfaces the constraint requires, so the same checks
        /// run on all three operator types.
        /// </summary>
        private static void CheckNullAndForeign<T>(T op) where T : class, IComparable<T>, IComparable, IStructuralComparable, IEquatable<T>, IStructuralEquatable
        {
            var foreign = "Pipe";
            // The typed and untyped CompareTo both return 1 for null.
            Assert.Equal(1, op.CompareTo((T)null));
            Assert.Equal(1, ((IComparable)op).CompareTo(null));
            // Given a string, the untyped overload throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => ((IComparable)op).CompareTo(foreign));
            Assert.Equal(1, op.CompareTo(null, LanguagePrimitives.GenericComparer));
            // With a comparer the answer for a foreign object is 1, the same as for null, and
            // nothing is thrown.
            Assert.Equal(1, op.CompareTo(foreign, LanguagePrimitives.GenericComparer));

            Assert.False(op.Equals((T)null));
            Assert.False(op.Equals((object)null));
            // Every Equals overload answers false for a foreign object.
            Assert.False(op.Equals(foreign));
            Assert.False(((IStructuralEquatable)op).Equals(foreign, LanguagePrimitives.GenericEqualityComparer));
        }
    }
}
