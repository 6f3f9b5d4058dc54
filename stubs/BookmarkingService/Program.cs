/*
 * Starts the bookmarking server stand-in: dotnet run --project stubs/BookmarkingService [--Port=5055]
 */
CYVITIX.Bookmarking.Stub.BookmarkingServer.Create(args).Run();
