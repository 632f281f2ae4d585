using System;
using UnityEngine;

[Serializable]
public class moveCharacterController : MonoBehaviour
{
	public CharacterController cc;
	
	public Vector3 forca;
	
	public float velocidade;
	
	public float gravidade;
	
	public GameObject novo_obj;
	
	public int jumpSpeed;
	
	public int pontos;
	
	public float forca_rotacao;
	
	public moveCharacterController()
	{
		velocidade = 20;
		gravidade = -9;
		jumpSpeed = 100;
		forca_rotacao = 90;
	}
	
	public virtual void Start()
	{
		cc = (GetComponent(typeof(CharacterController)) as CharacterController);
	}
	
	public virtual void Update()
	{
		forca.x = ((Input.GetAxis("Horizontal") * velocidade) * Time.deltaTime);
		forca.z = ((Input.GetAxis("Vertical") * velocidade) * Time.deltaTime);
		// gravidade is not multiplied by frame time, so the controller is pushed 9 units down on
		// every frame.
		forca.y = gravidade;
		cc.Move(forca);
		Vector3 angulos;
		angulos = transform.eulerAngles;
		angulos.y += Input.GetAxis("Mouse X") * forca_rotacao;
		transform.eulerAngles = angulos;
		if (Input.GetKeyDown("space")) 
		{
			transform.position = (transform.position + ((transform.up * jumpSpeed) * Time.deltaTime));
		}
		if (Input.GetKeyDown("e")) 
		{
			transform.position = (transform.position + ((transform.forward * jumpSpeed) * Time.deltaTime));
		}
		if (Input.GetMouseButtonDown(1)) 
		{
			novo_obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			novo_obj.transform.position = transform.position;
			Vector3 posicao;
			posicao = novo_obj.transform.position;
			// This offset is along world z, not along the shooter's facing.
			posicao.z += 2;
			novo_obj.transform.position = posicao;
			novo_obj.transform.rotation = transform.rotation;
			novo_obj.name = "Novo";
			novo_obj.AddComponent(typeof(Rigidbody));
			novo_obj.AddComponent(typeof(Bala));
			novo_obj.rigidbody.useGravity = false;
			novo_obj.rigidbody.AddRelativeForce(new Vector3(0, 400, 4000));
		}
	}
	
	public virtual void OnCollisionEnter(Collision colisao)
	{
		string nome_obj;
		nome_obj = colisao.gameObject.name;
		Debug.Log("Bateu: " + nome_obj);
		if ((nome_obj == "Bonus")) 
		{
			pontos = (pontos + 10);
			Destroy(colisao.gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
