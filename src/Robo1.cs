using System;
using UnityEngine;

[Serializable]
public class Robo1 : MonoBehaviour
{
	public GameObject player;
	
	public Vector3 forca;
	
	public float velocidade;
	
	public Robo1()
	{
		velocidade = 3;
	}
	
	public virtual void Start()
	{
		// Looked up once by the exact name "player"; the player must exist when this robot starts.
		player = GameObject.Find("player");
	}
	
	public virtual void Update()
	{
		// Faces the player and then moves along its own forward axis, so it closes in at 3 units
		// per second.
		transform.LookAt(player.transform.position);
		forca = new Vector3(0, 0, velocidade);
		forca = (forca * Time.deltaTime);
		transform.Translate(forca);
	}
	
	public virtual void Main()
	{
	}
}
