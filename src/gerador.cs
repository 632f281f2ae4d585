using System;
using UnityEngine;

[Serializable]
public class gerador : MonoBehaviour
{
	public GameObject robo_prefab;
	
	public float tempo_atual;
	
	public float tempo_cria;
	
	public gerador()
	{
		tempo_cria = 20;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		tempo_atual += Time.deltaTime;
		if ((tempo_atual >= tempo_cria)) 
		{
			Vector3 pos_novo;
			pos_novo = default(Vector3);
			pos_novo += transform.position;
			// Integer Range excludes the max, so each offset is a whole number from 0 to 79.
			pos_novo.x += UnityEngine.Random.Range(0, 80);
			pos_novo.z += UnityEngine.Random.Range(0, 80);
			Instantiate(robo_prefab, pos_novo, transform.rotation);
			tempo_atual = 0;
		}
	}
	
	public virtual void Main()
	{
	}
}
