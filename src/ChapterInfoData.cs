/// <summary>
/// Static table of six ChapterInfo records indexed by the chapter constants; entries two to five
/// each reference the previous constant, while entries one and six pass null.
/// </summary>
public class ChapterInfoData
{
    public const int CHAPTER_1 = 0;
    public const int CHAPTER_2 = 1;
    public const int CHAPTER_3 = 2;
    public const int CHAPTER_4 = 3;
    public const int CHAPTER_5 = 4;
    public const int CHAPTER_6 = 5;

    public const int _ID_MAX = 6;

    public static readonly ChapterInfo[] datas =
    {
         new ChapterInfo(CHAPTER_1, 186, null)
        ,new ChapterInfo(CHAPTER_2, 187, CHAPTER_1)
        ,new ChapterInfo(CHAPTER_3, 188, CHAPTER_2)
        ,new ChapterInfo(CHAPTER_4, 189, CHAPTER_3)
        ,new ChapterInfo(CHAPTER_5, 190, CHAPTER_4)
        ,new ChapterInfo(CHAPTER_6, 191, null)
    };
}
