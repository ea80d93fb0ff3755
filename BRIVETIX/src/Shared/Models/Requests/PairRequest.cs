namespace BRIVETIX.Shared.Models.Requests;

/// <summary>İki değer taşıyan istek gövdesi (<c>{"First": ..., "Second": ...}</c>).</summary>
public sealed record PairRequest<TFirst, TSecond>(TFirst First, TSecond Second);
