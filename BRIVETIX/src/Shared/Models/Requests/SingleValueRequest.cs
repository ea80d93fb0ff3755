namespace BRIVETIX.Shared.Models.Requests;

/// <summary>Tek değer taşıyan istek gövdesi (<c>{"Value": ...}</c>).</summary>
public sealed record SingleValueRequest<T>(T Value);
