/// <summary>
/// Byte-sized authentication kinds; None is 255, the others count from zero.
/// </summary>
public enum CustomAuthenticationType : byte
{
	Custom = 0, 
	Steam = 1, 
	Facebook = 2, 
	None = 255
}
