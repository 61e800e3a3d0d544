/*
 * Wraps the panel's local position into the box from MinXY to MaxXY by shifting it one full span
 * per axis. The clip offset is then set to the negated position, so the visible region stays put
 * while the content loops.
 */
using UnityEngine;

namespace Destiny.Game
{
    public class LoopScrollViewEndless : MonoBehaviour
    {
        public Vector2 MinXY;

        public Vector2 MaxXY;

        private Transform myTrans;

        private UIPanel panel;

        void Awake()
        {
            myTrans = transform;

            panel = GetComponent<UIPanel>();
        }

        public void Update()
        {
            // With MinXY.x = -100 and MaxXY.x = 100, an x of -120 becomes 80. Each frame shifts by
            // at most one span per axis.
            if (myTrans.localPosition.x < MinXY.x)
            {
                myTrans.localPosition += new Vector3(MaxXY.x - MinXY.x, 0);

            }
            if (myTrans.localPosition.x > MaxXY.x)
            {
                myTrans.localPosition -= new Vector3(MaxXY.x - MinXY.x, 0);
            }
            if (myTrans.localPosition.y < MinXY.y)
            {
                myTrans.localPosition += new Vector3(0, MaxXY.y - MinXY.y);
            }
            if (myTrans.localPosition.y > MaxXY.y)
            {
                myTrans.localPosition -= new Vector3(0, MaxXY.y - MinXY.y);
            }
            panel.clipOffset = -myTrans.localPosition;
        }

    }
}
