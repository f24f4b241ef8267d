/*
 * Checks the generation options window of a new project. Its parameters, Titles and Chapters are
 * written at once to the working copy under _$Temp/ADV_OBJ. Guardar_Cambios writes the final code
 * under Codigo_Generado and the project file that a later Proyecto_Existente reads back. Each test
 * types into the window's text boxes and runs its handlers by reflection through Asistente, whose
 * timer records and answers every message box. The text collected in Mensajes is how rejected
 * input is detected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Generador_Codigo_HD_DVD.Tests
{
	public class GeneradorTests
	{
		static XmlDocument Xml(Asistente a, params string[] partes)
		{
			XmlDocument d = new XmlDocument();
			d.Load(a.Ruta(partes));
			return d;
		}

		static XmlNamespaceManager Ns(XmlDocument d)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
			// The playlist and markup use a default namespace, which XPath reaches only through a
			// bound prefix.
			ns.AddNamespace("p", d.DocumentElement.NamespaceURI);
			return ns;
		}

		[Fact]
		public void Opciones_De_Generacion_Guardan_Parametros_Titles_Y_Chapters()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					GeneradorCodigo g = p.generador;
					Asistente.Opciones(g, "Evento_Guardar", "textBoxtimeBase", "50", "textBoxTickBase", "25",
					                   "textBoxdefaultLanguage", "es", "textBoxStreamingBuffer", "512");
					XmlDocument playlist = Xml(a, "_$Temp", "ADV_OBJ", "VPLST000.xpl");
					// The title set is taken as the root's last child and the streaming buffer as
					// the first child's first child, so these checks depend on element order.
					XmlElement titleSet = (XmlElement)playlist.DocumentElement.LastChild;
					Assert.Equal("50fps", titleSet.GetAttribute("timeBase"));
					Assert.Equal("25fps", titleSet.GetAttribute("tickBase"));
					Assert.Equal("es", titleSet.GetAttribute("defaultLanguage"));
					Assert.Equal("512", ((XmlElement)playlist.DocumentElement.FirstChild.FirstChild).GetAttribute("size"));
					Assert.Equal("es", Xml(a, "_$Temp", "ADV_OBJ", "markup.xmu").DocumentElement.GetAttribute("xml:lang"));

					// A timeBase of 55 is rejected with a warning. The Cancel on the next line
					// then restores the text boxes to the last saved values, 50 and es, and
					// discards both 60 and fr.
					Asistente.Opciones(g, "Evento_Guardar", "textBoxtimeBase", "55");
					Assert.Contains("El valor de TimeBase debe ser 50", a.Mensajes.Last());
					Asistente.Opciones(g, "Evento_Cancelar", "textBoxtimeBase", "60", "textBoxdefaultLanguage", "fr");
					Assert.Equal("50", ((TextBox)Asistente.Campo(g, "textBoxtimeBase")).Text);
					Assert.Equal("es", ((TextBox)Asistente.Campo(g, "textBoxdefaultLanguage")).Text);

					a.Anyadir_Title(g, "Menu", null);
					// With a video named, Anyadir_Title points the copy at _$Temp/HVDVD_TS, and
					// the file appears there once the Title is added.
					a.Anyadir_Title(g, "Video", "pelicula.wmv");
					Assert.True(File.Exists(a.Ruta("_$Temp", "HVDVD_TS", "pelicula.wmv")));
					Asistente.Opciones(g, "Evento_Anyadir_Chapter", "textBoxHH4", "00", "textBoxMM4", "00", "textBoxSS4", "30",
					                   "textBoxFF4", "00", "textBoxChapterTitle", "Video");
					// A Chapter that names a missing Title is refused, which is why only one
					// Chapter is found below.
					Asistente.Opciones(g, "Evento_Anyadir_Chapter", "textBoxHH4", "00", "textBoxMM4", "00", "textBoxSS4", "40",
					                   "textBoxFF4", "00", "textBoxChapterTitle", "Nada");
					Assert.Contains("contiene un Title que no existe", a.Mensajes.Last());

					playlist = Xml(a, "_$Temp", "ADV_OBJ", "VPLST000.xpl");
					XmlNamespaceManager ns = Ns(playlist);
					Assert.NotNull(playlist.SelectSingleNode("//p:Title[@id='Menu']/p:ApplicationSegment", ns));
					// A Title added without a video gets an ApplicationSegment and no
					// PrimaryAudioVideoClip.
					Assert.Null(playlist.SelectSingleNode("//p:Title[@id='Menu']/p:PrimaryAudioVideoClip", ns));
					Assert.Equal("file:///dvddisc/HVDVD_TS/pelicula.wmv",
					             ((XmlElement)playlist.SelectSingleNode("//p:Title[@id='Video']/p:PrimaryAudioVideoClip", ns)).GetAttribute("src"));
					Assert.NotNull(playlist.SelectSingleNode("//p:Title[@id='Video']/p:ChapterList/p:Chapter[@titleTimeBegin='00:00:30:00']", ns));
					Assert.Equal(1, playlist.SelectNodes("//p:Chapter", ns).Count);

					g.Mostrar_Titles();
					// Titles are listed in the order they were added.
					Assert.Contains("· id: Menu .\n· id: Video .", a.Mensajes.Last());
					Asistente.Opciones(g, "Evento_Quitar_Title", "textBoxTitleQuitar", "Video");
					Assert.Contains("ha sido borrado correctamente", a.Mensajes.Last());
					Assert.Null(Xml(a, "_$Temp", "ADV_OBJ", "VPLST000.xpl").SelectSingleNode("//p:Title[@id='Video']", ns));
					// Removing the Title also deletes its video from the working folder.
					Assert.False(File.Exists(a.Ruta("_$Temp", "HVDVD_TS", "pelicula.wmv")));
				});
			}
		}

		[Fact]
		public void Guardar_Escribe_El_Codigo_Y_El_Proyecto_Se_Vuelve_A_Abrir()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					// Saving with no Title is refused and writes nothing into
					// Codigo_Generado/ADV_OBJ. That folder already exists, since
					// Directory.GetFiles would otherwise throw.
					p.Guardar_Cambios();
					Assert.Contains("No hay ningún Title creado", a.Mensajes.Last());
					Assert.Empty(Directory.GetFiles(a.Ruta("Codigo_Generado", "ADV_OBJ")));

					Asistente.Opciones(p.generador, "Evento_Guardar", "textBoxtimeBase", "50");
					a.Anyadir_Title(p.generador, "Video", "pelicula.wmv");
					Asistente.Opciones(p.generador, "Evento_Anyadir_Chapter", "textBoxHH4", "00", "textBoxMM4", "00", "textBoxSS4", "30",
					                   "textBoxFF4", "00", "textBoxChapterTitle", "Video");
					// The save button is enabled while changes are pending and disabled once they
					// are saved.
					Assert.True(((Barra_Herramientas)Asistente.Campo(p, "barraHerramientas")).botonGuardar.Enabled);
					p.Guardar_Cambios();
					Assert.False(((Barra_Herramientas)Asistente.Campo(p, "barraHerramientas")).botonGuardar.Enabled);
				});
				foreach (string archivo in new[] { "manifest.xmf", "markup.xmu", "VPLST000.xpl", "script.js", "images/fondo-menu.png" })
					Assert.True(File.Exists(a.Ruta("Codigo_Generado", "ADV_OBJ", archivo)), archivo);
				// The video is also copied into the HVDVD_TS folder of the generated code.
				Assert.True(File.Exists(a.Ruta("Codigo_Generado", "HVDVD_TS", "pelicula.wmv")));
				XmlDocument playlist = Xml(a, "Codigo_Generado", "ADV_OBJ", "VPLST000.xpl");
				Assert.NotNull(playlist.SelectSingleNode("//p:Title[@id='Video']/p:ChapterList/p:Chapter", Ns(playlist)));
				Assert.Equal("1", File.ReadAllLines(a.Ruta("Prueba.proyectohddvd"))[3]);

				// Cleared so that the count below covers only the reopening. Its single entry is
				// the Mostrar_Titles list, so opening and closing the unchanged project showed no
				// message box.
				a.Mensajes.Clear();
				a.Proyecto_Existente("Prueba", p =>
				{
					Assert.Equal(new System.Drawing.Size(1280, 720), ((PictureBox)Asistente.Campo(p, "pictureBoxImagen")).Image.Size);
					Assert.Equal("50", ((TextBox)Asistente.Campo(p.generador, "textBoxtimeBase")).Text);
					p.generador.Mostrar_Titles();
					Assert.Contains("· id: Video .", a.Mensajes.Last());
				});
				Assert.Single(a.Mensajes);

				// A titles file holding a type that the program does not write is refused.
				using (FileStream archivo = File.Create(a.Ruta("_Objetos_Serializados", "PruebaTitles.bin")))
					new BinaryFormatter().Serialize(archivo, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "Video", null } });
				// Mensajes[0] still holds the Titles list from the previous reopening. The load
				// error is therefore at index 1, and the Titles then come up empty.
				a.Proyecto_Existente("Prueba", p => p.generador.Mostrar_Titles());
				Assert.Contains("No se pudieron extraer los datos del archivo binario de Titles", a.Mensajes[1]);
				Assert.Contains("No hay ningún Title creado", a.Mensajes.Last());
			}
		}
	}
}
