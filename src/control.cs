using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput; 
using UnityEngine.SceneManagement;


public class control : MonoBehaviour {
	public int centesimasC, segundosC, minutosC;
	private float  centesimas2, segundos2, minutos2, segundos3;
	public Text cronodif2, cronodif;
	public int sumaT, sumaC,diferencia, cuenta2;

	// Use this for initialization
	void Start () {

		// Checkpoint target in hundredths, e.g. 1 min 5 s 30 = 30 + 500 + 6000 = 6530.
		sumaC = centesimasC + (segundosC * 100) + (minutosC * 60 * 100);

		cronodif.enabled = false;
		cronodif2.enabled = false;

	}
		
	
	/// <summary>
	/// Only a collider tagged "coche" triggers the split display.
	/// </summary>
	public void OnTriggerEnter(Collider collider) {
		if (collider.tag == "coche") {
				cuenta2 = 5;
				// Hides the split after about five one-second ticks. A second trigger while one is
				// running adds another repeating invoke.
				InvokeRepeating("Cuentaatras2", 1.0f, 1.0f);

			sumaT = tiempo.centesimas2;
			// Calculamos la diferencia con el record que tengamos
			diferencia = sumaT - sumaC;

            // The difference becomes its absolute value for formatting, and the sign is chosen
            // below by comparing sumaT with sumaC.
            if (diferencia <= -1) diferencia *= -1;

			// en otra variable guardamos los resultados sacados en el calculo, y lo hacemos visuales.
			// lo primero que sacamos son los pasados a minutos y segundos.
			minutos2 = diferencia /(60*100);
			segundos2 =  diferencia/100;
			centesimas2= diferencia%100;

			if (segundos2 <= 60 ){

				segundos3 = segundos2;
				
			}
			
			// The seconds are wrapped into minutes, e.g. 65 becomes 5. Exactly 60 meets both tests
			// and ends as 0.
			if (segundos2 >= 60 ){
				
				segundos3 = segundos2 % 60;
				 
			}
			
			// Equal times take this branch and show "+".
			if(sumaT >= sumaC){
				//visibles los tiempos mas altos
				cronodif2.enabled = true;
				//lo ponemos en formato de texto
				cronodif2.text =  string.Format("+{0:00}:{1:00}:{2:00}", minutos2, segundos3, centesimas2);
				
			}
			
			else if (sumaT <= sumaC){
				//visibles los tiempos mas bajos	
				cronodif.enabled = true;
				//lo ponemos en formato texto
				cronodif.text =  string.Format("-{0:00}:{1:00}:{2:00}", minutos2, segundos3, centesimas2);
				
			}
			
		}
	}
	void Cuentaatras2(){
		cuenta2--;
		if (cuenta2 <= 0) // si llega a 0,
		{
			CancelInvoke("Cuentaatras2"); // cancelamos la invocacion que teniamos.
			cronodif.enabled = false;
			cronodif2.enabled = false;
		
		}

	}
}
