/// <summary>
/// Whether a move applies to the object itself, its children, or both.
/// </summary>
public enum eGUIMove
{
	Self,
	Children,
	SelfAndChildren,
}
