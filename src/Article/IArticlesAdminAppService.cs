/* The admin article service that the admin controller forwards to. */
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
