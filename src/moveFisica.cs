using System;
using UnityEngine;

[Serializable]
public class moveFisica : MonoBehaviour
{
	public int pontos;
	
	public Vector3 forca;
	
	public float forca_basica;
	
	public float forca_rotacao;
	
	public float velocidade_atual;
	
	public Light sol;
	
	public Light lanterna;
	
	public Color cor_verde;
	
	public bool desligando;
	
	public Material mat_novo;
	
	public GameObject obj_prefab;
	
	public GameObject obj_posaux;
	
	public bool carregando;
	
	public GameObject carregando_obj;

	public int jumpSpeed;

	public float delay;
	
	public moveFisica()
	{
		forca_basica = 50;
		forca_rotacao = 90;
		jumpSpeed = 40;
		delay = 2;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void FixedUpdate()
	{
		if (carregando) 
		{
			// The implicit check is false for null or a destroyed object. Zeroing both velocities
			// keeps physics from pulling the held object away from the hold point each step.
			if (carregando_obj) 
			{
				carregando_obj.transform.position = obj_posaux.transform.position;
				carregando_obj.transform.rotation = transform.rotation;
				carregando_obj.rigidbody.velocity = Vector3.zero;
				carregando_obj.rigidbody.angularVelocity = Vector3.zero;
			}
			// Carrying lasts until the middle button lets the object go with a push.
			if (Input.GetMouseButtonDown(2)) 
			{
				carregando = false;
				carregando_obj.rigidbody.AddRelativeForce(new Vector3(0, 400, 400));
			}
		}
		GameObject atirado;
		atirado = null;
		// The middle click that releases a carried object also reaches this check, so one press
		// both drops the object and launches a new obj_prefab from obj_posaux.
		if (Input.GetMouseButtonDown(2)) 
		{
			Vector3 pos_novo;
			pos_novo = default(Vector3);
			pos_novo = obj_posaux.transform.position;
			atirado = (Instantiate(obj_prefab, pos_novo, transform.rotation) as GameObject);
			atirado.rigidbody.AddRelativeForce(new Vector3(0, 400, 400));
		}
		GameObject obj;
		if (Input.GetMouseButtonDown(1)) 
		{
			obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			obj.transform.position = transform.position;
			Vector3 posicao;
			posicao = obj.transform.position;
			posicao.z += 2;
			obj.transform.position = posicao;
			obj.transform.rotation = transform.rotation;
			obj.name = "Novo";
			obj.renderer.material = mat_novo;
			obj.AddComponent(typeof(Rigidbody));
			obj.rigidbody.useGravity = false;
			obj.rigidbody.AddRelativeForce(new Vector3(0, 400, 4000));
			// delay starts at 2 and loses 1 per right click, so only the second click's sphere is
			// destroyed at once; later clicks take it below zero.
			delay -= 1;
			if ((delay == 0)) 
			{
				Destroy(obj);
			}
		}
		if (Input.GetMouseButtonDown(0)) 
		{
			obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			obj.transform.position = transform.position;
			Vector3 posicao_1;
			posicao_1 = obj.transform.position;
			posicao_1.z += 2;
			obj.transform.position = posicao_1;
			obj.transform.rotation = transform.rotation;
			obj.name = "Novo";
			obj.renderer.material = mat_novo;
			obj.AddComponent(typeof(Rigidbody));
			obj.rigidbody.useGravity = false;
			obj.rigidbody.AddRelativeForce(new Vector3(0, 400, 4000));
		}
		if (Input.GetKeyDown("space")) 
		{
			transform.position = (transform.position + ((transform.up * jumpSpeed) * Time.deltaTime));
		}
		if (Input.GetKeyDown("k")) 
		{
			desligando = true;
		}
		// One press of k dims the sun by 0.5 a second until it reaches 0.
		if (desligando) 
		{
			// For example, from intensity 1 the sun is off after 2 seconds, and clamping it to 0
			// also ends the fade.
			sol.intensity = (sol.intensity - (0.5f * Time.deltaTime));
			if ((sol.intensity <= 0)) 
			{
				sol.intensity = 0;
				desligando = false;
			}
		}
		if (Input.GetKeyDown("l")) 
		{
			if (lanterna.enabled) 
			{
				lanterna.enabled = false;
			}
			else
			{
				lanterna.enabled = true;
			}
		}
		velocidade_atual = rigidbody.velocity.magnitude;
		forca.x = (Input.GetAxis("Horizontal") * forca_basica);
		forca.z = (Input.GetAxis("Vertical") * forca_basica);
		Vector3 angulos;
		angulos = transform.eulerAngles;
		// Mouse X is not scaled by frame time, so each fixed step turns 90 degrees per unit of
		// mouse delta.
		angulos.y += Input.GetAxis("Mouse X") * forca_rotacao;
		transform.eulerAngles = angulos;
		// forca holds raw axis values times forca_basica, so full forward gives (0,0,50), applied
		// along the body's local axes on every fixed step.
		rigidbody.AddRelativeForce(forca);
	}
	
	public virtual void OnCollisionEnter(Collision colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Bateu: " + nome_obj);
		if ((nome_obj == "Bola")) 
		{
			carregando = true;
			carregando_obj = colisao.gameObject;
		}
		if ((nome_obj == "Bonus")) 
		{
			pontos = (pontos + 10);
			Destroy(colisao.gameObject);
		}
		if ((nome_obj == "Bomba")) 
		{
			rigidbody.AddRelativeForce(new Vector3(0, 500, -400));
			Destroy(colisao.gameObject);
		}
	}
	
	public virtual void OnCollisionStay(Collision colisao)
	{
	}
	
	public virtual void OnCollisionExit(Collision colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Saiu de colisão:  " + nome_obj);
	}
	
	public virtual void OnTriggerEnter(Collider colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Entrou em Trigeer: " + nome_obj);
		if ((nome_obj == "Sala")) 
		{
			sol.color = cor_verde;
		}
		if ((nome_obj == "Portal")) 
		{
			// The Portal exit position and facing are fixed world values, and zeroing both
			// velocities stops momentum from carrying past the exit.
			transform.position = new Vector3(-24, 3, 36);
			transform.eulerAngles = new Vector3(0, 90, 0);
			rigidbody.velocity = new Vector3(0, 0, 0);
			rigidbody.angularVelocity = new Vector3(0, 0, 0);
		}
	}
	
	public virtual void OnTriggerStay(Collider colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Estou em Trigeer: " + nome_obj);
		if ((nome_obj == "Sala")) 
		{
			// The lift is added each physics step only while the vertical speed is below 5 units
			// per second.
			if ((rigidbody.velocity.y < 5)) 
			{
				rigidbody.AddForce(new Vector3(0, 50, 0));
			}
		}
	}
	
	public virtual void OnTriggerExit(Collider colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Saiu em Trigeer: " + nome_obj);
	}
	
	public virtual void Main()
	{
	}
}
