internal static class ValueComparer
{
    /// <summary>
    /// True when both arrays have the same length and the same elements in order.
    /// </summary>
    public static bool EqualWith(int[] first, int[] second)
    {
        if (first == second)
        {
            return true;
        }
        if (first == null || second == null || first.Length != second.Length)
        {
            return false;
        }
        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i])
            {
                return false;
            }
        }
        return true;
    }
}
