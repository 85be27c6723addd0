/// <summary>
/// Holds five static Hashtable fields shared across the assembly; each stays null until other code
/// assigns it.
/// </summary>
internal class LookupTables {
    internal static System.Collections.Hashtable Items;
    internal static System.Collections.Hashtable Values;
    internal static System.Collections.Hashtable Mappings;
    internal static System.Collections.Hashtable Records;
    internal static System.Collections.Hashtable Registrations;
}
