using System.Collections;

/// <summary>
/// Exposes one static Hashtable, null until other code assigns it.
/// </summary>
internal class SharedTable
{
	internal static Hashtable Items;
}
