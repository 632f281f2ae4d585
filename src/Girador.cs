using System;
using UnityEngine;

[Serializable]
public class Girador : MonoBehaviour
{
	public float velocidade;
	
	public Girador()
	{
		velocidade = 90;
	}
	
	public virtual void Update()
	{
		// Turns 90 degrees per second whatever the frame rate; at 60 fps that is 1.5 degrees per
		// frame.
		Vector3 angulos;
		angulos = transform.eulerAngles;
		angulos.y += velocidade * Time.deltaTime;
		transform.eulerAngles = angulos;
	}
	
	public virtual void Main()
	{
	}
}
