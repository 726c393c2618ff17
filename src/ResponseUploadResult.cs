/// <summary>
/// Upload reply whose user id may be absent, hence nullable.
/// </summary>
public class ResponseUploadResult
{
    public int? userId;
}
