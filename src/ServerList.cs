using System;
using System.Collections.Generic;

/// <summary>
/// 服务器列表
/// </summary>
[Serializable]
public class ServerList
{
	/// <summary>
	/// 类别列表
	/// </summary>
	public List<ServerCategory> category;
	/// <summary>
	/// 更新时间
	/// </summary>
	public DateTime renewtime;
}

/// <summary>
/// 服务器类别
/// </summary>
[Serializable]
public class ServerCategory
{
	/// <summary>
	/// 类别名称
	/// </summary>
	public string cn;
	/// <summary>
	/// 服务器列表
	/// </summary>
	public List<ServerConfig> dl;
}

/// <summary>
/// 服务器节点
/// </summary>
[Serializable]
public class ServerConfig
{
	/// <summary>
	/// 服务器ID
	/// </summary>
	public string id;
	/// <summary>
	/// 服务器IP
	/// </summary>
	public string ip;
	/// <summary>
	/// 服务器端口
	/// </summary>
	public int port;
	/// <summary>
	/// 推荐服务器标志
	/// </summary>
	public int isn;
	/// <summary>
	/// 开启状态
	/// </summary>
	public int isr;
	/// <summary>
	/// 描述
	/// </summary>
	public string sn;
	/// <summary>
	/// 开启状态
	/// </summary>
	public int st;
	/// <summary>
	/// The serialized form uses these field names, like the other short names here. Renaming this
	/// one, or any of them, stops existing server list data from being read into it. Its meaning is
	/// not described, so keep the name as it stands.
	/// </summary>
	public DateTime tt;

    /// <summary>
    /// New服标志
    /// </summary>
    public int isd;
}
