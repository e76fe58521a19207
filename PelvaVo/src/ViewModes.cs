namespace PelvaVo
{
	// Values of the 3-D view state kept in ObjectVisualizationSettingInfo; only the defaults are
	// used in the tree.
	public enum MouseStatus
	{
		NONE
	}

	public enum GcodeViewMode
	{
		HEAD_MODE
	}

	public enum GcodeRenderMode
	{
		MEDIUM
	}
}
