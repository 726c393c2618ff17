/// <summary>
/// Finds a head by its sprite name with a linear, case-sensitive scan of HeadInfoData, returning
/// the first match, or null when no entry matches.
/// </summary>
public static class HeadInfoModel
{
    public static HeadInfo GetHeadInfoByName(string name)
    {
        foreach (HeadInfo info in HeadInfoData.datas)
        {
            if (info.Name.Equals(name))
            {
                return info;
            }
        }
        return null;
    }
}
