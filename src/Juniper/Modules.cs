namespace Juniper
{
    // AST.cs opens these with 'using static' and calls nothing in them.
    public static class InferenceSigTyModule { }

    public static class MacroParamModule { }

    public static class AbstractDefModule { }

    public static class PatternModule { }
}
