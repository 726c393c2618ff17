/// <summary>
/// Rank reply: the player's rank out of total, shown by ResultUploadView.
/// </summary>
public class ResponseRank
{
    public int rank;
    public int total;
}
