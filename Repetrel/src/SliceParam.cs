using System;

namespace HyrelSilcer
{
    /// <summary>Settings of an SLA slice set: the layer thickness (mm) between the slices of a folder.</summary>
    [Serializable]
    public class SliceParam
    {
        public float LayerThickness { get; set; } = 0.05f;
    }
}
