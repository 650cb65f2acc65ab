/*
 * Admin operations on articles, drafts included, run straight against the CMS context. Every
 * change to an existing article passes through ChangeAsync, which loads the row, applies a
 * delegate and saves. An unknown id therefore throws KeyNotFoundException before anything is
 * written. Mapster's Adapt maps between entities and DTOs in both directions.
 */
using Volo.Abp.DependencyInjection;
using QuaviNia.XTime.CMS.Article.Admin.Dtos;

namespace QuaviNia.XTime.CMS;

public interface IArticlesAdminAppService
{
    Task<ArticlesDto> GetAsync(Guid id);
    Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input);
    Task<ArticlesCreateResponseDto> InsertAsync(ArticlesCreateDto input);
    Task<ArticlesUpdateResponseDto> UpdateAsync(Guid id, ArticlesUpdateDto input);
    Task UpdateStatusAsync(Guid id, ArticleStatus status);
    Task UpdateTopAsync(Guid id, bool isTop);
    Task UpdateHotAsync(Guid id, bool isHot);
    Task DeleteAsync(Guid id);
}

public class ArticlesAdminAppService(CMSDbContext dbContext) : IArticlesAdminAppService, ITransientDependency
{
    public async Task<ArticlesDto> GetAsync(Guid id) => (await dbContext.Articles.GetArticleAsync(id)).Adapt<ArticlesDto>();

    public Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input) =>
        dbContext.Articles.OrderByDescending(a => a.CreationTime).ToPageAsync<ArticlesPageDto>(input);

    public async Task<ArticlesCreateResponseDto> InsertAsync(ArticlesCreateDto input)
    {
        var article = dbContext.Articles.Add(input.Adapt<Articles>()).Entity;
        // Set here, in local server time, because the create DTO carries no timestamp.
        article.CreationTime = DateTime.Now;
        await dbContext.SaveChangesAsync();
        return article.Adapt<ArticlesCreateResponseDto>();
    }

    /// <summary>
    /// Adapt(article) copies Title and Content onto the tracked entity in place, and the save in
    /// ChangeAsync then writes them.
    /// </summary>
    public async Task<ArticlesUpdateResponseDto> UpdateAsync(Guid id, ArticlesUpdateDto input) =>
        (await ChangeAsync(id, article => input.Adapt(article))).Adapt<ArticlesUpdateResponseDto>();

    public Task UpdateStatusAsync(Guid id, ArticleStatus status) => ChangeAsync(id, article => article.Status = status);

    public Task UpdateTopAsync(Guid id, bool isTop) => ChangeAsync(id, article => article.IsTop = isTop);

    public Task UpdateHotAsync(Guid id, bool isHot) => ChangeAsync(id, article => article.IsHot = isHot);

    /// <summary>
    /// Also routed through ChangeAsync, so deleting an unknown id throws instead of doing nothing.
    /// </summary>
    public Task DeleteAsync(Guid id) => ChangeAsync(id, article => dbContext.Articles.Remove(article));

    /// <summary>
    /// The entity must be tracked when change runs, or SaveChangesAsync finds nothing to write.
    /// </summary>
    private async Task<Articles> ChangeAsync(Guid id, Action<Articles> change)
    {
        var article = await dbContext.Articles.GetArticleAsync(id);
        change(article);
        await dbContext.SaveChangesAsync();
        return article;
    }
}
