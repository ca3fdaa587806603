// Stand-in for the ME app's registration and WFM web services: the host and the routes.
namespace SYSATIX.APP.ME.Server;

public static class ServerHost
{
	/// <summary>The server; --urls (or ASPNETCORE_URLS) gives the address. The store is seeded from seed.json beside the program.</summary>
	public static WebApplication Build(string[] args)
	{
		var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));
		builder.Services.AddSingleton(store);
		var app = builder.Build();
		app.MapPost("/meregwebapi/MUser/{op}", (HttpContext c, string op, Store s) => Handle(c, "MUser/" + op, s));
		app.MapPost("/mewfmwebapi/{ctrl}/{op}", (HttpContext c, string ctrl, string op, Store s) => Handle(c, ctrl + "/" + op, s));
		return app;
	}

	/// <summary>Builds and starts the server on url (port 0 takes a free port); app.Urls then holds the address bound.</summary>
	public static WebApplication Start(string url = "http://127.0.0.1:0")
	{
		var app = Build(new[] { "--urls", url });
		app.Start();
		return app;
	}

	/// <summary>The store of a built server.</summary>
	public static Store GetStore(this WebApplication app) => app.Services.GetRequiredService<Store>();

	static async Task<IResult> Handle(HttpContext c, string path, Store store)
	{
		var body = await new StreamReader(c.Request.Body).ReadToEndAsync();
		return store.Handle(path, body, c.Request);
	}
}
