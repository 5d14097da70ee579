/*
 * The weapons a WeaponSelectButton can hand on through its buttonWeapon.
 */
namespace MelriRia.Bonuses
{
	public enum WeaponTypes {SWORD, BOW}
}
