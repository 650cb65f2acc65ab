/*
 * Holds the article entity, its EF Core context, and query helpers for single lookups and paging
 * that both article services share.
 */
namespace QuaviNia.XTime.CMS.Article;

public class Articles
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Content { get; set; }
    public ArticleStatus Status { get; set; }
    public bool IsTop { get; set; }
    public bool IsHot { get; set; }
    public int ViewCount { get; set; }
    public DateTime CreationTime { get; set; }
}

public class CMSDbContext(DbContextOptions<CMSDbContext> options) : DbContext(options)
{
    public DbSet<Articles> Articles => Set<Articles>();
}

public static class ArticlesQueryExtensions
{
    /// <summary>
    /// A missing id, or one filtered out by the caller's query, throws KeyNotFoundException.
    /// </summary>
    public static async Task<Articles> GetArticleAsync(this IQueryable<Articles> articles, Guid id) =>
        await articles.FirstOrDefaultAsync(a => a.Id == id) ?? throw new KeyNotFoundException();

    /// <summary>
    /// Counts the whole query first, so 25 matches with SkipCount 20 give TotalCount 25 and 5
    /// Items.
    /// </summary>
    public static async Task<PagedResultDto<T>> ToPageAsync<T>(this IQueryable<Articles> articles, PagedResultRequestDto input) => new()
    {
        TotalCount = await articles.CountAsync(),
        Items = await articles.Skip(input.SkipCount).Take(input.MaxResultCount).ProjectToType<T>().ToListAsync()
    };
}
