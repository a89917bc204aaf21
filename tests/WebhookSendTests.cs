/*
 * Sends messages through WowWebhookHelper to a WebhookStub on a fresh loopback port, then checks
 * what the stub prints and what is thrown. xUnit builds a new instance per test, so each test gets
 * its own stub, output writer and two-row message, and the stub is disposed afterwards.
 */
using System.Net;
using System.Net.Sockets;
using GarsaNex.Util.Wow.Message.Stubs;
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;
using GarsaNex.Util.Wow.Message.WowMarkdown.Models;
using GarsaNex.Util.Wow.Message.WowWebhook;
using GarsaNex.Util.Wow.Message.WowWebhook.Models;

namespace GarsaNex.Util.Wow.Message.Tests;

// One class, so that no two tests change the static BaseAddress at once.
public sealed class WebhookSendTests : IDisposable
{
    private const string BotKey = "bot-key";
    private readonly string _address;
    private readonly StringWriter _delivered = new();
    private readonly WebhookStub _stub;
    private readonly WebhookMarkdownMessage _message = new();

    public WebhookSendTests()
    {
        // Binding port 0 lets the OS choose a free port; the probe stops right away so
        // HttpListener can listen on it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        _address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        _stub = new WebhookStub(_address, BotKey, _delivered);
        _message.AddContentRow(new MarkdownTitleRow(MarkdownTitleLevel.Level2, "构建"));
        _message.AddContentRow(new MarkdownFieldRow(MarkdownTextColor.Info, "状态", "成功"));
    }

    public void Dispose() => _stub.Dispose();

    [Fact]
    public async Task AcceptedMessageIsDeliveredAsItsRows()
    {
        WowWebhookHelper.BaseAddress = _address;

        await WowWebhookHelper.SendAsync(BotKey, _message);

        // The stub prints with WriteLine, hence the trailing Environment.NewLine after rows joined
        // by "\n".
        Assert.Equal("## 构建\n状态：<font color=\"info\">成功</font>" + Environment.NewLine, _delivered.ToString());
    }

    [Fact]
    public async Task WrongKeyThrowsWithTheServersRefusal()
    {
        WowWebhookHelper.BaseAddress = _address;

        var ex = await Assert.ThrowsAsync<BusinessException>(() => WowWebhookHelper.SendAsync("other-key", _message));

        // The stub answers a wrong key with status 200, so the throw comes from errcode 93000 in
        // the body, which ErrorData holds as a string.
        Assert.Contains("\"errcode\":93000", (string)ex.ErrorData!);
        // Nothing is printed because the stub stops at the key check.
        Assert.Equal("", _delivered.ToString());
    }

    [Fact]
    public async Task PathNotServedThrowsWithStatusCodeAndBody()
    {
        // The helper then posts to /elsewhere/cgi-bin/webhook/send, as the expected body shows,
        // and the stub answers 404.
        WowWebhookHelper.BaseAddress = _address + "/elsewhere";

        var ex = await Assert.ThrowsAsync<BusinessException>(() => WowWebhookHelper.SendAsync(BotKey, _message));

        // For a non-success status, ErrorData's ToString gives both the code and the plain-text
        // body.
        Assert.Equal("{ code = 404, body = no such page: POST /elsewhere/cgi-bin/webhook/send }", ex.ErrorData!.ToString());
    }
}
