/*
 * Damages a car part on impact. Any trigger entry from a collider not tagged ladoscolision adds 5
 * to controldecoche.falloM. At controldecoche.speed of fuerza or more, the part becomes solid,
 * sets its piezas flag and adds further fallo values depending on which of the four parts found in
 * Awake it is. It then detaches from its parent and gains a Rigidbody.
 */
using UnityEngine;

[System.Serializable]
public class choques : MonoBehaviour
{
	public int fuerza = 50;
	public GameObject aleron;
	public GameObject dDelan;
	public GameObject capo;
	public GameObject dTras;
	public GameObject slipPrefab;
	public static int campeonato;
	
	public           virtual             void Awake()
	{
		aleron = GameObject.Find("ale");
		dDelan = GameObject.Find("dD");
		capo = GameObject.Find("cap");
		dTras = GameObject.Find("dT");
		slipPrefab = GameObject.Find("Slip");
	}
	
	
	public           virtual             void Start()
	{
		slipPrefab.SetActive(false);
	}
	
	public           virtual             void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag != "ladoscolision")
		{
			controldecoche.falloM += 5;
			if(controldecoche.speed >= fuerza)
			{
				transform.collider.isTrigger = false;
				// POR CAMPEONATO
				if(campeonato == 1)
				{
					if(gameObject == aleron)
					{
						piezas.ale = 1;
						controldecoche.falloA += 15;
					}
					if(gameObject == dDelan)
					{
						piezas.dD = 1;
						controldecoche.falloA += 15;
					}
					if(gameObject == capo)
					{
						piezas.cap = 1;
						// The hood also shows the Slip object that Start hid.
						slipPrefab.SetActive(true);
						controldecoche.falloE += 15;
						controldecoche.falloA += 5;
						controldecoche.falloM += 30;
					}
					if(gameObject == dTras)
					{
						controldecoche.lucesfalso = false;
						piezas.dT = 1;
						controldecoche.falloR += 15;
						controldecoche.falloA += 15;
					}
				}
				// Values 0 and 2 apply the same effects as 1. Any other campeonato skips the part
				// effects, but the part still detaches below.
				if(campeonato == 0 || campeonato == 2)
				{
					if(gameObject == aleron)
					{
						piezas.ale = 1;
						controldecoche.falloA += 15;
					}
					if(gameObject == dDelan)
					{
						piezas.dD = 1;
						controldecoche.falloA += 15;
					}
					if(gameObject == capo)
					{
						piezas.cap = 1;
						slipPrefab.SetActive(true);
						controldecoche.falloE += 15;
						controldecoche.falloA += 5;
						controldecoche.falloM += 30;
					}
					if(gameObject == dTras)
					{
						controldecoche.lucesfalso = false;
						piezas.dT = 1;
						controldecoche.falloR += 15;
						controldecoche.falloA += 15;
					}
				}
				// Once unparented, the added Rigidbody moves the part on its own rather than with
				// the car.
				transform.parent = null;
				if(transform.parent == null)
				gameObject.AddComponent("Rigidbody");
			}
		}
	}
	
}
