/// <summary>
/// Holds a car's lock status, Locked until something sets it.
/// </summary>
public class CarStatus
{
    public LockStatus status = LockStatus.Locked;
}
