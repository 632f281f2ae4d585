/*
 * Pins the timings and edge cases the scripts keep, through the helpers of JogosTestes; frame
 * counts turn into seconds at 0.02 s a frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static JogosTestes;

// The rules the jobs rest on: timings, turning points, random offsets and resets.
public class RegrasTestes
{
	[Fact]
	public void BalaDuraCincoSegundos()
	{
		// The press frame and 249 more are 250 frames, five seconds, and the Bala is still there;
		// three more frames remove it.
		Rodar("mouse1\n*249");
		Assert.Contains(PlayerLoop.scene, g => g.GetComponent(typeof(Bala)));
		Exemplo.Executar(new StringReader("*3"));
		Assert.DoesNotContain(PlayerLoop.scene, g => g.GetComponent(typeof(Bala)));
	}

	[Fact]
	public void BolaIgnoraSalaClone()
	{
		Exemplo.MontarCena();
		// The copy is named Sala(Clone); the Bola logs its entry but, as the asserts show, neither
		// starts to vanish nor changes material for it, even after 200 frames.
		UnityEngine.Object.Instantiate(GameObject.Find("Sala"), Vector3.zero, default);
		string registro = Registro(() => Exemplo.Executar(new StringReader("TriggerEnter:Bola:Sala(Clone)\n*200")));
		Assert.Contains("Bola entrou: Sala(Clone)", registro);
		Assert.False(Componente<Bola>("Bola").apagar);
		Assert.Null(Componente<Renderer>("Bola").material);
	}

	[Fact]
	public void Robo0VoltaEm10EEmMenos10()
	{
		Rodar("*251");
		Assert.Equal(2, Componente<Robo0>("Robo0").estado);
		Assert.Equal(10, GameObject.Find("Robo0").transform.position.x, 1);
		Exemplo.Executar(new StringReader("*501"));
		Assert.Equal(1, Componente<Robo0>("Robo0").estado);
		Assert.Equal(-10, GameObject.Find("Robo0").transform.position.x, 1);
	}

	[Fact]
	public void GeradorCriaA20sComDeslocamentoDe0A79()
	{
		// 999 frames are 19.98 s, one short of the 20 s at which the clone appears.
		Rodar("*999");
		Assert.Null(GameObject.Find("Robo(Clone)"));
		Exemplo.Executar(new StringReader("*1"));
		Vector3 deslocamento = GameObject.Find("Robo(Clone)").transform.position - new Vector3(30, 0, 30);
		Assert.InRange(deslocamento.x, 0, 79);
		Assert.InRange(deslocamento.z, 0, 79);
		Assert.Equal(0, deslocamento.y);
		Assert.Equal(deslocamento.x, MathF.Round(deslocamento.x));
		Exemplo.Executar(new StringReader("*999"));
		Assert.Single(PlayerLoop.scene, g => g.name == "Robo(Clone)");
		Exemplo.Executar(new StringReader("*1"));
		Assert.Equal(2, PlayerLoop.scene.FindAll(g => g.name == "Robo(Clone)").Count);
	}

	[Fact]
	public void ReturnDevolveOVoadorAoInicio()
	{
		Rodar("*10 Horizontal=1 Vertical=1 Mouse_X=1\nreturn");
		Assert.Equal("(0.00, 1.00, 10.00)", Posicao("voador"));
		Assert.Equal("(0.00, 0.00, 0.00)", GameObject.Find("voador").transform.eulerAngles.ToString());
		// MontarCena rebuilds the scene, and the turn set here before any frame is the one return
		// brings back.
		Exemplo.MontarCena();
		GameObject.Find("voador").transform.eulerAngles = new Vector3(0, 45, 0);
		Exemplo.Executar(new StringReader("*10 Mouse_X=1\nreturn"));
		Assert.Equal("(0.00, 45.00, 0.00)", GameObject.Find("voador").transform.eulerAngles.ToString());
	}
}
