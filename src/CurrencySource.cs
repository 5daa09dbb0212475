/// <summary>
/// Tags where a MoneyChange came from; the value only goes into the log line.
/// </summary>
public enum CurrencySource
{
    WatchVedio
}
