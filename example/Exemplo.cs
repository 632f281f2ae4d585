// The host: does the engine's part for the scripts in src/. It builds the scene, reads frames from
// standard input, runs them on the stand-in engine and prints what came of them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Exemplo
{
	public static void Main()
	{
		MontarCena();
		Executar(Console.In);
		Relatorio(Console.Out);
	}

	// The scene, set as the inspector would; art is a plain named placeholder.
	public static void MontarCena()
	{
		PlayerLoop.NewScene();
		moveFisica jogador = (moveFisica)Objeto("player", new Vector3(0, 1, 0), typeof(moveFisica), typeof(Rigidbody), typeof(Renderer), typeof(Collider));
		jogador.sol = (Light)Objeto("Sol", default, typeof(Light));
		jogador.lanterna = (Light)Objeto("Lanterna", default, typeof(Light));
		jogador.cor_verde = new Color(0, 1, 0, 1);
		jogador.mat_novo = new Material("Novo");
		jogador.obj_prefab = Prefab("Caixa", typeof(Rigidbody));
		jogador.obj_posaux = Objeto("PosAux", new Vector3(0, 1, 2)).gameObject;
		Bola bola = (Bola)Objeto("Bola", new Vector3(0, 1, 5), typeof(Bola), typeof(Rigidbody), typeof(Renderer), typeof(Collider));
		bola.mat_novo = jogador.mat_novo;
		string[] avulsos = { "Bonus", "Bonus", "Bomba", "Sala", "Portal" };
		for (int i = 0; i < avulsos.Length; i++)
		{
			Objeto(avulsos[i], new Vector3(10 * i - 20, 1, 40), typeof(Collider));
		}
		PlayerController voador = (PlayerController)Objeto("voador", new Vector3(0, 1, 10), typeof(PlayerController), typeof(Renderer));
		voador.material1 = new Material("Vermelho");
		voador.material2 = new Material("Azul");
		Objeto("boneco", new Vector3(0, 1, -10), typeof(moveCharacterController), typeof(CharacterController));
		Objeto("Girador", default, typeof(Girador));
		Objeto("Robo0", new Vector3(0, 0, -20), typeof(Robo0));
		Objeto("Robo1", new Vector3(20, 1, 0), typeof(Robo1));
		gerador gerador = (gerador)Objeto("Gerador", new Vector3(30, 0, 30), typeof(gerador));
		gerador.robo_prefab = Prefab("Robo", typeof(Robo1));
	}

	// Returns the first component named, or the transform where none is.
	static Component Objeto(string nome, Vector3 posicao, params Type[] tipos)
	{
		GameObject objeto = new GameObject(nome);
		objeto.transform.position = posicao;
		Component[] componentes = tipos.Select(objeto.AddComponent).ToArray();
		return componentes.Length > 0 ? componentes[0] : objeto.transform;
	}

	// A prefab is kept outside the scene: it gets no frames and Find does not see it.
	static GameObject Prefab(string nome, Type tipo)
	{
		GameObject prefab = Objeto(nome, default, tipo).gameObject;
		PlayerLoop.scene.Remove(prefab);
		return prefab;
	}

	// One line a frame: "*N" (the line stands for N frames), keys and mouse0-2 held,
	// Axis=value (Mouse_X for "Mouse X") and Kind:A:B contacts.
	public static void Executar(TextReader entrada)
	{
		for (string linha = entrada.ReadLine(); linha != null; linha = entrada.ReadLine())
		{
			int quadros = 1;
			List<string> teclas = new List<string>();
			Dictionary<string, float> eixos = new Dictionary<string, float>();
			List<string[]> contatos = new List<string[]>();
			foreach (string ficha in linha.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			{
				if (ficha.StartsWith("*"))
				{
					quadros = int.Parse(ficha.Substring(1));
				}
				else if (ficha.Contains(':'))
				{
					contatos.Add(ficha.Split(':'));
				}
				else if (ficha.Contains('='))
				{
					string[] partes = ficha.Split('=');
					eixos[partes[0].Replace('_', ' ')] = float.Parse(partes[1], CultureInfo.InvariantCulture);
				}
				else
				{
					teclas.Add(ficha);
				}
			}
			for (int i = 0; i < quadros; i++)
			{
				Input.SetFrame(teclas, eixos);
				PlayerLoop.Frame(contatos);
			}
		}
	}

	// Each live object with its position and eulerAngles, then its components' public fields.
	public static void Relatorio(TextWriter saida)
	{
		foreach (GameObject objeto in PlayerLoop.scene)
		{
			saida.WriteLine($"{objeto.name} {objeto.transform.position} {objeto.transform.eulerAngles}");
			foreach (Component componente in objeto.components)
			{
				saida.WriteLine("  " + componente.GetType().Name + string.Concat(componente.GetType().GetFields().Select(campo => $" {campo.Name}={Texto(campo.GetValue(componente))}")));
			}
		}
	}

	static string Texto(object valor)
	{
		if (valor is UnityEngine.Object objeto)
		{
			return objeto.name;
		}
		if (valor is float || valor is int)
		{
			return ((IFormattable)valor).ToString("F2", CultureInfo.InvariantCulture);
		}
		return valor?.ToString() ?? "null";
	}
}
