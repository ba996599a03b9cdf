// Stand-in for the maker's Debugger library (not available here): debug output.
namespace Debugger
{
    public static class DBG
    {
        public static void PrintLine(string line)
        {
            System.Diagnostics.Debug.WriteLine(line);
        }
    }
}
