using System;

/// <summary>
/// 全局配置
/// </summary>
[Serializable]
public class GlobalConfig
{
	/// <summary>
	/// 服务器版本信息
	/// </summary>
	public int sv;
	/// <summary>
	/// 更新公告
	/// </summary>
	public int nc;
	/// <summary>
	/// 服务器列表
	/// </summary>
	public string su;
	/// <summary>
	/// 评论地址
	/// </summary>
	public string au;
    /// <summary>
    /// 公告地址
    /// </summary>
    public string nu;
    /// <summary>
    /// 更新地址
    /// </summary>
    public string uu;

    /// <summary>
	/// 更新地址
	/// </summary>
	public string uu_gg;
}
