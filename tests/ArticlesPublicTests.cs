/* The public article jobs through HTTP, each test on a host of its own with a new SQLite file. */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.CMS.Article;
using QuaviNia.XTime.CMS.Article.Public.Dtos;
using QuaviNia.XTime.CMS.Enum.Article;
using Xunit;

public class ArticlesPublicTests : WebApplicationFactory<Program>
{
    const string Public = "api/cms/public/articles/";
    readonly string _database = Path.GetTempFileName();

    CMSDbContext DbContext => Services.CreateScope().ServiceProvider.GetRequiredService<CMSDbContext>();

    protected override void ConfigureWebHost(Microsoft.AspNetCore.Hosting.IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + _database);

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        File.Delete(_database);
    }

    Guid Add(string title, ArticleStatus status = ArticleStatus.Published, bool isTop = false)
    {
        var dbContext = DbContext;
        var article = dbContext.Articles.Add(new() { Title = title, Status = status, IsTop = isTop, CreationTime = DateTime.Now }).Entity;
        dbContext.SaveChanges();
        return article.Id;
    }

    async Task<string> TitlesAsync(string path)
    {
        Add("top", isTop: true);
        Add("a");
        Add("draft", ArticleStatus.Draft, true);
        Add("b");
        var page = await CreateClient().GetFromJsonAsync<PagedResultDto<ArticlesPageDto>>(Public + path);
        return page.TotalCount + ":" + string.Join(",", page.Items.Select(a => a.Title));
    }

    [Fact]
    public async Task HostStartsAndAnswers() => Assert.Equal("""{"totalCount":0,"items":[]}""", await CreateClient().GetStringAsync(Public + "page"));

    [Fact]
    public async Task ReadCountsTheViewAfterTheFetch()
    {
        var id = Add("a");
        Assert.Equal(0, (await CreateClient().GetFromJsonAsync<ArticlesDto>(Public + id)).ViewCount);
        Assert.Equal(1, (await CreateClient().GetFromJsonAsync<ArticlesDto>(Public + id)).ViewCount);
    }

    [Fact]
    public async Task ReadOfADraftOrUnknownIdIsNotFoundAndCountsNoView()
    {
        var id = Add("draft", ArticleStatus.Draft);
        Assert.Equal(404, (int)(await CreateClient().GetAsync(Public + id)).StatusCode);
        Assert.Equal(404, (int)(await CreateClient().GetAsync(Public + Guid.NewGuid())).StatusCode);
        Assert.Equal(0, DbContext.Articles.Single().ViewCount);
    }

    [Fact]
    public async Task PageListsPublishedPinnedFirstThenNewest() => Assert.Equal("3:top,b,a", await TitlesAsync("page"));

    [Fact]
    public async Task NewestPageListsPublishedNewestFirst() => Assert.Equal("3:a,top", await TitlesAsync("page-newest?SkipCount=1"));
}
