namespace BRIVETIX.Shared.Services;

/// <summary>
/// Masaüstü uygulama sürümü.
/// </summary>
public interface IAppVersionService
{
    /// <summary>
    /// Three forms of one version: the raw text, the build number, and the display text.
    /// </summary>
    string GetVersion();

    int GetBuildNumber();

    string GetDisplayVersion();
}
