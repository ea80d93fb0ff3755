namespace BRIVETIX.Shared.Models.Requests;

public sealed class RecetePanelListeRequest
{
}
