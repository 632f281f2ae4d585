using System;
using UnityEngine;

[Serializable]
public class Robo0 : MonoBehaviour
{
	public int estado;
	
	public Robo0()
	{
		estado = 1;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 posicao;
		Vector3 posicao_1;
		if ((estado == 1)) 
		{
			posicao = transform.position;
			posicao.x += 2 * Time.deltaTime;
			transform.position = posicao;
			if ((transform.position.x >= 10)) 
			{
				estado = 2;
			}
		}
		// This is not an else, so the frame that sets state 2 also steps back at once.
		if ((estado == 2)) 
		{
			posicao_1 = transform.position;
			posicao_1.x -= 2 * Time.deltaTime;
			transform.position = posicao_1;
			if ((transform.position.x <= -10)) 
			{
				estado = 1;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
