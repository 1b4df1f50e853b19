/*
 * Places and spins one wheel mesh on its WheelCollider each physics step, sets gravel volume from
 * sideways slip and toggles the skid and Slip objects. The static rotacionTotal is rewritten by
 * every instance each step from r1 and r2, and PlayerCar_Script reads it. humo, salida2 and
 * rfrenomano are static flags shared by all wheels.
 */
using UnityEngine;

[System.Serializable]
public class controlRuedas : MonoBehaviour
{
	public WheelCollider rueda;
	public static bool rfrenomano;
	public GameObject skidmarks;
	public GameObject slipPrefab;
	public GameObject slip1;
	public GameObject slip2;
	public GameObject slip3;
	public GameObject slip4;
	public float rotacion;
	public WheelCollider r1;
	public WheelCollider r2;
	public WheelCollider r3;
	public WheelCollider r4;
	public static float rotacionTotal;
	public float rotacion1;
	public float rotacion2;
	public float rotacion3;
	public float rotacion4;
	public static float rotacionMayor;
	public float diferencia;
	public int calculodiff = 200;
	public float rotaciontt;
	public int incremento;
	public static bool humo;
	public static bool salida2;
	public AudioSource gravilla;
	public float volumen;
	

	public           virtual             void Awake()
	{
		slip1 = GameObject.Find("Slip1");
		slip2 = GameObject.Find("Slip2");
		slip3 = GameObject.Find("Slip3");
		slip4 = GameObject.Find("Slip4");
	}
	
	public           virtual             void Start()
	{
		humo = false;
		salida2 = true;
	}
	
	
	
	public           virtual             void FixedUpdate()
	{
		rotacion1 = r1.rpm;
		rotacion2 = r2.rpm;
		rotacion3 = r3.rpm;
		rotacion4 = r4.rpm;
		rotaciontt = rotacionTotal;
		diferencia = calculodiff - rotacionTotal;
		// rpm times 6 is degrees per second, so this accumulates the spin angle over one step.
		rotacion += rotacionTotal * 6 * Time.fixedDeltaTime;
		// While motorInput is 1 and rotacionTotal is at most calculodiff, rotacionTotal is pushed
		// toward calculodiff plus a growing incremento. Wheels at 50 rpm with rotacionTotal 80
		// give 50 + 120 + 3 when incremento becomes 3.
		if(controldecoche.motorInput == 1 && rotacionTotal <= calculodiff)
		{
			incremento ++;
			rotacionTotal = (r1.rpm + r2.rpm)/2 + diferencia + incremento;
		}
		else{
			rotacionTotal = (r1.rpm + r2.rpm)/2;
			incremento = 1;
		}
		RaycastHit  hit;
		hit = new RaycastHit();
		Vector3  p = rueda.transform.TransformPoint(rueda.center);
		// The ray reaches suspensionDistance + radius below the collider centre. On a hit the mesh
		// sits one radius above the ground; otherwise it sits at full suspension extension.
		if(Physics.Raycast (p, -rueda.transform.up, out hit, rueda.suspensionDistance + rueda.radius))
		{
			transform.position = hit.point + (rueda.transform.up * rueda.radius);
		}
		else
		{
			transform.position = p - (rueda.transform.up * rueda.suspensionDistance);
		}
		// Rear wheels stop turning visually while rfrenomano is set; front wheels always follow.
		if(gameObject.tag == "traseras" && !rfrenomano)
		transform.rotation = rueda.transform.rotation * Quaternion.Euler(rotacion, rueda.steerAngle, 0);
		if(gameObject.tag == "delanteras")
		transform.rotation = rueda.transform.rotation * Quaternion.Euler(rotacion, rueda.steerAngle, 0);
		
		WheelHit  wheelHit;
		wheelHit = new WheelHit();
		rueda.GetGroundHit(out wheelHit);
		// Absolute sideways slip divided by 40, so a slip of 20 gives volume 0.5.
		volumen = wheelHit.sidewaysSlip / 40;
		if(!(volumen >= 0))
		{
			volumen = volumen * -1;
		}
		gravilla.volume = volumen;
		// Nothing in this class sets humo back to false after Start, so once any wheel slips past
		// 5 it stays on.
		if(Mathf.Abs(wheelHit.sidewaysSlip) > 5.0f)
		{
			humo = true;
		}
		// While salida2 is true, only the Slip objects are hidden, and skidmarks keeps its last
		// state.
		if(!salida2)
		{
			if(humo)
			{
				skidmarks.SetActive(true);
				skidmarks.SetActive(true);
				slip1.SetActive(true);
				slip2.SetActive(true);
				slip3.SetActive(true);
				slip4.SetActive(true);
			}
			else if(!humo)
			{
				skidmarks.SetActive(false);
				slip1.SetActive(false);
				slip2.SetActive(false);
				slip3.SetActive(false);
				slip4.SetActive(false);

			}
		}
		else if(salida2)
		{
			slip1.SetActive(false);
			slip2.SetActive(false);
			slip3.SetActive(false);
			slip4.SetActive(false);
		}
		

	}
	
}
