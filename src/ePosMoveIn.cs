/// <summary>
/// Sixteen start points: parent, a specific point, four screen edges, nine screen anchors, or the
/// current position.
/// </summary>
public enum ePosMoveIn
{
	From_ParentPosition,
	From_SpecificPosition,
	From_UpperScreenEdge,
	From_LeftScreenEdge,
	From_RightScreenEdge,
	From_BottomScreenEdge,

	From_UpperLeft,
	From_UpperCenter,
	From_UpperRight,
	From_LeftCenter,
	From_Center,
	From_RightCenter,
	From_BottomLeft,
	From_BottomCenter,
	From_BottomRight,
	From_CurrentPos,
}
