/*
 * Opens and closes Windows Firewall TCP ports by running netsh as a child process and judging its
 * exit code or its text output. Each port gets a pair of rules, one inbound and one outbound,
 * named from _appName plus the port number. Adding, removing and checking all find rules by that
 * exact name. _currentPort remembers the last port this instance opened successfully so
 * AddPortRuleAsync can skip repeat work. CleanupAllRulesAsync resets it after deleting every rule
 * whose name starts with _appName, and IsRunningAsAdministrator lets callers check elevation
 * before changing rules.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading.Tasks;

namespace AlriMex.WinUI3.Services
{
    /// <summary>
    /// 防火墙管理服务
    /// </summary>
    public class FirewallService
    {
        /// <summary>
        /// This is the prefix of every rule name and the text CleanupAllRulesAsync matches on.
        /// Rules created under a different prefix are not found by any method here.
        /// </summary>
        private readonly string _appName = "AlriMex Remote Control";
        /// <summary>
        /// -1 means this instance has not opened a port yet. Only a fully successful
        /// AddPortRuleAsync and CleanupAllRulesAsync change it; RemovePortRuleAsync leaves it as it
        /// is.
        /// </summary>
        private int _currentPort = -1;

        /// <summary>
        /// 添加防火墙入站规则
        /// </summary>
        /// <param name="port">要开放的端口</param>
        /// <returns>是否成功添加规则</returns>
        public async Task<bool> AddPortRuleAsync(int port)
        {
            try
            {
                // 如果端口没有改变，无需重新添加规则
                if (_currentPort == port)
                {
                    // This relies only on the remembered port, not on a netsh query. A repeat call
                    // with the same port therefore does not recreate rules that were deleted
                    // outside this instance.
                    LogService.WriteInfo($"端口 {port} 防火墙规则已存在，无需重复添加");
                    return true;
                }

                LogService.WriteInfo($"开始为端口 {port} 添加防火墙规则");
                
                // 如果之前有端口规则，先删除旧规则
                if (_currentPort > 0 && _currentPort != port)
                {
                    // Example: with 8080 already opened and a call for 9090, the 8080 pair is
                    // deleted, then any 9090 pair, then the new 9090 rules are added and
                    // _currentPort becomes 9090.
                    LogService.WriteInfo($"删除旧端口 {_currentPort} 的防火墙规则");
                    await RemovePortRuleAsync(_currentPort);
                }
                
                // 在尝试添加新规则前，先清理当前端口的所有可能存在的规则
                // 这样可以确保衔接的UI状态与实际规则状态一致
                LogService.WriteInfo($"清理端口 {port} 的现有规则以确保完整性");
                // Deleting same-named rules first means the adds below start with no rules under
                // these names.
                await RemovePortRuleAsync(port);
                
                // 添加入站规则 - 使用更全面的规则配置
                var inboundRuleName = $"{_appName} - Port {port} (Inbound)";
                // profile=any applies the rule to domain, private and public networks alike, which
                // CheckPortRuleExistsAsync later looks for in the output.
                var inboundResult = await ExecuteNetshCommand(
                    $"advfirewall firewall add rule name=\"{inboundRuleName}\" " +
                    $"dir=in action=allow protocol=TCP localport={port} " +
                    $"profile=any " +
                    $"description=\"允许 {_appName} 通过端口 {port} 接收连接\""
                );
                
                // 添加出站规则
                var outboundRuleName = $"{_appName} - Port {port} (Outbound)";
                // The outbound rule also filters on localport, so it matches traffic whose local
                // end is this port.
                var outboundResult = await ExecuteNetshCommand(
                    $"advfirewall firewall add rule name=\"{outboundRuleName}\" " +
                    $"dir=out action=allow protocol=TCP localport={port} " +
                    $"profile=any " +
                    $"description=\"允许 {_appName} 通过端口 {port} 发送数据\""
                );
                
                // Both adds must succeed. On failure _currentPort keeps its previous value, even
                // though that port's rules may have been deleted above, and one of the two new
                // rules may already exist.
                if (inboundResult && outboundResult)
                {
                    _currentPort = port;
                    LogService.WriteInfo($"✅ 防火墙规则添加成功 - 端口: {port} (适用于所有网络配置文件: 域、专用、公用)");
                    return true;
                }
                else
                {
                    LogService.WriteError($"❌ 防火墙规则添加失败 - 端口: {port}");
                    LogService.WriteError($"入站规则: {(inboundResult ? "成功" : "失败")}, 出站规则: {(outboundResult ? "成功" : "失败")}");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("添加防火墙规则时发生异常: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 移除端口的防火墙规则
        /// </summary>
        /// <param name="port">要移除规则的端口</param>
        /// <returns>是否成功移除规则</returns>
        public async Task<bool> RemovePortRuleAsync(int port)
        {
            try
            {
                LogService.WriteInfo($"开始移除端口 {port} 的防火墙规则");
                
                // 移除入站和出站规则
                var inboundRuleName = $"{_appName} - Port {port} (Inbound)";
                // Both deletes always run, even when the first one fails, so a leftover rule in
                // either direction is removed.
                var inboundResult = await ExecuteNetshCommand($"advfirewall firewall delete rule name=\"{inboundRuleName}\"");
                
                var outboundRuleName = $"{_appName} - Port {port} (Outbound)";
                var outboundResult = await ExecuteNetshCommand($"advfirewall firewall delete rule name=\"{outboundRuleName}\"");
                
                // 如果入站或出站规则有一个被删除成功就认为操作成功
                if (inboundResult || outboundResult)
                {
                    // Example: inbound present and outbound missing gives true; neither present
                    // gives false.
                    LogService.WriteInfo($"防火墙规则移除成功 - 端口: {port}");
                    return true;
                }
                else
                {
                    LogService.WriteInfo($"未找到端口 {port} 的防火墙规则或移除失败");
                    return false; // 不存在规则也算作移除失败，保持UI状态的准确性
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError("移除防火墙规则时发生异常: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 检查端口规则是否存在（使用netsh命令查询）
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns>是否存在规则</returns>
        public async Task<bool> CheckPortRuleExistsAsync(int port)
        {
            try
            {
                var inboundRuleName = $"{_appName} - Port {port} (Inbound)";
                // Only the inbound rule is queried. Empty output also covers a failed netsh start,
                // because ExecuteNetshCommandWithOutput returns an empty string on exceptions. The
                // two texts checked are the Chinese and English no-match messages.
                var output = await ExecuteNetshCommandWithOutput($"advfirewall firewall show rule name=\"{inboundRuleName}\"");
                
                // 检查输出中是否包含规则名称和关键信息
                if (string.IsNullOrEmpty(output) || output.Contains("未找到指定的规则") || output.Contains("No rules match"))
                {
                    LogService.WriteInfo($"端口 {port} 的防火墙规则不存在");
                    return false;
                }
                
                // 验证防火墙规则是否包含正确的网络配置文件设置
                // 检查是否包含必需的配置文件和其他关键设置（中文或英文系统的输出）
                bool hasCorrectProfiles = (output.Contains("方向:") || output.Contains("Direction:")) && (output.Contains("操作:") || output.Contains("Action:")) &&
                                         (output.Contains("允许") || output.Contains("Allow")) &&
                                         ((output.Contains("配置文件:") || output.Contains("Profiles:")) && 
                                          (output.Contains("所有") || output.Contains("域,专用,公用") || output.Contains("Domain,Private,Public") || output.Contains("Any")));
                
                // These are plain substring tests over the whole output, in Chinese or English
                // labels. The rule passes when a direction label, an action label, an allow value,
                // a profiles label and an all-profiles value each appear somewhere in the text.
                if (!hasCorrectProfiles)
                {
                    LogService.WriteInfo($"端口 {port} 的防火墙规则存在但配置不完整，需要重新创建");
                    // 删除旧的不完整规则
                    await RemovePortRuleAsync(port);
                    // Checking has a side effect: a rule judged incomplete is deleted in both
                    // directions, and false tells the caller to recreate it.
                    return false;
                }
                
                LogService.WriteInfo($"端口 {port} 的防火墙规则存在且配置正确");
                return true;
            }
            catch (Exception ex)
            {
                LogService.WriteError("检查防火墙规则时发生异常: " + ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// 清理所有AlriMex相关的防火墙规则
        /// </summary>
        /// <returns>是否成功清理</returns>
        public async Task<bool> CleanupAllRulesAsync()
        {
            try
            {
                LogService.WriteInfo("开始清理所有防火墙规则");
                
                // 删除所有以AlriMex开头的规则（netsh 不支持通配符，先列出全部规则再逐条删除）
                var success = false;
                // netsh has no wildcard delete, so this lists every rule on the machine and the
                // output is parsed here.
                var output = await ExecuteNetshCommandWithOutput("advfirewall firewall show rule name=all");
                // Each line is split at its first colon only, and the trimmed value is kept if it
                // starts with _appName; trimming also drops a trailing carriage return. Example:
                // "Rule Name:   AlriMex Remote Control - Port 8080 (Inbound)" yields the full rule
                // name. Distinct stops the same name from being deleted twice.
                foreach (var ruleName in output.Split('\n').Select(line => line.Split(':', 2)).Where(p => p.Length == 2 && p[1].Trim().StartsWith(_appName)).Select(p => p[1].Trim()).Distinct().ToList())
                {
                    // The |= records whether at least one delete succeeded; it only selects the
                    // log message below.
                    success |= await ExecuteNetshCommand($"advfirewall firewall delete rule name=\"{ruleName}\"");
                }
                
                // Reset so the next AddPortRuleAsync for the old port does not take the early
                // return.
                _currentPort = -1;
                
                if (success)
                {
                    LogService.WriteInfo("防火墙规则清理成功");
                }
                else
                {
        LogService.WriteInfo("未找到需要清理的防火墙规则");
                }
                
                return true; // 总是返回成功，因为没有规则可删除也算成功
            }
            catch (Exception ex)
            {
                LogService.WriteError("清理防火墙规则时发生异常: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 执行netsh命令
        /// </summary>
        /// <param name="arguments">命令参数</param>
        /// <returns>命令是否执行成功</returns>
        private async Task<bool> ExecuteNetshCommand(string arguments)
        {
            // This method contains no await, so the returned task is already complete. The process
            // launch and the wait of up to 30 seconds both run on the caller's thread.
            try
            {
                LogService.WriteInfo($"准备执行命令: netsh {arguments}");
                
                var psi = new ProcessStartInfo
                {
                    FileName = "netsh",
                    Arguments = arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    WorkingDirectory = Environment.SystemDirectory
                };

                using var process = new Process { StartInfo = psi };
                
                // 使用StringBuilder捕获输出
                var outputBuilder = new System.Text.StringBuilder();
                var errorBuilder = new System.Text.StringBuilder();
                
                // Output and error are collected through events so both pipes keep draining while
                // netsh runs. Empty lines are dropped.
                process.OutputDataReceived += (sender, e) =>
                {
                    if (!string.IsNullOrEmpty(e.Data))
                        outputBuilder.AppendLine(e.Data);
                };
                
                process.ErrorDataReceived += (sender, e) =>
                {
                    if (!string.IsNullOrEmpty(e.Data))
                        errorBuilder.AppendLine(e.Data);
                };
                
                process.Start();
                
                // 异步读取输出
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                
                // 等待进程结束，设置超时防止死锁
                var exited = process.WaitForExit(30000); // 30秒超时
                
                // On timeout the process is killed and the command counts as failed, whatever it
                // printed.
                if (!exited)
                {
                    LogService.WriteError($"命令执行超时，正在终止进程");
                    try
                    {
                        process.Kill();
                    }
                    catch { }
                    return false;
                }
                
                var output = outputBuilder.ToString().Trim();
                var error = errorBuilder.ToString().Trim();
                
                LogService.WriteInfo($"命令执行完成，退出代码: {process.ExitCode}");
                if (!string.IsNullOrEmpty(output))
                    LogService.WriteInfo($"命令输出: {output}");
                if (!string.IsNullOrEmpty(error))
                    LogService.WriteError($"命令错误: {error}");
                
                // 检查是否是权限问题
                if (error.Contains("请求的操作需要提升") || error.Contains("需要管理员权限"))
                {
                    // An elevation error in standard error fails the call even if the exit code is
                    // 0. The two phrases matched are Chinese-language messages.
                    LogService.WriteError("防火墙操作需要管理员权限");
                    return false;
                }
                
                return process.ExitCode == 0;
            }
            catch (Exception ex)
            {
                LogService.WriteError($"执行netsh命令异常: {ex.Message}");
                LogService.WriteError($"异常详情: {ex}");
                return false;
            }
        }

        /// <summary>
        /// 执行netsh命令并获取输出
        /// </summary>
        /// <param name="arguments">命令参数</param>
        /// <returns>命令输出</returns>
        private async Task<string> ExecuteNetshCommandWithOutput(string arguments)
        {
            try
            {
                // Unlike ExecuteNetshCommand there is no timeout here; the call waits until netsh
                // finishes.
                var psi = new ProcessStartInfo
                {
                    FileName = "netsh",
                    Arguments = arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };

                using var process = new Process { StartInfo = psi };
                process.Start();

                // Standard output is read to its end before waiting for exit, so the output pipe
                // is emptied before the wait begins.
                var output = await process.StandardOutput.ReadToEndAsync();
                await process.WaitForExitAsync();

                return output;
            }
            catch (Exception ex)
            {
                LogService.WriteError("执行netsh命令失败: " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 检查是否具有管理员权限
        /// </summary>
        /// <returns>是否具有管理员权限</returns>
        public static bool IsRunningAsAdministrator()
        {
            try
            {
                // 方法1: 使用WindowsPrincipal检查
                var identity = WindowsIdentity.GetCurrent();
                // The first check asks whether the current identity is in the Administrators role.
                // Any exception in it reaches the outer catch and returns false.
                var principal = new WindowsPrincipal(identity);
                var isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);

                // 方法2: 使用TokenInformation检查，更可靠
                bool isElevated = false;
                try
                {
                    // TokenElevation returns one 32-bit flag, so a buffer the size of an int is
                    // enough. The same variable receives the length written back.
                    var tokenInfLength = Marshal.SizeOf(typeof(int));
                    var tokenInf = Marshal.AllocHGlobal(tokenInfLength);
                    try
                    {
                        var identityImpersonated = System.Security.Principal.WindowsIdentity.GetCurrent();
                        var tokenHandle = identityImpersonated.Token;
                        
                        var querySucceeded = GetTokenInformation(tokenHandle, TokenInformationClass.TokenElevation, tokenInf, tokenInfLength, out tokenInfLength);
                        if (querySucceeded)
                        {
                            var tokenElevation = Marshal.ReadInt32(tokenInf);
                            // Any nonzero flag means the token is elevated. If the query fails,
                            // isElevated stays false and only the role check counts.
                            isElevated = tokenElevation != 0;
                        }
                    }
                    finally
                    {
                        // Freed in finally so the unmanaged buffer is released even when the query
                        // throws.
                        Marshal.FreeHGlobal(tokenInf);
                    }
                }
                catch
                {
                    // 如果方法2失败，仍然使用方法1的结果
                }
                
                // 综合两种方法的结果
                var result = isAdmin || isElevated;
                // The result is true when either the role check or the elevation flag says yes.
                LogService.WriteInfo($"权限检查结果 - 方法1: {isAdmin}, 方法2: {isElevated}");
                
                return result;
            }
            catch (Exception ex)
            {
                LogService.WriteError("权限检查失败: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Windows API结构体和导入
        /// </summary>
        private enum TokenInformationClass
        {
            /// <summary>
            /// The TokenElevation member of the Win32 token information class; it is the only
            /// member declared because it is the only one used.
            /// </summary>
            TokenElevation = 20
        }
        
        /// <summary>
        /// SetLastError keeps the Win32 error code for Marshal.GetLastWin32Error after a failed
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool GetTokenInformation(
            IntPtr tokenHandle,
            TokenInformationClass tokenInformationClass,
            IntPtr tokenInformation,
            int tokenInformationLength,
            out int returnLength);

        /// <summary>
        /// 获取管理员权限提升的友好提示
        /// </summary>
        /// <returns>获取管理员权限的提示信息</returns>
        public static string GetAdminRequiredMessage()
        {
            // Fixed Chinese text with embedded line breaks; it does not come from StringsProvider.
            return "自动配置防火墙规则需要管理员权限。\n\n请右键点击程序图标，选择\"以管理员身份运行\"，\n或者手动在Windows防火墙中添加端口规则。\n\n手动添加方法：\n1. 打开Windows安全中心\n2. 点击防火墙和网络保护\n3. 点击高级设置\n4. 添加入站规则，选择端口，输入对应端口号";
        }
    }
}
