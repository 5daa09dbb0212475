/*
 * Keeps the player's progress in one GameData and changes it: MoneyChange adds to the gold or cash
 * balance, and BuyCar frees a car and makes it current. Awake sets the static instance, so the
 * latest GameProgress wins.
 */
using UnityEngine;

public class GameProgress : MonoBehaviour
{
    public static GameProgress instance;
    public GameData AllData = new GameData();

    void Awake()
    {
        instance = this;
    }

    public void MoneyChange(int amount, CurrencyInGame currency, CurrencySource source, string label)
    {
        if (currency == CurrencyInGame.Gold)
            AllData.gold += amount;
        else
            AllData.cash += amount;
        Debug.Log("+++ MoneyChange: " + amount + " " + currency + " from " + source + " " + label);
    }

    public void BuyCar(int carIndex)
    {
        // carIndex must lie in 0 to 20 (CarCount is 21), or the array index throws.
        AllData.cars[carIndex].IDAndStatusJson.status = LockStatus.Free;
        AllData.currentCar = carIndex;
        Debug.Log("+++ Car " + carIndex + " bought");
    }
}
