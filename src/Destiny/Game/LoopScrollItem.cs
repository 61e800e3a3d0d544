/*
 * A widget-bound component with an Index and an empty overridable SetData that also implements
 * IDataFill.
 */
using System;
using UnityEngine;

namespace Destiny.Game
{
    [RequireComponent(typeof(UIWidget))]
    public class LoopScrollItem : MonoBehaviour, IDataFill
    {
        public int Index = 0;
        public virtual void SetData(object data)
        {

        }        
    }
}
