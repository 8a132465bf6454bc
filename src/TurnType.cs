/// <summary>
/// The kinds of turn a turn trigger can ask of Controller.
/// </summary>
public enum TurnType
{
	RtTurn,
	LtTurn,
	LtRtTurn,
	RtLngTurn,
	LtLngTurn,
	LtRtLngTurn,
	FullRtTurn,
	FullLtTurn,
	YRt,
	YLt,
	YLtRt,
	SRt,
	SLt,
	SLtRt,
	YLngLtRt,
	YLngRtFull,
	YLngRtHalf,
}
