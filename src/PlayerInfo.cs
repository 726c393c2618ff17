public class PlayerInfo
{
    private int carId;
    private int nameId;
    private string imgHead;
    private int intelligent;
    private int maxSpeed;
    private int accele;
    private int control;
    private int crash;
    private int? paintId;
    private string name;
    private CarInfo carInfo;

    // an AI player of a level: its car with the player's own performance and paint (null: the paints of the car in turn)
    public PlayerInfo(int levelId, int index, int carId, int nameId, string imgHead, int intelligent, int maxSpeed, int accele, int control, int crash, int? paintId)
    {
        this.carId = carId;
        this.nameId = nameId;
        this.imgHead = imgHead;
        this.intelligent = intelligent;
        this.maxSpeed = maxSpeed;
        this.accele = accele;
        this.control = control;
        this.crash = crash;
        this.paintId = paintId;
    }

    // the name of its text id; a player without one (nameId < 0) gets its name given
    public string Name
    {
        get
        {
            if (name == null && nameId >= 0)
            {
                name = i18n.GetString(nameId);
            }
            return name;
        }
        set { name = value; }
    }

    public string ImgHead
    {
        get { return imgHead; }
    }

    public CarInfo CarInfo
    {
        get
        {
            if (carInfo == null)
            {
                carInfo = new CarInfo(CarInfoModel.GetCarInfo(carId), maxSpeed, accele, control, crash);
                if (paintId.HasValue)
                {
                    carInfo.PaintCurrent = PaintInfoModel.GetPaintInfo(paintId.Value);
                }
            }
            return carInfo;
        }
    }

    public int? Intelligent
    {
        get { return intelligent; }
    }
}
