// Stand-in for the program's hidden string table (negative ids). Its strings stay hidden and are
// not decoded here: every id gives an empty string, so formats and concatenations still run.
internal static class StringTable
{
    public static string Get(int id)
    {
        return string.Empty;
    }
}
