/*
 * A projectile that destroys itself on its first collision, or once 5 seconds of frame time have
 * passed.
 */
using System;
using UnityEngine;

[Serializable]
public class Bala : MonoBehaviour
{
	public float tempo_atual;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		tempo_atual += Time.deltaTime;
		if ((tempo_atual >= 5)) 
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void OnCollisionEnter(Collision colisao)
	{
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
