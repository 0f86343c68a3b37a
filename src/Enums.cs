/// <summary>
/// Three enumerations naming game modes, game-over outcomes and blend modes.
/// </summary>
public enum GameMode
{
	FreeMode,
	CareerMode
}

public enum GameOverState
{
	success,fail,timeUp,crashed
}

public enum BlendMode
{
	Copy,
	Multiply,
	MultiplyDouble,
	Add,
	AddSmoooth,
	Blend
}
