namespace Juniper
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Core;
    using static Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

    // The bases below give the AST's records and unions the structural order, equality and hash of
    // compiled F#: values go through F#'s generic comparison, equality and hash with the caller's
    // comparer, so nested tuples, lists, unions and records compare by their contents.
    internal static class Structural
    {
        /// <summary>One hash fold step, as MixCaseHash in AST.cs: acc is the tag or the hash so far.</summary>
        internal static int Mix(int acc, int hash) => -1640531527 + (hash + ((acc << 6) + (acc >> 2)));
    }

    /// <summary>
    /// Base of the AST's records: order, equality and hash over the fields in their declared order,
    /// the first field that differs deciding the order.
    /// </summary>
    [Serializable]
    public abstract class Record<T> : IStructuralEquatable, IStructuralComparable, IComparable where T : Record<T>
    {
        internal abstract object[] FieldValues { get; }

        public int CompareTo(object obj) => CompareTo(obj, LanguagePrimitives.GenericComparer);

        public int CompareTo(object obj, IComparer comp)
        {
            // A cast, as compiled F# does: another type throws InvalidCastException, null sorts first.
            var other = (T)obj;
            if (other == null)
            {
                return 1;
            }
            object[] fields = FieldValues, otherFields = other.FieldValues;
            for (int i = 0; i < fields.Length; i++)
            {
                int c = GenericComparisonWithComparerIntrinsic(comp, fields[i], otherFields[i]);
                if (c != 0)
                {
                    return c;
                }
            }
            return 0;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is not T other)
            {
                return false;
            }
            object[] fields = FieldValues, otherFields = other.FieldValues;
            for (int i = 0; i < fields.Length; i++)
            {
                if (!GenericEqualityWithComparerIntrinsic(comp, fields[i], otherFields[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

        public int GetHashCode(IEqualityComparer comp)
        {
            // Folds the last field first, as compiled F# records do.
            int hash = 0;
            object[] fields = FieldValues;
            for (int i = fields.Length - 1; i >= 0; i--)
            {
                hash = Structural.Mix(hash, GenericHashWithComparerIntrinsic(comp, fields[i]));
            }
            return hash;
        }

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Base of the unions whose cases carry a payload: the case's tag and payload, and the order,
    /// equality and hash that go by the tag first, then by the payload.
    /// </summary>
    [Serializable]
    public abstract class Tagged
    {
        internal readonly int _tag;

        private protected Tagged(int _tag) => this._tag = _tag;

        public int Tag => _tag;

        internal abstract object Payload { get; }

        internal int CompareCases(Tagged other, IComparer comp) =>
            _tag != other._tag ? _tag - other._tag : GenericComparisonWithComparerIntrinsic(comp, Payload, other.Payload);

        internal bool EqualCases(Tagged other, IEqualityComparer comp) =>
            _tag == other._tag && GenericEqualityWithComparerIntrinsic(comp, Payload, other.Payload);

        internal int HashCase(IEqualityComparer comp) => Structural.Mix(_tag, GenericHashWithComparerIntrinsic(comp, Payload));
    }

    /// <summary>
    /// Base of the unions that have no members of their own yet: order by tag, then payload;
    /// equality by tag and payload; hash of the tag mixed with the payload's.
    /// </summary>
    [Serializable]
    public abstract class Union<T> : Tagged, IEquatable<T>, IStructuralEquatable, IComparable<T>, IComparable, IStructuralComparable where T : Union<T>
    {
        private protected Union(int tag) : base(tag) { }

        /// <summary>Orders two values of one case.</summary>
        internal virtual int CompareSameCase(T other) => CompareSameCase(other, LanguagePrimitives.GenericComparer);

        internal virtual int CompareSameCase(T other, IComparer comp) => CompareCases(other, comp);

        public int CompareTo(T obj) => obj == null ? 1 : _tag != obj._tag ? _tag - obj._tag : CompareSameCase(obj);

        public int CompareTo(object obj) => CompareTo((T)obj);

        public int CompareTo(object obj, IComparer comp)
        {
            var other = (T)obj;
            return other == null ? 1 : _tag != other._tag ? _tag - other._tag : CompareSameCase(other, comp);
        }

        public bool Equals(T obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

        public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(object obj, IEqualityComparer comp) => obj is T other && EqualCases(other, comp);

        public virtual int GetHashCode(IEqualityComparer comp) => HashCase(comp);

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>A union of one case, which holds its payload itself, as compiled F# does.</summary>
    [Serializable]
    public abstract class Union<T, TItem> : Union<T> where T : Union<T, TItem>
    {
        internal readonly TItem item;

        private protected Union(TItem item) : base(0) => this.item = item;

        public TItem Item => item;

        internal override object Payload => item;
    }
}
