/*
 * Exercises the main window's tools: starting another project, swapping the background image,
 * showing the XMLs, launching the simulator and opening the code folder, and hiding or restoring
 * the toolbar. Each test opens a project through Asistente, acts on the window inside the callback
 * and checks messages, files and controls during the callback or after it returns. External
 * programs are replaced by shell scripts that record their arguments, which Esperar then reads
 * back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Generador_Codigo_HD_DVD.Tests
{
	public class HerramientasTests
	{
		/// <summary>An executable script that writes the arguments it is given into a file.</summary>
		static void Grabador(string script, string salida)
		{
			// The output file appears only when the script runs, and its content is whatever
			// arguments the program under test passed.
			File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"" + salida + "\"\n");
			// Process.Start needs the execute bit to run a script file directly.
			Process.Start("chmod", "+x " + script).WaitForExit();
		}

		static string Esperar(string archivo)
		{
			// Polls at most 100 times at 50 ms, about five seconds; if the file never appears,
			// ReadAllText throws and the test fails.
			for (int i = 0; i < 100 && !File.Exists(archivo); i++) Thread.Sleep(50);
			// The file can exist before echo has finished writing, so the extra pause lets the
			// content land; Trim drops echo's trailing newline.
			Thread.Sleep(50);
			return File.ReadAllText(archivo).Trim();
		}

		[Fact]
		public void Abrir_Nuevo_Proyecto_Vuelve_A_La_Bienvenida_Y_Abre_Otro_Sin_Nada_Del_Anterior()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Uno", a.Crear_Imagen("uno.png", 1280, 720), p =>
				{
					a.Anyadir_Title(p.generador, "Menu", null);
					p.Activar_Seleccionar();
					a.DatosBoton.Enqueue(new[] { "Jugar", "Menu" });
					Asistente.Dibujar(p, new Rectangle(100, 100, 200, 100));
					p.Abrir_Nuevo_Proyecto();
					Assert.Contains("¿Deseas guardarlos?", a.Mensajes.Last());
				});
				Assert.True(a.Bienvenida.Visible);
				Assert.False(Directory.Exists(a.Ruta("_$Temp")));
				// A fresh project writes "0" on this line, so "1" shows that the first project's
				// changes reached the file before the window closed.
				Assert.Equal("1", File.ReadAllLines(a.Ruta("Uno.proyectohddvd"))[3]);

				// The same Asistente opens a second project, so each assertion below checks that
				// nothing from "Uno" carries over: the drawn button, the title and the temp
				// markup.
				a.Nuevo_Proyecto("Dos", a.Crear_Imagen("dos.png", 1920, 1080), p =>
				{
					PictureBox imagen = (PictureBox)Asistente.Campo(p, "pictureBoxImagen");
					Assert.Equal(new Size(1920, 1080), imagen.Image.Size);
					Assert.Empty(imagen.Controls);
					Assert.Empty(p.generador.coleccionTitlesAnyadidos);
					Assert.DoesNotContain("Jugar", File.ReadAllText(a.Ruta("_$Temp", "ADV_OBJ", "markup.xmu")));
				});
				Assert.True(a.Bienvenida.IsDisposed);
			}
		}

		[Fact]
		public void Abrir_Imagen_Cambia_El_Fondo_Y_Rechaza_Una_Imagen_4_3()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					PictureBox imagen = (PictureBox)Asistente.Campo(p, "pictureBoxImagen");
					// 1280x960 is 4:3, so the change is refused and the image keeps its 1280x720
					// size.
					Asistente.Invocar(p, "Cambiar_Imagen", a.Crear_Imagen("cuatro_tercios.png", 1280, 960));
					Assert.Contains("no tiene una relación de 16:9", a.Mensajes.Last());
					Assert.Equal(new Size(1280, 720), imagen.Image.Size);

					Asistente.Invocar(p, "Cambiar_Imagen", a.Crear_Imagen("grande.png", 1920, 1080));
					Assert.Equal(new Size(1920, 1080), imagen.Image.Size);
					a.Anyadir_Title(p.generador, "Menu", null);
					p.Guardar_Cambios();
				});
				Assert.Equal(a.Carpeta + "\\grande.png", File.ReadAllLines(a.Ruta("Prueba.proyectohddvd"))[1]);
				using (Bitmap fondo = new Bitmap(a.Ruta("Codigo_Generado", "ADV_OBJ", "images", "fondo-menu.png")))
				{
					Assert.Equal(new Size(1920, 1080), fondo.Size);
				}
			}
		}

		[Fact]
		public void Mostrar_XMLs_Muestra_Manifest_Markup_Y_PlayList()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					a.Anyadir_Title(p.generador, "Menu", null);
					p.MostrarXMLs();
					// Single fails if no window, or more than one, has this title.
					Form ventana = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("XMLs del proyecto 'Prueba'"));
					TextBox texto = (TextBox)ventana.Controls[0];
					Assert.True(texto.ReadOnly);
					Assert.Contains("<Application", texto.Text);
					Assert.Contains("<root xml:lang=", texto.Text);
					Assert.Contains("<Title id=\"Menu\"", texto.Text);
					// Closing it keeps the window out of Application.OpenForms for later lookups.
					ventana.Close();
				});
			}
		}

		[Fact]
		public void Simulador_Y_Carpeta_De_Codigo_Se_Abren_Con_El_Codigo_Generado()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					// The tests' config names HDiSim.exe in their folder, the current one.
					p.Ejecutar_Simulador_Microsoft();
					// With no program at that path, only a message is shown.
					Assert.Contains("no está instalado en 'HDiSim.exe'", a.Mensajes.Last());
					Grabador("HDiSim.exe", a.Ruta("simulador.txt"));
					try
					{
						p.Ejecutar_Simulador_Microsoft();
						Assert.Equal(a.Carpeta + "\\Codigo_Generado", Esperar(a.Ruta("simulador.txt")));
					}
					finally { File.Delete("HDiSim.exe"); }

					string path = Environment.GetEnvironmentVariable("PATH");
					// Putting the folder first on the colon-separated PATH makes the fake
					// explorer.exe win the lookup; the finally block restores PATH for other
					// tests.
					Environment.SetEnvironmentVariable("PATH", a.Ruta("origen") + ":" + path);
					Grabador(a.Ruta("origen", "explorer.exe"), a.Ruta("explorer.txt"));
					try { p.Abrir_Carpeta_Codigo(); }
					finally { Environment.SetEnvironmentVariable("PATH", path); }
					Assert.Equal(a.Carpeta + "\\Codigo_Generado", Esperar(a.Ruta("explorer.txt")));
				});
			}
		}

		[Fact]
		public void La_Barra_De_Herramientas_Se_Oculta_Y_Vuelve_Con_Doble_Click()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					Form barra = (Form)Asistente.Campo(p, "barraHerramientas");
					// The protected OnClick raises Click as a user click would.
					Asistente.Invocar(Asistente.Campo(barra, "pictureBoxOcultar"), "OnClick", EventArgs.Empty);
					Assert.False(barra.Visible);
					Asistente.Invocar(Asistente.Campo(p, "pictureBoxImagen"), "OnDoubleClick", EventArgs.Empty);
					Assert.True(barra.Visible);
				});
			}
		}
	}
}
