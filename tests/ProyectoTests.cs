/*
 * Checks project creation from the welcome screen: the files and folders it leaves behind, the
 * rules that reject a name, an empty field or an unwritable folder, the 16:9 and minimum-size
 * image checks, and the help text. Asistente supplies a temporary folder, a generated image and
 * the list of messages shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Generador_Codigo_HD_DVD.Tests
{
	public class ProyectoTests
	{
		[Fact]
		public void Nuevo_Proyecto_Crea_Carpetas_Archivo_Y_Abre_La_Ventana_Principal()
		{
			using (Asistente a = new Asistente())
			{
				string imagen = a.Crear_Imagen("fondo.png", 1280, 720);
				// Set inside the callback to prove that the main window was actually opened.
				bool abierta = false;
				a.Nuevo_Proyecto("Prueba", imagen, p =>
				{
					abierta = true;
					Assert.Equal(new System.Drawing.Size(1280, 720), ((PictureBox)Asistente.Campo(p, "pictureBoxImagen")).Image.Size);
					Assert.True(((Form)Asistente.Campo(p, "barraHerramientas")).Visible);
					Assert.True(Directory.Exists(a.Ruta("_$Temp", "ADV_OBJ", "images")));
				});
				Assert.True(abierta);
				string[] lineas = File.ReadAllLines(a.Ruta("Prueba.proyectohddvd"));
				Assert.Equal(4, lineas.Length);
				Assert.Equal(a.Carpeta, lineas[0]);
				// The resolution line reads 1920x1080 even though the source image is 1280x720.
				Assert.Equal("1920x1080", lineas[2]);
				Assert.Equal("0", lineas[3]);
				foreach (string carpeta in new[] { "Codigo_Generado/ADV_OBJ/images", "Codigo_Generado/HVDVD_TS", "_Imagenes_PicBoxes" })
					Assert.True(Directory.Exists(a.Ruta(carpeta)), carpeta);
				Assert.True(File.Exists(a.Ruta("_Objetos_Serializados", "Prueba.bin")));
				Assert.True(File.Exists(a.Ruta("_Objetos_Serializados", "PruebaTitles.bin")));
				Assert.True(File.Exists(a.Ruta("fondo.png")));
				// The temp folder exists only while the window is open (checked in the callback)
				// and is gone once it closes.
				Assert.False(Directory.Exists(a.Ruta("_$Temp")));
				Assert.Empty(a.Mensajes);
			}
		}
	
		[Fact]
		public void Nuevo_Proyecto_Rechaza_Nombres_Con_Caracteres_Prohibidos_Y_Campos_Vacios()
		{
			using (Asistente a = new Asistente())
			{
				string imagen = a.Crear_Imagen("fondo.png", 1280, 720);
				// A hyphen is enough to reject the name; the callback is null because no window
				// should open.
				a.Nuevo_Proyecto("Mal-nombre", imagen, null);
				Assert.Contains("contiene caracteres prohibidos", a.Mensajes.Last());
				a.Nuevo_Proyecto("", imagen, null);
				Assert.Contains("Hay algún campo vacío", a.Mensajes.Last());
				// /sys takes no new folders or files, not even from root: each failure is told and
				// the project is not opened.
				a.Nuevo_Proyecto("Prueba", imagen, null, "/sys");
				Assert.Contains("No se ha podido crear la carpeta '/sys\\Codigo_Generado'", string.Join("\n", a.Mensajes));
				Assert.StartsWith("Error: Error al intentar crear el proyecto", a.Mensajes.Last());
				// Nothing from the three failed attempts is left; "origen" is the only entry in
				// the folder.
				Assert.Equal(new[] { "origen" }, Directory.GetFileSystemEntries(a.Carpeta).Select(Path.GetFileName));
			}
		}

		[Fact]
		public void Imagen_Debe_Ser_16_9_Y_De_1024x576_Como_Minimo()
		{
			using (Asistente a = new Asistente())
			{
				// 1024x768 is 4:3 and fails the ratio check; 960x540 is 16:9 but below the
				// 1024x576 minimum, so it fails only the size check.
				Assert.False(Imagen.Comprobar_Relacion_16_9(new System.Drawing.Bitmap(1024, 768)));
				Assert.Contains("no tiene una relación de 16:9", a.Mensajes.Last());
				Assert.False(Imagen.Comprobar_Tamanyo_Minimo(new System.Drawing.Bitmap(960, 540)));
				Assert.Contains("demasiado pequeña", a.Mensajes.Last());
				Assert.True(Imagen.Comprobar_Relacion_16_9(new System.Drawing.Bitmap(1024, 576)));
				Assert.True(Imagen.Comprobar_Tamanyo_Minimo(new System.Drawing.Bitmap(1024, 576)));
				// The two failures each showed one message, and the passing checks showed none.
				Assert.Equal(2, a.Mensajes.Count);
			}
		}

		[Fact]
		public void La_Imagen_De_Informacion_Muestra_La_Ayuda()
		{
			using (Asistente a = new Asistente())
			{
				a.Bienvenida = new PantallaBienvenida();
				a.Bienvenida.Show();
				Asistente.Invocar(Asistente.Campo(a.Bienvenida, "pictureBoxInfo"), "OnClick", EventArgs.Empty);
				Assert.StartsWith("Ayuda: cómo usar el generador de código HD DVD: 1. Crea un proyecto nuevo", a.Mensajes.Single());
			}
		}
	}
}
