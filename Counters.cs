/*
 * Exposes one shared, static map from string keys to integer counts.
 */
using System.Collections.Generic;
internal class Counters
{
	/// <summary>
	/// Stays null until code assigns a dictionary to it.
	/// </summary>
	internal static Dictionary<string, int> Counts;
}
