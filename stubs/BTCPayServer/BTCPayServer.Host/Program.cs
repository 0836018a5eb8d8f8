// Stand-in for the BTCPayServer host program: loads the plug-ins found beside it through their plug-in
// class, keeps stores and invoices in memory (from the data file), signs every request in as the data file's user,
// and serves checkout and invoice pages.
using System.Reflection;
using BTCPayServer.Abstractions.Models;
using BTCPayServer.Abstractions.Services;
using BTCPayServer.Configuration;
using BTCPayServer.Host;
using BTCPayServer.Payments;
using BTCPayServer.Services;
using BTCPayServer.Services.Invoices;
using BTCPayServer.Services.Stores;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
var services = builder.Services;

// Configuration: "datafile" (stores, invoices and rates; default data.json beside the host) and
// "datadir" (where plug-ins keep their files; default datadir/ beside the host).
services.AddSingleton(sp => HostData.Load(sp.GetRequiredService<IConfiguration>()["datafile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
services.AddSingleton(sp => sp.GetRequiredService<HostData>().Stores);
services.AddSingleton(sp => sp.GetRequiredService<HostData>().Invoices);
services.AddSingleton(sp => new DataDirectories { DataDir = sp.GetRequiredService<IConfiguration>()["datadir"] ?? Path.Combine(AppContext.BaseDirectory, "datadir") });
services.AddSingleton<PaymentMethodHandlerDictionary>();
services.AddSingleton<DisplayFormatter>();
services.AddSingleton<Safe>();
StandInUser.Add(services);
// The host's own view components live in the abstractions library.
services.AddControllersWithViews().AddApplicationPart(typeof(Safe).Assembly);

foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "BTCPayServer.Plugins.*.dll"))
{
    var assembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
    foreach (var type in assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseBTCPayServerPlugin)) && !t.IsAbstract))
    {
        var plugin = (BaseBTCPayServerPlugin)Activator.CreateInstance(type)!;
        plugin.Execute(services);
        services.AddSingleton(plugin);
    }
}
// After the plug-ins' own start, so that their payment methods are ready when prompts are made.
services.AddHostedService<InvoicePrompts>();

var app = builder.Build();
app.UseStaticFiles();
var nodeModules = Path.Combine(app.Environment.ContentRootPath, "node_modules");
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Path.Combine(nodeModules, "vue", "dist")), RequestPath = "/vendor/vue" });
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Path.Combine(nodeModules, "@chenfengyuan", "vue-qrcode", "dist")), RequestPath = "/vendor/vue-qrcode" });
// The host serves plug-in images from their resources; the stand-in has none, so each is a blank placeholder.
app.MapGet("/Resources/{**path}", () => Results.Content("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\"/>", "image/svg+xml"));
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();

public partial class Program;
