/// <summary>
/// A car is Locked, or Free once GameProgress.BuyCar has set it.
/// </summary>
public enum LockStatus
{
    Locked,
    Free
}
