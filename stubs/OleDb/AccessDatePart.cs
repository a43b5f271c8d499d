// Funkce DatePart z SQL Accessu (Jet) pro SQLite, náhrada části poskytovatele Jet (viz OleDbConnection.cs).
// Jen intervaly, které program používá: "w" den v týdnu, "m" měsíc, "h" hodina.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// DatePart(interval, datum [, prvniDenTydne [, prvniTydenRoku]]). U "w" je výchozí první den neděle (1);
    /// 0 znamená nastavení systému, v češtině pondělí, takže pondělí = 1 a neděle = 7. Datum Null dává Null.
    /// </summary>
    [SqliteFunction(Name = "DatePart", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class AccessDatePart : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull) return null;
            DateTime datum = args[1] is DateTime ? (DateTime)args[1] : DateTime.Parse(args[1].ToString(), CultureInfo.InvariantCulture);
            switch (args[0].ToString().ToLowerInvariant())
            {
                case "m":
                    return datum.Month;
                case "h":
                    return datum.Hour;
                case "w":
                    int prvniDen = args.Length > 2 ? Convert.ToInt32(args[2]) : 1;
                    if (prvniDen == 0) prvniDen = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 1;
                    return ((int)datum.DayOfWeek + 1 - prvniDen + 7) % 7 + 1;
            }
            throw new ArgumentException("Neplatný argument funkce DatePart: " + args[0]);
        }
    }
}
