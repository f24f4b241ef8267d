using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase Proyecto_HD_DVD. La ventana principal: muestra la imagen del menú, sus botones, y abre,
	/// guarda y cierra el proyecto.
	/// </summary>
	public class Proyecto_HD_DVD : Form
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBoxImagen;

		/// <summary>
		/// Pantalla de carga, que se muestra mientras se abre el proyecto.
		/// </summary>
		public PantallaCarga pCarga;
		public string RutaArchivoProyecto;		// Ruta completa del archivo .proyectohddvd.
		public bool esProyectoNuevo;			// true si el proyecto se acaba de crear.
		public string RutaInicialImagen;		// Imagen escogida al crear el proyecto.
		public int anchoPantalla;
		public int alturaPantalla;
		public int alturaUtilPantalla;
		public GeneradorCodigo generador;		// Ventana de opciones de generación del proyecto abierto.

		private PantallaBienvenida pantallaBienvenida;
		private Barra_Herramientas barraHerramientas;
		private string RutaDirectorio, NombreProyecto, RutaImagen, rutaTemp;
		private Bitmap imagenProyecto;
		private Dictionary<int, Boton> diccionarioBotones = new Dictionary<int, Boton>();
		private bool proyectoAbierto, cambiosPendientes, seleccionActiva, dibujando;
		private Point puntoInicial;
		private Rectangle rectanguloSeleccion;
		private const string rutaPlantillaBoton = "Recursos\\SubPlantillas\\Boton.xml";
		// Carpetas del código, iguales en Codigo_Generado y en la copia de trabajo _$Temp.
		private static readonly string[] carpetasCodigo = { "\\ADV_OBJ", "\\ADV_OBJ\\images", "\\HVDVD_TS" };

		#region Inicio de la ventana principal.
		/// <summary>
		/// La pantalla de bienvenida crea esta ventana una sola vez y la muestra cada vez que se abre un
		/// proyecto.
		/// </summary>
		public Proyecto_HD_DVD(PantallaBienvenida bienvenida)
		{
			InitializeComponent();
			pantallaBienvenida = bienvenida;
			pCarga = new PantallaCarga();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Iniciar Componentes (Windows Forms).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBoxImagen = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagen)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxImagen
			// 
			this.pictureBoxImagen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxImagen.Name = "pictureBoxImagen";
			this.pictureBoxImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxImagen.TabStop = false;
			this.pictureBoxImagen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Evento_Raton_Pulsado);
			this.pictureBoxImagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Evento_Raton_Movido);
			this.pictureBoxImagen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Evento_Raton_Soltado);
			this.pictureBoxImagen.Paint += new System.Windows.Forms.PaintEventHandler(this.Evento_Pintar_Seleccion);
			this.pictureBoxImagen.DoubleClick += new System.EventHandler(this.Evento_Ocultar_Barra_H);
			// 
			// Proyecto_HD_DVD
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pictureBoxImagen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Proyecto_HD_DVD";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Generador de código fuente para HD DVD";
			this.VisibleChanged += new System.EventHandler(this.Evento_Abrir_Proyecto);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Evento_Atajos_Teclado);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Evento_Cerrando);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Evento_Cerrado);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagen)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Abrir, guardar y cerrar el proyecto.
		/// <summary>
		/// Al mostrarse la ventana (desde la pantalla de bienvenida) se abre el proyecto.
		/// </summary>
		private void Evento_Abrir_Proyecto(object sender, EventArgs e)
		{
			if (this.Visible && !proyectoAbierto)
			{
				Abrir_Proyecto();
			}
		}

		/// <summary>
		/// Lee el archivo del proyecto, prepara la copia de trabajo en _$Temp, carga el generador de
		/// código y los botones, y muestra la imagen y la barra de herramientas.
		/// </summary>
		private void Abrir_Proyecto()
		{
			proyectoAbierto = true;
			this.Cursor = Cursors.WaitCursor;

			// Las 4 líneas del archivo del proyecto: directorio, imagen, resolución y código generado.
			RutaDirectorio = PantallaBienvenida.Leer_De_Fichero(RutaArchivoProyecto, 1);
			RutaImagen = PantallaBienvenida.Leer_De_Fichero(RutaArchivoProyecto, 2);
			string resolucion = PantallaBienvenida.Leer_De_Fichero(RutaArchivoProyecto, 3);
			string codigoGenerado = PantallaBienvenida.Leer_De_Fichero(RutaArchivoProyecto, 4);
			NombreProyecto = PantallaBienvenida.Obtener_Nombre(RutaArchivoProyecto);
			rutaTemp = RutaDirectorio + "\\_$Temp";

			if (esProyectoNuevo)
			{
				Guardar_Png(Cargar_Bitmap(RutaInicialImagen), RutaImagen);
			}

			if (resolucion != anchoPantalla + "x" + alturaPantalla)
			{
				MessageBox.Show("Los botones de este proyecto se colocaron con una resolución de pantalla de " + resolucion +
				                " y la actual es de " + anchoPantalla + "x" + alturaPantalla + ".\nLos botones pueden no estar en su sitio.",
				                "Resolución de pantalla distinta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// Copia de trabajo: de las plantillas si todavía no se ha generado código, o del código generado.
			PantallaBienvenida.Crear_Carpeta(RutaDirectorio, "_$Temp", true);
			PantallaBienvenida.Crear_Carpeta(rutaTemp, "ADV_OBJ", false);
			PantallaBienvenida.Crear_Carpeta(rutaTemp + "\\ADV_OBJ", "images", false);
			PantallaBienvenida.Crear_Carpeta(rutaTemp, "HVDVD_TS", false);

			if (codigoGenerado == "0")
			{
				PantallaBienvenida.Copiar_Contenido_Carpeta("Recursos\\Plantillas", rutaTemp + "\\ADV_OBJ");
			}
			else
			{
				foreach (string carpeta in carpetasCodigo)
				{
					PantallaBienvenida.Copiar_Contenido_Carpeta(RutaDirectorio + "\\Codigo_Generado" + carpeta, rutaTemp + carpeta);
				}
			}
			PantallaBienvenida.Copiar_Archivo(RutaImagen, rutaTemp + "\\ADV_OBJ\\images\\fondo-menu.png");

			// El evento Load del generador carga los Titles, los XmlDocuments y sus namespaces.
			generador = new GeneradorCodigo(RutaDirectorio, NombreProyecto, esProyectoNuevo, this);
			generador.Show();
			generador.Hide();

			this.Location = new Point(0, 0);
			this.Size = new Size(anchoPantalla, alturaUtilPantalla);
			imagenProyecto = Cargar_Bitmap(RutaImagen);
			pictureBoxImagen.Image = imagenProyecto;

			diccionarioBotones = Deserializar_Botones();
			foreach (KeyValuePair<int, Boton> boton in diccionarioBotones)
			{
				Mostrar_PictureBox_Boton(boton.Key, boton.Value);
			}

			// La barra flota siempre sobre la imagen, que ocupa toda la pantalla.
			barraHerramientas = new Barra_Herramientas(this);
			barraHerramientas.TopMost = true;
			barraHerramientas.Show();
			pCarga.Visible = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Guarda los botones y los Titles serializados y copia la copia de trabajo en Codigo_Generado.
		/// Sin ningún Title no se guarda.
		/// </summary>
		public void Guardar_Cambios()
		{
			if (generador.diccionarioTitlesAnyadidos.Count == 0)
			{
				MessageBox.Show("No hay ningún Title creado. Para guardar los cambios en el proyecto debes crear un Title como mínimo,\n" +
				                "en las opciones de generación.", "No se puede guardar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			string carpetaSerializados = RutaDirectorio + "\\_Objetos_Serializados";
			bool todoBien = Serializar_Botones(diccionarioBotones, carpetaSerializados, NombreProyecto + ".bin");
			todoBien &= Serializar_Titles(generador.diccionarioTitlesAnyadidos, carpetaSerializados, NombreProyecto + "Titles.bin");

			foreach (string carpeta in carpetasCodigo)
			{
				todoBien &= PantallaBienvenida.Borrar_Contenido_Carpeta(RutaDirectorio + "\\Codigo_Generado" + carpeta);
				todoBien &= PantallaBienvenida.Copiar_Contenido_Carpeta(rutaTemp + carpeta, RutaDirectorio + "\\Codigo_Generado" + carpeta);
			}

			// "1": ya se ha generado código, y se abrirá desde Codigo_Generado.
			todoBien &= Escribir_Linea_Proyecto(4, "1");

			if (todoBien)
			{
				Activar_Guardar(false);
			}
		}

		/// <summary>
		/// Activa o desactiva el botón Guardar de la barra de herramientas, que indica si hay cambios
		/// pendientes de guardar.
		/// </summary>
		public void Activar_Guardar(bool activar)
		{
			cambiosPendientes = activar;
			barraHerramientas.botonGuardar.Enabled = activar;
		}

		/// <summary>
		/// Sale del proyecto abierto: ofrece guardar los cambios pendientes, cierra la barra de
		/// herramientas y el generador, quita los botones y borra la carpeta _$Temp.
		/// </summary>
		private void Salir_Proyecto()
		{
			if (cambiosPendientes && MessageBox.Show("Hay cambios sin guardar en el proyecto '" + NombreProyecto + "'.\n¿Deseas guardarlos?",
			                                         "¿Guardar cambios?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Guardar_Cambios();
			}

			Desactivar_Seleccionar();
			barraHerramientas.Dispose();
			generador.Dispose();
			while (pictureBoxImagen.Controls.Count > 0)
			{
				pictureBoxImagen.Controls[0].Dispose();
			}
			diccionarioBotones.Clear();
			pictureBoxImagen.Image = null;
			imagenProyecto.Dispose();
			PantallaBienvenida.Borrar_Carpeta(rutaTemp);
			cambiosPendientes = false;
			proyectoAbierto = false;
		}

		private void Evento_Cerrando(object sender, FormClosingEventArgs e)
		{
			if (proyectoAbierto)
			{
				Salir_Proyecto();
			}
		}

		/// <summary>
		/// Al cerrar la ventana principal se cierra la pantalla de bienvenida y con ella el programa.
		/// </summary>
		private void Evento_Cerrado(object sender, FormClosedEventArgs e)
		{
			pantallaBienvenida.Close();
		}

		/// <summary>
		/// Sale del proyecto y vuelve a la pantalla de bienvenida, donde se escoge el siguiente.
		/// </summary>
		public void Abrir_Nuevo_Proyecto()
		{
			Salir_Proyecto();
			this.Hide();
			pantallaBienvenida.Cursor = Cursors.Default;
			pantallaBienvenida.Show();
		}

		/// <summary>
		/// Cierra la ventana principal y el programa.
		/// </summary>
		public void Salir()
		{
			this.Close();
		}

		/// <summary>
		/// Reescribe una línea (contando desde 1) del archivo del proyecto.
		/// </summary>
		private bool Escribir_Linea_Proyecto(int numLinea, string valor)
		{
			bool todoBien = true;
			try
			{
				string[] lineas = File.ReadAllLines(RutaArchivoProyecto);
				lineas[numLinea - 1] = valor;
				File.WriteAllLines(RutaArchivoProyecto, lineas);
			}
			catch (Exception e)
			{
				MessageBox.Show("No se ha podido escribir la línea " + numLinea + " del archivo '" + RutaArchivoProyecto + "'.\n" + e.ToString(),
				                "Error al escribir en el archivo de proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
				todoBien = false;
			}
			return todoBien;
		}
		#endregion

		#region Serialización.
		/// <summary>
		/// Serializa el diccionario de botones en carpeta\archivo.
		/// </summary>
		public bool Serializar_Botones(Dictionary<int, Boton> botones, string carpeta, string archivo)
		{
			return Serializar(botones, carpeta + "\\" + archivo);
		}

		/// <summary>
		/// Serializa el diccionario de Titles (id y ruta del video) en carpeta\archivo, en el formato
		/// que lee GeneradorCodigo.Deserializar_Titles.
		/// </summary>
		public bool Serializar_Titles(Dictionary<string, string> titles, string carpeta, string archivo)
		{
			return Serializar(titles, carpeta + "\\" + archivo);
		}

		private bool Serializar(object objeto, string rutaArchivo)
		{
			bool todoBien = true;
			try
			{
				IFormatter formateador = new BinaryFormatter();
				Stream salida = new FileStream(rutaArchivo, FileMode.Create, FileAccess.Write, FileShare.None);
				formateador.Serialize(salida, objeto);
				salida.Close();
			}
			catch (Exception e)
			{
				MessageBox.Show("No se pudo guardar el archivo binario '" + rutaArchivo + "'.\n\n" + e.ToString(),
				                "Error al serializar", MessageBoxButtons.OK, MessageBoxIcon.Error);
				todoBien = false;
			}
			return todoBien;
		}

		/// <summary>
		/// Recupera los botones serializados del proyecto.
		/// </summary>
		private Dictionary<int, Boton> Deserializar_Botones()
		{
			string rutaBotones = RutaDirectorio + "\\_Objetos_Serializados\\" + NombreProyecto + ".bin";
			Dictionary<int, Boton> botones = new Dictionary<int, Boton>();
			try
			{
				IFormatter formateador = new BinaryFormatter();
				// Sólo se crean los tipos del diccionario de botones que guarda la aplicación.
				formateador.Binder = new EnlazadorTipos(typeof(Dictionary<int, Boton>), typeof(KeyValuePair<int, Boton>),
				                                        EqualityComparer<int>.Default.GetType(), typeof(Boton), typeof(Rectangle));
				using (Stream entrada = new FileStream(rutaBotones, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					botones = (Dictionary<int, Boton>)formateador.Deserialize(entrada);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("No se pudieron leer los botones del archivo '" + rutaBotones + "'.\n\n" + e.ToString(),
				                "No se pudo leer el archivo binario de los botones", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return botones;
		}
		#endregion

		#region Imágenes.
		/// <summary>
		/// Carga una imagen sin dejar bloqueado su archivo.
		/// </summary>
		private static Bitmap Cargar_Bitmap(string ruta)
		{
			return new Bitmap(new MemoryStream(File.ReadAllBytes(ruta)));
		}

		private static void Guardar_Png(Image imagen, string ruta)
		{
			using (FileStream salida = new FileStream(ruta, FileMode.Create))
			{
				imagen.Save(salida, ImageFormat.Png);
			}
		}

		/// <summary>
		/// Abre una nueva imagen para el menú.
		/// </summary>
		public void Buscar_Nueva_Imagen()
		{
			OpenFileDialog VentanaBuscaArchivo = new OpenFileDialog();
			VentanaBuscaArchivo.Title = "Busca la nueva imagen del menú HD DVD a mostrar...";
			VentanaBuscaArchivo.Filter = "Imagenes BMP |*.bmp|Imagenes JPG |*.jpg|Imagenes TIFF |*.tif|Imagenes PNG |*.png" +
				"|Imagenes GIF |*.gif";
			VentanaBuscaArchivo.FilterIndex = 2;
			VentanaBuscaArchivo.RestoreDirectory = true;

			if (VentanaBuscaArchivo.ShowDialog() == DialogResult.OK)
			{
				Cambiar_Imagen(VentanaBuscaArchivo.FileName);
			}
		}

		/// <summary>
		/// Con las mismas comprobaciones que la pantalla de bienvenida, la imagen pasa a ser el PNG del
		/// proyecto, el fondo de la ventana y fondo-menu.png.
		/// </summary>
		private void Cambiar_Imagen(string ruta)
		{
			Bitmap nuevaImagen = Cargar_Bitmap(ruta);
			bool relacion16_9 = Imagen.Comprobar_Relacion_16_9(nuevaImagen);
			bool tamanyoMinimo = Imagen.Comprobar_Tamanyo_Minimo(nuevaImagen);

			if (relacion16_9 && tamanyoMinimo)
			{
				string rutaPng = RutaDirectorio + "\\" + PantallaBienvenida.Obtener_Nombre(ruta) + ".png";
				Guardar_Png(nuevaImagen, rutaPng);

				if (rutaPng != RutaImagen && Escribir_Linea_Proyecto(2, rutaPng))
				{
					RutaImagen = rutaPng;
				}

				imagenProyecto = nuevaImagen;
				pictureBoxImagen.Image = imagenProyecto;
				PantallaBienvenida.Copiar_Archivo(rutaPng, rutaTemp + "\\ADV_OBJ\\images\\fondo-menu.png");
				Activar_Guardar(true);
			}
		}
		#endregion

		#region Botones.
		public void Activar_Seleccionar()
		{
			seleccionActiva = true;
			barraHerramientas.botonSeleccionar.Enabled = false;
			barraHerramientas.botonNoSeleccionar.Enabled = true;
			pictureBoxImagen.Cursor = Cursors.Cross;
		}

		public void Desactivar_Seleccionar()
		{
			seleccionActiva = false;
			barraHerramientas.botonSeleccionar.Enabled = true;
			barraHerramientas.botonNoSeleccionar.Enabled = false;
			pictureBoxImagen.Cursor = Cursors.Default;
		}

		private void Evento_Raton_Pulsado(object sender, MouseEventArgs e)
		{
			if (seleccionActiva && e.Button == MouseButtons.Left)
			{
				dibujando = true;
				puntoInicial = e.Location;
				rectanguloSeleccion = new Rectangle(e.Location, Size.Empty);
			}
		}

		private void Evento_Raton_Movido(object sender, MouseEventArgs e)
		{
			if (dibujando)
			{
				rectanguloSeleccion = Rectangle.Intersect(pictureBoxImagen.ClientRectangle,
					Rectangle.FromLTRB(Math.Min(puntoInicial.X, e.X), Math.Min(puntoInicial.Y, e.Y),
					                   Math.Max(puntoInicial.X, e.X), Math.Max(puntoInicial.Y, e.Y)));
				pictureBoxImagen.Invalidate();
			}
		}

		/// <summary>
		/// Al soltar el ratón, el rectángulo dibujado pasa a ser un nuevo botón.
		/// </summary>
		private void Evento_Raton_Soltado(object sender, MouseEventArgs e)
		{
			if (dibujando)
			{
				Evento_Raton_Movido(sender, e);
				dibujando = false;
				pictureBoxImagen.Invalidate();

				if (rectanguloSeleccion.Width > 0 && rectanguloSeleccion.Height > 0)
				{
					Crear_Boton_Seleccionado(rectanguloSeleccion);
				}
			}
		}

		private void Evento_Pintar_Seleccion(object sender, PaintEventArgs e)
		{
			if (dibujando)
			{
				e.Graphics.DrawRectangle(Pens.Red, rectanguloSeleccion);
			}
		}

		/// <summary>
		/// Pide el nombre, el Title y los eventos del botón dibujado y lo crea.
		/// </summary>
		private void Crear_Boton_Seleccionado(Rectangle rectangulo)
		{
			if (generador.coleccionTitlesAnyadidos.Count == 0)
			{
				MessageBox.Show("Todavía no hay ningún Title. Crea antes un Title en las opciones de generación,\n" +
				                "ya que cada botón pertenece a un Title.", "No hay Titles", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			List<string> nombres = new List<string>();
			foreach (Boton boton in diccionarioBotones.Values)
			{
				nombres.Add(boton.Nombre);
			}

			PantallaDatosBoton pDatos = new PantallaDatosBoton(generador.coleccionTitlesAnyadidos, nombres);
			if (pDatos.ShowDialog() == DialogResult.OK)
			{
				// La pantalla de eventos se oculta a sí misma y marca 'revisado': se espera a que lo haga,
				// con esta ventana desactivada mientras tanto.
				PantallaEventosBoton pEventos = new PantallaEventosBoton();
				this.Enabled = false;
				pEventos.Show();
				while (!pEventos.revisado)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				this.Enabled = true;
				Crear_Boton(new Boton(pDatos.textBoxNombre.Text, pDatos.textBoxTitle.Text, rectangulo,
				                      pEventos.checkBoxFoco.Checked, pEventos.checkBoxClick.Checked));
				pEventos.Dispose();
			}
			pDatos.Dispose();
		}

		/// <summary>
		/// Nombres de los archivos de imagen de un botón: el normal y, con sus eventos, el de foco y el de click.
		/// </summary>
		private static List<string> Archivos_Boton(Boton boton)
		{
			List<string> archivos = new List<string>();
			archivos.Add(boton.Nombre + ".png");
			if (boton.Foco) archivos.Add(boton.Nombre + "-foco.png");
			if (boton.Click) archivos.Add(boton.Nombre + "-click.png");
			return archivos;
		}

		/// <summary>
		/// Crea las imágenes del botón y su código en el Markup, la PlayList, el Manifest y el script.
		/// </summary>
		private void Crear_Boton(Boton boton)
		{
			string nombre = boton.Nombre;
			Rectangle r = boton.Rectangulo;
			// El rectángulo en píxeles de la imagen, que se muestra estirada.
			Rectangle recorte = new Rectangle(r.X * imagenProyecto.Width / pictureBoxImagen.Width, r.Y * imagenProyecto.Height / pictureBoxImagen.Height,
			                                  r.Width * imagenProyecto.Width / pictureBoxImagen.Width, r.Height * imagenProyecto.Height / pictureBoxImagen.Height);

			string url1 = nombre + ".png", url2 = url1, url3 = url1;
			Guardar_Imagen_Boton(recorte, url1, 1f, 0f);
			if (boton.Foco)
			{
				url2 = nombre + "-foco.png";
				Guardar_Imagen_Boton(recorte, url2, 0.5f, 0.5f);	// Más clara.
			}
			if (boton.Click)
			{
				url3 = nombre + "-click.png";
				Guardar_Imagen_Boton(recorte, url3, 0.5f, 0f);		// Más oscura.
			}

			generador.Agregar_Boton_Body(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup, rutaPlantillaBoton, nombre,
			                             recorte.X.ToString(), recorte.Y.ToString(), recorte.Width.ToString(), recorte.Height.ToString(), url1, url2, url3);

			foreach (string archivo in Archivos_Boton(boton))
			{
				string tamanyo = PantallaBienvenida.Obtener_Tamanyo_Archivo(rutaTemp + "\\ADV_OBJ\\images\\" + archivo).ToString();
				generador.Agregar_ApplicationResource("//" + generador.prefijoPlayList + ":Title[@id=" + GeneradorCodigo.Literal_XPath(boton.Title) + "]", generador.documentoPlayList,
				                                      generador.nameSpacePlayList, generador.rutaPlayList, tamanyo, GeneradorCodigo.rutaImagenesDisco + archivo);
				generador.Anyadir_Nodo_al_Final(generador.documentoManifest.DocumentElement.LastChild, generador.documentoManifest,
				                                GeneradorCodigo.rutaImagenesDisco + archivo, generador.rutaManifest);
			}

			if (boton.Foco)
			{
				generador.Agregar_Evento_Foco(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup, rutaPlantillaBoton, nombre);
			}
			if (boton.Click)
			{
				generador.Agregar_Evento_Click(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup, rutaPlantillaBoton, nombre);
				generador.Insertar_Funcion_Script(generador.rutaScript, nombre, nombre + "Event");
			}

			int clave = 0;
			foreach (int k in diccionarioBotones.Keys)
			{
				clave = Math.Max(clave, k + 1);
			}
			diccionarioBotones.Add(clave, boton);
			Mostrar_PictureBox_Boton(clave, boton);
			Activar_Guardar(true);
		}

		/// <summary>
		/// Recorta la imagen del proyecto, le aplica escala y desplazamiento a cada color, y la guarda en
		/// _Imagenes_PicBoxes y en las imágenes de la copia de trabajo.
		/// </summary>
		private void Guardar_Imagen_Boton(Rectangle recorte, string archivo, float escala, float desplazamiento)
		{
			ColorMatrix matriz = new ColorMatrix();
			matriz.Matrix00 = matriz.Matrix11 = matriz.Matrix22 = escala;
			matriz.Matrix40 = matriz.Matrix41 = matriz.Matrix42 = desplazamiento;
			ImageAttributes atributos = new ImageAttributes();
			atributos.SetColorMatrix(matriz);

			using (Bitmap imagenBoton = new Bitmap(recorte.Width, recorte.Height))
			{
				using (Graphics g = Graphics.FromImage(imagenBoton))
				{
					g.DrawImage(imagenProyecto, new Rectangle(0, 0, recorte.Width, recorte.Height),
					            recorte.X, recorte.Y, recorte.Width, recorte.Height, GraphicsUnit.Pixel, atributos);
				}
				Guardar_Png(imagenBoton, RutaDirectorio + "\\_Imagenes_PicBoxes\\" + archivo);
			}
			PantallaBienvenida.Copiar_Archivo(RutaDirectorio + "\\_Imagenes_PicBoxes\\" + archivo, rutaTemp + "\\ADV_OBJ\\images\\" + archivo);
		}

		/// <summary>
		/// Muestra el botón sobre la imagen, con borde, en el rectángulo en que se dibujó. Su imagen se
		/// lee de la copia de trabajo, que al abrir el proyecto es la del último guardado, como los botones.
		/// </summary>
		private void Mostrar_PictureBox_Boton(int clave, Boton boton)
		{
			PictureBox pictureBoxBoton = new PictureBox();
			pictureBoxBoton.BorderStyle = BorderStyle.FixedSingle;
			pictureBoxBoton.Bounds = boton.Rectangulo;
			pictureBoxBoton.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxBoton.Image = Cargar_Bitmap(rutaTemp + "\\ADV_OBJ\\images\\" + boton.Nombre + ".png");
			pictureBoxBoton.Tag = clave;
			pictureBoxBoton.Click += new System.EventHandler(this.Evento_Click_Boton);
			pictureBoxImagen.Controls.Add(pictureBoxBoton);
		}

		/// <summary>
		/// Con la selección activa, un click sobre un botón lo borra, si se confirma.
		/// </summary>
		private void Evento_Click_Boton(object sender, EventArgs e)
		{
			PictureBox pictureBoxBoton = (PictureBox)sender;
			Boton boton = diccionarioBotones[(int)pictureBoxBoton.Tag];

			if (seleccionActiva && MessageBox.Show("¿Deseas borrar el botón '" + boton.Nombre + "' del Title '" + boton.Title + "'?",
			                                       "¿Borrar botón?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Borrar_Boton((int)pictureBoxBoton.Tag);
				pictureBoxBoton.Dispose();
			}
		}

		/// <summary>
		/// Quita todo lo que añadió la creación del botón: nodos, script e imágenes.
		/// </summary>
		private void Borrar_Boton(int clave)
		{
			Boton boton = diccionarioBotones[clave];
			string nombre = boton.Nombre;
			string xpathMarkup = "//" + generador.prefijoMarkup + ":";

			Borrar_Nodo_Existente(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup,
			                      xpathMarkup + "div[" + generador.prefijoMarkup + ":button/@id='Boton" + nombre + "']");
			foreach (string id in new string[] { nombre + "Focused", "g" + nombre })
			{
				Borrar_Nodo_Existente(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup, xpathMarkup + "g[@id='" + id + "']");
				Borrar_Nodo_Existente(generador.documentoMarkup, generador.nameSpaceMarkup, generador.rutaMarkup, xpathMarkup + "cue[@use='" + id + "']");
			}

			foreach (string archivo in Archivos_Boton(boton))
			{
				string src = "[@src='" + GeneradorCodigo.rutaImagenesDisco + archivo + "']";
				Borrar_Nodo_Existente(generador.documentoPlayList, generador.nameSpacePlayList, generador.rutaPlayList,
				                      "//" + generador.prefijoPlayList + ":ApplicationResource" + src);
				Borrar_Nodo_Existente(generador.documentoPlayList, generador.nameSpacePlayList, generador.rutaPlayList,
				                      "//" + generador.prefijoPlayList + ":PlaylistApplicationResource" + src);
				Borrar_Nodo_Existente(generador.documentoManifest, generador.nameSpaceManifest, generador.rutaManifest,
				                      "//" + generador.prefijoManifest + ":Resource" + src);
				PantallaBienvenida.Borrar_Fichero(RutaDirectorio + "\\_Imagenes_PicBoxes\\" + archivo);
				PantallaBienvenida.Borrar_Fichero(rutaTemp + "\\ADV_OBJ\\images\\" + archivo);
			}

			generador.Eliminar_Cabecera_Script(nombre + "EventHandler", nombre + "Event", generador.rutaScript);
			diccionarioBotones.Remove(clave);
			Activar_Guardar(true);
		}

		private void Borrar_Nodo_Existente(XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string xpath)
		{
			if (documento.SelectSingleNode(xpath, nm) != null)
			{
				generador.Borrar_Nodo(documento, nm, rutaArchivo, xpath);
			}
		}

		/// <summary>
		/// Nombres de los botones que pertenecen a un Title.
		/// </summary>
		public AutoCompleteStringCollection Comprobar_Botones_Borrados_Title(string title)
		{
			AutoCompleteStringCollection coleccion = new AutoCompleteStringCollection();
			foreach (Boton boton in diccionarioBotones.Values)
			{
				if (boton.Title == title)
				{
					coleccion.Add(boton.Nombre);
				}
			}
			return coleccion;
		}
		#endregion

		#region Otras herramientas.
		/// <summary>
		/// Muestra cómo se usa la aplicación.
		/// </summary>
		public static void Mostrar_Ayuda()
		{
			string ayuda = "1. Crea un proyecto nuevo (nombre, carpeta e imagen 16:9 de 1024x576 como mínimo) o abre uno existente (.proyectohddvd).\n" +
			               "2. En las opciones de generación (Ctrl + P) ajusta los parámetros de la PlayList y añade los Titles, con o sin video, y sus Chapters.\n" +
			               "3. Activa la selección (botón Seleccionar) y arrastra el ratón sobre la imagen para crear un botón: escribe su nombre y su Title, y escoge sus eventos de foco y click.\n" +
			               "   Con la selección activa, un click sobre un botón lo borra.\n" +
			               "4. Guarda los cambios (Ctrl + S): el código HD DVD se escribe en la carpeta Codigo_Generado del proyecto.\n" +
			               "5. Desde la barra de herramientas puedes ver los Titles (Ctrl + T), los XMLs, probar el código en el simulador (Ctrl + H) " +
			               "y abrir la carpeta del código (Ctrl + A). Un doble click sobre la imagen oculta o muestra la barra.";
			MessageBox.Show(ayuda, "Ayuda: cómo usar el generador de código HD DVD", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Muestra el texto del Manifest, el Markup y la PlayList en una ventana de sólo lectura.
		/// </summary>
		public void MostrarXMLs()
		{
			StringBuilder texto = new StringBuilder();
			foreach (XmlDocument documento in new XmlDocument[] { generador.documentoManifest, generador.documentoMarkup, generador.documentoPlayList })
			{
				StringWriter escritor = new StringWriter();
				XmlTextWriter escritorXml = new XmlTextWriter(escritor);
				escritorXml.Formatting = Formatting.Indented;
				documento.Save(escritorXml);
				texto.Append(escritor.ToString().Replace("\n", "\r\n") + "\r\n\r\n");
			}

			Form ventanaXMLs = new Form();
			TextBox textBoxXMLs = new TextBox();
			textBoxXMLs.Dock = DockStyle.Fill;
			textBoxXMLs.Multiline = true;
			textBoxXMLs.ReadOnly = true;
			textBoxXMLs.ScrollBars = ScrollBars.Both;
			textBoxXMLs.WordWrap = false;
			textBoxXMLs.Text = texto.ToString();
			ventanaXMLs.Controls.Add(textBoxXMLs);
			ventanaXMLs.Size = new Size(900, 700);
			ventanaXMLs.StartPosition = FormStartPosition.CenterScreen;
			ventanaXMLs.Text = "XMLs del proyecto '" + NombreProyecto + "': Manifest, Markup y PlayList";
			ventanaXMLs.Show();
		}

		/// <summary>
		/// Abre el simulador de HD DVD, cuya ruta se indica en el App.config, con el código generado.
		/// </summary>
		public void Ejecutar_Simulador_Microsoft()
		{
			string rutaSimulador = ConfigurationManager.AppSettings["RutaSimulador"];

			if (File.Exists(rutaSimulador))
			{
				Process.Start(rutaSimulador, "\"" + RutaDirectorio + "\\Codigo_Generado\"");
			}
			else
			{
				MessageBox.Show("El simulador de HD DVD no está instalado en '" + rutaSimulador + "'.\nInstálalo o indica su ruta en el archivo de configuración.",
				                "Simulador no instalado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Abre la carpeta del código generado.
		/// </summary>
		public void Abrir_Carpeta_Codigo()
		{
			Process.Start("explorer.exe", "\"" + RutaDirectorio + "\\Codigo_Generado\"");
		}

		/// <summary>
		/// Oculta la barra de herramientas, o la vuelve a mostrar (doble click sobre la imagen).
		/// </summary>
		public void Evento_Ocultar_Barra_H(object sender, EventArgs e)
		{
			barraHerramientas.Visible = !barraHerramientas.Visible;
		}

		/// <summary>
		/// Los atajos de teclado que indica la barra de herramientas.
		/// </summary>
		private void Evento_Atajos_Teclado(object sender, KeyEventArgs e)
		{
			if (!e.Control)
			{
				return;
			}

			switch (e.KeyCode)
			{
				case Keys.N: Abrir_Nuevo_Proyecto(); break;
				case Keys.S: Guardar_Cambios(); break;
				case Keys.D: Desactivar_Seleccionar(); break;
				case Keys.P: generador.Visible = true; generador.TopMost = true; break;
				case Keys.T: generador.Mostrar_Titles(); break;
				case Keys.H: Ejecutar_Simulador_Microsoft(); break;
				case Keys.A: Abrir_Carpeta_Codigo(); break;
			}
		}
		#endregion
	}
}
