using System;
using UnityEngine;

[Serializable]
public class Bola : MonoBehaviour
{
	public bool apagar;
	
	public float tempo_atual;
	
	public Material mat_novo;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// The countdown only starts once the ball has entered an object named "Sala".
		if (apagar) 
		{
			tempo_atual += Time.deltaTime;
			// The ball is removed 3 seconds after entering "Sala", not 3 seconds after spawning.
			if ((tempo_atual >= 3)) 
			{
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider colisao)
	{
		string nome_obj = colisao.gameObject.name;
		Debug.Log("Bola entrou: " + nome_obj);
		// The name must match exactly; renamed or instantiated copies such as "Sala(Clone)" are
		// ignored.
		if ((nome_obj == "Sala")) 
		{
			apagar = true;
			renderer.material = mat_novo;
		}
	}
	
	public virtual void Main()
	{
	}
}
