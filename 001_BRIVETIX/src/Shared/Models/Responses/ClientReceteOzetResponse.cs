namespace BRIVETIX.Shared.Models.Responses;

public sealed class ClientReceteOzetResponse
{
}
