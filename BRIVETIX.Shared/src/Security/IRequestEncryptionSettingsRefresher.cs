using System.Threading;
using System.Threading.Tasks;

namespace BRIVETIX.Shared.Security;

/// <summary>GenelAyar kaydedildikten sonra önbelleği yeniler (API).</summary>
public interface IRequestEncryptionSettingsRefresher
{
    /// <summary>
    /// The system name identifies which saved setting triggered the refresh.
    /// </summary>
    Task OnGenelAyarUpdatedAsync(string systemAd, CancellationToken cancellationToken = default);
}
