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
				Assert.Equal("1920x1080", lineas[2]);
				Assert.Equal("0", lineas[3]);
				foreach (string carpeta in new[] { "Codigo_Generado/ADV_OBJ/images", "Codigo_Generado/HVDVD_TS", "_Imagenes_PicBoxes" })
					Assert.True(Directory.Exists(a.Ruta(carpeta)), carpeta);
				Assert.True(File.Exists(a.Ruta("_Objetos_Serializados", "Prueba.bin")));
				Assert.True(File.Exists(a.Ruta("_Objetos_Serializados", "PruebaTitles.bin")));
				Assert.True(File.Exists(a.Ruta("fondo.png")));
				Assert.False(Directory.Exists(a.Ruta("_$Temp")));
				Assert.Empty(a.Mensajes);
			}
		}
	}
}
