/*
 * Declares the article status and the DTOs for both services, built by inheritance: the detail DTO
 * is the page row plus Content, update mirrors create, and the public types reuse the admin ones
 * unchanged.
 */
namespace QuaviNia.XTime.CMS.Enum.Article
{
    /// <summary>
    /// Draft is 0, the default, so a newly created article stays hidden from the public service
    /// until it is published.
    /// </summary>
    public enum ArticleStatus { Draft, Published }
}

namespace QuaviNia.XTime.CMS.Article.Admin.Dtos
{
    public class ArticlesPageDto
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public ArticleStatus Status { get; set; }
        public bool IsTop { get; set; }
        public bool IsHot { get; set; }
        public int ViewCount { get; set; }
        public DateTime CreationTime { get; set; }
    }

    public class ArticlesDto : ArticlesPageDto
    {
        public string Content { get; set; }
    }

    /// <summary>
    /// Accepts only Title and Content; other entity fields keep their defaults or are set by the
    /// service.
    /// </summary>
    public class ArticlesCreateDto
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }

    public class ArticlesCreateResponseDto
    {
        public Guid Id { get; set; }
    }

    public class ArticlesUpdateDto : ArticlesCreateDto { }

    public class ArticlesUpdateResponseDto : ArticlesCreateResponseDto { }

    public class ArticlesPageRequestDto : PagedResultRequestDto { }
}

namespace QuaviNia.XTime.CMS.Article.Public.Dtos
{
    public class ArticlesDto : Admin.Dtos.ArticlesDto { }

    public class ArticlesPageDto : Admin.Dtos.ArticlesPageDto { }

    public class ArticlesPageRequestDto : PagedResultRequestDto { }

    public class ArticlesNewestPageRequestDto : PagedResultRequestDto { }
}
