/// <summary>
/// Holds one car's CarStatus, which starts Locked.
/// </summary>
public class CarData
{
    public CarStatus IDAndStatusJson = new CarStatus();
}
