namespace BRIVETIX.Shared.Security;

/// <summary>Alan bazlı şifreleme kararı (JSON body alanları).</summary>
public enum BrivetixFieldEncryptionDecision
{
    /// <summary>Heuristik/profile varsayılanı.</summary>
    Default,
    /// <summary>Bu alan şifrelenir (varsayılanı geçersiz kılar).</summary>
    Encrypt,
    /// <summary>Bu alan asla şifrelenmez.</summary>
    Skip
}
