/// <summary>
/// Picks the balance MoneyChange adds to: Gold goes to gold, any other value to cash.
/// </summary>
public enum CurrencyInGame
{
    Gold,
    Cash
}
