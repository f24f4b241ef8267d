/*
 * Provides the floating toolbar window. Each button click is forwarded to the main project window
 * passed to the constructor, which is the only state the toolbar holds apart from its controls.
 * The window drops to 40% opacity when it loses focus and returns to full opacity when it is
 * activated again. Closing the toolbar also disposes and closes the main window. Several buttons
 * are public fields, so their Enabled state can be changed from outside; Guardar and NoSeleccionar
 * start disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; 
using System.Media; 

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase Barra_Herramientas. Genera la barra de herramientas del proyecto.
	/// </summary>
	public class Barra_Herramientas : Form
	{
		private System.ComponentModel.IContainer components;//Componentes.
		/// <summary>
		/// Main window that every handler calls into, so it must be set before any button can be
		/// clicked.
		/// </summary>
		private Proyecto_HD_DVD FormPrincipal;
		private ToolTip toolTip1;
		public Button botonGuardar;
		public Button botonGenerador;
		private Button botonAbrirImagen;
		private Button botonAbrirProyecto;
		public Button botonSeleccionar;
		public Button botonNoSeleccionar;
		private PictureBox pictureBoxOcultar;
		public Button botonVerTitles;
		private Button botonCargarXMLs;
		private Button botonSimulador;
		private Button botonAbrirCarpetaCodigo;

		#region Inicio de "ventana de barra herramientas" y eventos.
		public Barra_Herramientas(Proyecto_HD_DVD formPrincipal) //Al inicio de la herramienta, guardamos la ventana principal.
		{	
			InitializeComponent();
			// Stored after InitializeComponent, before the form can be shown, so no click reaches
			// a handler while it is still null.
			FormPrincipal=formPrincipal;
		}
		#endregion

		#region Eventos del formulario "Ventana de barra herramientas".
		private void Volver_Transparente(object sender, System.EventArgs e)//Al descolocar el foco de la ventana, volver transparente.
		{
			// Wired to Deactivate, so the toolbar fades whenever another window takes focus.
			Opacity=0.4;
		}

		private void No_Volver_Transparente(object sender, System.EventArgs e)//Al situar el foco en la ventana, no volver transparente.
		{
			Opacity=1;
		}

		/// <summary>
		/// Runs on every FormClosing, whatever the close reason, and never cancels the close.
		/// </summary>
		private void cerrando(object sender, FormClosingEventArgs c)//Al cerrar la barra de herramientas, cerrar también la ventana principal.
		{
			FormPrincipal.Dispose();
			FormPrincipal.Close();
		}

		private void Evento_Abrir_Nuevo_Proyecto(object sender, System.EventArgs e)//Buscar nuevo proyecto.
		{
			FormPrincipal.Abrir_Nuevo_Proyecto();
		}

		private void Evento_Abrir_Nueva_Imagen(object sender, System.EventArgs e)//Buscar nueva imagen.
		{
			FormPrincipal.Buscar_Nueva_Imagen();
		}

		private void Evento_Guardar(object sender,System.EventArgs e)//Evento para guardar los cambios que se han realizado.
		{
			FormPrincipal.Guardar_Cambios();
		}

		private void Activar_Seleccionar(object sender,System.EventArgs e)//Evento para activar el generador de código (botón seleccionar).
		{
			FormPrincipal.Activar_Seleccionar();
		}

		private void Desactivar_Seleccionar(object sender,System.EventArgs e)//Evento para desactivar el generador de código (botón no seleccionar).
		{
			FormPrincipal.Desactivar_Seleccionar();	
		}
		
		private void Mostrar_Opciones_Generacion(object sender, System.EventArgs e)//Mostrar la ventana para las opciones generación.
		{
			// Shows the generation options window. Because TopMost is left true afterwards, it
			// stays above other windows until other code resets it.
			FormPrincipal.generador.Visible=true;
			FormPrincipal.generador.TopMost=true;
		}
		private void Ocultar(object sender,System.EventArgs e)//Ocultar la barra de herramientas.
		{
			// Hiding is handled by the main window, which receives the picture box as sender.
			FormPrincipal.Evento_Ocultar_Barra_H(sender,e);
		}
		private void Mostrar_Mano(object sender,System.EventArgs e)//Evento para mostrar mano en el cursor.
		{
			// Set on MouseHover, so the cursor stays a hand until another hover handler changes
			// it.
			Cursor = Cursors.Hand;
		}
		private void Mostrar_Flecha(object sender,System.EventArgs e)//Evento para mostrar flecha en el cursor.
		{
			Cursor = Cursors.Arrow;
		}
		private void Mostrar_Titles(object sender,System.EventArgs e)//Evento para mostrar los titles creados (y resultado de validación).
		{
			FormPrincipal.generador.Mostrar_Titles();
		}
		private void Evento_Mostrar_XMLs(object sender,System.EventArgs e)//Evento para mostrar los XMLs cargados de otro código.
		{
			FormPrincipal.MostrarXMLs();
		}
		private void Evento_Abrir_Simulador(object sender,System.EventArgs e)//Evento para abrir el simulador de MS.
		{
			FormPrincipal.Ejecutar_Simulador_Microsoft();
		}
		private void Evento_Abrir_Carpeta_Codigo(object sender,System.EventArgs e)//Evento para abrir la carpeta donde se aloja el código generado.
		{
			FormPrincipal.Abrir_Carpeta_Codigo();
		}
		#endregion

		#region Desechar clases utilizadas.
		/// <summary>
		/// The components container owns toolTip1, so disposing it releases the tooltip. The
		/// buttons are disposed by the base class through Controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Generador de código de la Barra de herramientas.
		/// <summary>
		/// Iniciar Componentes (Windows Forms).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barra_Herramientas));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.botonSeleccionar = new System.Windows.Forms.Button();
			this.botonGuardar = new System.Windows.Forms.Button();
			this.botonAbrirImagen = new System.Windows.Forms.Button();
			this.botonAbrirProyecto = new System.Windows.Forms.Button();
			this.botonNoSeleccionar = new System.Windows.Forms.Button();
			this.botonGenerador = new System.Windows.Forms.Button();
			this.pictureBoxOcultar = new System.Windows.Forms.PictureBox();
			this.botonVerTitles = new System.Windows.Forms.Button();
			this.botonCargarXMLs = new System.Windows.Forms.Button();
			this.botonSimulador = new System.Windows.Forms.Button();
			this.botonAbrirCarpetaCodigo = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOcultar)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 20000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 100;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Información";
			// 
			// botonSeleccionar
			// 
			this.botonSeleccionar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonSeleccionar.Image = ((System.Drawing.Image)(resources.GetObject("botonSeleccionar.Image")));
			this.botonSeleccionar.Location = new System.Drawing.Point(184, 3);
			this.botonSeleccionar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.botonSeleccionar.Name = "botonSeleccionar";
			this.botonSeleccionar.Size = new System.Drawing.Size(42, 42);
			this.botonSeleccionar.TabIndex = 11;
			this.toolTip1.SetToolTip(this.botonSeleccionar, "ACTIVAR SELECCIONAR (Ctrl + S)-->Activa la herramienta de selección, que permitirá realizar\r\noperaciones sobre la imagen, como generar código para botones, e" +
        "ventos, etc...");
			this.botonSeleccionar.UseVisualStyleBackColor = true;
			this.botonSeleccionar.Click += new System.EventHandler(this.Activar_Seleccionar);
			this.botonSeleccionar.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonGuardar
			// 
			this.botonGuardar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonGuardar.Enabled = false;
			this.botonGuardar.Image = ((System.Drawing.Image)(resources.GetObject("botonGuardar.Image")));
			this.botonGuardar.Location = new System.Drawing.Point(125, 3);
			this.botonGuardar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.botonGuardar.Name = "botonGuardar";
			this.botonGuardar.Size = new System.Drawing.Size(42, 42);
			this.botonGuardar.TabIndex = 16;
			this.toolTip1.SetToolTip(this.botonGuardar, "GUARDAR CAMBIOS (Ctrl + S)--->Click para guardar los cambios realizados en el pro" +
        "yecto");
			this.botonGuardar.UseVisualStyleBackColor = true;
			this.botonGuardar.Click += new System.EventHandler(this.Evento_Guardar);
			this.botonGuardar.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonAbrirImagen
			// 
			this.botonAbrirImagen.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonAbrirImagen.Image = ((System.Drawing.Image)(resources.GetObject("botonAbrirImagen.Image")));
			this.botonAbrirImagen.Location = new System.Drawing.Point(67, 3);
			this.botonAbrirImagen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.botonAbrirImagen.Name = "botonAbrirImagen";
			this.botonAbrirImagen.Size = new System.Drawing.Size(42, 42);
			this.botonAbrirImagen.TabIndex = 16;
			this.toolTip1.SetToolTip(this.botonAbrirImagen, resources.GetString("botonAbrirImagen.ToolTip"));
			this.botonAbrirImagen.UseVisualStyleBackColor = true;
			this.botonAbrirImagen.Click += new System.EventHandler(this.Evento_Abrir_Nueva_Imagen);
			this.botonAbrirImagen.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonAbrirProyecto
			// 
			this.botonAbrirProyecto.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonAbrirProyecto.Image = ((System.Drawing.Image)(resources.GetObject("botonAbrirProyecto.Image")));
			this.botonAbrirProyecto.Location = new System.Drawing.Point(9, 3);
			this.botonAbrirProyecto.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.botonAbrirProyecto.Name = "botonAbrirProyecto";
			this.botonAbrirProyecto.Size = new System.Drawing.Size(42, 42);
			this.botonAbrirProyecto.TabIndex = 0;
			this.toolTip1.SetToolTip(this.botonAbrirProyecto, "ABRIR NUEVO PROYECTO (Ctrl + N)--> Click aquí para abrir un nuevo proyecto");
			this.botonAbrirProyecto.UseMnemonic = false;
			this.botonAbrirProyecto.UseVisualStyleBackColor = true;
			this.botonAbrirProyecto.Click += new System.EventHandler(this.Evento_Abrir_Nuevo_Proyecto);
			this.botonAbrirProyecto.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonNoSeleccionar
			// 
			this.botonNoSeleccionar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonNoSeleccionar.Enabled = false;
			this.botonNoSeleccionar.Image = ((System.Drawing.Image)(resources.GetObject("botonNoSeleccionar.Image")));
			this.botonNoSeleccionar.Location = new System.Drawing.Point(240, 3);
			this.botonNoSeleccionar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.botonNoSeleccionar.Name = "botonNoSeleccionar";
			this.botonNoSeleccionar.Size = new System.Drawing.Size(42, 42);
			this.botonNoSeleccionar.TabIndex = 16;
			this.toolTip1.SetToolTip(this.botonNoSeleccionar, "DESACTIVAR SELECCIONAR (Ctrl + D)--->Desactiva la herramienta de selección.");
			this.botonNoSeleccionar.UseVisualStyleBackColor = true;
			this.botonNoSeleccionar.Click += new System.EventHandler(this.Desactivar_Seleccionar);
			this.botonNoSeleccionar.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonGenerador
			// 
			this.botonGenerador.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonGenerador.Image = ((System.Drawing.Image)(resources.GetObject("botonGenerador.Image")));
			this.botonGenerador.Location = new System.Drawing.Point(415, 3);
			this.botonGenerador.Name = "botonGenerador";
			this.botonGenerador.Size = new System.Drawing.Size(42, 42);
			this.botonGenerador.TabIndex = 17;
			this.toolTip1.SetToolTip(this.botonGenerador, "MOSTRAR OPCIONES DE GENERACIÓN (Ctrl + P)--->Muestra la ventana de opciones de ge" +
        "neración, donde podrás\r\ncrear y modificar parámetros del código XML e iHDScript" +
        " generado.");
			this.botonGenerador.UseVisualStyleBackColor = true;
			this.botonGenerador.Click += new System.EventHandler(this.Mostrar_Opciones_Generacion);
			this.botonGenerador.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// pictureBoxOcultar
			// 
			this.pictureBoxOcultar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pictureBoxOcultar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOcultar.Image")));
			this.pictureBoxOcultar.Location = new System.Drawing.Point(604, 27);
			this.pictureBoxOcultar.Name = "pictureBoxOcultar";
			this.pictureBoxOcultar.Size = new System.Drawing.Size(19, 18);
			this.pictureBoxOcultar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxOcultar.TabIndex = 18;
			this.pictureBoxOcultar.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBoxOcultar, "Ocultar Barra de herramientas");
			this.pictureBoxOcultar.Click += new System.EventHandler(this.Ocultar);
			this.pictureBoxOcultar.MouseHover += new System.EventHandler(this.Mostrar_Mano);
			// 
			// botonVerTitles
			// 
			this.botonVerTitles.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonVerTitles.Image = ((System.Drawing.Image)(resources.GetObject("botonVerTitles.Image")));
			this.botonVerTitles.Location = new System.Drawing.Point(296, 3);
			this.botonVerTitles.Name = "botonVerTitles";
			this.botonVerTitles.Size = new System.Drawing.Size(42, 42);
			this.botonVerTitles.TabIndex = 19;
			this.toolTip1.SetToolTip(this.botonVerTitles, "VER TITLES CREADOS(Ctrl + T)--->Click para ver Titles creados actualmente.");
			this.botonVerTitles.UseVisualStyleBackColor = true;
			this.botonVerTitles.Click += new System.EventHandler(this.Mostrar_Titles);
			this.botonVerTitles.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonCargarXMLs
			// 
			this.botonCargarXMLs.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonCargarXMLs.Image = ((System.Drawing.Image)(resources.GetObject("botonCargarXMLs.Image")));
			this.botonCargarXMLs.Location = new System.Drawing.Point(357, 3);
			this.botonCargarXMLs.Name = "botonCargarXMLs";
			this.botonCargarXMLs.Size = new System.Drawing.Size(42, 42);
			this.botonCargarXMLs.TabIndex = 20;
			this.toolTip1.SetToolTip(this.botonCargarXMLs, resources.GetString("botonCargarXMLs.ToolTip"));
			this.botonCargarXMLs.UseVisualStyleBackColor = true;
			this.botonCargarXMLs.Click += new System.EventHandler(this.Evento_Mostrar_XMLs);
			this.botonCargarXMLs.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonSimulador
			// 
			this.botonSimulador.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonSimulador.Image = ((System.Drawing.Image)(resources.GetObject("botonSimulador.Image")));
			this.botonSimulador.Location = new System.Drawing.Point(477, 3);
			this.botonSimulador.Name = "botonSimulador";
			this.botonSimulador.Size = new System.Drawing.Size(42, 42);
			this.botonSimulador.TabIndex = 21;
			this.toolTip1.SetToolTip(this.botonSimulador, "ABRIR EL SIMULADOR DE MICROSOFT (Ctrl + H)--->Abre el simulador de HD DVD\r\nde Micros" +
        "oft (HDiSim), si está instalado, para probar el código generado.");
			this.botonSimulador.UseVisualStyleBackColor = true;
			this.botonSimulador.Click += new System.EventHandler(this.Evento_Abrir_Simulador);
			this.botonSimulador.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// botonAbrirCarpetaCodigo
			// 
			this.botonAbrirCarpetaCodigo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.botonAbrirCarpetaCodigo.Image = ((System.Drawing.Image)(resources.GetObject("botonAbrirCarpetaCodigo.Image")));
			this.botonAbrirCarpetaCodigo.Location = new System.Drawing.Point(536, 3);
			this.botonAbrirCarpetaCodigo.Name = "botonAbrirCarpetaCodigo";
			this.botonAbrirCarpetaCodigo.Size = new System.Drawing.Size(42, 42);
			this.botonAbrirCarpetaCodigo.TabIndex = 22;
			this.toolTip1.SetToolTip(this.botonAbrirCarpetaCodigo, "ABRIR CARPETA DE CÓDIGO GENERADO (Ctrl + A)--->Abre la carpeta donde se aloja\r\nel c" +
        "ódigo HD DVD generado.");
			this.botonAbrirCarpetaCodigo.UseVisualStyleBackColor = true;
			this.botonAbrirCarpetaCodigo.Click += new System.EventHandler(this.Evento_Abrir_Carpeta_Codigo);
			this.botonAbrirCarpetaCodigo.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			// 
			// Barra_Herramientas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(629, 48);
			this.ControlBox = false;
			this.Controls.Add(this.botonAbrirCarpetaCodigo);
			this.Controls.Add(this.botonSimulador);
			this.Controls.Add(this.botonCargarXMLs);
			this.Controls.Add(this.botonVerTitles);
			this.Controls.Add(this.pictureBoxOcultar);
			this.Controls.Add(this.botonGenerador);
			this.Controls.Add(this.botonAbrirProyecto);
			this.Controls.Add(this.botonAbrirImagen);
			this.Controls.Add(this.botonNoSeleccionar);
			this.Controls.Add(this.botonSeleccionar);
			this.Controls.Add(this.botonGuardar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(400, 2);
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Barra_Herramientas";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Herramientas";
			this.Deactivate += new System.EventHandler(this.Volver_Transparente);
			this.Activated += new System.EventHandler(this.No_Volver_Transparente);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cerrando);
			this.MouseHover += new System.EventHandler(this.Mostrar_Flecha);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOcultar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
