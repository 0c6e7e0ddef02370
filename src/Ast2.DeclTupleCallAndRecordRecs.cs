/*
 * Provides structural equality, ordering and hashing for six AST record types: ArrayAccessRec,
 * InternalDeclareVarExpRec, InternalTupleAccessRec, CallRec, RecordExprRec and RecordMutationRec.
 * Most fields these methods read are pairs whose first item is itself a two-part tuple and whose
 * second item is the payload. Each method unpacks both records the same way and checks the two
 * tuple parts before the payload. Orderings are lexicographic: a stage runs only when every
 * earlier stage returned zero, and the first non-zero result is returned. Equality stops at the
 * first mismatch, and hashes fold fields into a running value with shifts, XOR and a fixed seed.
 */
using System;
using Microsoft.FSharp.Core;

[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static partial class Ast2
{
  
  /// <summary>
  /// aup tests two ArrayAccessRec values for equality under comp, checking axz first and aya
  /// second. It returns false at the first difference, so aya is never read when axz already
  /// differs. Within each field, both tuple parts use F# generic equality with comp, and the
  /// payload uses its own Equals with the same comp.
  /// </summary>
  internal static bool aup(Ast2.ArrayAccessRec @this, Ast2.ArrayAccessRec that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
  {
    var objTemp = @this.axz;
    var patternInput = objTemp.Item1;
    var expr = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = that.axz;
    var patternInput2 = objTemp0.Item1;
    var expr0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    // The && chain evaluates left to right, so expr.Equals runs only after both tuple parts of axz
    // have matched.
    if ((LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput0, patternInput3) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput1, patternInput4)) && expr.Equals(expr0, comp))
    {
      var objTemp1 = @this.aya;
      var patternInput5 = objTemp1.Item1;
      var expr1 = objTemp1.Item2;
      var patternInput6 = patternInput5.Item1;
      var patternInput7 = patternInput5.Item2;
      var objTemp2 = that.aya;
      var patternInput8 = objTemp2.Item1;
      var expr2 = objTemp2.Item2;
      var patternInput9 = patternInput8.Item1;
      var patternInput10 = patternInput8.Item2;
      // This is the last check, so its result is the overall answer: true only when both tuple
      // parts and the payload of aya also match.
      return (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput6, patternInput9) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput7, patternInput10)) && expr1.Equals(expr2, comp);
    }
    else
    {
      return false;
    }
  }

  /// <summary>
  /// auq orders two InternalDeclareVarExpRec values using LanguagePrimitives.GenericComparer. A
  /// positive n from the caller is returned unchanged. An n of zero or below lets the comparison go
  /// on to ayc and then ayd. ayb takes no part here. Example: n = 3 returns 3 without reading
  /// either record, while n = 0 with equal ayc and equal tuple parts returns the result of
  /// expr.CompareTo.
  /// </summary>
  internal static int auq(Ast2.InternalDeclareVarExpRec @this, Ast2.InternalDeclareVarExpRec obj, int n, Microsoft.FSharp.Core.Unit unitVar)
  {
    if (n > 0)
    {
      return n;
    }
    else
    {
      // ayc is compared by F# generic comparison. A non-zero result of either sign decides the
      // order and is returned with its own magnitude, not clamped to -1 or 1.
      var n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, @this.ayc, obj.ayc);
      if (n0 < 0)
      {
        return n0;
      }
      else
      {
        if (n0 > 0)
        {
          return n0;
        }
        else
        {
          // On an ayc tie, ayd is ordered by its first tuple part, then its second, then the
          // payload's CompareTo, each step using the same comparer.
          var comp = LanguagePrimitives.GenericComparer;
          var objTemp = @this.ayd;
          var patternInput = objTemp.Item1;
          var expr = objTemp.Item2;
          var patternInput0 = patternInput.Item1;
          var patternInput1 = patternInput.Item2;
          var objTemp0 = obj.ayd;
          var patternInput2 = objTemp0.Item1;
          var expr0 = objTemp0.Item2;
          var patternInput3 = patternInput2.Item1;
          var patternInput4 = patternInput2.Item2;
          var n1 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
          int n2;
          // The second tuple part is consulted only when the first ties. Otherwise n1 carries
          // through as the answer.
          if (n1 == 0)
          {
            n2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
          }
          else
          {
            n2 = n1;
          }
          if (n2 == 0)
          {
            return expr.CompareTo(expr0, comp);
          }
          else
          {
            return n2;
          }
        }
      }
    }
  }

  /// <summary>
  /// aur performs the same ordering as auq but passes the caller's comp to every stage, including
  /// the nested expr.CompareTo, so a custom comparer reaches into sub-expressions too. It should be
  /// kept in step with auq so that both paths order values the same way.
  /// </summary>
  internal static int aur(System.Collections.IComparer comp, Ast2.InternalDeclareVarExpRec @this, Ast2.InternalDeclareVarExpRec objTemp, int n, Microsoft.FSharp.Core.Unit unitVar)
  {
    if (n > 0)
    {
      return n;
    }
    else
    {
      var n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, @this.ayc, objTemp.ayc);
      if (n0 < 0)
      {
        return n0;
      }
      else
      {
        if (n0 > 0)
        {
          return n0;
        }
        else
        {
          var objTemp0 = @this.ayd;
          var patternInput = objTemp0.Item1;
          var expr = objTemp0.Item2;
          var patternInput0 = patternInput.Item1;
          var patternInput1 = patternInput.Item2;
          var objTemp1 = objTemp.ayd;
          var patternInput2 = objTemp1.Item1;
          var expr0 = objTemp1.Item2;
          var patternInput3 = patternInput2.Item1;
          var patternInput4 = patternInput2.Item2;
          var n1 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
          int n2;
          if (n1 == 0)
          {
            n2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
          }
          else
          {
            n2 = n1;
          }
          if (n2 == 0)
          {
            return expr.CompareTo(expr0, comp);
          }
          else
          {
            return n2;
          }
        }
      }
    }
  }

  /// <summary>
  /// aus hashes an InternalDeclareVarExpRec under comp, folding ayd first, then ayc, then ayb. Each
  /// fold step computes seed + (fieldHash + (acc &lt;&lt; 6) + (acc &gt;&gt; 2)), starting from acc
  /// = 0. Within a pair field, the two tuple parts and the payload are chained as h * 33 ^ next.
  /// These are the same three fields that aut compares, so values that aut finds equal get equal
  /// hashes here.
  /// </summary>
  internal static int aus(System.Collections.IEqualityComparer comp, Ast2.InternalDeclareVarExpRec @this, Microsoft.FSharp.Core.Unit unitVar)
  {
    var num = 0;
    var num0 = -1640531527;
    var objTemp = @this.ayd;
    var patternInput = objTemp.Item1;
    var expr = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var n = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput0);
    // (n << 5) + n is n * 33. Example: tuple-part hashes 1 and 2 give 33 ^ 2 = 35.
    var num1 = (n << 5) + n ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput1);
    var num2 = (num1 << 5) + num1 ^ expr.GetHashCode(comp);
    // Because num is 0, the mixing term is zero and num3 reduces to seed + num2.
    var num3 = num0 + (num2 + ((num << 6) + (num >> 2)));
    var num4 = -1640531527;
    // ayc's hash is added to the seed together with (num3 << 6) + (num3 >> 2). On int, >> is an
    // arithmetic shift, so a negative num3 keeps its sign bits.
    var num5 = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.ayc) + ((num3 << 6) + (num3 >> 2)));
    var objTemp0 = @this.ayb;
    var patternInput2 = objTemp0.Item1;
    var str = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n0 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput3);
    var num6 = (n0 << 5) + n0 ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput4);
    // The tuple parts of ayb are chained as above, but no XOR is applied here; the string's hash
    // is XORed in on the next step instead.
    var num7 = (num6 << 5) + num6;
    var str0 = str;
    // A null string contributes 0 rather than throwing. A non-null string uses string.GetHashCode
    // and ignores comp, which matches the plain string.Equals used in aut.
    var num8 = num4 + ((num7 ^ (str0 != null ? str0.GetHashCode() : 0)) + ((num5 << 6) + (num5 >> 2)));
    return num8;
  }

  /// <summary>
  /// aut tests two InternalDeclareVarExpRec values for equality in three stages: ayb, then ayc,
  /// then ayd. For ayb, both tuple parts are compared with comp and then the strings with
  /// string.Equals, which is ordinal and treats two nulls as equal. Each later stage runs only when
  /// the earlier ones matched.
  /// </summary>
  internal static bool aut(Ast2.InternalDeclareVarExpRec @this, Ast2.InternalDeclareVarExpRec that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
  {
    var objTemp = @this.ayb;
    var patternInput = objTemp.Item1;
    var str = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = that.ayb;
    var patternInput2 = objTemp0.Item1;
    var str0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    if ((LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput0, patternInput3) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput1, patternInput4)) && string.Equals(str, str0))
    {
      // ayc uses F# generic equality with comp, and ayd is unpacked only when ayc matches.
      if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, @this.ayc, that.ayc))
      {
        var objTemp1 = @this.ayd;
        var patternInput5 = objTemp1.Item1;
        var expr = objTemp1.Item2;
        var patternInput6 = patternInput5.Item1;
        var patternInput7 = patternInput5.Item2;
        var objTemp2 = that.ayd;
        var patternInput8 = objTemp2.Item1;
        var expr0 = objTemp2.Item2;
        var patternInput9 = patternInput8.Item1;
        var patternInput10 = patternInput8.Item2;
        // As in aup, the payload's Equals is reached only after both tuple parts of ayd have
        // matched.
        return (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput6, patternInput9) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput7, patternInput10)) && expr.Equals(expr0, comp);
      }
      else
      {
        return false;
      }
    }
    else
    {
      return false;
    }
  }

  /// <summary>
  /// auu orders two InternalTupleAccessRec values using GenericComparer. It compares ayg
  /// lexicographically (first tuple part, second tuple part, then the expression's CompareTo) and
  /// falls back to ayh only on a complete tie.
  /// </summary>
  internal static int auu(Ast2.InternalTupleAccessRec @this, Ast2.InternalTupleAccessRec obj, Microsoft.FSharp.Core.Unit unitVar)
  {
    var comp = LanguagePrimitives.GenericComparer;
    var objTemp = @this.ayg;
    var patternInput = objTemp.Item1;
    var expr = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = obj.ayg;
    var patternInput2 = objTemp0.Item1;
    var expr0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
    int n0;
    if (n == 0)
    {
      n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
    }
    else
    {
      n0 = n;
    }
    int n1;
    if (n0 == 0)
    {
      n1 = expr.CompareTo(expr0, comp);
    }
    else
    {
      n1 = n0;
    }
    // A non-zero result from ayg is returned with its own magnitude. Only a full tie across all
    // three parts of ayg reaches ayh.
    var n2 = n1;
    if (n2 < 0)
    {
      return n2;
    }
    else
    {
      if (n2 > 0)
      {
        return n2;
      }
      else
      {
        // ayh is compared with < and >, and the result is normalised to -1, 0 or 1. Example: ayh
        // values 2 and 5 give -1.
        var x = @this.ayh;
        var y = obj.ayh;
        if (x < y)
        {
          return -1;
        }
        else if (x > y)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }
  }

  /// <summary>
  /// auv mirrors auu but uses the caller's comp for ayg. ayh is still compared directly with &lt;
  /// and &gt;, so comp has no effect on that last step.
  /// </summary>
  internal static int auv(System.Collections.IComparer comp, Ast2.InternalTupleAccessRec @this, Ast2.InternalTupleAccessRec objTemp, Microsoft.FSharp.Core.Unit unitVar)
  {
    var objTemp0 = @this.ayg;
    var patternInput = objTemp0.Item1;
    var expr = objTemp0.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp1 = objTemp.ayg;
    var patternInput2 = objTemp1.Item1;
    var expr0 = objTemp1.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
    int n0;
    if (n == 0)
    {
      n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
    }
    else
    {
      n0 = n;
    }
    int n1;
    if (n0 == 0)
    {
      n1 = expr.CompareTo(expr0, comp);
    }
    else
    {
      n1 = n0;
    }
    var n2 = n1;
    if (n2 < 0)
    {
      return n2;
    }
    else
    {
      if (n2 > 0)
      {
        return n2;
      }
      else
      {
        var x = @this.ayh;
        var y = objTemp.ayh;
        if (x < y)
        {
          return -1;
        }
        else if (x > y)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }
  }

  /// <summary>
  /// auw orders two CallRec values using GenericComparer. It compares ayi first (both tuple parts,
  /// then the expression's CompareTo) and then ayj (both tuple parts, then the expression
  /// collection's CompareTo).
  /// </summary>
  internal static int auw(Ast2.CallRec @this, Ast2.CallRec obj, Microsoft.FSharp.Core.Unit unitVar)
  {
    var comp = LanguagePrimitives.GenericComparer;
    var objTemp = @this.ayi;
    var patternInput = objTemp.Item1;
    var expr = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = obj.ayi;
    var patternInput2 = objTemp0.Item1;
    var expr0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
    int n0;
    if (n == 0)
    {
      n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
    }
    else
    {
      n0 = n;
    }
    int n1;
    if (n0 == 0)
    {
      n1 = expr.CompareTo(expr0, comp);
    }
    else
    {
      n1 = n0;
    }
    // n2 holds the complete ayi result. Any non-zero value ends the comparison here.
    var n2 = n1;
    if (n2 < 0)
    {
      return n2;
    }
    else
    {
      if (n2 > 0)
      {
        return n2;
      }
      else
      {
        // GenericComparer is fetched again for the ayj stage. It is the same comparer used for
        // ayi, so the ordering stays uniform across both fields.
        var comp0 = LanguagePrimitives.GenericComparer;
        var objTemp1 = @this.ayj;
        var patternInput5 = objTemp1.Item1;
        var exprs = objTemp1.Item2;
        var patternInput6 = patternInput5.Item1;
        var patternInput7 = patternInput5.Item2;
        var objTemp2 = obj.ayj;
        var patternInput8 = objTemp2.Item1;
        var exprs0 = objTemp2.Item2;
        var patternInput9 = patternInput8.Item1;
        var patternInput10 = patternInput8.Item2;
        var n3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp0, patternInput6, patternInput9);
        int n4;
        if (n3 == 0)
        {
          n4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp0, patternInput7, patternInput10);
        }
        else
        {
          n4 = n3;
        }
        if (n4 == 0)
        {
          // On a complete tie of the tuple parts, the final answer is exprs' own CompareTo result,
          // returned without being clamped.
          return exprs.CompareTo(exprs0, comp0);
        }
        else
        {
          return n4;
        }
      }
    }
  }

  /// <summary>
  /// aux is auw with the caller's comp threaded through both ayi and ayj, including the CompareTo
  /// calls on expr and exprs.
  /// </summary>
  internal static int aux(System.Collections.IComparer comp, Ast2.CallRec @this, Ast2.CallRec objTemp, Microsoft.FSharp.Core.Unit unitVar)
  {
    var objTemp0 = @this.ayi;
    var patternInput = objTemp0.Item1;
    var expr = objTemp0.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp1 = objTemp.ayi;
    var patternInput2 = objTemp1.Item1;
    var expr0 = objTemp1.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
    int n0;
    if (n == 0)
    {
      n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
    }
    else
    {
      n0 = n;
    }
    int n1;
    if (n0 == 0)
    {
      n1 = expr.CompareTo(expr0, comp);
    }
    else
    {
      n1 = n0;
    }
    var n2 = n1;
    if (n2 < 0)
    {
      return n2;
    }
    else
    {
      if (n2 > 0)
      {
        return n2;
      }
      else
      {
        var objTemp2 = @this.ayj;
        var patternInput5 = objTemp2.Item1;
        var exprs = objTemp2.Item2;
        var patternInput6 = patternInput5.Item1;
        var patternInput7 = patternInput5.Item2;
        var objTemp3 = objTemp.ayj;
        var patternInput8 = objTemp3.Item1;
        var exprs0 = objTemp3.Item2;
        var patternInput9 = patternInput8.Item1;
        var patternInput10 = patternInput8.Item2;
        var n3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput6, patternInput9);
        int n4;
        if (n3 == 0)
        {
          n4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput7, patternInput10);
        }
        else
        {
          n4 = n3;
        }
        if (n4 == 0)
        {
          return exprs.CompareTo(exprs0, comp);
        }
        else
        {
          return n4;
        }
      }
    }
  }

  /// <summary>
  /// auy hashes a CallRec by folding ayj first and ayi second. This is the reverse of the order auw
  /// and auz use for comparison. The order does not affect equality, but changing it changes every
  /// hash value produced.
  /// </summary>
  internal static int auy(System.Collections.IEqualityComparer comp, Ast2.CallRec @this, Microsoft.FSharp.Core.Unit unitVar)
  {
    var num = 0;
    var num0 = -1640531527;
    var objTemp = @this.ayj;
    var patternInput = objTemp.Item1;
    var exprs = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var n = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput0);
    var num1 = (n << 5) + n ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput1);
    // exprs is hashed through its own GetHashCode with comp, so the elements of the collection
    // feed into the result.
    var num2 = (num1 << 5) + num1 ^ exprs.GetHashCode(comp);
    var num3 = num0 + (num2 + ((num << 6) + (num >> 2)));
    var num4 = -1640531527;
    var objTemp0 = @this.ayi;
    var patternInput2 = objTemp0.Item1;
    var expr = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n0 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput3);
    var num5 = (n0 << 5) + n0 ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput4);
    var num6 = (num5 << 5) + num5 ^ expr.GetHashCode(comp);
    // The final value is seed + (ayi chain + (num3 << 6) + (num3 >> 2)), so the ayj hash reaches
    // the result only through this mixing term.
    var num7 = num4 + (num6 + ((num3 << 6) + (num3 >> 2)));
    return num7;
  }

  /// <summary>
  /// auz tests two CallRec values for equality: ayi (tuple parts, then expr.Equals) and then ayj
  /// (tuple parts, then exprs.Equals), with comp passed to every check.
  /// </summary>
  internal static bool auz(Ast2.CallRec @this, Ast2.CallRec that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
  {
    var objTemp = @this.ayi;
    var patternInput = objTemp.Item1;
    var expr = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = that.ayi;
    var patternInput2 = objTemp0.Item1;
    var expr0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    if ((LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput0, patternInput3) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput1, patternInput4)) && expr.Equals(expr0, comp))
    {
      var objTemp1 = @this.ayj;
      var patternInput5 = objTemp1.Item1;
      var exprs = objTemp1.Item2;
      var patternInput6 = patternInput5.Item1;
      var patternInput7 = patternInput5.Item2;
      var objTemp2 = that.ayj;
      var patternInput8 = objTemp2.Item1;
      var exprs0 = objTemp2.Item2;
      var patternInput9 = patternInput8.Item1;
      var patternInput10 = patternInput8.Item2;
      // ayj is examined only when every part of ayi matched, and the three checks short-circuit
      // left to right.
      return (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput6, patternInput9) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, patternInput7, patternInput10)) && exprs.Equals(exprs0, comp);
    }
    else
    {
      return false;
    }
  }

  /// <summary>
  /// avc hashes a RecordExprRec with the same fold as aus: first ayo, then ayn, then aym. The
  /// payloads are hashed by their own GetHashCode with comp, on tuples for ayo and on fSharpChoice
  /// for aym.
  /// </summary>
  internal static int avc(System.Collections.IEqualityComparer comp, Ast2.RecordExprRec @this, Microsoft.FSharp.Core.Unit unitVar)
  {
    var num = 0;
    var num0 = -1640531527;
    var objTemp = @this.ayo;
    var patternInput = objTemp.Item1;
    var tuples = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var n = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput0);
    var num1 = (n << 5) + n ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput1);
    var num2 = (num1 << 5) + num1 ^ tuples.GetHashCode(comp);
    var num3 = num0 + (num2 + ((num << 6) + (num >> 2)));
    var num4 = -1640531527;
    // ayn is not a pair; its generic hash is added directly and mixed with the ayo accumulator.
    var num5 = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.ayn) + ((num3 << 6) + (num3 >> 2)));
    var objTemp0 = @this.aym;
    var patternInput2 = objTemp0.Item1;
    var fSharpChoice = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n0 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput3);
    var num6 = (n0 << 5) + n0 ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, patternInput4);
    // The payload of aym is XORed in after the tuple-part chain, the same way ayo's payload was
    // handled.
    var num7 = (num6 << 5) + num6 ^ fSharpChoice.GetHashCode(comp);
    var num8 = num4 + (num7 + ((num5 << 6) + (num5 >> 2)));
    return num8;
  }

  /// <summary>
  /// ave orders two RecordMutationRec values using GenericComparer: ayx first (both tuple parts,
  /// then leftAssign's CompareTo) and then ayy (both tuple parts, then the string).
  /// </summary>
  internal static int ave(Ast2.RecordMutationRec @this, Ast2.RecordMutationRec obj, Microsoft.FSharp.Core.Unit unitVar)
  {
    var comp = LanguagePrimitives.GenericComparer;
    var objTemp = @this.ayx;
    var patternInput = objTemp.Item1;
    var leftAssign = objTemp.Item2;
    var patternInput0 = patternInput.Item1;
    var patternInput1 = patternInput.Item2;
    var objTemp0 = obj.ayx;
    var patternInput2 = objTemp0.Item1;
    var leftAssign0 = objTemp0.Item2;
    var patternInput3 = patternInput2.Item1;
    var patternInput4 = patternInput2.Item2;
    var n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput0, patternInput3);
    int n0;
    if (n == 0)
    {
      n0 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, patternInput1, patternInput4);
    }
    else
    {
      n0 = n;
    }
    int n1;
    if (n0 == 0)
    {
      // When the tuple parts of ayx tie, leftAssign's own CompareTo with the same comparer decides
      // the order.
      n1 = leftAssign.CompareTo(leftAssign0, comp);
    }
    else
    {
      n1 = n0;
    }
    var n2 = n1;
    if (n2 < 0)
    {
      return n2;
    }
    else
    {
      if (n2 > 0)
      {
        return n2;
      }
      else
      {
        // This stage runs only when ayx ties completely.
        var comp0 = LanguagePrimitives.GenericComparer;
        var objTemp1 = @this.ayy;
        var patternInput5 = objTemp1.Item1;
        var str = objTemp1.Item2;
        var patternInput6 = patternInput5.Item1;
        var patternInput7 = patternInput5.Item2;
        var objTemp2 = obj.ayy;
        var patternInput8 = objTemp2.Item1;
        var str0 = objTemp2.Item2;
        var patternInput9 = patternInput8.Item1;
        var patternInput10 = patternInput8.Item2;
        var n3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp0, patternInput6, patternInput9);
        int n4;
        if (n3 == 0)
        {
          n4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp0, patternInput7, patternInput10);
        }
        else
        {
          n4 = n3;
        }
        if (n4 == 0)
        {
          // The last tie is broken by string.CompareOrdinal, which compares UTF-16 code units
          // rather than using culture rules. null sorts before any non-null string. The result is
          // not normalised, so callers should test only its sign.
          return string.CompareOrdinal(str, str0);
        }
        else
        {
          return n4;
        }
      }
    }
  }
}
