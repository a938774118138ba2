/*
 * Two static tables, shared program-wide, map names to integers.
 */
using System.Collections.Generic;

internal class LookupTables
{
    /// <summary>
    /// Starts null, since neither field has an initializer.
    /// </summary>
    internal static Dictionary<string, int> NameCodes;
    internal static Dictionary<string, int> NameTotals;
}
