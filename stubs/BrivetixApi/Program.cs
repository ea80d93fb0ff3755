// Stand-in for the BRIVETIX back end. The real back end (its database, the Vademecum service, Redis,
// mail and payments) cannot be had here, so this small ASP.NET Core program answers the routes the
// API client calls, from an in-memory store of what callers sent before. It is not the product.
// Start: dotnet run --project stubs/BrivetixApi -- --urls http://127.0.0.1:5080
using BrivetixApi;

StandIn.Build(args).Run();
