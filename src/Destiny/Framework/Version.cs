namespace Destiny.Framework
{
    /// <summary>
    /// 版本: the asset version built into this client. A patch whose VER is higher is downloaded.
    /// </summary>
    public static class Version
    {
        public static int VERSION_CODE = 1;
    }
}
