using ContentCore.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// 广播服务
    /// </summary>
    public interface IBroadcastManager
    {
        /// <summary>
        /// 启动一次搜索/监听
        /// </summary>
        Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> func, string searchPro, int LocalPort);
    }
}
