// Stand-in for the ME app's two back-end web services that MEClient calls: the registration web
// service (<base>/meregwebapi/MUser/...) and the WFM web service (<base>/mewfmwebapi/M.../...).
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
SYSATIX.APP.ME.Server.ServerHost.Build(args).Run();
