/// <summary>
/// Returns the localized string of a randomly chosen data entry's Id.
/// </summary>
public class UserInfoModel {
    public static string GetRandomName()
    {
        return i18n.GetString(UserInfoData.datas[UnityEngine.Random.Range(0, UserInfoData.datas.Length)].Id);
    }
}
