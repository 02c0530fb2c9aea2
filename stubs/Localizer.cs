// Stand-in for the program's hidden string store: returns each id as text and recovers no string.
namespace App.Player{
public static class Localizer{
public static string avw(int d) => d.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
}
