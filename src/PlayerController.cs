using System;
using UnityEngine;

[Serializable]
public class PlayerController : MonoBehaviour
{
	public int velocidade;
	
	public Vector3 pos_inicial;
	
	public Vector3 forca;
	
	public float velocidade_rotacao;
	
	public Quaternion rot_inicial;
	
	public Material material1;
	
	public Material material2;
	
	public PlayerController()
	{
		velocidade = 20;
		velocidade_rotacao = 90;
	}
	
	public virtual void Start()
	{
		// The reset point and turn are captured once, at start.
		pos_inicial = transform.position;
		rot_inicial = transform.rotation;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown("1")) 
		{
			renderer.material = material1;
		}
		if (Input.GetKeyDown("2")) 
		{
			renderer.material = material2;
		}
		if (Input.GetKeyDown("i")) 
		{
			if (renderer.enabled) 
			{
				renderer.enabled = false;
			}
			else
			{
				renderer.enabled = true;
			}
		}
		if (Input.GetKeyDown(KeyCode.Return)) 
		{
			transform.position = pos_inicial;
			transform.rotation = rot_inicial;
		}
		if (Input.GetKey("r")) 
		{
			// forca.y is only written while r or f is held; otherwise it keeps last frame's
			// already-scaled value, which the scaling below multiplies by deltaTime again each
			// frame, so it shrinks toward zero.
			forca.y = velocidade;
		}
		if (Input.GetKey("f")) 
		{
			forca.y = -velocidade;
		}
		forca.x = (Input.GetAxis("Horizontal") * velocidade);
		forca.z = (Input.GetAxis("Vertical") * velocidade);
		Vector3 angulos;
		angulos = transform.eulerAngles;
		angulos.y += Input.GetAxis("Mouse X") * velocidade_rotacao * Time.deltaTime;
		transform.eulerAngles = angulos;
		if (Input.GetKey("e")) 
		{
			Vector3 angulos_1;
			// e and q add velocidade_rotacao degrees per second on top of mouse turning.
			angulos_1 = transform.eulerAngles;
			angulos_1.y += velocidade_rotacao * Time.deltaTime;
			transform.eulerAngles = angulos_1;
		}
		if (Input.GetKey("q")) 
		{
			Vector3 angulos_2;
			angulos_2 = transform.eulerAngles;
			angulos_2.y -= velocidade_rotacao * Time.deltaTime;
			transform.eulerAngles = angulos_2;
		}
		forca = (forca * Time.deltaTime);
		transform.Translate(forca);
	}
	
	public virtual void Main()
	{
	}
}
