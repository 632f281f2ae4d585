/*
 * Checks each behaviour of the scripts end to end. Rodar rebuilds the scene with
 * Exemplo.MontarCena and feeds it frame lines, later Exemplo.Executar calls carry on the same
 * scene, and the asserts read PlayerLoop.scene, Find and component fields. Each frame lasts
 * Time.deltaTime, 0.02 s, so 50 frames make one second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine keeps one scene for the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the scripts, fed a few lines through the example's own scene and line reading.
public class JogosTestes
{
	/// <summary>
	/// MontarCena clears PlayerLoop.scene and resets the input first, so each test starts from the
	/// same scene whatever the last test left.
	/// </summary>
	internal static void Rodar(string linhas)
	{
		Exemplo.MontarCena();
		Exemplo.Executar(new StringReader(linhas));
	}

	// What Debug.Log wrote while the lines ran.
	internal static string Registro(Action acao)
	{
		// Debug.Log writes through Console.WriteLine, so swapping Console.Out catches it; the
		// finally restores the old writer even when the action throws, or later tests would log
		// into this StringWriter.
		TextWriter original = Console.Out;
		StringWriter registro = new StringWriter();
		Console.SetOut(registro);
		try
		{
			acao();
		}
		finally
		{
			Console.SetOut(original);
		}
		return registro.ToString();
	}

	internal static T Componente<T>(string nome) where T : Component
	{
		// Find gives null when no live object has the name, so this throws rather than returning
		// null; GetComponent gives the first component of type T or a subclass.
		return (T)GameObject.Find(nome).GetComponent(typeof(T));
	}

	internal static string Posicao(string nome)
	{
		return GameObject.Find(nome).transform.position.ToString();
	}

	[Fact]
	public void BalaSaiNaPrimeiraColisao()
	{
		Rodar("mouse1\n");
		Assert.Single(PlayerLoop.scene, g => g.GetComponent(typeof(Bala)));
		// This contact sends OnCollisionEnter to every live object named Novo, with a Collision
		// whose gameObject is the first live Bonus.
		Exemplo.Executar(new StringReader("CollisionEnter:Novo:Bonus"));
		Assert.DoesNotContain(PlayerLoop.scene, g => g.GetComponent(typeof(Bala)));
	}

	[Fact]
	public void BolaNaSalaMudaDeMaterialESai3sDepois()
	{
		// The contact line and 148 more make 149 frames, 2.98 s; five more reach 3.08 s, and Find
		// skips a destroyed object at once.
		Rodar("TriggerEnter:Bola:Sala\n*148");
		Assert.Equal("Novo", Componente<Renderer>("Bola").material.name);
		Exemplo.Executar(new StringReader("*5"));
		Assert.Null(GameObject.Find("Bola"));
	}

	[Fact]
	public void GiradorGira90GrausPorSegundo()
	{
		Rodar("*50");
		Assert.Equal("(0.00, 90.00, 0.00)", GameObject.Find("Girador").transform.eulerAngles.ToString());
	}

	[Fact]
	public void VoadorTrocaMaterialEVisibilidade()
	{
		Rodar("1");
		Assert.Equal("Vermelho", Componente<Renderer>("voador").material.name);
		Exemplo.Executar(new StringReader("2 i"));
		Assert.Equal("Azul", Componente<Renderer>("voador").material.name);
		Assert.False(Componente<Renderer>("voador").enabled);
		// The blank line is a frame with nothing held, so the next i is a fresh key-down; i held
		// on two frames in a row would toggle only once.
		Exemplo.Executar(new StringReader("\ni"));
		Assert.True(Componente<Renderer>("voador").enabled);
	}

	[Fact]
	public void VoadorVoaSobeDesceEGira()
	{
		Rodar("*50 Horizontal=1 Vertical=0.5\n*10 r\n*10 f\n*50 Mouse_X=1\n*50 e\n*25 q");
		Assert.Equal("(20.00, 0.99, 20.00)", Posicao("voador"));
		Assert.Equal(135, GameObject.Find("voador").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void Robo0Patrulha2PorSegundo()
	{
		Rodar("*100");
		// 100 frames are two seconds, so going from x 0 to 4 is two units a second.
		Assert.Equal("(4.00, 0.00, -20.00)", Posicao("Robo0"));
	}

	[Fact]
	public void Robo1EncaraOPlayerEAvanca()
	{
		Rodar("*100");
		Assert.Equal("player", Componente<Robo1>("Robo1").player.name);
		// From (20, 1, 0) toward the player at (0, 1, 0) the heading is atan2(-20, 0), -90
		// degrees, which eulerAngles gives as 270; six units in two seconds is three a second.
		Assert.Equal("(14.00, 1.00, 0.00)", Posicao("Robo1"));
		Assert.Equal(270, GameObject.Find("Robo1").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void GeradorCriaRoboQuePersegueOPlayer()
	{
		// 1000 frames are 20 s, when the first clone appears under the name Instantiate gives it,
		// Robo(Clone).
		Rodar("*1000");
		GameObject robo = GameObject.Find("Robo(Clone)");
		float distancia = (robo.transform.position - GameObject.Find("player").transform.position).magnitude;
		Exemplo.Executar(new StringReader("*50"));
		Assert.Equal("player", Componente<Robo1>("Robo(Clone)").player.name);
		Assert.Equal(distancia - 3, (robo.transform.position - GameObject.Find("player").transform.position).magnitude, 2);
	}

	[Fact]
	public void BonecoAndaCaiGiraPulaEAvanca()
	{
		Rodar("*50 Horizontal=1\nMouse_X=1\nspace\n\ne");
		Assert.Equal("(22.00, -483.00, -10.00)", Posicao("boneco"));
		Assert.Equal(90, GameObject.Find("boneco").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void BonecoAtiraEsferaComBala()
	{
		Rodar("Mouse_X=1\nmouse1");
		GameObject tiro = PlayerLoop.scene.Single(g => g.GetComponent(typeof(Bala)));
		Assert.Equal("Novo", tiro.name);
		Assert.Equal("(0.00, -17.00, -8.00)", tiro.transform.position.ToString());
		Assert.False(tiro.rigidbody.useGravity);
		Assert.Equal("(80.00, 8.00, 0.00)", tiro.rigidbody.velocity.ToString());
	}

	[Fact]
	public void BonusDaoPontosEBombaEmpurra()
	{
		// Frame drops a contact whose B has no live object with a Collider, so once both Bonus
		// objects are gone the third line reaches no one and the player keeps 10 points.
		Rodar("CollisionEnter:boneco:Bonus\nCollisionEnter:player:Bonus\nCollisionEnter:player:Bonus\nCollisionEnter:player:Bomba");
		Assert.Equal(10, Componente<moveCharacterController>("boneco").pontos);
		Assert.Equal(10, Componente<moveFisica>("player").pontos);
		Assert.Null(GameObject.Find("Bonus"));
		Assert.Null(GameObject.Find("Bomba"));
		Assert.Equal("(0.00, 10.00, -8.00)", Componente<Rigidbody>("player").velocity.ToString());
	}

	[Fact]
	public void PlayerEmpurradoGiradoELevantado()
	{
		Rodar("Vertical=1\nMouse_X=1\nHorizontal=-0.5\nspace");
		Assert.Equal("(0.00, 0.00, 1.50)", Componente<Rigidbody>("player").velocity.ToString());
		Assert.Equal("(0.00, 1.80, 0.10)", Posicao("player"));
	}

	[Fact]
	public void PlayerAtiraEsferasELancaCaixa()
	{
		Rodar("mouse0\n\nmouse1\n\nmouse1\n\nmouse2");
		Assert.Equal(2, PlayerLoop.scene.Count(g => g.name == "Novo" && g.renderer.material && g.renderer.material.name == "Novo"));
		Assert.Equal("(0.00, 8.00, 8.00)", Componente<Rigidbody>("Caixa(Clone)").velocity.ToString());
		Assert.Equal("(0.00, 1.16, 2.16)", Posicao("Caixa(Clone)"));
	}

	[Fact]
	public void PlayerCarregaABolaAteOBotaoDoMeio()
	{
		Rodar("CollisionEnter:player:Bola\n*20 Vertical=1 Mouse_X=0.1\n*2");
		Assert.True(Componente<moveFisica>("player").carregando);
		Assert.Equal(Posicao("PosAux"), Posicao("Bola"));
		Assert.Equal(GameObject.Find("player").transform.eulerAngles.ToString(), GameObject.Find("Bola").transform.eulerAngles.ToString());
		Assert.Equal(Vector3.zero.ToString(), Componente<Rigidbody>("Bola").velocity.ToString());
		Exemplo.Executar(new StringReader("mouse2"));
		Assert.False(Componente<moveFisica>("player").carregando);
		Assert.Equal((GameObject.Find("player").transform.rotation * new Vector3(0, 8, 8)).ToString(), Componente<Rigidbody>("Bola").velocity.ToString());
	}

	[Fact]
	public void KApagaOSolEmDoisSegundosELAlternaALanterna()
	{
		Rodar("k\n*98");
		// One k frame and 98 more are 99 of the 100 frames in two seconds, leaving about a
		// hundredth of the intensity; 50 more frames bring it to 0.
		Assert.Equal(0.01f, Componente<Light>("Sol").intensity, 3);
		Exemplo.Executar(new StringReader("*50"));
		Assert.Equal(0, Componente<Light>("Sol").intensity);
		Exemplo.Executar(new StringReader("l"));
		Assert.False(Componente<Light>("Lanterna").enabled);
		Exemplo.Executar(new StringReader("\nl"));
		Assert.True(Componente<Light>("Lanterna").enabled);
	}

	[Fact]
	public void SalaPintaOSolEPortalTransporta()
	{
		// TriggerStay is sent once a frame over the eight frames of its line, so eight log lines
		// start with it.
		string registro = Registro(() => Rodar("TriggerEnter:player:Sala\n*8 TriggerStay:player:Sala\nTriggerExit:player:Sala\nCollisionExit:player:Bola"));
		Assert.Equal("RGBA(0.00, 1.00, 0.00, 1.00)", Componente<Light>("Sol").color.ToString());
		Assert.Equal(5, Componente<Rigidbody>("player").velocity.y, 2);
		Assert.Contains("Entrou em Trigeer: Sala", registro);
		Assert.Equal(8, registro.Split('\n').Count(l => l.StartsWith("Estou em Trigeer: Sala")));
		Assert.Contains("Saiu em Trigeer: Sala", registro);
		Assert.Contains("Saiu de colisão:  Bola", registro);
		Exemplo.Executar(new StringReader("TriggerEnter:player:Portal"));
		Assert.Equal("(-24.00, 3.00, 36.00)", Posicao("player"));
		Assert.Equal("(0.00, 90.00, 0.00)", GameObject.Find("player").transform.eulerAngles.ToString());
		Assert.Equal(Vector3.zero.ToString(), Componente<Rigidbody>("player").velocity.ToString());
	}
}
