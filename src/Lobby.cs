/*
 * Unity scene component whose Start and Update hooks have no code.
 */
using UnityEngine;

public class Lobby : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
