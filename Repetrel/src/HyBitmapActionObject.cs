using System;

namespace Repetrel
{
    /// <summary>A picture (JPEG, PNG) shown on the 2D bed view; loaded and drawn as a bitmap object.</summary>
    [Serializable]
    public class HyBitmapActionObject : BitmapActionObject
    {
        public HyBitmapActionObject()
        {
            actionType = ActionType.HyBitmap;
        }
    }
}
