namespace GodSharp.Sockets
{
    /// <summary>
    /// Net connect state
    /// </summary>
    public enum NetConnectState
    {
        /// <summary>
        /// 默认状态（初始化中）
        /// </summary>
        None,
        /// <summary>
        /// 未初始化
        /// </summary>
        NotInitialized,
        /// <summary>
        /// 已初始化
        /// </summary>
        Initialized,
        /// <summary>
        /// 启动中（等待连接）
        /// </summary>
        Starting,
        /// <summary>
        /// 已启动（已经连接）
        /// </summary>
        Started,
        /// <summary>
        /// 工作中
        /// </summary>
        Running,
        /// <summary>
        /// 停止中
        /// </summary>
        Stopping,
        /// <summary>
        /// 已停止
        /// </summary>
        Stopped
    }
}
