/*
 * Reader-facing article queries. All of them start from Published, so drafts look absent and a
 * draft id gets KeyNotFoundException; only the view counter bypasses that filter.
 */
using Volo.Abp.DependencyInjection;
using QuaviNia.XTime.CMS.Article.Public.Dtos;

namespace QuaviNia.XTime.Article;

public interface IArticlesPublicAppService
{
    Task<ArticlesDto> GetAsync(Guid id);
    Task UpdateViewCountAsync(Guid id, int count);
    Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input);
    Task<PagedResultDto<ArticlesPageDto>> GetPageNewestAsync(ArticlesNewestPageRequestDto input);
}

public class ArticlesPublicAppService(CMSDbContext dbContext) : IArticlesPublicAppService, ITransientDependency
{
    private IQueryable<Articles> Published => dbContext.Articles.Where(a => a.Status == ArticleStatus.Published);

    public async Task<ArticlesDto> GetAsync(Guid id) => (await Published.GetArticleAsync(id)).Adapt<ArticlesDto>();

    /// <summary>
    /// Runs one set-based UPDATE without loading or tracking the row, adding count to the stored
    /// value. It ignores status, and an unknown id updates zero rows without error.
    /// </summary>
    public Task UpdateViewCountAsync(Guid id, int count) =>
        dbContext.Articles.Where(a => a.Id == id).ExecuteUpdateAsync(s => s.SetProperty(a => a.ViewCount, a => a.ViewCount + count));

    /// <summary>
    /// Pinned articles come first, since true sorts above false when descending, then newest first.
    /// </summary>
    public Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input) =>
        Published.OrderByDescending(a => a.IsTop).ThenByDescending(a => a.CreationTime).ToPageAsync<ArticlesPageDto>(input);

    public Task<PagedResultDto<ArticlesPageDto>> GetPageNewestAsync(ArticlesNewestPageRequestDto input) =>
        Published.OrderByDescending(a => a.CreationTime).ToPageAsync<ArticlesPageDto>(input);
}
