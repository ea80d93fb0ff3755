namespace BRIVETIX.Shared.Models.Requests;

public sealed class LegacySyncStartRequest
{
}
