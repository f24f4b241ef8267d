/*
 * Exercises drawing, saving and deleting buttons on the main window's background image, driven
 * through Asistente. Its timer answers the name-and-Title dialog from the DatosBoton queue and the
 * events dialog from Foco and Click, records each message box in Mensajes and answers it through
 * Respuesta. Each test builds a project in a temporary folder and acts inside the body while the
 * main window is open. It then checks the markup, playlist, manifest, script and images under
 * Codigo_Generado/ADV_OBJ, mostly through XPath counts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Generador_Codigo_HD_DVD.Tests
{
	public class BotonesTests
	{
		/// <summary>
		/// Drawn rectangle in picture-box coordinates; the tests also use it to find the Jugar
		/// control again by its Bounds.
		/// </summary>
		static readonly Rectangle dibujado = new Rectangle(150, 150, 300, 150);

		static XmlNamespaceManager Ns(XmlDocument d)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
			// XPath has no default namespace, so the root element's namespace is bound to the
			// prefix p and every query names elements as p:something.
			ns.AddNamespace("p", d.DocumentElement.NamespaceURI);
			ns.AddNamespace("style", "http://www.dvdforum.org/2005/ihd#style");
			return ns;
		}

		static int Cuantos(Asistente a, string archivo, string xpath)
		{
			XmlDocument d = new XmlDocument();
			d.Load(a.Ruta("Codigo_Generado", "ADV_OBJ", archivo));
			return d.SelectNodes(xpath, Ns(d)).Count;
		}

		static string Script(Asistente a)
		{
			// The script is decoded as UTF-16 big-endian before the text checks.
			return File.ReadAllText(a.Ruta("Codigo_Generado", "ADV_OBJ", "script.js"), Encoding.BigEndianUnicode);
		}

		/// <summary>A project with the Title Menu and the button Jugar (focus and click events).</summary>
		static void Con_Boton_Jugar(Asistente a, Action<Proyecto_HD_DVD> cuerpo)
		{
			a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
			{
				// The Title must exist before drawing: without one the drag only raises a warning,
				// as Nombre_Y_Title_Del_Boton_Se_Comprueban shows.
				a.Anyadir_Title(p.generador, "Menu", null);
				p.Activar_Seleccionar();
				// The data and both flags are set before Dibujar because the dialogs they answer
				// open while the drag runs.
				a.DatosBoton.Enqueue(new[] { "Jugar", "Menu" });
				a.Foco = a.Click = true;
				Asistente.Dibujar(p, dibujado);
				cuerpo(p);
			});
		}

		static PictureBox PictureBox_Imagen(Proyecto_HD_DVD p)
		{
			return (PictureBox)Asistente.Campo(p, "pictureBoxImagen");
		}

		[Fact]
		public void Crear_Boton_Con_Foco_Y_Click_Genera_Imagenes_Y_Codigo()
		{
			using (Asistente a = new Asistente())
			{
				Rectangle recorte = Rectangle.Empty;
				Con_Boton_Jugar(a, p =>
				{
					PictureBox imagen = PictureBox_Imagen(p);
					// Maps the drawn rectangle from picture-box pixels to the 1280x720 image, with
					// truncating integer division. For a 640x360 box, (150,150,300,150) would
					// become (300,300,600,300). The generated images and markup are compared
					// against this scaled rectangle.
					recorte = new Rectangle(dibujado.X * 1280 / imagen.Width, dibujado.Y * 720 / imagen.Height,
					                        dibujado.Width * 1280 / imagen.Width, dibujado.Height * 720 / imagen.Height);
					Assert.Equal(dibujado, imagen.Controls[0].Bounds);
					p.Guardar_Cambios();
				});
				using (Bitmap fondo = new Bitmap(a.Ruta("origen", "fondo.png")))
				using (Bitmap normal = new Bitmap(a.Ruta("Codigo_Generado", "ADV_OBJ", "images", "Jugar.png")))
				using (Bitmap foco = new Bitmap(a.Ruta("Codigo_Generado", "ADV_OBJ", "images", "Jugar-foco.png")))
				using (Bitmap click = new Bitmap(a.Ruta("Codigo_Generado", "ADV_OBJ", "images", "Jugar-click.png")))
				{
					Assert.Equal(recorte.Size, normal.Size);
					// Pixel (20,20) of the normal image equals the background at the same offset
					// from recorte, so the normal image is a crop of the background. At that point
					// the focus image must be redder and the click image less red.
					Color original = fondo.GetPixel(recorte.X + 20, recorte.Y + 20);
					Assert.Equal(original, normal.GetPixel(20, 20));
					Assert.True(foco.GetPixel(20, 20).R > original.R && click.GetPixel(20, 20).R < original.R);
				}

				XmlDocument markup = new XmlDocument();
				markup.Load(a.Ruta("Codigo_Generado", "ADV_OBJ", "markup.xmu"));
				XmlElement boton = (XmlElement)markup.SelectSingleNode("//p:body/p:div/p:button[@id='BotonJugar']", Ns(markup));
				XmlElement div = (XmlElement)boton.ParentNode;
				// The x position is read from the enclosing div and the height from the button
				// itself, both in the style namespace.
				Assert.Equal(recorte.X + "px", div.GetAttribute("x", "http://www.dvdforum.org/2005/ihd#style"));
				Assert.Equal(recorte.Height + "px", boton.GetAttribute("height", "http://www.dvdforum.org/2005/ihd#style"));
				Assert.Equal("url( 'file:///dvddisc/ADV_OBJ/images/Jugar.png' ) url( 'file:///dvddisc/ADV_OBJ/images/Jugar-foco.png' ) " +
				             "url( 'file:///dvddisc/ADV_OBJ/images/Jugar-click.png' )", boton.GetAttribute("backgroundImage", "http://www.dvdforum.org/2005/ihd#style"));
				// Focus and click each produce one g element and one cue that uses it inside a
				// par.
				Assert.Equal(1, Cuantos(a, "markup.xmu", "//p:par/p:g[@id='JugarFocused']"));
				Assert.Equal(1, Cuantos(a, "markup.xmu", "//p:par/p:cue[@use='JugarFocused']"));
				Assert.Equal(1, Cuantos(a, "markup.xmu", "//p:par/p:g[@id='gJugar']/p:event[@name='JugarEvent']"));
				Assert.Equal(1, Cuantos(a, "markup.xmu", "//p:par/p:cue[@use='gJugar']"));

				Assert.Contains("function JugarEventHandler(objEvent){}", Script(a));
				Assert.Contains("application.addEventListener(\"JugarEvent\", JugarEventHandler, true)", Script(a));
				// Three resources each: the normal, focus and click images.
				Assert.Equal(3, Cuantos(a, "VPLST000.xpl", "//p:Title[@id='Menu']//p:ApplicationResource[contains(@src,'/Jugar')]"));
				Assert.Equal(3, Cuantos(a, "VPLST000.xpl", "//p:PlaylistApplicationResource[contains(@src,'/Jugar')]"));
				Assert.Equal(3, Cuantos(a, "manifest.xmf", "//p:Resource[contains(@src,'/Jugar')]"));
			}
		}

		[Fact]
		public void Borrar_Boton_Quita_Todo_Lo_Suyo_Y_Deja_El_Otro()
		{
			using (Asistente a = new Asistente())
			{
				Rectangle otro = new Rectangle(600, 400, 200, 100);
				Con_Boton_Jugar(a, p =>
				{
					a.DatosBoton.Enqueue(new[] { "Salir", "Menu" });
					a.Foco = a.Click = false;
					Asistente.Dibujar(p, otro);
					p.Guardar_Cambios();
					// Salir has no events, so only its normal image is listed and the manifest
					// holds one resource for it.
					Assert.Equal(1, Cuantos(a, "manifest.xmf", "//p:Resource[contains(@src,'/Salir')]"));

					Control jugar = PictureBox_Imagen(p).Controls.Cast<Control>().First(c => c.Bounds == dibujado);
					// Clicking a button in selection mode asks whether to delete it. Respuesta
					// still answers Yes, so the deletion goes ahead. Mensajes.Last() can be read
					// right after, because the call returns only once the modal box has been
					// answered.
					Asistente.Invocar(jugar, "OnClick", EventArgs.Empty);
					Assert.Contains("¿Deseas borrar el botón 'Jugar'", a.Mensajes.Last());
					p.Guardar_Cambios();
				});
				foreach (string archivo in new[] { "markup.xmu", "VPLST000.xpl", "manifest.xmf" })
				{
					// No element in the three files may keep an id, use or src that names Jugar.
					Assert.Equal(0, Cuantos(a, archivo, "//*[contains(@id,'Jugar') or contains(@use,'Jugar') or contains(@src,'/Jugar')]"));
				}
				Assert.Equal(1, Cuantos(a, "markup.xmu", "//p:button[@id='BotonSalir']"));
				Assert.Equal(1, Cuantos(a, "VPLST000.xpl", "//p:Title[@id='Menu']//p:ApplicationResource[contains(@src,'/Salir.png')]"));
				Assert.DoesNotContain("Jugar", Script(a));
				// Ordinal order puts the uppercase S before the lowercase f.
				Assert.Equal(new[] { "Salir.png", "fondo-menu.png" },
				             Directory.GetFiles(a.Ruta("Codigo_Generado", "ADV_OBJ", "images")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
				Assert.Equal(new[] { "Salir.png" }, Directory.GetFiles(a.Ruta("_Imagenes_PicBoxes")).Select(Path.GetFileName));

				a.Proyecto_Existente("Prueba", p =>
				{
					Assert.Equal(new[] { otro }, PictureBox_Imagen(p).Controls.Cast<Control>().Select(c => c.Bounds));
					p.Activar_Seleccionar();
					Asistente.Invocar(PictureBox_Imagen(p).Controls[0], "OnClick", EventArgs.Empty);
					// Applies to dialogs shown after the deletion click, here the question raised
					// when Abrir closes the window. Answering No there leaves the deletion
					// unsaved, as the next block checks.
					a.Respuesta = texto => texto.Contains("¿Deseas guardarlos?") ? DialogResult.No : DialogResult.Yes;
				});
				// Leaving without saving the deletion: the saved button comes back.
				a.Proyecto_Existente("Prueba", p =>
				{
					Assert.Equal(new[] { otro }, PictureBox_Imagen(p).Controls.Cast<Control>().Select(c => c.Bounds));
				});
			}
		}

		[Fact]
		public void Quitar_Title_Con_Botones_Se_Rechaza()
		{
			using (Asistente a = new Asistente())
			{
				Con_Boton_Jugar(a, p =>
				{
					Asistente.Opciones(p.generador, "Evento_Quitar_Title", "textBoxTitleQuitar", "Menu");
					// Removal is refused while the Title holds buttons: the warning lists Jugar,
					// and Mostrar_Titles still lists Menu.
					Assert.Contains("-  Jugar .", a.Mensajes.Last());
					p.generador.Mostrar_Titles();
					Assert.Contains("· id: Menu .", a.Mensajes.Last());
				});
			}
		}

		[Fact]
		public void Nombre_Y_Title_Del_Boton_Se_Comprueban()
		{
			using (Asistente a = new Asistente())
			{
				a.Nuevo_Proyecto("Prueba", a.Crear_Imagen("fondo.png", 1280, 720), p =>
				{
					p.Activar_Seleccionar();
					Asistente.Dibujar(p, dibujado);
					// Single: a drag with no Title raises only this warning.
					Assert.Contains("Todavía no hay ningún Title", a.Mensajes.Single());

					a.Anyadir_Title(p.generador, "Menu", null);
					// The five tries are used in order. The hyphen and the space fail the name
					// check, Nada fails as a Title, and the fourth creates Jugar. The fifth, on
					// the second drag, is a repeated name; the queue is then empty, so Asistente
					// presses Cancel and no second control appears.
					a.DatosBoton.Enqueue(new[] { "Ju-gar", "Menu" });
					a.DatosBoton.Enqueue(new[] { "Ju gar", "Menu" });
					a.DatosBoton.Enqueue(new[] { "Jugar", "Nada" });
					a.DatosBoton.Enqueue(new[] { "Jugar", "Menu" });
					a.DatosBoton.Enqueue(new[] { "Jugar", "Menu" });
					Asistente.Dibujar(p, dibujado);
					Asistente.Dibujar(p, new Rectangle(600, 400, 200, 100));
					// Each entry begins with the message box caption, so StartsWith matches on the
					// caption.
					string[] avisos = a.Mensajes.Where(m => m.StartsWith("Error en el nombre") || m.StartsWith("No existe") || m.StartsWith("Botón repetido")).ToArray();
					Assert.Equal(4, avisos.Length);
					Assert.StartsWith("Botón repetido", avisos[3]);
					Assert.Single(PictureBox_Imagen(p).Controls);
				});
			}
		}
	}
}
