public static class HeadInfoModel
{
    public static HeadInfo GetHeadInfoByName(string name)
    {
        throw new System.NotImplementedException();
    }
}
