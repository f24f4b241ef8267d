using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Generador_Codigo_HD_DVD.Tests
{
	/// <summary>
	/// Uses the program as a person would. A WinForms timer answers the modal dialogs (message
	/// boxes, button name and events) without ever blocking.
	/// </summary>
	public class Asistente : IDisposable
	{
		public readonly List<string> Mensajes = new List<string>();
		public Func<string, DialogResult> Respuesta = texto => DialogResult.Yes;
		public readonly Queue<string[]> DatosBoton = new Queue<string[]>();	// name, Title; none left: Cancel
		public bool Foco, Click;
		public readonly string Carpeta;
		public PantallaBienvenida Bienvenida;

		static readonly Type tipoMessageBox = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
		readonly HashSet<Form> atendidos = new HashSet<Form>();
		readonly Timer timerDialogos = new Timer();
		int mensajesAlIntentar = -1;
		Form ultimosDatos;

		public Asistente()
		{
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Asistente).Assembly.Location);
			Carpeta = Path.Combine(Path.GetTempPath(), "hddvd_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Carpeta);
			timerDialogos.Interval = 30;
			timerDialogos.Tick += Contestar;
			timerDialogos.Start();
		}

		void Contestar(object sender, EventArgs e)
		{
			List<Form> abiertos = new List<Form>();
			foreach (Form f in Application.OpenForms) if (f.Visible && !atendidos.Contains(f)) abiertos.Add(f);
			bool hayMensaje = false;
			foreach (Form f in abiertos)
			{
				if (f.GetType() != tipoMessageBox) continue;
				hayMensaje = true;
				atendidos.Add(f);
				string texto = (string)Campo(f, "msgbox_text");
				Mensajes.Add(f.Text + ": " + texto);
				f.DialogResult = Respuesta(texto);
			}
			foreach (Form f in abiertos)
			{
				PantallaDatosBoton datos = f as PantallaDatosBoton;
				if (datos != null && datos != ultimosDatos)
				{
					ultimosDatos = datos;
					mensajesAlIntentar = -1;
				}
				if (datos != null && !hayMensaje && Mensajes.Count != mensajesAlIntentar)
				{
					mensajesAlIntentar = Mensajes.Count;
					if (DatosBoton.Count == 0)
					{
						atendidos.Add(f);
						Pulsar(f, "botonCancelar");
						continue;
					}
					string[] intento = DatosBoton.Dequeue();
					datos.textBoxNombre.Text = intento[0];
					datos.textBoxTitle.Text = intento[1];
					Pulsar(f, "botonAceptar");
				}
				PantallaEventosBoton eventos = f as PantallaEventosBoton;
				if (eventos != null)
				{
					atendidos.Add(f);
					eventos.checkBoxFoco.Checked = Foco;
					eventos.checkBoxClick.Checked = Click;
					Pulsar(f, "button1");
				}
			}
		}

		/// <summary>Clicks a button of a form once the timer's tick is over.</summary>
		static void Pulsar(Form f, string boton)
		{
			f.BeginInvoke(new Action(((Button)Campo(f, boton)).PerformClick));
		}

		public static object Campo(object objeto, string nombre)
		{
			for (Type t = objeto.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo campo = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (campo != null) return campo.GetValue(objeto);
			}
			throw new MissingFieldException(nombre);
		}

		public static void Poner(object objeto, string nombre, object valor)
		{
			objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(objeto, valor);
		}

		public static object Invocar(object objeto, string metodo, params object[] argumentos)
		{
			try
			{
				return objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(objeto, argumentos);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Types into text boxes of the generation options, then runs one of its buttons' handlers.</summary>
		public static void Opciones(GeneradorCodigo generador, string evento, params string[] campos)
		{
			for (int i = 0; i < campos.Length; i += 2)
			{
				((Control)Campo(generador, campos[i])).Text = campos[i + 1];
			}
			if (evento != null) Invocar(generador, evento, null, EventArgs.Empty);
		}

		/// <summary>A 16:9 (or any) image with a gradient, outside the project's folder.</summary>
		public string Crear_Imagen(string nombre, int ancho, int alto)
		{
			Directory.CreateDirectory(Ruta("origen"));
			string ruta = Ruta("origen", nombre);
			using (Bitmap imagen = new Bitmap(ancho, alto))
			{
				using (Graphics g = Graphics.FromImage(imagen))
					for (int x = 0; x < ancho; x += 8)
						for (int y = 0; y < alto; y += 8)
							using (SolidBrush color = new SolidBrush(Color.FromArgb(x * 255 / ancho, y * 255 / alto, 128)))
								g.FillRectangle(color, x, y, 8, 8);
				imagen.Save(ruta, ImageFormat.Png);
			}
			return ruta;
		}

		/// <summary>
		/// Creates a project through the welcome screen (as its Continue button does) and runs the
		/// body while the main window is open; the main window is closed afterwards. A null body
		/// means the main window must not open. The project goes in Carpeta unless another folder
		/// is named.
		/// </summary>
		public void Nuevo_Proyecto(string nombre, string imagen, Action<Proyecto_HD_DVD> cuerpo, string carpeta = null)
		{
			Abrir(cuerpo, delegate
			{
				Poner(Bienvenida, "RutaDirectorio", carpeta ?? Carpeta);
				Poner(Bienvenida, "RutaImagen", imagen);
				((TextBox)Campo(Bienvenida, "textBoxNombreProyecto")).Text = nombre;
				Invocar(Bienvenida, "Evento_Generar_Nuevo_Proyecto", null, EventArgs.Empty);
			});
		}

		/// <summary>Opens an existing project through the welcome screen.</summary>
		public void Proyecto_Existente(string nombre, Action<Proyecto_HD_DVD> cuerpo)
		{
			Abrir(cuerpo, delegate
			{
				((TextBox)Campo(Bienvenida, "textBoxNombreProyecto2")).Text = Path.Combine(Carpeta, nombre + ".proyectohddvd");
				Invocar(Bienvenida, "Evento_Generar_Proyecto_Existente", null, EventArgs.Empty);
			});
		}

		void Abrir(Action<Proyecto_HD_DVD> cuerpo, Action continuar)
		{
			if (Bienvenida == null || Bienvenida.IsDisposed)
			{
				Bienvenida = new PantallaBienvenida();
				Bienvenida.Show();
			}
			Proyecto_HD_DVD p = (Proyecto_HD_DVD)Campo(Bienvenida, "proyecto");
			continuar();
			Assert.Equal(cuerpo != null, p.Visible);
			if (cuerpo != null)
			{
				cuerpo(p);
				if (p.Visible) p.Close();
			}
		}

		/// <summary>Drags the mouse on the main window's image, as when drawing a button.</summary>
		public static void Dibujar(Proyecto_HD_DVD p, Rectangle r)
		{
			PictureBox imagen = (PictureBox)Campo(p, "pictureBoxImagen");
			Invocar(imagen, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.X, r.Y, 0));
			Invocar(imagen, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, r.Right, r.Bottom, 0));
			Invocar(imagen, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, r.Right, r.Bottom, 0));
		}

		public string Leer(params string[] partes)
		{
			return File.ReadAllText(Ruta(partes));
		}

		/// <summary>Adds a Title in the generation options, with a video when one is named.</summary>
		public void Anyadir_Title(GeneradorCodigo g, string id, string video)
		{
			if (video == null)
			{
				((CheckBox)Campo(g, "checkBoxPrimaryAudioVideoClip")).Checked = false;
			}
			else
			{
				File.WriteAllText(Ruta("origen", video), "video");
				Poner(g, "RutaOrigenVideoWindows", Ruta("origen", video));
				Poner(g, "RutaDestinoVideoWindows", Carpeta + "\\_$Temp\\HVDVD_TS\\" + video);
				Opciones(g, null, "textBoxSrc", "file:///dvddisc/HVDVD_TS/" + video,
				         "textBoxHH2", "00", "textBoxMM2", "00", "textBoxSS2", "00", "textBoxFF2", "00",
				         "textBoxHH3", "00", "textBoxMM3", "01", "textBoxSS3", "00", "textBoxFF3", "00");
			}
			Opciones(g, "Evento_Anyadir_Title", "textBoxID", id, "textBoxDisplayName", "Title " + id, "textBoxOnEnd", id,
			         "textBoxHH", "00", "textBoxMM", "01", "textBoxSS", "00", "textBoxFF", "00");
			((CheckBox)Campo(g, "checkBoxPrimaryAudioVideoClip")).Checked = true;
		}

		public string Ruta(params string[] partes)
		{
			return Path.Combine(Carpeta, Path.Combine(partes));
		}

		public void Dispose()
		{
			timerDialogos.Dispose();
			if (Bienvenida != null && !Bienvenida.IsDisposed) Bienvenida.Close();
			try { Directory.Delete(Carpeta, true); } catch (IOException) { }
		}
	}
}
