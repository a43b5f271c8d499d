/// <summary>
/// Holds four static, writable boolean flags; only the last starts true.
/// </summary>
public class Globals
{
    public static bool ZakazatPlatbyKartou = false;
    public static bool TerminalGPE = false;
    public static bool VypnoutEET = false;
    public static bool verzeDPH2024 = true;
}
