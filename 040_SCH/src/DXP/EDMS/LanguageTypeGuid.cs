/*
 * Holds fixed GUID strings, one per language name, as public constants; any code comparing against
 * them must match this exact uppercase, hyphenated, brace-free text.
 */
namespace DXP.EDMS;

public static class LanguageTypeGuid
{
    public const string English = "C9EEF98A-E317-11DF-B822-12313F0024A2";
    public const string Spanish = "CA08A83A-E317-11DF-B822-12313F0024A2";
    public const string Chinese = "CA21C66C-E317-11DF-B822-12313F0024A2";
    public const string Japanese = "CA3AEFC0-E317-11DF-B822-12313F0024A2";
    public const string German = "CA545474-E317-11DF-B822-12313F0024A2";
    public const string French = "CA6D74FE-E317-11DF-B822-12313F0024A2";
}
