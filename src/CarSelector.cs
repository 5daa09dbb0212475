using UnityEngine;

public class CarSelector : MonoBehaviour
{
    /// <summary>
    /// Shows the game's current car, as after a purchase or a gift.
    /// </summary>
    public void HandleCarAndScreen()
    {
        Debug.Log("+++ CarSelector shows car " + GameProgress.instance.AllData.currentCar);
    }
}
