/*
 * Starts the gateway example: dotnet run --project example [--urls=http://127.0.0.1:5000]
 */
CYVITIX.Bookmarking.Gateway.Example.GatewayExample.Create(args).Run();
