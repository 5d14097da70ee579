using System;
using UnityEngine;

namespace MelriRia.Bonuses
{
	[RequireComponent(typeof(tk2dUIItem))]
	public class WeaponSelectButton : MonoBehaviour {
		public WeaponTypes buttonWeapon;
		private tk2dUIItem aiu;

		public Action<WeaponTypes, GameObject> onWeaponSelect;

        void Start()
		{
			aiu = GetComponent<tk2dUIItem>();
			aiu.OnClick += (onClick);
		}

		void onClick()
		{
			// Throws unless a listener is attached first.
			onWeaponSelect(buttonWeapon, gameObject);
		}

		/// <summary>
		/// Valid only after Start assigns aiu.
		/// </summary>
		public void Disable () {
            aiu.enabled = false;
		}

		public void Enable () {
			aiu.enabled = true;
		}
	}
}
