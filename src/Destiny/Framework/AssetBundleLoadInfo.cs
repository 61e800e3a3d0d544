namespace Destiny.Framework
{
    /// <summary>
    /// One entry of the bundle list: the asset's path and the bundle folder that holds it.
    /// </summary>
    public class AssetBundleLoadInfo
    {
        public string Src;
        public bool NeedAssetBundle;
        public string AssetBundleName;
    }
}
