/// <summary>
/// A fixed table of thirteen heads, ids 0 to 12, each stored at the array index equal to its id, so
/// a lookup by index and a lookup by id give the same entry.
/// </summary>
public class HeadInfoData
{
    // id, sprite: head00 is the hero's, the others the AI players'
    public static readonly HeadInfo[] datas = new HeadInfo[]
    {
        new HeadInfo(0, "head00"),
        new HeadInfo(1, "head01"),
        new HeadInfo(2, "head02"),
        new HeadInfo(3, "head03"),
        new HeadInfo(4, "head04"),
        new HeadInfo(5, "head05"),
        new HeadInfo(6, "head06"),
        new HeadInfo(7, "head07"),
        new HeadInfo(8, "head08"),
        new HeadInfo(9, "head09"),
        new HeadInfo(10, "head10"),
        new HeadInfo(11, "head11"),
        new HeadInfo(12, "head12")
    };
}
