/*
 * Forwards a tk2d UI click to a callback carrying this button's weapon type and GameObject, and
 * lets callers switch the click item off and on.
 */
using System;
using UnityEngine;

namespace MelriRia.Bonuses
{
	[RequireComponent(typeof(tk2dUIItem))]
	public class WeaponSelectButton : MonoBehaviour {
		public WeaponTypes buttonWeapon;
		private tk2dUIItem uiItem;

		public Action<WeaponTypes, GameObject> onWeaponSelect;

        void Start()
		{
			uiItem = GetComponent<tk2dUIItem>();
			uiItem.OnClick += onClick;
		}

		void onClick()
		{
			// onWeaponSelect must be assigned before the first click, since it is invoked
			// directly.
			onWeaponSelect(buttonWeapon, gameObject);
		}

		/// <summary>
		/// Valid only after Start assigns uiItem.
		/// </summary>
		public void Disable () {
            uiItem.enabled = false;
		}

		public void Enable () {
			// Like Disable, this needs uiItem assigned by Start.
			uiItem.enabled = true;
		}
	}
}
