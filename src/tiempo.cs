/*
 * Counts race time in hundredths through a Timer invoke repeating every 0.01 s and shows it in
 * crono as minutes, seconds and hundredths. Counting starts when the static empezar flag is
 * raised, and it stops, hiding crono, once controldecoche.fin is true.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class tiempo : MonoBehaviour
{
    public int centesimas;
    public int segundos;
    public int minutos;
    public static bool empezar;
    public static int centesimas2;
    public int cuenta;
    public Text crono;

	public virtual void Start(){
		crono.enabled = true;
		centesimas2 = 0;
        centesimas = 0;
		segundos = 0;
		minutos = 0;
	}

	public virtual void Cuentaatras(){
		InvokeRepeating ("Timer", 0.01f, 0.01f);

	}

	public virtual void Timer(){
		centesimas += 1 ;

		// Not carried into seconds here, so this static counter keeps the total hundredths since
		// Start.
		centesimas2 += 1 ;

	}

	public virtual void Update(){
		if (empezar) {
			Cuentaatras ();
			empezar = false;
		}

		// Carries 100 hundredths into seconds each frame; any past 100 stay for the next second.
		if (centesimas >= 100) {
			centesimas -= 100;
			segundos += 1;
		}

		if (segundos >= 60) {
			segundos = 0;
			minutos += 1;

		}

		if (controldecoche.fin) {
			CancelInvoke ("Timer");
			crono.enabled = false;
		}
		crono.text = string.Format ("{0:00}:{1:00}:{2:00}", minutos, segundos, centesimas);

	}

    public virtual void Main()
    {
    }
}
