public static class RotateWithMouse
{
    public static void SetClipRagionX(float x)
    {
        throw new System.NotImplementedException();
    }
}
