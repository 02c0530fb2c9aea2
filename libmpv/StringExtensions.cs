/*
 * Keeps the text after the last slash or backslash and underscores reserved characters.
 */
namespace libmpv.Extensions{
public static class StringExtensions{
public static string SafeFileName(this string d){
var n = d.Substring(d.LastIndexOfAny(new[]{'\\', '/'}) + 1);
foreach(var c in "\\/:*?\"<>|")n = n.Replace(c, '_');
return n;
}
}
}
