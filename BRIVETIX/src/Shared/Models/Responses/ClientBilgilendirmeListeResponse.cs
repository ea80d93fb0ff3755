using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client (hekim/eczacı) için bilgilendirme ve duyuru liste response'u
/// </summary>
public sealed class ClientBilgilendirmeListeResponse : IPaginatedResponse<ClientBilgilendirmeListeResponse.ClientBilgilendirmeListeItem>
{
    /// <summary>
    /// Items defaults to empty, so a clinician with no notices gets zero items rather than null.
    /// </summary>
    public IEnumerable<ClientBilgilendirmeListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Client için optimize edilmiş bilgilendirme liste item'ı
    /// </summary>
    public sealed class ClientBilgilendirmeListeItem
    {
        /// <summary>
        /// Bilgilendirme numarası (MarkClientBilgilendirmeOkunduAsync ve SetClientBilgilendirmeOkunduAsync bunu alır)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Bilgilendirme açıklaması
        /// </summary>
        public string? BilgilendirmeAciklama { get; set; }

        /// <summary>
        /// Bilgilendirme duyuru tipi
        /// </summary>
        public int Tipi { get; set; }

        /// <summary>
        /// Ekleme tarihi
        /// </summary>
        public DateTimeOffset EklenmeTarihi { get; set; }

        /// <summary>
        /// Okundu mu (client'a özel) - null ise henüz okunmamış
        /// </summary>
        public bool? OkunduMu { get; set; }

        /// <summary>
        /// OkunduMu bilgisinin işaretlenme tarihi (client'a özel) - null ise henüz okunmamış
        /// </summary>
        public DateTimeOffset? OkunduMuTarihi { get; set; }
    }
}
