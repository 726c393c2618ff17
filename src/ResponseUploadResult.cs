public class ResponseUploadResult
{
    public int? userId;

    public ResponseUploadResult()
    {
    }
}
