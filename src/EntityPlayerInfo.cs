public class EntityPlayerInfo
{
    public string name;
    public int headId;
    public int intelligent;
    public EntityCarInfo car;

    // an opponent the server sent for the selected level's race; one without a car drives the hero's
    public PlayerInfo Convert2PlayerInfo(int index)
    {
        EntityCarInfo carInfo = null != car ? car : new EntityCarInfo(CarInfoModel.GetSelected());
        PlayerInfo playerInfo = new PlayerInfo(LevelInfoModel.GetSelected().Id, index, carInfo.id, -1, HeadInfoData.datas[headId].Name,
            intelligent, carInfo.maxSpeed, carInfo.accele, carInfo.control, carInfo.crash, null);
        playerInfo.Name = name;
        return playerInfo;
    }
}
