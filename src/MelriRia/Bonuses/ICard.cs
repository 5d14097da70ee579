/*
 * A marker interface that declares no members.
 */
namespace MelriRia.Bonuses
{
	public interface ICard
	{
	}
}
