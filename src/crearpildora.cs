/*
 * Spawns moving objects forever using three coroutines started once in Start. Each one waits a
 * fixed time, picks a prefab and an integer height at random, and instantiates it at x 10, z 7
 * with this object's rotation. It then parents the copy under PrimerPlano and starts itself again.
 * Each coroutine keeps its own selection field.
 */
using UnityEngine;
using System.Collections;

public class crearpildora : MonoBehaviour {

	public GameObject pill1;
	public GameObject PrimerPlano; 
	public GameObject pill2;
	public GameObject pill3;
	public GameObject pill4;
	public GameObject pill5;
	public GameObject pill6;
	public GameObject pill7;
	public GameObject pill8;
	public GameObject pill9;
	public GameObject cloud2;
	
	private GameObject PilulaSeleccionada;
	private GameObject CloudSeleccionada;
	private GameObject PilulaRapidaSeleccionada;

	void Start () {

				// These three chains run independently, so the 1, 8 and 5 second waits set how
				// often each kind appears.
				StartCoroutine(crearpill());
				StartCoroutine(crearcloud());
				StartCoroutine(crearpillR());

		}
	
	IEnumerator crearpill(){
		yield return new WaitForSeconds (1);
		// Integer heights run from -3 to 6, since the max is excluded.
		int pillaltura1 = Random.Range(-3,7);
		// Integer Range excludes its max, so this picks 1 to 7.
		int SeleccionarPilula = Random.Range(1,8);
		Debug.Log(SeleccionarPilula);
		if (SeleccionarPilula == 1) {
			PilulaSeleccionada = pill1;
		}

		if (SeleccionarPilula == 2) {
			PilulaSeleccionada = pill2;
		}
		
		
		if (SeleccionarPilula == 3) {
			PilulaSeleccionada = pill3;
		}
		
		if (SeleccionarPilula == 4) {
			PilulaSeleccionada = pill4;
		}

		if (SeleccionarPilula == 5) {
			PilulaSeleccionada = pill5;
		}

		if (SeleccionarPilula == 6) {
			PilulaSeleccionada = pill6;
		}

		if (SeleccionarPilula == 7) {
			PilulaSeleccionada = pill7;
		}

		((GameObject)Instantiate (PilulaSeleccionada,
		                          new Vector3 (10, pillaltura1, 7),
		           transform.rotation)).transform.parent = PrimerPlano.transform;
		
		// Starts a fresh copy that waits again, while this one ends, so exactly one chain keeps
		// repeating.
		StartCoroutine(crearpill());
				}
	
	
	IEnumerator crearcloud(){
		yield return new WaitForSeconds (8);
		int cloudaltura1 = Random.Range(-2,6);
		// Range(1,2) can only return 1, so cloud2 is always chosen.
		int SeleccionarCloud = Random.Range(1,2);
		Debug.Log(SeleccionarCloud);
		if (SeleccionarCloud == 1) {
			CloudSeleccionada = cloud2;
		}
		
		((GameObject)Instantiate (CloudSeleccionada,
		                          new Vector3 (10, cloudaltura1, 7),
		           transform.rotation)).transform.parent = PrimerPlano.transform;
		
		StartCoroutine(crearcloud());
	}

	IEnumerator crearpillR(){
		yield return new WaitForSeconds (5);
		int pillRaltura1 = Random.Range(-1,5);
		// Picks 1 or 2, so the prefab is pill8 or pill9.
		int SeleccionarpilulaR  = Random.Range(1,3);
		Debug.Log(SeleccionarpilulaR);
		if (SeleccionarpilulaR == 1) {
			PilulaRapidaSeleccionada = pill8;
		}
		
		if (SeleccionarpilulaR == 2) {
			PilulaRapidaSeleccionada = pill9;
		}
		
		((GameObject)Instantiate (PilulaRapidaSeleccionada,
		                          new Vector3 (10, pillRaltura1, 7),
		           transform.rotation)).transform.parent = PrimerPlano.transform;
		
		StartCoroutine(crearpillR());
	}

	void Update () {
		
	}
}
