using System;
using AlriMex.WinUI3.Services;

var server = ServerManager.Instance;
server.OnLog += message => Console.WriteLine($"[日志] {message}");
server.OnClientConnected += () => Console.WriteLine("[连接] 客户端已连接");
server.OnClientDisconnected += () => Console.WriteLine("[断开] 客户端已断开");
server.OnDeviceReported += device => Console.WriteLine($"[设备] {device.DisplayName} | {device.DisplayInfo} | {device.Ip}");

server.Start();
Console.WriteLine($"地址: {server.CurrentServerUrl}");
Console.WriteLine($"验证码: {server.Settings.CurrentVerificationCode}");
Console.WriteLine("按 Enter 停止");
Console.ReadLine();
server.Stop();
