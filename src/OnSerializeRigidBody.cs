/// <summary>
/// Three choices: velocity only, angular velocity only, or all of it.
/// </summary>
public enum OnSerializeRigidBody
{
	OnlyVelocity,
	OnlyAngularVelocity,
	All
}
