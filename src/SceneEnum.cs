/// <summary>
/// Declares a single scene value, H, whose number is zero.
/// </summary>
public enum SceneEnum
{
    H = 0
}
