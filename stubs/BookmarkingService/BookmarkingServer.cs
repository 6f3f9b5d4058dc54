/*
 * Stand-in for the bookmarking gRPC server: code-first gRPC over HTTP/2 without TLS on 127.0.0.1,
 * the port from the setting Port (5055 by default), with every service sharing one in-memory store.
 */
using System.Net;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using CYVITIX.Service.Base.Services.Discovery;
using ProtoBuf.Grpc.Server;

namespace CYVITIX.Bookmarking.Stub;

public static class BookmarkingServer
{
    public static WebApplication Create(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        int port = builder.Configuration.GetValue("Port", 5055);
        builder.WebHost.ConfigureKestrel(kestrel =>
            kestrel.Listen(IPAddress.Loopback, port, listen => listen.Protocols = HttpProtocols.Http2));
        builder.Services.AddSingleton(GrpcSerialization.Binder);
        builder.Services.AddCodeFirstGrpc();
        builder.Services.AddSingleton<Store>();

        WebApplication app = builder.Build();
        app.MapGrpcService<BookmarkRuleService>();
        app.MapGrpcService<BookmarkEventService>();
        app.MapGrpcService<BookmarkEventActionService>();
        app.MapGrpcService<BookmarkRuleGroupService>();
        app.MapGrpcService<BookmarkQuestionService>();
        app.MapGrpcService<CheckListService>();
        app.MapGrpcService<BookmarkService>();
        app.MapGrpcService<BookmarkTemplateService>();
        return app;
    }
}
