/// <summary>
/// Defines who can become owner of a PhotonView and take control over it.
/// </summary>
public enum OwnershipOption
{
    /// <summary>Ownership is fixed. Instantiated objects stick with their creator</summary>
    Fixed = 0,
    /// <summary>Ownership can be taken away from the current owner who can't object.</summary>
    Takeover = 1,
    /// <summary>Ownership can be taken away from the current owner who must approve.</summary>
    Request = 2
}
