/*
 * Enumerations for availability states and the four playing-card suits.
 */
namespace JalreZa
{
	public enum isable : int
	{
		able,
		caution,
		none_able
	}

	/// <summary>
	/// トランプのマークを表す型
	/// </summary>
	public enum trump_suit : int
	{
		Spade,
		Club,
		Diamond,
		Heart
	}
}
