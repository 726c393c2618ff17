public class HeadInfo
{
    private int id;

    public int Id
    {
        get { return id; }
    }
}
