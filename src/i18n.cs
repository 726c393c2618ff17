public static class i18n
{
    public static string GetString(int id)
    {
        throw new System.NotImplementedException();
    }
}
