/// <summary>
/// Mirror of ePosMoveIn for end points, with the same sixteen members in order.
/// </summary>
public enum ePosMoveOut
{
	To_ParentPosition,
	To_SpecificPosition,
	To_UpperScreenEdge,
	To_LeftScreenEdge,
	To_RightScreenEdge,
	To_BottomScreenEdge,

	To_UpperLeft,
	To_UpperCenter,
	To_UpperRight,
	To_LeftCenter,
	To_Center,
	To_RightCenter,
	To_BottomLeft,
	To_BottomCenter,
	To_BottomRight,
	To_CurrentPos,
}
