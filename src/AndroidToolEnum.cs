/// <summary>
/// Keys that pick which ad event CallAdEvent and RemoveEvent act on; None is its only member.
/// </summary>
public enum AndroidToolEnum
{
    None
}
