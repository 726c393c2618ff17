/*
 * Plain holder for one pack item, a type string and a count, both settable; the parameterless
 * constructor leaves type null and count zero.
 */
using System;

public class GiftItemInfo
{
    private string type;
    private int count;

    public GiftItemInfo()
    {
    }

    public GiftItemInfo(string type, int count)
    {
        this.type = type;
        this.count = count;
    }

    public string Type
    {
        get { return this.type; }
        set { this.type = value; }
    }

    public int Count
    {
        get { return this.count; }
        set { this.count = value; }
    }
}
