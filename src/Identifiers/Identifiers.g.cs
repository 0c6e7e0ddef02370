namespace Identifiers {
  static class IdSequence {
    internal static Microsoft.FSharp.Core.FSharpRef<int> NextId;
    internal static int LastId;
    static IdSequence() {
      Identifiers.IdSequence.NextId = new Microsoft.FSharp.Core.FSharpRef<int>(1);
    }
  }
}
