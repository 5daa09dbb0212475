/// <summary>
/// The player's progress: balances, the cars (all locked in a new game) and the current car.
/// </summary>
public class GameData
{
    public const int CarCount = 21;
    public int gold;
    public int cash;
    public int currentCar;
    public CarData[] cars = new CarData[CarCount];

    public GameData()
    {
        for (int i = 0; i < CarCount; i++)
        {
            cars[i] = new CarData();
        }
    }
}
