/// <summary>
/// A fixed table of twelve car entries whose first value matches each entry's index in the array,
/// which lets code look a car up by id. The entries are grouped by class, three cars each for
/// classes 0 to 3. Within each row every top stat is larger than its base. The upgrade level count
/// is 4 for the first six cars and 5 for the last six. The final flag is false only for the first
/// car, so every other car starts with it set.
/// </summary>
public class CarInfoData
{
    // id, class, nameId, alias, property type, buyId, first upgrade buyId, max speed (base, full, level count),
    // acceleration (base, full, level count), control (base, full, level count), crash level (base, count), locked
    public static readonly CarInfo[] datas = new CarInfo[]
    {
        new CarInfo(0, 0, 1001, "MINI", "type_crash", 4, 71, 180f, 220f, 4, 14f, 20f, 4, 55f, 65f, 4, 1, 4, false),
        new CarInfo(1, 0, 1002, "AE86", "type_control", 5, 71, 220f, 270f, 4, 18f, 24f, 4, 80f, 90f, 4, 0, 4, true),
        new CarInfo(2, 0, 1003, "CAMARO", "type_speed", 6, 71, 240f, 290f, 4, 19f, 24f, 4, 70f, 80f, 4, 0, 4, true),
        new CarInfo(3, 1, 1004, "X6", "type_crash", 7, 74, 250f, 300f, 4, 20f, 25f, 4, 55f, 65f, 4, 1, 4, true),
        new CarInfo(4, 1, 1005, "911", "type_control", 8, 74, 280f, 330f, 4, 22f, 28f, 4, 80f, 90f, 4, 0, 4, true),
        new CarInfo(5, 1, 1006, "F458", "type_speed", 9, 74, 290f, 340f, 4, 23f, 28f, 4, 70f, 80f, 4, 0, 4, true),
        new CarInfo(6, 2, 1007, "LP570", "type_speed", 10, 77, 295f, 335f, 5, 24f, 29f, 5, 70f, 80f, 5, 0, 5, true),
        new CarInfo(7, 2, 1008, "HX", "type_crash", 11, 77, 310f, 360f, 5, 26f, 33f, 5, 55f, 65f, 5, 1, 5, true),
        new CarInfo(8, 2, 1009, "MUSTANG", "type_control", 12, 77, 315f, 365f, 5, 27f, 32f, 5, 80f, 90f, 5, 0, 5, true),
        new CarInfo(9, 3, 1010, "VENENO", "type_speed", 13, 81, 330f, 380f, 5, 28f, 34f, 5, 70f, 80f, 5, 0, 5, true),
        new CarInfo(10, 3, 1011, "VEYRON", "type_speed", 14, 81, 390f, 440f, 5, 34f, 41f, 5, 70f, 80f, 5, 0, 5, true),
        new CarInfo(11, 3, 1012, "AGERA", "type_speed", 15, 81, 395f, 445f, 5, 35f, 42f, 5, 70f, 80f, 5, 0, 5, true)
    };
}
