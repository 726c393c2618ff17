public class PlayerInfo
{
    private int levelId;
    private int index;
    private int carId;
    private int nameId;
    private string imgHead;
    private int intelligent;
    private int score;
    private int accele;
    private int control;
    private int crash;
    private int? paintId;
    private string name;

    public PlayerInfo(int levelId, int index, int carId, int nameId, string imgHead, int intelligent, int score, int accele, int control, int crash, int? paintId)
    {
        this.levelId = levelId;
        this.index = index;
        this.carId = carId;
        this.nameId = nameId;
        this.imgHead = imgHead;
        this.intelligent = intelligent;
        this.score = score;
        this.accele = accele;
        this.control = control;
        this.crash = crash;
        this.paintId = paintId;
    }

    public string Name
    {
        get { throw new System.NotImplementedException(); }
        set { name = value; }
    }

    public string ImgHead
    {
        get { return imgHead; }
    }

    public CarInfo CarInfo
    {
        get { throw new System.NotImplementedException(); }
    }

    public int? Intelligent
    {
        get { return intelligent; }
    }
}
