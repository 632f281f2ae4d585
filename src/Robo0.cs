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
		float pos_x;
		Vector3 posicao;
		float pos_x_1;
		Vector3 posicao_1;
		// Patrols along x between 10 and -10 at 2 units per second; estado 1 moves right, 2 moves
		// left.
		if ((estado == 1)) 
		{
			pos_x = (transform.position.x + (2 * Time.deltaTime));
			posicao = transform.position;
			posicao.x = pos_x;
			transform.position = posicao;
			if ((transform.position.x >= 10)) 
			{
				estado = 2;
			}
		}
		// This is not an else, so in the frame estado switches to 2 the robot also steps back
		// once.
		if ((estado == 2)) 
		{
			pos_x_1 = (transform.position.x - (2 * Time.deltaTime));
			posicao_1 = transform.position;
			posicao_1.x = pos_x_1;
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
