/*
 * Configures JWT authentication, a SQLite CMS context and ABP modules rooted at CMSHttpApiModule,
 * creates the schema, then serves controllers.
 */
using QuaviNia.XTime.CMS;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddAuthentication().AddJwtBearer();
builder.Services.AddDbContext<CMSDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddProblemDetails();
var abpApplication = await builder.Services.AddApplicationAsync<CMSHttpApiModule>();

var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
// The context is scoped, so a scope is needed; EnsureCreated builds the schema only when the
// database is absent and never migrates an existing one.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<CMSDbContext>().Database.EnsureCreated();
// KeyNotFoundException from article lookups becomes 404; anything else becomes 500.
app.UseExceptionHandler(new ExceptionHandlerOptions { StatusCodeSelector = e => e is KeyNotFoundException ? 404 : 500 });
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
