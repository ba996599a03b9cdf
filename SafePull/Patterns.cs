/*
 * TextPattern matches any non-empty single line.
 */
namespace SafePull
{
    public static class Patterns
    {
        public static string TextPattern = "^.+$";
    }
}
