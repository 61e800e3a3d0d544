using UnityEngine;

namespace Destiny.Framework
{
    /// <summary>
    /// 对象池资源: one resource kept by ObjectPool, a GameObject template or another engine
    /// object, with the counts the pool weighs when it must drop one.
    /// </summary>
    public class BaseResourceObject
    {
        /// <summary>
        /// The GameObject template the pool hands out copies of.
        /// </summary>
        public GameObject GoRes;

        /// <summary>
        /// Any other engine object (texture, material, clip...).
        /// </summary>
        public Object ObjRes;

        public int UseTimes;

        /// <summary>
        /// A resource is new until it is used or has been spared enough times.
        /// </summary>
        public bool IsNew = true;

        public int TryRemoveTimes;

        public int Group;
    }
}
